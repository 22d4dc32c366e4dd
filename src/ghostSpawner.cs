/*
 * Waits until the Player is more than 4 units away, then spawns the ghost prefab at its own
 * position and destroys itself, so each spawner produces one ghost.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ghostSpawner : MonoBehaviour
{

    GameObject player;

    public GameObject ghost;

    void Awake()
    {

        player = GameObject.FindWithTag("Player");

    }

    // Update is called once per frame
    void Update()
    {

        if (Vector3.Distance(transform.position, player.transform.position) > 4)
        {
            Instantiate(ghost,transform.position, transform.rotation);
            Destroy(this.gameObject);
        }

    }
}
