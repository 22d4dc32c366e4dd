using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Door id; the player needs arritems[idd] set to 1 to open it.
/// </summary>
public class puerta : MonoBehaviour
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
