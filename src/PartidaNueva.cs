/*
 * Starts a new game on a button click by resetting the player data on the asdmaster object to its
 * template, then loading scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PartidaNueva : MonoBehaviour
{

    public Button boton;
    asdmaster ASD;

    void Awake()
    {

        ASD = GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        boton.onClick.AddListener(fgameon);

    }

    public void fgameon()
    {

        ASD.playerinfo.fInitTemplate();
        SceneManager.LoadScene(2);

    }

    void Update()
    {

    }
}
