/*
 * Drives the player character. Each frame it hides an expired message and counts down the sword
 * cooldown. It then reads movement and aim from touch controls on Android, from mouse deltas on
 * PC, or otherwise from joystick buttons with mouse axes. From that input it sets the Rigidbody
 * velocity, points the sword along the last movement, starts a swing when attacking with item 1
 * owned, and pans the main camera so the player stays inside a box around it. Awake copies the
 * owned-item flags from the player data on asdmaster. Picking up an item writes both copies and
 * saves, while a door clears its key only in the local copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.CrossPlatformInput;

public class movVitaPC : MonoBehaviour
{
    asdmaster ASDM;

    public float h;
    public float v;
    public float h2;
    public float v2;
    bool isPC;
    bool isAndroid;
    Vector2 lastmouse;

    float adx;
    float ady;

    Rigidbody2D RB;

    /// <summary>
    /// Local owned-item flags indexed by item id; a value of 1 means owned.
    /// </summary>
    public int[] arritems;
    public GameObject fondotxt;
    public GameObject txt;
    /// <summary>
    /// Seconds left before the message is hidden; zero means no message timer is running.
    /// </summary>
    float timetoappear;

    /*****************SWORD ***************/
    public GameObject sword;
    public Animator AnimSword;
    public BoxCollider2D filo;
    public bool atacando;
    /// <summary>
    /// Seconds before another swing may start; a swing sets it to 0.2 and ftimelimitattack stops it
    /// at 0.
    /// </summary>
    public float lapsoataque;
    /// <summary>
    /// Sword angle in degrees about z, kept from the last nonzero movement so the sword holds its
    /// direction when the player stops.
    /// </summary>
    public float angy;

    public AudioSource audcoin;
    public GameObject swordCenter;

    void Awake()
    {
        ASDM = GameObject.FindWithTag("asdmaster").GetComponent<asdmaster>();
        angy = 0;
        lapsoataque = 0;
        timetoappear = 0;

        // Copies mxitems entries, which needs playerinfo.arritems to hold at least that many.
        arritems = new int[ASDM.playerinfo.mxitems];
        for (int i = 0; i < ASDM.playerinfo.mxitems; i++)
        {

            arritems[i] = ASDM.playerinfo.arritems[i];

        }


        RB = GetComponent<Rigidbody2D>();

        isPC = ASDM.isPC;
        isAndroid = ASDM.isAndroid;

        // Item 1 is the sword, so a sword owned in the player data is shown from the start.
        if (ASDM.playerinfo.arritems[1] != 0)
        {
            
            sword.SetActive(true);

        }

    }

    // Update is called once per frame
    void Update()
    {

        fOcultaMensaje();

        ftimelimitattack();
        fMovimiento();

          

    }

    private void ftimelimitattack()
    {
        lapsoataque -= Time.deltaTime;

        if (lapsoataque < 0)
        {

            lapsoataque = 0;

        }

    }

    void fOcultaMensaje()
    {

        // Counts only while a message is showing, so each message is hidden once.
        if (timetoappear > 0)
        {

            timetoappear -= Time.deltaTime;

            if (timetoappear<=0)
            {

                fondotxt.SetActive(false);
                txt.SetActive(false);
            }

        }

    }

    /// <summary>
    /// Sets valor to 0; stateCodeSword calls this on every update of its animator state.
    /// </summary>
    public void fnotatacando()
    {

        AnimSword.SetInteger("valor", 0);
            
       
    }

    void fMovimiento()
    {

        h = Input.GetAxisRaw("Horizontal");
        v = Input.GetAxisRaw("Vertical");

        RB.velocity = Vector2.zero;

        // Reset each frame, so it is true only in frames where an attack input is read.
        atacando = false;

        if (isAndroid)
        {

            // On Android the touch axes hh and vv replace the raw axes read above.
            h = CrossPlatformInputManager.GetAxis("hh");
            v = CrossPlatformInputManager.GetAxis("vv");

            h2 = CrossPlatformInputManager.GetAxis("chh");
            v2 = -1 * CrossPlatformInputManager.GetAxis("cvv") * 2;

            if (CrossPlatformInputManager.GetButton("afire"))
            {

                atacando = true;

            }

            if (CrossPlatformInputManager.GetButton("ajump"))
            {
                 
            }

            if (CrossPlatformInputManager.GetButtonDown("ainfo"))
            {

            }

            if (CrossPlatformInputManager.GetButtonDown("areload"))
            {
               
            }

        }
        else
       if (!isPC)
        {

            // Mouse axes scaled by 2.5 for aim, with the vertical axis inverted.
            h2 = Input.GetAxis("Mouse X") * 5f/2;
            v2 = -1 * Input.GetAxis("Mouse Y") * 5f/2;

            if (Input.GetKey(KeyCode.Joystick1Button8))
            {
                
            }

            if (Input.GetKey(KeyCode.Joystick1Button10))
            {

            }

            if (Input.GetKeyDown(KeyCode.Joystick1Button2))
            {
               
            }

            if (Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                atacando = true;
                 

            }

            if (Input.GetKeyDown(KeyCode.Joystick1Button1))
            {

            }

            if (Input.GetKeyDown(KeyCode.Joystick1Button7))
            {

            }

        }
        else
        {

            // Aim is the mouse movement since last frame times 0.1, so a move of 20 pixels to the
            // right gives h2 = 2.
            h2 = (Input.mousePosition.x - lastmouse.x) * 0.1f;
            v2 = -1 * (Input.mousePosition.y - lastmouse.y) * 0.1f;

            if (Input.GetKey(KeyCode.M))
            {
                

            }

            if (Input.GetKey(KeyCode.N))
            {
                

            }

            // GetKey keeps atacando true while X is held, whereas joystick button 0 uses
            // GetKeyDown and counts single presses.
            if (Input.GetKey(KeyCode.X))
            {
                
                atacando = true;
                
            }

            if (Input.GetKeyDown(KeyCode.J))
            {
                
               

            }

            if (Input.GetKeyDown(KeyCode.I))
            {
                
                

            }

            if (Input.GetKeyDown(KeyCode.Return))
            {
                

            }

        }


        if (h !=0 || v != 0) { 
            // Atan2 measures from the +x axis, and subtracting 90 points the sword's up axis along
            // the movement: moving right (h 1, v 0) gives -90 degrees and moving up gives 0.
            angy = Mathf.Atan2(v, h) * Mathf.Rad2Deg-90;
        }

        sword.transform.rotation = Quaternion.Euler(0f, 0f, angy);

        /**********************    de la sword****/
        
        if (atacando)
        {
            // A swing needs item 1 and an expired cooldown. It sets valor to 1 and blocks new
            // swings for 0.2 seconds; FinishAtacando or fnotatacando later return valor to 0.
            if (arritems[1] != 0) {
                if (lapsoataque <= 0) { 
                    lapsoataque = 0.2f;
                    AnimSword.SetInteger("valor", 1);
                }
            }

        }

        // 200 units per 60 frames: a full axis gives about 3.3 units per second at any frame rate.
        RB.velocity = new Vector2(h * 200f / 60f, v * 200f / 60f);

        // Stored after use so the next frame's PC aim sees only the new delta; the first frame
        // compares against (0, 0).
        lastmouse.x = Input.mousePosition.x;
        lastmouse.y = Input.mousePosition.y;

         // adx and ady measure how far the player is outside a box 8 units wide and 4 tall
         // centered on the camera, and the camera shifts by that amount. For example, with the
         // camera at x 10 and the player at x 15, adx is 15 - 14 = 1.
         adx = 0;
         ady = 0;

        if (transform.position.x < Camera.main.transform.position.x - 4)
        {


            adx = transform.position.x - (Camera.main.transform.position.x - 4);


        }

        if (transform.position.x > Camera.main.transform.position.x + 4)
        {


            adx = transform.position.x - (Camera.main.transform.position.x + 4);


        }


        if (transform.position.y < Camera.main.transform.position.y - 2)
        {


            ady = transform.position.y - (Camera.main.transform.position.y - 2);


        }

        if (transform.position.y > Camera.main.transform.position.y + 2)
        {


            ady = transform.position.y - (Camera.main.transform.position.y + 2);


        }

        muevelacamara(adx, ady);

    }

    /// <summary>
    /// Translate moves the camera in its own local space.
    /// </summary>
    void muevelacamara(float dx, float dy)
    {

        Camera.main.transform.Translate(new Vector3(dx,dy,0));

    }

    /// <summary>
    /// Ends the swing by setting valor to 0; swordEvent forwards to this method.
    /// </summary>
    public void FinishAtacando()
    {
        AnimSword.SetInteger("valor",0);


    }


    private void OnTriggerEnter2D(Collider2D col)
    {

        if (col.tag == "item")
        {
            // Item id 1 is the sword, so picking it up shows the sword at once.
            if (col.GetComponent<itempremio>().idd == 1)
            {

                
                sword.SetActive(true);

            }

            // The item id indexes both arrays, and saving right away keeps the pickup in the
            // stored player data.
            arritems[col.GetComponent<itempremio>().idd] = 1;
            ASDM.playerinfo.arritems[col.GetComponent<itempremio>().idd] = 1;
            ASDM.Save();


            audcoin.Play();
            Destroy(col.gameObject);

        }

        if (col.tag == "puerta") {

            // The door opens only if the key with the door's idd is owned. Using it clears only
            // the local copy, so playerinfo still records the key.
            if (arritems[col.GetComponent<puerta>().idd]==1)
            {

                Destroy(col.gameObject);
                arritems[col.GetComponent<puerta>().idd] = 0;

            }
            else
            {

               // Without the key, a message is shown for five seconds.
               fMensaje("I need a key 4 the door");
            }
        }

    }

    /// <summary>
    /// Shows the text and its background, restarts the five-second timer counted down in
    /// fOcultaMensaje, and replaces any current message.
    /// </summary>
    void fMensaje(string mensaje)
    {
        fondotxt.SetActive(true);
        txt.SetActive(true);
        timetoappear = 5;
        txt.GetComponent<TextMesh>().text = mensaje;
    }
}
