/*
 * Chases the Player at up to 0.04 units per frame. It flips its sprite horizontally whenever the
 * Player is to its right, so it faces its target. Touching the Player loads scene escenaKeel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ghostCode : MonoBehaviour
{
    GameObject player;
    public SpriteRenderer sr;
    public int escenaKeel;
    
    void Awake()
    {
        player = GameObject.FindWithTag("Player");
        
    }

    // Update is called once per frame
    void Update()
    {

        if (player.transform.position.x > this.transform.position.x)
        {

            sr.flipX = true;

        }
        else
        {

            sr.flipX = false;

        }

        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 0.04f);

    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Player")
        {

            SceneManager.LoadScene(escenaKeel);


        }
       


    }
}
