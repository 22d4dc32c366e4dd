/*
 * Shows a cycling dialog while the Player is within 4 units and unlocks the game master when
 * touched. Moving away hides the text but keeps tiempo and idialogo, so the dialog resumes where
 * it stopped. Entering the trigger sets desbloqueado on the AGameMasterASD, which
 * desapareceAlDesbloquear objects respond to.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class npcDesbloquea : MonoBehaviour
{
   
    public string[] arrdialogos;
    public float tiempo;
    public float tiempoentredialogos;
    int idialogo;
    GameObject player;
    
    public GameObject texto;
    public GameObject fondotexto;
    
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

            // For example, with tiempoentredialogos 3 and lines A, B, C, A shows first, B appears
            // after 3 seconds near the NPC, then C, then A again.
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

            GameObject.FindWithTag("gamemaster").GetComponent<AGameMasterASD>().desbloqueado = true;

        }


    }
}
