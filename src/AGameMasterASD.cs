/*
 * Plays sonido once, on the first frame where desbloqueado is true; activado then stops any
 * replay.
 */
using UnityEngine;

public class AGameMasterASD : MonoBehaviour
{
    public bool desbloqueado;
    public AudioSource sonido;
    bool activado;
    void Awake()
    {
        activado=false;
    }

    // Update is called once per frame
    void Update()
    {
        if(desbloqueado&&activado==false)
        {
            activado=true;
            sonido.Play();
        }
    }
}
