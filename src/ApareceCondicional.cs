/*
 * Keeps this object's sprite and box collider hidden until enemylimit drops to zero or below, then
 * shows both and plays chimes once.
 */
using UnityEngine;

public class ApareceCondicional : MonoBehaviour
{
    public int enemylimit;
    SpriteRenderer r;
    BoxCollider2D c;
    bool once;
    public AudioSource chimes;
    void Awake()
    {
        once=false;
        c=GetComponent<BoxCollider2D>();
        r=GetComponent<SpriteRenderer>();
        c.enabled=false;
        r.enabled=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(enemylimit<=0)
        {
            c.enabled=true;
            r.enabled=true;
            // Without once, chimes would restart on every later frame.
            if(!once)
            {
                once=true;
                chimes.Play();
            }
        }
    }
}
