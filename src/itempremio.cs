using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Id of a pickup; movVitaPC uses it as an index into arritems, so it must stay below mxitems.
/// </summary>
public class itempremio : MonoBehaviour
{
   
    public int idd;
    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
