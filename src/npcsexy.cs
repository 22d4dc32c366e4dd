/*
 * Cycles its dialog lines while the Player is within 4 units and hides them when the Player
 * leaves, keeping its place in the dialog. Touching the Player loads scene escenaKeel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class npcsexy : MonoBehaviour
{


    public string[] arrdialogos;
    public float tiempo;
    public float tiempoentredialogos;
    int idialogo;
    GameObject player;

    public GameObject texto;
    public GameObject fondotexto;
    public int escenaKeel;

    void Awake()
    {
        tiempo = 0;
        idialogo = 0;
        player = GameObject.FindWithTag("Player");

        texto.GetComponent<TextMesh>().text = arrdialogos[idialogo];
        idialogo = 1;
    }

    // Update is called once per frame
    void Update()
    {

        if (Vector3.Distance(transform.position, player.transform.position) < 4)
        {

            texto.SetActive(true);
            fondotexto.SetActive(true);

            tiempo += Time.deltaTime;

            // tiempo grows only while the Player is near; each time it passes tiempoentredialogos
            // the next line is shown and the index wraps to 0 after the last line.
            if (tiempo > tiempoentredialogos)
            {

                tiempo = 0;
                texto.GetComponent<TextMesh>().text = arrdialogos[idialogo];
                idialogo++;
                if (idialogo >= arrdialogos.Length)
                {
                    idialogo = 0;

                }

            }

        }
        else
        {

            texto.SetActive(false);
            fondotexto.SetActive(false);

        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Player")
        {

            SceneManager.LoadScene(escenaKeel);

        }


    }
}
