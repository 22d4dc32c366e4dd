/*
 * Checks every frame whether the AGameMasterASD on the object tagged gamemaster has desbloqueado
 * set, and destroys its own object as soon as it does.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class desapareceAlDesbloquear : MonoBehaviour
{
    AGameMasterASD gameMaster;

    void Awake()
    {

        gameMaster = GameObject.FindWithTag("gamemaster").GetComponent<AGameMasterASD>();

    }

    // Update is called once per frame
    void Update()
    {

        if (gameMaster.desbloqueado)
        {

            Destroy(this.gameObject);

        }
        
    }

}
