/*
 * Opens the address in direccion with Application.OpenURL each time the assigned button is
 * clicked; Awake registers the listener.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class clikParaIrADireccionWeb : MonoBehaviour
{
    public Button btnclk;
    public string direccion;

    void Awake()
    {

        btnclk.onClick.AddListener(fAbreDireccion);


    }

    public void fAbreDireccion()
    {

        Application.OpenURL(direccion);

    }

        // Update is called once per frame
        void Update()
    {
        
    }
}
