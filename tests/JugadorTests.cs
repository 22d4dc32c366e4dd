/*
 * Tests for the menu buttons, progress saving, the timed screens and the player script. Each test
 * builds its objects with Objeto, setting fields in the fill callback before activation. It then
 * drives them by invoking button clicks, advancing time with Frames or pressing keys with Tecla,
 * and checks the master's playerinfo, the active build index or object state. Tests that check
 * saving call Engine.Reset partway through and build a fresh master, expecting the saved values to
 * still be there.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
using Xunit;

// The menu's buttons, progress, the timed screens and the player.
public class JugadorTests : Escena
{
    [Fact]
    public void NewGameButtonResetsTheDataAndLoadsScene2()
    {
        asdmaster m = Master();
        m.playerinfo.nivel = 3;
        // The Button is set in fill, before the object activates. Clicking it should drop nivel
        // from 3 to 0 and load build index 2.
        Objeto<PartidaNueva>("boton", p => p.boton = p.gameObject.AddComponent<Button>()).boton.onClick.Invoke();
        Assert.Equal(0, m.playerinfo.nivel);
        Assert.Equal(2, EscenaActiva());
    }

    [Fact]
    public void LoadGameButtonReloadsTheSavedDataAndLoadsScene2()
    {
        asdmaster m = Master();
        m.playerinfo.nivel = 4;
        // Only 4 is saved and 9 stays in memory, so getting 4 back proves the load button reads
        // the saved data rather than keeping the current values.
        m.Save();
        m.playerinfo.nivel = 9;
        Objeto<CargaPartida>("boton", p => p.boton = p.gameObject.AddComponent<Button>()).boton.onClick.Invoke();
        Assert.Equal(4, m.playerinfo.nivel);
        Assert.Equal(2, EscenaActiva());
    }

    [Fact]
    public void ProgressSavedInOneRunIsThereInTheNext()
    {
        asdmaster m = Master();
        // These are the values of a fresh save with nothing in PlayerPrefs: level 0, money 100 and
        // 100 item slots.
        Assert.Equal(0, m.playerinfo.nivel);
        Assert.Equal(100, m.playerinfo.money);
        Assert.Equal(100, m.playerinfo.arritems.Length);
        m.playerinfo.nivel = 3;
        m.playerinfo.arritems[7] = 1;
        m.Save();
        // Every object is dropped here, so the new master can only get level 3 and item 7 from
        // what Save stored.
        Engine.Reset();
        asdmaster siguiente = Master();
        Assert.Equal(3, siguiente.playerinfo.nivel);
        Assert.Equal(1, siguiente.playerinfo.arritems[7]);
    }

    [Fact]
    public void LevelLabelReadsTheLevel()
    {
        Master().playerinfo.nivel = 7;
        // actUI is added in fill, so it is already on the object when it activates, and it is
        // expected to write into the Text on the same object.
        Assert.Equal("Level 7", Objeto<Text>("label", t => t.gameObject.AddComponent<actUI>()).text);
    }

    [Fact]
    public void DeathScreenCountsAndSavesAndHidesTouchControls()
    {
        asdmaster m = Master();
        m.isAndroid = true;
        m.androidCanvasasd.SetActive(true);
        // With isAndroid true, activating the death screen with id 2 should hide the touch canvas
        // and add one to death count 2.
        Objeto<cargaPantallaKeel>("keel", k => k.id = 2);
        Assert.False(m.androidCanvasasd.activeSelf);
        Engine.Reset();
        // A fresh master reads 1, so the screen saved the count as well as adding to it.
        Assert.Equal(1, Master().playerinfo.arrAchOfThDe[2]);
    }

    [Fact]
    public void AchievementsListOnlyCountsAboveZero()
    {
        asdmaster m = Master();
        m.arrachiev = new string[100];
        m.arrachiev[1] = "fuego";
        m.arrachiev[3] = "roca";
        // Only entries 1 and 3 have counts above zero, so the text lists just those, in index
        // order, each on its own line.
        m.playerinfo.arrAchOfThDe[1] = 2;
        m.playerinfo.arrAchOfThDe[3] = 1;
        cargaAchiev a = Objeto<cargaAchiev>("lista", c => c.txt = c.gameObject.AddComponent<Text>());
        Assert.Equal("fuego 2 times\nroca 1 times\n", a.txt.text);
    }

    [Fact]
    public void ButtonsLoadTheirSceneOrOpenTheirAddress()
    {
        StringWriter salida = new StringWriter();
        TextWriter antes = System.Console.Out;
        // The address is read back from console output. The finally block restores Console.Out
        // even if the click throws.
        System.Console.SetOut(salida);
        try
        {
            Objeto<clikParaIrADireccionWeb>("web", w => { w.btnclk = w.gameObject.AddComponent<Button>(); w.direccion = "http://localhost/juego"; }).btnclk.onClick.Invoke();
        }
        finally
        {
            System.Console.SetOut(antes);
        }
        Assert.Equal("http://localhost/juego", salida.ToString().Trim());
        Objeto<clikBoton>("boton", b => { b.btn = b.gameObject.AddComponent<Button>(); b.escena = 5; }).btn.onClick.Invoke();
        Assert.Equal(5, EscenaActiva());
    }

    [Fact]
    public void TimedScreensActAfterTheirTime()
    {
        Objeto<loadSceneAfterTime>("pantalla", l => { l.tiempo = 1; l.escena = 3; });
        GameObject aviso = Objeto<desapareceDespuesDeTiempo>("aviso", d => d.tiempo = 0.5f).gameObject;
        // Each frame is 0.25 s. After 0.25 s the notice is still shown. After 0.75 s it has passed
        // its 0.5 s and is hidden, but the scene's 1 s has not run out. The fourth frame reaches
        // 1.0 s and loads scene 3.
        Frames(1, 0.25f);
        Assert.True(aviso.activeSelf);
        Frames(2, 0.25f);
        Assert.False(aviso.activeSelf);
        Assert.Equal(0, EscenaActiva());
        Frames(1, 0.25f);
        Assert.Equal(3, EscenaActiva());
    }

    [Fact]
    public void EnterOrHeldMouseSkipsTheTimedScreen()
    {
        // With tiempo 10, these few frames cannot run out the time, so only the input can change
        // the scene.
        Objeto<pasoAEscenaTrasTiempoOConEnter>("pantalla", p => { p.tiempo = 10; p.escena = 4; });
        Frames(1);
        Assert.Equal(0, EscenaActiva());
        Tecla(KeyCode.Return);
        Assert.Equal(4, EscenaActiva());
        Objeto<pasoAEscenaTrasTiempoOConEnter>("pantalla", p => { p.tiempo = 10; p.escena = 6; });
        // Mouse0 is pressed and never released, so it is held through the frame.
        Input.Press(KeyCode.Mouse0);
        Frames(1);
        Assert.Equal(6, EscenaActiva());
    }

    // The player as a scene holds it: the game master, the main camera at (0, 0) and the player.
    static movVitaPC Jugador(bool espada, bool isPC = true, bool isAndroid = false)
    {
        asdmaster m = Master();
        m.isPC = isPC;
        m.isAndroid = isAndroid;
        // Item 1 decides whether the player starts with the sword.
        m.playerinfo.arritems[1] = espada ? 1 : 0;
        // The MainCamera tag is what lets Camera.main find this camera in the camera test.
        Objeto<Camera>("MainCamera");
        return Objeto<movVitaPC>("Player", p =>
        {
            p.gameObject.AddComponent<Rigidbody2D>();
            p.sword = new GameObject("sword");
            p.sword.SetActive(false);
            p.AnimSword = p.sword.AddComponent<Animator>();
            p.audcoin = p.gameObject.AddComponent<AudioSource>();
            p.fondotxt = new GameObject("fondo");
            p.txt = new GameObject("txt");
            p.txt.AddComponent<TextMesh>();
        });
    }

    [Theory]
    [InlineData(true, false, "Horizontal", KeyCode.X)]
    [InlineData(false, false, "Horizontal", KeyCode.Joystick1Button0)]
    [InlineData(false, true, "hh", null)]
    public void EachInputSourceMovesAndSwings(bool isPC, bool isAndroid, string eje, KeyCode? ataque)
    {
        movVitaPC p = Jugador(true, isPC, isAndroid);
        Input.SetAxis("Horizontal", isAndroid ? -1 : 0);
        Input.SetAxis(eje, 1);
        CrossPlatformInputManager.SetAxis(eje, 1);
        if (ataque == null)
        {
            CrossPlatformInputManager.SetButtonDown("afire");
        }
        else
        {
            Input.Press(ataque.Value);
        }
        Frames(1, 0.01f);
        // Velocity x should be 200/60 ≈ 3.333. Over a 0.01 s frame that moves the player 3.333 ×
        // 0.01 ≈ 0.0333, which is 2/60.
        Assert.Equal(200 / 60f, p.GetComponent<Rigidbody2D>().velocity.x, 3);
        Assert.Equal(2 / 60f, p.transform.position.x, 4);
        Assert.Equal(1, p.AnimSword.GetInteger("valor"));
    }

    [Fact]
    public void CameraFollowsPastItsDeadZone()
    {
        movVitaPC p = Jugador(false);
        Transform camara = Camera.main.transform;
        // At (3.5, -1.5) the camera stays at the origin. At (5, -3) it should move to (1, -1),
        // trailing the player by 4 on x and 2 on y.
        p.transform.position = new Vector3(3.5f, -1.5f, 0);
        Frames(1);
        Assert.Equal(0, camara.position.x);
        Assert.Equal(0, camara.position.y);
        p.transform.position = new Vector3(5, -3, 0);
        Frames(1);
        Assert.Equal(1, camara.position.x, 4);
        Assert.Equal(-1, camara.position.y, 4);
    }

    [Fact]
    public void SwordNeedsItem1()
    {
        movVitaPC p = Jugador(false);
        // Without item 1, pressing X should neither show the sword nor start a swing.
        Input.Press(KeyCode.X);
        Frames(1);
        Assert.False(p.sword.activeSelf);
        Assert.Equal(0, p.AnimSword.GetInteger("valor"));
    }

    [Fact]
    public void SwordSwingsAtMostEvery02sPointsWhereThePlayerMovesAndEventsEndTheSwing()
    {
        movVitaPC p = Jugador(true);
        Assert.True(p.sword.activeSelf);
        swordEvent evento = p.sword.AddComponent<swordEvent>();
        stateCodeSword estado = ScriptableObject.CreateInstance<stateCodeSword>();
        // Holding Vertical at -1 should point the sword down: its local up vector, rotated,
        // becomes (0, -1).
        Input.SetAxis("Vertical", -1);
        Input.Press(KeyCode.X);
        Frames(1, 0.1f);
        Assert.Equal(1, p.AnimSword.GetInteger("valor"));
        Vector3 punta = p.sword.transform.rotation * new Vector3(0, 1, 0);
        Assert.Equal(-1, punta.y, 4);
        Assert.Equal(0, punta.x, 4);
        // The swordEvent message ends the swing. X stays held, so 0.05 s later is too soon for a
        // new swing, but 0.2 s more is enough.
        p.sword.SendMessage("ripolaspadaparavolvera4", null);
        Assert.Equal(0, p.AnimSword.GetInteger("valor"));
        Frames(1, 0.05f);
        Assert.Equal(0, p.AnimSword.GetInteger("valor"));
        Frames(1, 0.2f);
        Assert.Equal(1, p.AnimSword.GetInteger("valor"));
        // The sword animation state's update also ends the swing.
        estado.OnStateUpdate(p.AnimSword, new AnimatorStateInfo(), 0);
        Assert.Equal(0, p.AnimSword.GetInteger("valor"));
    }

    [Fact]
    public void PickupsAreSavedAndDoorsNeedTheirKey()
    {
        movVitaPC p = Jugador(false);
        itempremio item = Objeto<itempremio>("item", i => i.idd = 1);
        // Picking up item 1 should show the sword, set arritems[1], play the coin sound and
        // destroy the item.
        p.gameObject.SendMessage("OnTriggerEnter2D", item.gameObject.AddComponent<Collider2D>());
        Assert.True(p.sword.activeSelf);
        Assert.Equal(1, p.arritems[1]);
        Assert.True(p.audcoin.isPlaying);
        Assert.Null(GameObject.FindWithTag("item"));
        puerta abierta = Objeto<puerta>("puerta", d => d.idd = 1);
        p.gameObject.SendMessage("OnTriggerEnter2D", abierta.gameObject.AddComponent<Collider2D>());
        Assert.Null(GameObject.FindWithTag("puerta"));
        // A second door with the same id stays shut and shows the key message.
        puerta cerrada = Objeto<puerta>("puerta", d => d.idd = 1);
        p.gameObject.SendMessage("OnTriggerEnter2D", cerrada.gameObject.AddComponent<Collider2D>());
        Assert.NotNull(GameObject.FindWithTag("puerta"));
        Assert.True(p.txt.activeSelf);
        Assert.Equal("I need a key 4 the door", p.txt.GetComponent<TextMesh>().text);
        // Nine half-second frames (4.5 s) still show the message background. The tenth (5.0 s)
        // hides both the text and the background.
        Frames(9, 0.5f);
        Assert.True(p.fondotxt.activeSelf);
        Frames(1, 0.5f);
        Assert.False(p.txt.activeSelf);
        Assert.False(p.fondotxt.activeSelf);
        Engine.Reset();
        Assert.Equal(1, Master().playerinfo.arritems[1]);
    }
}
