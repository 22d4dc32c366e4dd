/*
 * Loads scene escena each time the assigned button is clicked; Awake registers the listener once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class clikBoton : MonoBehaviour
{
    
    public Button btn;
    public int escena;
    
    void Awake()
    {

        btn.onClick.AddListener(fCargaEscena);

    }

    public void fCargaEscena()
    {
        SceneManager.LoadScene(escena);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
