using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs of ../shared/jobs.md, each test building its objects as a scene would, with the
// stand-in's player loop and messages driving the scripts.
public class JobTests
{
    /// <summary>
    /// Statics outlive each test instance, so lives, key flags and input are reset here, and the
    /// Test load plus one frame drops every object an earlier test made.
    /// </summary>
    public JobTests()
    {
        Input.keysHeld.Clear();
        Input.keysUp.Clear();
        Input.mouseButtonsDown.Clear();
        playerLive.contadorDeVidas = 3;
        ballMove.bandera_cuerpo = BarrilMover.bandera_mente = MesaMover.bandera_corazon = false;
        Time.deltaTime = 0.25f;
        SceneManager.LoadScene("Test", LoadSceneMode.Single);
        Engine.Frame();
    }

    static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The Player tag is set here because a GameObject merely named Player keeps Untagged, which
    /// the zone test relies on.
    /// </summary>
    static GameObject Player() => new GameObject("Player") { tag = "Player" };

    static GameObject Hidden()
    {
        GameObject hidden = new GameObject("hidden");
        hidden.SetActive(false);
        return hidden;
    }

    // An object with script T whose field holds value, as the inspector would set it.
    static GameObject With<T>(string field, GameObject value) where T : MonoBehaviour, new()
    {
        GameObject owner = new GameObject(typeof(T).Name);
        // GetField finds only public instance fields, so a field name the script lacks gives null
        // and a NullReferenceException.
        typeof(T).GetField(field).SetValue(owner.AddComponent<T>(), value);
        return owner;
    }

    /// <summary>
    /// The llave names are matched by position to ballMove, BarrilMover and MesaMover, in that
    /// order.
    /// </summary>
    static GameObject[] Keys(params string[] llaves) => new[]
    {
        With<ballMove>("llave", new GameObject(llaves[0])),
        With<BarrilMover>("llave", new GameObject(llaves[1])),
        With<MesaMover>("llave", new GameObject(llaves[2])),
    };

    static bool[] Flags => new[] { ballMove.Llave_cuerpo(), BarrilMover.Llave_mente(), MesaMover.Llave_corazon() };

    /// <summary>
    /// Unlike the example host, only target hears the contact, so just the script under test
    /// answers.
    /// </summary>
    static void Touch(GameObject target, GameObject other) { target.SendMessage("OnCollisionEnter2D", new Collision2D(other)); }

    static void Frames(int count) { for (int i = 0; i < count; i++) Engine.Frame(); }

    /// <summary>
    /// Each axis is compared to 3 decimal places, allowing for float error in rotations and
    /// diagonals.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual)
    {
        Assert.Equal(expected.x, actual.x, 3);
        Assert.Equal(expected.y, actual.y, 3);
        Assert.Equal(expected.z, actual.z, 3);
    }

    /// <summary>
    /// Leaves uiIdle unset, so these tests rely on the menu working without it.
    /// </summary>
    static GameController Menu()
    {
        GameController controller = new GameObject("GameController").AddComponent<GameController>();
        controller.background = new GameObject("background").AddComponent<RawImage>();
        controller.platform = new GameObject("platform").AddComponent<RawImage>();
        return controller;
    }

    static moveNightmare Nightmare()
    {
        GameObject nightmare = new GameObject("Nightmare");
        nightmare.AddComponent<Rigidbody2D>();
        return nightmare.AddComponent<moveNightmare>();
    }

    [Fact]
    public void Job1_SpaceOrAClickOnTheMenuLoadsLvl1()
    {
        Menu();
        // Two frames with nothing pressed must leave the scene at Test.
        Frames(2);
        Assert.Equal("Test", Scene);
        Input.keysHeld.Add("space");
        Engine.Frame();
        Assert.Equal("lvl1", Scene);
        Input.keysHeld.Clear();
        // Loading Test with a frame clears lvl1 before a fresh menu is made for the click.
        SceneManager.LoadScene("Test", LoadSceneMode.Single);
        Engine.Frame();
        Menu();
        Input.mouseButtonsDown.Add(0);
        Engine.Frame();
        Assert.Equal("lvl1", Scene);
    }

    [Fact]
    public void Job2_ParallaxMovesByParallaxSpeedTimesTheFrameTime()
    {
        GameController controller = Menu();
        controller.gameState = GameController.GameState.Playing;
        controller.parallaxSpeed = 0.2f;
        Frames(2);
        // 0.2 speed × 0.25 s × 2 frames = 0.1 for the background; the platform is asserted to move
        // four times as far, 0.4.
        Assert.Equal(0.1f, controller.background.uvRect.x, 4);
        Assert.Equal(0.4f, controller.platform.uvRect.x, 4);
    }

    /// <summary>
    /// A second menu object is made after the Menu load, because that load cleared the first; the
    /// quitting handler is removed so it cannot count quits in later tests.
    /// </summary>
    static void BackToMenuThenQuit<T>() where T : MonoBehaviour, new()
    {
        new GameObject("menu").AddComponent<T>();
        Input.mouseButtonsDown.Add(0);
        Engine.Frame();
        Assert.Equal("Menu", Scene);
        new GameObject("menu").AddComponent<T>();
        int quits = 0;
        System.Action quit = () => quits++;
        Application.quitting += quit;
        Input.keysUp.Add("up");
        Engine.Frame();
        Application.quitting -= quit;
        Assert.Equal(1, quits);
    }

    [Fact]
    public void Job3_GameOverMenuGoesToTheMenuOrQuits() { BackToMenuThenQuit<gameOverMenu>(); }

    [Fact]
    public void Job4_VolverAMenuPrincipalGoesToTheMenuOrQuits() { BackToMenuThenQuit<volverAMenuPrincipal>(); }

    [Fact]
    public void Job5_ThePlayerCollectsTheThreeKeys()
    {
        GameObject player = Player();
        foreach (GameObject key in Keys("Caja_cuerpo", "clock", "Colision_llave")) Touch(key, player);
        Assert.Equal(new[] { true, true, true }, Flags);
    }

    [Fact]
    public void AKeyIgnoresAnotherObjectOrAnotherLlave()
    {
        foreach (GameObject key in Keys("Caja_cuerpo", "clock", "Colision_llave")) Touch(key, new GameObject("Nightmare"));
        // The llave names are shifted by one, so each key meets the Player while holding another
        // key's llave, and no flag may rise.
        foreach (GameObject key in Keys("clock", "Colision_llave", "Caja_cuerpo")) Touch(key, Player());
        Assert.Equal(new[] { false, false, false }, Flags);
    }

    [Fact]
    public void Job6_TheExitOpensWithTheThreeKeys()
    {
        GameObject player = Player(), exit = new GameObject("Salida");
        exit.AddComponent<Cambio_escena>();
        foreach (GameObject key in Keys("Caja_cuerpo", "clock", "Colision_llave")) Touch(key, player);
        Touch(exit, player);
        Engine.Frame();
        Assert.Equal("SampleScene", Scene);
    }

    [Fact]
    public void TheExitRefusesWithAKeyMissing()
    {
        GameObject exit = new GameObject("Salida");
        exit.AddComponent<Cambio_escena>();
        // Each pass sets two flags and clears the one at index missing, so every single missing
        // key is tried.
        for (int missing = 0; missing < 3; missing++)
        {
            ballMove.bandera_cuerpo = missing != 0;
            BarrilMover.bandera_mente = missing != 1;
            MesaMover.bandera_corazon = missing != 2;
            Touch(exit, Player());
            Engine.Frame();
            Assert.Equal("Test", Scene);
        }
    }

    static bool[] NotesShownAfterATouchOf(GameObject other)
    {
        GameObject[] hidden = { Hidden(), Hidden(), Hidden() };
        foreach (GameObject note in new[] { With<Nota>("Nota3", hidden[0]), With<Nota1>("Nota", hidden[1]), With<Nota2>("Nota", hidden[2]) })
            Touch(note, other);
        // Two frames give the notes time to act before activeSelf is read, in the order Nota,
        // Nota1, Nota2.
        Frames(2);
        return hidden.Select(note => note.activeSelf).ToArray();
    }

    [Fact]
    public void Job7_ANoteShowsWhenThePlayerTouchesIt()
    {
        Assert.Equal(new[] { true, true, true }, NotesShownAfterATouchOf(Player()));
    }

    [Fact]
    public void ANoteStaysHiddenForAnotherObject()
    {
        Assert.Equal(new[] { false, false, false }, NotesShownAfterATouchOf(new GameObject("Nightmare")));
    }

    /// <summary>
    /// One frame of 0.25 s gives (x, y) × 0.25, a step of 1 per second on each axis; heading 4
    /// moves like heading 0.
    /// </summary>
    [Theory]
    [InlineData(0, 1, 1)]
    [InlineData(1, 1, -1)]
    [InlineData(2, -1, -1)]
    [InlineData(3, -1, 1)]
    [InlineData(4, 1, 1)]
    public void Jobs8And11_TheNightmareAndDarkKidWalkTheDiagonalOfTheirHeading(float heading, float x, float y)
    {
        moveNightmare nightmare = Nightmare();
        nightmare.direccion = heading;
        DarkKid kid = new GameObject("DarkKid").AddComponent<DarkKid>();
        kid.direccion = heading;
        Engine.Frame();
        Near(new Vector3(x, y) * 0.25f, nightmare.transform.position);
        Near(new Vector3(x, y) * 0.25f, kid.transform.position);
    }

    [Fact]
    public void Job8_TheNightmareDriftsPicksHeadingsAndChasesItsLeader()
    {
        moveNightmare nightmare = Nightmare();
        nightmare.leader = Player().transform;
        nightmare.leader.position = new Vector3(2f, 2f);
        Engine.Frame();
        Vector2 velocity = nightmare.GetComponent<Rigidbody2D>().velocity;
        Assert.InRange(velocity.x, 0f, 5f);
        Assert.InRange(velocity.y, 0f, 5f);
        HashSet<float> headings = new HashSet<float>();
        // A hundred wall touches with the seeded-by-default generator must show each heading from
        // 0 to 4 at least once.
        for (int hit = 0; hit < 100; hit++)
        {
            Touch(nightmare.gameObject, new GameObject("Pared"));
            headings.Add(nightmare.direccion);
        }
        Assert.Equal(new float[] { 0, 1, 2, 3, 4 }, headings.OrderBy(h => h));
        nightmare.transform.position = Vector3.zero;
        nightmare.seguir = true;
        Engine.Frame();
        // Toward a leader at (2, 2) from the origin, (0.75, 0.75) × 0.7071 is a step of length
        // 0.75, that is 3 per second over 0.25 s.
        Near(new Vector3(0.75f, 0.75f) * 0.7071f, nightmare.transform.position);
    }

    [Fact]
    public void TheNightmaresTouchesReachGameOverAtZeroLives()
    {
        GameObject nightmare = Nightmare().gameObject;
        // Each touch is followed by a frame, so lives read 2, 1, then 0, and the third frame's end
        // loads Game_Over.
        for (int lives = 2; lives >= 0; lives--)
        {
            Assert.Equal("Test", Scene);
            Touch(nightmare, Player());
            Engine.Frame();
            Assert.Equal(lives, playerLive.contadorDeVidas);
        }
        Assert.Equal("Game_Over", Scene);
    }

    static ZonaDePeligro Zone(moveNightmare nightmare)
    {
        ZonaDePeligro zone = new GameObject("ZonaDePeligro").AddComponent<ZonaDePeligro>();
        zone.yo = nightmare;
        zone.tiempoDeEspera = 1f;
        nightmare.leader = Player().transform;
        return zone;
    }

    [Fact]
    public void Job9_ThePlayerInTheZoneIsChasedForTiempoDeEspera()
    {
        moveNightmare nightmare = Nightmare();
        ZonaDePeligro zone = Zone(nightmare);
        Collider2D player = nightmare.leader.gameObject.AddComponent<Collider2D>();
        zone.gameObject.SendMessage("OnTriggerEnter2D", player);
        // At 0.75 s the chase is still on; the second trigger then comes before the first 1 s wait
        // ends.
        Frames(3);
        Assert.True(nightmare.seguir);
        zone.gameObject.SendMessage("OnTriggerEnter2D", player);
        // This frame reaches 1 s after the first trigger, yet the chase goes on, so re-entering
        // restarts the wait.
        Engine.Frame();
        Assert.True(nightmare.seguir);
        // Three more frames make 1 s after the second trigger, which ends the chase.
        Frames(3);
        Assert.False(nightmare.seguir);
    }

    [Fact]
    public void TheZoneIgnoresAnotherTag()
    {
        moveNightmare nightmare = Nightmare();
        // Named Player but left Untagged, so the zone must not start the chase.
        Zone(nightmare).gameObject.SendMessage("OnTriggerEnter2D", new GameObject("Player").AddComponent<Collider2D>());
        Assert.False(nightmare.seguir);
    }

    [Fact]
    public void Job10_TheLivesHudShowsTheCountAndGameOverAtZero()
    {
        playerLive lives = new GameObject("Vidas").AddComponent<playerLive>();
        // Named 0 to 3 to match the count, so exactly one indicator, the one named after
        // contadorDeVidas, must be active.
        GameObject[] indicators = { lives.ceroVidas = new GameObject("0"), lives.unaVida = new GameObject("1"), lives.dosVidas = new GameObject("2"), lives.vidasView = new GameObject("3") };
        for (int count = 3; count >= 0; count--)
        {
            playerLive.contadorDeVidas = count;
            Engine.Frame();
            Assert.Equal(new[] { count.ToString() }, indicators.Where(i => i.activeSelf).Select(i => i.name));
        }
        Assert.Equal("Game_Over", Scene);
    }

    [Theory]
    [InlineData("paredA", 1, 0, -1, 0)]
    [InlineData("paredD", 3, 1, 0, 0)]
    [InlineData("paredR0", 2, -1, 0, 0)]
    [InlineData("paredR1", 0, -1, 0, 0)]
    [InlineData("paredI", 4, 0, 0, -1)]
    public void Job11_EachWallTurnsAndPushesDarkKid(string wall, float heading, float x, float y, float z)
    {
        DarkKid kid = new GameObject("DarkKid").AddComponent<DarkKid>();
        // Starting from 9, a heading outside the five asserted ones, proves the wall set each
        // expected value.
        kid.direccion = 9;
        kid.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject(wall)));
        Assert.Equal(heading, kid.direccion);
        // No frame runs, so the 12.5 push along one axis happens while the collision message is
        // handled.
        Near(new Vector3(x, y, z) * 12.5f, kid.transform.position);
    }

    [Theory]
    [InlineData(true, 3f, true)]
    [InlineData(false, 3f, false)]
    [InlineData(true, 1f, false)]
    public void Job12_FootstepsPlayWhenGroundedAndFast(bool grounded, float speed, bool playing)
    {
        GameObject player = Player();
        CharacterController controller = player.AddComponent<CharacterController>();
        player.AddComponent<AudioSource>();
        player.AddComponent<pasosPlayer>();
        controller.isGrounded = grounded;
        controller.velocity = new Vector3(speed, 0f);
        Engine.Frame();
        Assert.Equal(playing, player.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void Job13_TheKeysSpin()
    {
        Transform key = new GameObject("key").AddComponent<rotateKey>().transform;
        Spin spin = new GameObject("key").AddComponent<Spin>();
        spin.speed = 90f;
        Frames(4);
        // After 4 frames (1 s), rotateKey's forward is (sin 200°, 0, cos 200°), a 200° turn about
        // y.
        Near(new Vector3(-0.342f, 0f, -0.9397f), key.rotation * Vector3.forward);
        // Spin at speed 90 brings forward onto right, a quarter turn in 1 s.
        Near(Vector3.right, spin.transform.rotation * Vector3.forward);
    }

    [Fact]
    public void Job14_ANewGameStartsWithThreeLivesAndNoKey()
    {
        playerLive.contadorDeVidas = 0;
        // Lives at 0 and all flags set are the state left by a finished game, which the menu must
        // reset.
        ballMove.bandera_cuerpo = BarrilMover.bandera_mente = MesaMover.bandera_corazon = true;
        Menu();
        Input.keysHeld.Add("space");
        Engine.Frame();
        Input.keysHeld.Clear();
        Assert.Equal(3, playerLive.contadorDeVidas);
        Assert.Equal(new[] { false, false, false }, Flags);
    }
}
