/*
 * Moves straight toward the Player by at most 0.03 units each frame and loads scene escenaKeel
 * when the Player enters its trigger. The Player is looked up once by tag in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class followingEnemy : MonoBehaviour
{
    GameObject player;
    public int escenaKeel;
    
    void Awake()
    {
        player = GameObject.FindWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {

        transform.position = Vector3.MoveTowards(transform.position, player.transform.position, 0.03f);

    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Player")
        {

            SceneManager.LoadScene(escenaKeel);
            

        }


    }
}
