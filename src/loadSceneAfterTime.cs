/*
 * Adds up elapsed time from Awake and loads scene escena in the first frame where that total
 * reaches tiempo.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadSceneAfterTime : MonoBehaviour
{
    public float tiempo;
    float tl;
    public int escena;
    
    void Awake()
    {
        tl = 0;
    }

    // Update is called once per frame
    void Update()
    {

        tl += Time.deltaTime;

        if (tl >= tiempo)
        {

            SceneManager.LoadScene(escena);

        }
    }
}
