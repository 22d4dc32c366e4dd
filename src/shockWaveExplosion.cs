/*
 * Grows uniformly by 0.01 scale each frame from its starting x scale. Once its scale passes 3 it
 * fades, and past 4 it is destroyed. If the Player enters its trigger, scene escenaKeel loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class shockWaveExplosion : MonoBehaviour
{
    float vsize; float vcrece;
    public int escenaKeel;
    float alfasc;
    SpriteRenderer sr;

    void Awake()
    {
        alfasc = 1;
        vcrece = 0.01f;
        vsize = transform.localScale.x;
        sr = GetComponent<SpriteRenderer>();

    }

    // Update is called once per frame
    void Update()
    {

        vsize += vcrece;
        transform.localScale = new Vector3(vsize, vsize, vsize);

        if (vsize > 4)
        {
            Destroy(this.gameObject);
        }

        if(vsize > 3)
        {

            // Alpha falls 0.01 per frame while the scale grows from 3 to 4, which takes 100
            // frames, so it reaches about zero just as the object is destroyed.
            alfasc -= 0.01f;

            if (alfasc < 0)
            {

                alfasc = 0;

            }

            sr.color = new Color(1, 1, 1, alfasc);


        }


    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "Player")
        {

            SceneManager.LoadScene(escenaKeel);


        }


    }

}
