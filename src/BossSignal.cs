/*
 * Boss that chases the player every frame and switches between quiet and attack phases every five
 * seconds, copying the phase into the animator's valor parameter. In an attack phase it fires a
 * column of three rocks once per second: one at the player's height and one a unit above and
 * below. At random they start at x 25 moving left or at x -2 moving right. Contact with the player
 * loads scene escenaKeel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BossSignal : MonoBehaviour
{
    GameObject player;
    public int escenaKeel;
    public Animator anim;
    float tiempo_nada;
    bool enemysoff;
    public GameObject rocahell;
    float tiempohell;
    GameObject auxhell;

    void Awake()
    {
        tiempo_nada=0;
        enemysoff = true;
        player = GameObject.FindWithTag("Player");
        tiempohell=0;
    }

    // Update is called once per frame
    void Update()
    {
        // The step is 0.03 units per frame, so the speed depends on frame rate.
        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 0.03f);

        tiempo_nada += Time.deltaTime;

        if (tiempo_nada > 5)
        {
            tiempo_nada = 0;
            enemysoff = !enemysoff;

            // valor 0 marks the quiet phase and 1 the attack phase.
            if (enemysoff)
            {
                anim.SetInteger("valor",0);
            }else{
                anim.SetInteger("valor",1);
            }
        }
        tiempohell += Time.deltaTime;
        // tiempohell keeps growing during quiet phases, so a volley fires on the first frame of
        // each attack phase.
        if (tiempohell > 1 && !enemysoff)
        {
            tiempohell = 0;
            // Range(0, 2) yields 0 or 1, giving each side even odds.
            if (Random.Range(0, 2) == 0)
            {
                auxhell=Instantiate(rocahell, new Vector3(25, player.transform.position.y, transform.position.z), Quaternion.identity);
                // A negative vx sends rocks spawned on the right side toward the left.
                auxhell.GetComponent<RocaEnemy>().vx=-1;
                auxhell = Instantiate(rocahell, new Vector3(25, player.transform.position.y - 1, transform.position.z), Quaternion.identity);
                auxhell.GetComponent<RocaEnemy>().vx=-1;
                auxhell = Instantiate(rocahell, new Vector3(25, player.transform.position.y + 1, transform.position.z), Quaternion.identity);
                auxhell.GetComponent<RocaEnemy>().vx=-1;
            }
            else
            {
                auxhell=Instantiate(rocahell, new Vector3(-2, player.transform.position.y, transform.position.z), Quaternion.identity);
                auxhell.GetComponent<RocaEnemy>().vx=1;
                auxhell = Instantiate(rocahell, new Vector3(-2, player.transform.position.y - 1, transform.position.z), Quaternion.identity);
                auxhell.GetComponent<RocaEnemy>().vx=1;
                auxhell = Instantiate(rocahell, new Vector3(-2, player.transform.position.y + 1, transform.position.z), Quaternion.identity);
                auxhell.GetComponent<RocaEnemy>().vx=1;
            }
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
