/*
 * Boss that waits three seconds, then creeps toward the player and alternates five-second quiet
 * and attack phases. During an attack phase it throws five random cans each second from
 * ptolanzamiento, each with a random rotation. Touching the player loads scene escenaKeel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BossMaquinaExpendedora : MonoBehaviour
{
    GameObject player;
    public int escenaKeel;
    public Animator anim;
    float tiempo_nada;
    bool enemysoff;
    public GameObject[] arrlatas;
    float tiempolanza;
    GameObject auxhell;
    int ilata;
    float counter;
    public GameObject ptolanzamiento;
    int i;
    int locura;
    float temporizadorgeneral;
    
    void Awake()
    {
        temporizadorgeneral=0;
        tiempo_nada=0;
        // Starting true makes the first five seconds after the wait a quiet phase.
        enemysoff = true;
        player = GameObject.FindWithTag("Player");
        tiempolanza=0;
    }

    // Update is called once per frame
    void Update()
    {
        if (temporizadorgeneral > 3)
        {
            // The step is 0.04 units per frame, so the speed depends on frame rate.
            transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 0.04f);

            tiempo_nada += Time.deltaTime;

            if (tiempo_nada > 5)
            {
                tiempo_nada = 0;
                enemysoff = !enemysoff;
            }
            tiempolanza += Time.deltaTime;
            // tiempolanza keeps counting through quiet phases, so an attack phase fires its first
            // volley on its first frame.
            if (tiempolanza > 1 && !enemysoff)
            {
                tiempolanza = 0;
                for (i = 0; i < 5; i++)
                {
                    // The integer overload of Random.Range excludes the upper bound, so any array
                    // index can be picked.
                    ilata = Random.Range(0, arrlatas.Length);
                    auxhell = Instantiate(arrlatas[ilata], ptolanzamiento.transform.position, Quaternion.Euler(0, 0, Random.Range(0, 360)));
                }
            }
        }
        else
        {
            temporizadorgeneral += Time.deltaTime;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            SceneManager.LoadScene(escenaKeel);
        }
    }
}
