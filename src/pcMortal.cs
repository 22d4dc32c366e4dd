/*
 * Gives an enemy vida hit points that the sword's filo trigger lowers by 5 per hit, at most once
 * every 0.3 seconds. On death it spawns blood, optionally spawns SpawnGhost, plays one of the
 * first two cries on asdmaster unless asdronin is set, and destroys itself. With
 * incrementaCondicional set, Start adds one to the enemylimit of the ApareceCondicional tagged
 * salidacondicional and death subtracts it again.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class pcMortal : MonoBehaviour
{
    public int vida;
    public bool ghost;
    public GameObject sangre;
    float lapsoataque;
    public GameObject SpawnGhost;
    asdmaster ASD;
    public bool asdronin = false;
    public bool incrementaCondicional;
    public ParticleSystem partSang;

    void Awake()
    {
        
        ASD = GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        lapsoataque = 0;

    }

    // Start is called before the first frame update
    void Start()
    {
        if (incrementaCondicional)
        {

            GameObject.FindWithTag("salidacondicional").GetComponent<ApareceCondicional>().enemylimit += 1;


        }

    }

    // Update is called once per frame
    void Update()
    {

        // Keeps falling below zero between hits; only whether it is at or below zero matters.
        lapsoataque -= Time.deltaTime;

    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "filo")
        {

            if(lapsoataque <= 0)
            {

                lapsoataque = 0.3f;
                // For example, vida 12 dies on the third hit: 7, then 2, then -3.
                vida -= 5;
                if (vida <= 0)
                {

                    Instantiate(sangre, transform.position, Quaternion.Euler(0f, 0f, UnityEngine.Random.RandomRange(0, 360)));
                    if (ghost)
                    {

                        Instantiate(SpawnGhost, transform.position, transform.rotation);

                    }

                    if (asdronin == false)
                    {

                        // Integer Range(0, 2) yields 0 or 1, so only the first two cries are used.
                        ASD.arrgritos[UnityEngine.Random.Range(0, 2)].Play();

                    }

                    if (incrementaCondicional)
                    {

                        GameObject.FindWithTag("salidacondicional").GetComponent<ApareceCondicional>().enemylimit -= 1;


                    }

                    Destroy(this.gameObject);

                }
                else { 


                    if (asdronin == false)
                    {
                        partSang.Play();
                    }
                }

            }
            

        }

    }


}
