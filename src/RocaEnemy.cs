/*
 * Slides along its own right axis, showing partdcha while vx is positive and partizq otherwise. It
 * destroys itself once x leaves the range -3 to 26, and loads scene escenaKeel if the Player
 * touches it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RocaEnemy : MonoBehaviour
{
    GameObject player;
    public int escenaKeel;
    public int vx = 1;
    public GameObject partizq;
    public GameObject partdcha;
    
    void Awake()
    {

        player = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

        if (vx > 0)
        {

            partdcha.SetActive(true);
            partizq.SetActive(false);

        }
        else
        {
            partdcha.SetActive(false);
            partizq.SetActive(true);

        }

        // The step is not scaled by Time.deltaTime, so at 60 frames a second a vx of 1 covers 12
        // units a second.
        transform.position += transform.right * vx * 0.2f;

        if (transform.position.x > 26 || transform.position.x < -3)
        {

            Destroy(this.gameObject);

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
