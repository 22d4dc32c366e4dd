/*
 * Runs the enemy, boss, NPC, exit and scene-keeping scripts through the stub engine. Each test
 * builds objects with the Escena helpers, steps frames of chosen length, and fires triggers
 * through Toca. Templates made inactive stand for prefabs, and the copies Instantiate makes are
 * active. FindWithTag and Rocas see only active objects, so they find the copies and never the
 * templates. Results are checked by elapsed time, position, tag and the scene loaded after a
 * touch.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Enemies, bosses, NPCs, exits and the objects kept across scenes.
public class EnemigosTests : Escena
{
    static pcMortal Enemigo(int vida, bool cuenta)
    {
        // The blood starts inactive, so any active blood found after a death must be a copy of it.
        GameObject sangre = Objeto<SpriteRenderer>("sangre", null, false).gameObject;
        return Objeto<pcMortal>("enemigo", e =>
        {
            e.vida = vida;
            e.sangre = sangre;
            e.partSang = e.gameObject.AddComponent<ParticleSystem>();
            e.incrementaCondicional = cuenta;
        });
    }

    static void Toca(Component a, Collider2D b)
    {
        // Calls OnTriggerEnter2D with b on every script of a's object. SendMessage also reaches
        // objects already gone from the scene, and later tests touch such objects.
        a.gameObject.SendMessage("OnTriggerEnter2D", b);
    }

    static RocaEnemy[] Rocas()
    {
        // Only active rocks count, so the inactive template from Roca(false) is left out.
        return Engine.objects.Where(o => o.tag == "roca" && o.activeSelf).Select(o => o.GetComponent<RocaEnemy>()).ToArray();
    }

    static RocaEnemy Roca(bool activo)
    {
        return Objeto<RocaEnemy>("roca", r => { r.partizq = new GameObject("izq"); r.partdcha = new GameObject("dcha"); }, activo);
    }

    [Fact]
    public void SwordHitsCost5AtMostEvery03sAndDeathLeavesBloodGhostAndScream()
    {
        asdmaster m = Master();
        pcMortal e = Enemigo(12, false);
        e.ghost = true;
        e.SpawnGhost = Objeto<SpriteRenderer>("spawner", null, false).gameObject;
        // The first sword hit takes 5 (12 becomes 7) and plays the blood particles. A second hit
        // with no frame between leaves 7.
        Toca(e, Cosa("filo"));
        Assert.Equal(7, e.vida);
        Assert.True(e.partSang.isPlaying);
        Toca(e, Cosa("filo"));
        Assert.Equal(7, e.vida);
        // After 0.3 s the third hit takes it from 7 to 2, and after another 0.3 s the fourth takes
        // it to -3, a kill.
        Frames(1, 0.3f);
        Toca(e, Cosa("filo"));
        Frames(1, 0.3f);
        Toca(e, Cosa("filo"));
        // The enemy is gone, and its blood and spawner exist only as active copies of their
        // templates.
        Assert.Null(GameObject.FindWithTag("enemigo"));
        Assert.NotNull(GameObject.FindWithTag("sangre"));
        Assert.NotNull(GameObject.FindWithTag("spawner"));
        Assert.Contains(m.arrgritos, g => g.isPlaying);
    }

    [Fact]
    public void ConditionalExitShowsOnceItsEnemiesDie()
    {
        Master();
        ApareceCondicional salida = Objeto<ApareceCondicional>("salidacondicional", s =>
        {
            s.gameObject.AddComponent<BoxCollider2D>();
            s.gameObject.AddComponent<SpriteRenderer>();
            s.chimes = s.gameObject.AddComponent<AudioSource>();
        });
        pcMortal a = Enemigo(5, true);
        pcMortal b = Enemigo(5, true);
        // This first frame runs Start on the exit and both enemies before any hit.
        Frames(1);
        // Each counting enemy has 5 life, so one hit kills it. With one of the two dead, the exit
        // stays hidden and untouchable.
        Toca(a, Cosa("filo"));
        Frames(1);
        Assert.False(salida.GetComponent<SpriteRenderer>().enabled);
        Assert.False(salida.GetComponent<BoxCollider2D>().enabled);
        // A frame after the second death, the exit's renderer and collider are enabled and the
        // chimes play.
        Toca(b, Cosa("filo"));
        Frames(1);
        Assert.True(salida.GetComponent<SpriteRenderer>().enabled);
        Assert.True(salida.GetComponent<BoxCollider2D>().enabled);
        Assert.True(salida.chimes.isPlaying);
    }

    [Fact]
    public void ExitRaisesTheLevelSavesAndLoadsScene2()
    {
        asdmaster m = Master();
        m.playerinfo.nivel = 1;
        // Touching an exit with cantisalta 2 takes nivel from 1 to 3 and loads scene 2.
        Toca(Objeto<puntoSalida>("salida", p => p.cantisalta = 2), Cosa("Player"));
        Assert.Equal(3, m.playerinfo.nivel);
        Assert.Equal(2, EscenaActiva());
        // Reset clears the scene and the cached prefs, so they are read again from
        // PlayerPrefs.json. A new master still sees 3, which shows the level was written to the
        // file.
        Engine.Reset();
        Assert.Equal(3, Master().playerinfo.nivel);
    }

    [Fact]
    public void ChasersCloseInAndTheGhostFacesThePlayer()
    {
        Collider2D jugador = Cosa("Player", 3, 0);
        followingEnemy f = Objeto<followingEnemy>("f", e => e.escenaKeel = 4);
        ghostCode g = Objeto<ghostCode>("g", e => { e.sr = e.gameObject.AddComponent<SpriteRenderer>(); e.escenaKeel = 5; });
        // With the player at x 3, one frame moves the chaser to 0.03 and the ghost to 0.04. The
        // ghost's sprite is flipped while the player is to its right.
        Frames(1);
        Assert.Equal(0.03f, f.transform.position.x, 5);
        Assert.Equal(0.04f, g.transform.position.x, 5);
        Assert.True(g.sr.flipX);
        jugador.transform.position = new Vector3(-3, 0, 0);
        Frames(1);
        Assert.False(g.sr.flipX);
        // Each enemy touched by the player loads its own escenaKeel scene.
        Toca(f, jugador);
        Assert.Equal(4, EscenaActiva());
        Toca(g, jugador);
        Assert.Equal(5, EscenaActiva());
    }

    [Fact]
    public void SpawnerTurnsIntoAGhostOnceThePlayerIsFarther4()
    {
        Collider2D jugador = Cosa("Player", 3, 0);
        GameObject fantasma = Objeto<SpriteRenderer>("fantasma", null, false).gameObject;
        // The spawner is at (0, 1), and the player at (3, 0) is sqrt(10), about 3.16, away: under
        // 4, so no ghost appears.
        Objeto<ghostSpawner>("spawner", s => { s.ghost = fantasma; s.transform.position = new Vector3(0, 1, 0); });
        Frames(1);
        Assert.Null(GameObject.FindWithTag("fantasma"));
        // At (5, 0) the distance is sqrt(26), about 5.10. One active ghost copy appears at y 1,
        // and the spawner is gone.
        jugador.transform.position = new Vector3(5, 0, 0);
        Frames(2);
        Assert.Single(Engine.objects, o => o.tag == "fantasma" && o.activeSelf);
        Assert.Equal(1, GameObject.FindWithTag("fantasma").transform.position.y);
        Assert.Null(GameObject.FindWithTag("spawner"));
    }

    [Fact]
    public void RockRollsShowsItsSideAndGoesOutsideItsBand()
    {
        Collider2D jugador = Cosa("Player");
        RocaEnemy izq = Roca(true);
        izq.vx = -1;
        izq.transform.position = new Vector3(-2.7f, 0, 0);
        // Moving left from -2.7, the rock is at -2.9 after one frame and shows only its left part.
        Frames(1);
        Assert.Equal(-2.9f, izq.transform.position.x, 4);
        Assert.True(izq.partizq.activeSelf);
        Assert.False(izq.partdcha.activeSelf);
        // A rock at 25.9 shows its right part. After this frame, neither rock is active any more.
        RocaEnemy dcha = Roca(true);
        dcha.transform.position = new Vector3(25.9f, 0, 0);
        dcha.escenaKeel = 6;
        Frames(1);
        Assert.True(dcha.partdcha.activeSelf);
        Assert.False(dcha.partizq.activeSelf);
        Assert.Empty(Rocas());
        // The rock has left the scene, yet a touch still loads scene 6 through SendMessage.
        Toca(dcha, jugador);
        Assert.Equal(6, EscenaActiva());
    }

    [Fact]
    public void CanDriftsThenBecomesAGrowingFadingShockWave()
    {
        Collider2D jugador = Cosa("Player", 50, 50);
        GameObject onda = Objeto<shockWaveExplosion>("onda", w => { w.gameObject.AddComponent<SpriteRenderer>(); w.escenaKeel = 8; }, false).gameObject;
        LataEnemy lata = Objeto<LataEnemy>("lata", l => { l.gameObject.AddComponent<Rigidbody2D>(); l.shockWaveExplObj = onda; l.escenaKeel = 7; });
        // The stub moves a Rigidbody2D by velocity times deltaTime in the same frame its Start
        // runs. After one 0.5 s frame the can sits at (vx, vy) times 0.5.
        Frames(1, 0.5f);
        Assert.Equal(lata.vx * 0.5f, lata.transform.position.x, 4);
        Assert.Equal(lata.vy * 0.5f, lata.transform.position.y, 4);
        // After 16 frames (8 s) no wave is active. At 8.5 s the can is destroyed, and a wave copy
        // appears at the can's last x, read from its transform after it has gone.
        Frames(15, 0.5f);
        Assert.Null(GameObject.FindWithTag("onda"));
        Frames(1, 0.5f);
        Assert.Null(GameObject.FindWithTag("lata"));
        shockWaveExplosion w = GameObject.FindWithTag("onda").GetComponent<shockWaveExplosion>();
        Assert.Equal(lata.transform.position.x, w.transform.position.x);
        // One frame later the wave has scale 1.01. After 250 more its alpha is near half, and 60
        // after that the wave is gone.
        Frames(1);
        Assert.Equal(1.01f, w.transform.localScale.x, 4);
        Frames(250);
        Assert.InRange(w.GetComponent<SpriteRenderer>().color.a, 0.4f, 0.6f);
        Frames(60);
        Assert.Null(GameObject.FindWithTag("onda"));
        Toca(lata, jugador);
        Assert.Equal(7, EscenaActiva());
        Toca(w, jugador);
        Assert.Equal(8, EscenaActiva());
    }

    [Fact]
    public void SignalBossSwitchesPhasesAndThrowsRocksAtThePlayersHeight()
    {
        Collider2D jugador = Cosa("Player", 10, 3);
        GameObject roca = Roca(false).gameObject;
        BossSignal b = Objeto<BossSignal>("boss", e => { e.anim = e.gameObject.AddComponent<Animator>(); e.rocahell = roca; e.escenaKeel = 9; e.transform.position = new Vector3(10, 0, 0); });
        // Ten 0.5 s frames (5 s): the boss has risen to y 0.3 and thrown nothing.
        Frames(10, 0.5f);
        Assert.Equal(0.3f, b.transform.position.y, 4);
        Assert.Empty(Rocas());
        // At 5.5 s valor is 1 and copies of the inactive rock template appear, all on one side. At
        // x 25 they move with vx -1, at x -2 with vx 1. Their y values are 2, 3 and 4, the
        // player's 3 plus or minus 1.
        Frames(1, 0.5f);
        Assert.Equal(1, b.anim.GetInteger("valor"));
        RocaEnemy[] rocas = Rocas();
        float x = rocas[0].transform.position.x;
        Assert.Contains(x, new[] { 25f, -2f });
        Assert.All(rocas, r => Assert.Equal(x, r.transform.position.x));
        Assert.All(rocas, r => Assert.Equal(x == 25 ? -1 : 1, r.vx));
        Assert.Equal(new[] { 2f, 3f, 4f }, rocas.Select(r => r.transform.position.y).OrderBy(y => y));
        // At 11 s in all, valor is back to 0.
        Frames(11, 0.5f);
        Assert.Equal(0, b.anim.GetInteger("valor"));
        Toca(b, jugador);
        Assert.Equal(9, EscenaActiva());
    }

    [Fact]
    public void VendingBossWaitsThenChasesAndThrowsFiveCans()
    {
        Collider2D jugador = Cosa("Player", 10, 0);
        GameObject lata = Objeto<LataEnemy>("lata", l => l.gameObject.AddComponent<Rigidbody2D>(), false).gameObject;
        GameObject punto = new GameObject("punto");
        punto.transform.position = new Vector3(5, 5, 0);
        BossMaquinaExpendedora b = Objeto<BossMaquinaExpendedora>("boss", e => { e.arrlatas = new[] { lata }; e.ptolanzamiento = punto; e.escenaKeel = 11; });
        // For 3.5 s the boss stays at x 0. At 4 s it has moved 0.04 toward the player at x 10.
        Frames(7, 0.5f);
        Assert.Equal(0, b.transform.position.x);
        Frames(1, 0.5f);
        Assert.Equal(0.04f, b.transform.position.x, 5);
        // Up to 8.5 s no can is active. At 9 s there are five active copies of the template, each
        // at the launch point (5, 5).
        Frames(9, 0.5f);
        Assert.Null(GameObject.FindWithTag("lata"));
        Frames(1, 0.5f);
        GameObject[] latas = Engine.objects.Where(o => o.tag == "lata" && o.activeSelf).ToArray();
        Assert.Equal(5, latas.Length);
        Assert.All(latas, l => Assert.Equal(0, Vector3.Distance(l.transform.position, punto.transform.position)));
        Toca(b, jugador);
        Assert.Equal(11, EscenaActiva());
    }

    static GameObject Texto()
    {
        GameObject texto = new GameObject("texto");
        texto.AddComponent<TextMesh>();
        return texto;
    }

    [Fact]
    public void UnlockingNpcCyclesItsLinesNearAndUnlocksOnTouch()
    {
        Collider2D jugador = Cosa("Player", 2, 0);
        AGameMasterASD gm = Objeto<AGameMasterASD>("gamemaster", g => g.sonido = g.gameObject.AddComponent<AudioSource>());
        Objeto<desapareceAlDesbloquear>("barrera");
        npcDesbloquea npc = Objeto<npcDesbloquea>("npc", n =>
        {
            n.arrdialogos = new[] { "hola", "ven", "adios" };
            n.tiempoentredialogos = 1;
            n.texto = Texto();
            n.fondotexto = new GameObject("fondo");
        });
        // The first line is shown before any frame runs.
        TextMesh texto = npc.texto.GetComponent<TextMesh>();
        Assert.Equal("hola", texto.text);
        // Lines change every 1 s. At 1.2 s the second line shows. At 3.6 s the changes at 1, 2 and
        // 3 s have passed adios and wrapped to hola.
        Frames(2, 0.6f);
        Assert.Equal("ven", texto.text);
        Frames(4, 0.6f);
        Assert.Equal("hola", texto.text);
        // Once the player moves to x 5, a frame hides the text and its background.
        jugador.transform.position = new Vector3(5, 0, 0);
        Frames(1);
        Assert.False(npc.texto.activeSelf);
        Assert.False(npc.fondotexto.activeSelf);
        // After a touch and a frame, the master's sound plays and the object tagged barrera is
        // gone.
        Toca(npc, jugador);
        Frames(1);
        Assert.True(gm.sonido.isPlaying);
        Assert.Null(GameObject.FindWithTag("barrera"));
    }

    [Fact]
    public void TalkingNpcCyclesItsLinesAndLoadsItsSceneOnTouch()
    {
        Collider2D jugador = Cosa("Player", 2, 0);
        npcsexy npc = Objeto<npcsexy>("npc", n =>
        {
            n.arrdialogos = new[] { "hola", "ven" };
            n.tiempoentredialogos = 1;
            n.texto = Texto();
            n.fondotexto = new GameObject("fondo");
            n.escenaKeel = 12;
        });
        Frames(2, 0.6f);
        Assert.Equal("ven", npc.texto.GetComponent<TextMesh>().text);
        Frames(2, 0.6f);
        Assert.Equal("hola", npc.texto.GetComponent<TextMesh>().text);
        Toca(npc, jugador);
        Assert.Equal(12, EscenaActiva());
    }

    [Fact]
    public void KeptObjectsStayWhenASceneLoads()
    {
        // LoadScene removes each object that DontDestroyOnLoad has not marked, so the master and
        // the object with the DontDestroyOnLoad script stay and the plain one leaves.
        Master();
        Objeto<DontDestroyOnLoad>("guardado");
        Cosa("otro");
        SceneManager.LoadScene(3);
        Assert.NotNull(GameObject.FindWithTag("asdmaster"));
        Assert.NotNull(GameObject.FindWithTag("guardado"));
        Assert.Null(GameObject.FindWithTag("otro"));
    }
}
