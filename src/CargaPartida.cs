/*
 * Wires the button so a click restores saved progress into asdmaster and then opens scene index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class CargaPartida : MonoBehaviour
{
    public Button boton;
    asdmaster m;
    void Awake()
    {
        m=GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        boton.onClick.AddListener (CargarJuego);
    }
    public void CargarJuego()
    {
        // Loading comes first so the new scene reads the restored data.
        m.Load();
        SceneManager.LoadScene(2);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
