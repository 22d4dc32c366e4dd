/*
 * Forwards calls of ripolaspadaparavolvera4 to FinishAtacando on the Player's movVitaPC, which
 * sets the sword animator's valor back to 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class swordEvent : MonoBehaviour
{
    
    Animator animator;
    GameObject player;

    void Awake()
    {
        animator = GetComponent<Animator>();
        player = GameObject.FindWithTag("Player");


    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ripolaspadaparavolvera4()
    {

        player.GetComponent<movVitaPC>().FinishAtacando();

    }
}
