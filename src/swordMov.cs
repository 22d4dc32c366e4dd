/*
 * Declares two animator state behaviours: endswordswing adds nothing, and stateCodeSword calls
 * fnotatacando on the Player every update of its state.
 */
using UnityEngine;

public class endswordswing : StateMachineBehaviour
{
}

public class stateCodeSword : StateMachineBehaviour
{
    GameObject player;
    
    void Awake()
    {
        player = GameObject.FindWithTag("Player");
    }

    // OnStateUpdate is called right after Animator.OnAnimatorMove()
    override public void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        player.GetComponent<movVitaPC>().fnotatacando();
    }
}
