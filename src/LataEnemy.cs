/*
 * Launches in a random direction, and eight seconds after Awake replaces itself with
 * shockWaveExplObj at its current position and rotation. Touching the Player loads scene
 * escenaKeel.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LataEnemy : MonoBehaviour
{
    GameObject player;
    public int escenaKeel;
    public float vx;
    public float vy;
    Rigidbody2D RB;
    float timelimit;
    bool primerFrame;
    public GameObject shockWaveExplObj;
    
    void Awake()
    {
        primerFrame = false;
        timelimit = 0;
        player = GameObject.FindWithTag("Player");
        RB = GetComponent<Rigidbody2D>();
        // Integer Range excludes its upper bound, so each component runs from -50/5 = -10 up to
        // 49/5 = 9.8 in steps of 0.2.
        vx = UnityEngine.Random.Range(-50, 50) / 5f;
        vy = UnityEngine.Random.Range(-50, 50) / 5f;
        RB.velocity = new Vector2(vx, vy);
    }

    // Update is called once per frame
    void Update()
    {

        if (!primerFrame)
        {

            primerFrame = true;

        }

        // timelimit accumulates seconds since Awake.
        timelimit += Time.deltaTime;

        if (timelimit > 8)
        {

            Instantiate(shockWaveExplObj, transform.position, transform.rotation);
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
