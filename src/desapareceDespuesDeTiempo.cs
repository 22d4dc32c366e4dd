/*
 * Counts tiempo down by frame time and deactivates its object, without destroying it, once tiempo
 * reaches zero. A starting value of zero or less hides it on the first frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class desapareceDespuesDeTiempo : MonoBehaviour
{
    public float tiempo;
    
    void Awake()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        tiempo -= Time.deltaTime;

        if (tiempo <= 0) {

            this.gameObject.SetActive(false);

        }
        
    }
}
