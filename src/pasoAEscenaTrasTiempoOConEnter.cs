/*
 * Loads scene escena once tiempo counts down to zero, or on Return, joystick button 7 or the left
 * mouse button. The mouse check uses GetMouseButton, so holding the button also triggers the load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pasoAEscenaTrasTiempoOConEnter : MonoBehaviour
{

      
    public float tiempo;
    public int escena;

    void Awake()
    {

        
    }

    // Update is called once per frame
    void Update()
    {

        tiempo -= Time.deltaTime;

        if (tiempo <= 0 || 
            Input.GetKeyDown(KeyCode.Return) || 
            Input.GetKeyDown(KeyCode.Joystick1Button7) ||
            Input.GetMouseButton(0)
            )
        {

            SceneManager.LoadScene(escena);

        }

    }
}
