/*
 * Runs a keyboard or joystick menu where each entry in arrimgs is a highlight object and indice is
 * the selected entry. Each frame fMovimiento moves indice with wrap-around and shows the matching
 * highlight. Then fseleccion reacts to Return or joystick button 1 by loading a scene chosen by
 * indice. Entries 0 and 1 first prepare the player data on the object tagged asdmaster, either by
 * resetting it to its template or by loading it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControlMenu : MonoBehaviour
{
    public GameObject[] arrimgs;
    public int indice;
    int i;
    asdmaster ASD;
    public AudioSource sonido;
    
    void Awake()
    {
        indice = 0;
        fSeleccionaIndice();
        ASD = GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        
    }

    /// <summary>
    /// Activates only the object at indice and deactivates every other one; an empty arrimgs leaves
    /// nothing to do.
    /// </summary>
    void fSeleccionaIndice()
    {
        for (i = 0; i < arrimgs.Length; i++)
        {

            if (i != indice)
            {
                arrimgs[i].SetActive(false);

            }
            else
            {
                arrimgs[i].SetActive(true);

            }

        }
    }


    // Update is called once per frame
    void Update()
    {
        // Movement runs before selection, so a move and a confirm in the same frame act on the new
        // entry.
        fMovimiento();
        fseleccion();
    }

    void fseleccion()
    {

        if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Joystick1Button1))
        {

            // Values of indice above 5 match no case, so confirming them does nothing.
            switch (indice)
            {

                case 0:
                    ASD.playerinfo.fInitTemplate();
                    SceneManager.LoadScene(2);
                    break;
                case 1:
                    ASD.Load();
                    SceneManager.LoadScene(2);
                    break;
                case 2:
                    SceneManager.LoadScene(7);
                    break;
                case 3:
                    SceneManager.LoadScene(10);
                    break;
                case 4:
                    SceneManager.LoadScene(8);
                    break;
                case 5:
                    SceneManager.LoadScene(9);
                    break;

            }

            

        }


    }

    void fMovimiento()
    {

        bool fsonido = false;

        if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.Joystick1Button8))
        {

            indice--;
            fsonido = true;

        }
        else
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.Joystick1Button10))
        {

            indice++;
            fsonido = true;

        }

       

        if (fsonido)
        {
            sonido.Play();

        }

        // Wraps the selection: with six images, moving up from 0 gives 5 and moving down from 5
        // gives 0.
        if (indice < 0)
        {

            indice = arrimgs.Length - 1;

        }

        if (indice >= arrimgs.Length)
        {

            indice = 0;

        }

        fSeleccionaIndice();

    }

}
