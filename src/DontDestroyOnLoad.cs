using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Keeps this component's object alive across scene loads.
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour
{
    void Awake()
    {
        // Each load of a scene holding this adds another copy; nothing here removes duplicates.
        DontDestroyOnLoad(this);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
