/*
 * When the Player touches it, adds cantisalta to the level in the player data on asdmaster and
 * saves. It then loads scene 2, with the save happening before the scene change.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class puntoSalida : MonoBehaviour
{
    asdmaster ASD;
    public int cantisalta = 1;
    void Awake()
    {
        ASD = GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Player")
        {

            ASD.playerinfo.nivel += cantisalta;
            ASD.Save();

            SceneManager.LoadScene(2);

        }

    }
}
