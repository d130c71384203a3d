// Does the host's part that Unity plays for the scripts, on the plain stand-in in stubs/UnityEngine:
// on each SceneManager.sceneLoaded it builds that scene's objects in code, then it plays the game
// through, feeding input and contacts as a player and the physics would, and prints what the
// scripts did, read from their objects after the frames ran.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// Set by Build when lvl1 or SampleScene loads; a later load clears the stub's object list, but
    /// these fields still hold the old objects, which then get no frames.
    /// </summary>
    static GameObject player, nota, exit, wall, nightmare, zone, darkKid;
    static GameObject[] keys, indicators, walls;
    /// <summary>
    /// Turns true only when something calls Application.Quit and raises quitting; the process
    /// itself keeps running to the end of Main.
    /// </summary>
    static bool quit;

    static string Scene => SceneManager.GetActiveScene().name;

    static void Main()
    {
        // A fixed seed makes every UnityEngine.Random draw, and so every printed line, the same
        // from run to run.
        UnityEngine.Random.InitState(2026);
        // At 0.125 s a frame, 8 frames make one second, which is how the key spin and the 4 + 4
        // frames around tiempoDeEspera are counted.
        Time.deltaTime = 0.125f;
        Application.quitting += () => quit = true;
        // Subscribed before the first LoadScene because the stub raises sceneLoaded only after
        // clearing the old objects, so Build's new objects land in the new scene.
        SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
        // LoadScene only records the request; the Frames(1) after it loads Menu at its end, and
        // the menu scripts get Start on the next frame.
        SceneManager.LoadScene("Menu", LoadSceneMode.Single);
        Frames(1);

        Frames(3);
        Say($"3 frames with no input: still in {Scene}");
        // Space is held for exactly one frame, and any load that frame requests happens at its
        // end, before the next frames run.
        Press("space");

        Frames(8);
        Say($"the keys spin for 1 s: forward of {string.Join(", ", keys.Select(k => $"{k.name} {k.transform.rotation * Vector3.forward}"))}");
        CharacterController controller = player.GetComponent<CharacterController>();
        // The stub's CharacterController moves nothing, so grounding and speed are set by hand, as
        // the physics would report them.
        controller.isGrounded = true;
        controller.velocity = new Vector3(3f, 0f, 0f);
        Frames(1);
        Say($"the Player walks grounded at 3: footsteps playing {player.GetComponent<AudioSource>().isPlaying}");
        Touch(player, nota);
        Frames(1);
        Say($"the Player touches Nota: Nota3 shown {nota.GetComponent<Nota>().Nota3.activeSelf}");
        Touch(player, exit);
        Frames(1);
        Say($"the Player touches the exit with no key: still in {Scene}");
        foreach (GameObject key in keys) Touch(player, key);
        Frames(1);
        Say($"the Player touches the three keys: cuerpo {ballMove.Llave_cuerpo()}, mente {BarrilMover.Llave_mente()}, corazon {MesaMover.Llave_corazon()}");
        moveNightmare walker = nightmare.GetComponent<moveNightmare>();
        Vector3 from = nightmare.transform.position;
        Frames(8);
        Say($"the nightmare drifts at {nightmare.GetComponent<Rigidbody2D>().velocity} and walks heading {walker.direccion} from {from} to {nightmare.transform.position}");
        // No frame follows, so only a heading set while the message is handled shows in the next
        // line.
        Touch(nightmare, wall);
        Say($"the nightmare hits a wall: new heading {walker.direccion}");
        // The distance is taken before the 4 frames (0.5 s) that follow, so the printed pair shows
        // how far the chase got.
        zone.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        float distance = (player.transform.position - nightmare.transform.position).magnitude;
        Frames(4);
        Say($"the Player enters the danger zone: chasing {walker.seguir}, distance to the Player {distance:F2} -> {(player.transform.position - nightmare.transform.position).magnitude:F2}");
        // These 4 frames bring the total since the trigger to 8, which is 1 s, the tiempoDeEspera
        // that Build sets.
        Frames(4);
        Say($"after tiempoDeEspera (1 s): chasing {walker.seguir}");
        Touch(player, exit);
        Frames(1);

        // darkKid is set only if the last frame loaded SampleScene; otherwise it is still null and
        // the next lines throw.
        from = darkKid.transform.position;
        Frames(4);
        DarkKid kid = darkKid.GetComponent<DarkKid>();
        Say($"DarkKid walks heading {kid.direccion} from {from} to {darkKid.transform.position}");
        darkKid.SendMessage("OnCollisionEnter", new Collision(walls[0]));
        Say($"DarkKid hits {walls[0].name}: new heading {kid.direccion}, pushed to {darkKid.transform.position}");
        Press("space");

        // The click lasts one frame, because the stub clears mouseButtonsDown at each frame's end;
        // the second frame runs Start on whatever scene the first frame's end loaded.
        Input.mouseButtonsDown.Add(0);
        Frames(2);
        Say($"a new game: lives shown {Shown()}, keys {ballMove.bandera_cuerpo} {BarrilMover.bandera_mente} {MesaMover.bandera_corazon}");
        for (int touch = 0; touch < 3; touch++)
        {
            Touch(nightmare, player);
            Frames(1);
            Say($"the nightmare touches the Player: lives {playerLive.contadorDeVidas}, shown {Shown()}");
        }

        // keysUp holds up for this one frame only; quit turns true only if a script calls
        // Application.Quit during it.
        Input.keysUp.Add("up");
        Frames(1);
        Say($"up released: the application quits {quit}");
    }

    /// <summary>
    /// Rebuilds in code the objects and inspector fields each scene's scripts need; a scene name it
    /// does not know builds nothing.
    /// </summary>
    static void Build(string scene)
    {
        Console.WriteLine($"== scene {scene}");
        if (scene == "Menu")
        {
            GameController controller = new GameObject("GameController").AddComponent<GameController>();
            controller.background = new GameObject("background").AddComponent<RawImage>();
            controller.platform = new GameObject("platform").AddComponent<RawImage>();
            controller.uiIdle = new GameObject("uiIdle");
        }
        else if (scene == "lvl1")
        {
            player = new GameObject("Player") { tag = "Player" };
            player.AddComponent<CharacterController>();
            player.AddComponent<AudioSource>();
            player.AddComponent<Collider2D>();
            player.AddComponent<pasosPlayer>();
            // Each key script's llave is its own object, named as the tests pair it with that
            // script: Caja_cuerpo for ballMove, clock for BarrilMover, Colision_llave for
            // MesaMover.
            keys = new[] { new GameObject("Llave_cuerpo"), new GameObject("Llave_mente"), new GameObject("Llave_corazon") };
            keys[0].AddComponent<ballMove>().llave = new GameObject("Caja_cuerpo");
            keys[1].AddComponent<BarrilMover>().llave = new GameObject("clock");
            keys[2].AddComponent<MesaMover>().llave = new GameObject("Colision_llave");
            keys[0].AddComponent<rotateKey>();
            keys[1].AddComponent<Spin>();
            keys[2].AddComponent<rotateKey>();
            nota = new GameObject("Nota");
            // The note targets start hidden, so activeSelf turning true is what shows a note was
            // revealed; only Nota's target is kept for printing.
            nota.AddComponent<Nota>().Nota3 = Hidden("Nota3");
            new GameObject("Nota1").AddComponent<Nota1>().Nota = Hidden("Nota");
            new GameObject("Nota2").AddComponent<Nota2>().Nota = Hidden("Nota");
            nightmare = new GameObject("Nightmare");
            nightmare.transform.position = new Vector3(-4f, 3f, 0f);
            nightmare.AddComponent<Rigidbody2D>();
            moveNightmare walker = nightmare.AddComponent<moveNightmare>();
            walker.leader = player.transform;
            zone = new GameObject("ZonaDePeligro");
            ZonaDePeligro danger = zone.AddComponent<ZonaDePeligro>();
            danger.yo = walker;
            danger.tiempoDeEspera = 1f;
            // Kept in this order so Shown prints the names in the same order as the fields they
            // fill.
            indicators = new[] { new GameObject("ceroVidas"), new GameObject("unaVida"), new GameObject("dosVidas"), new GameObject("vidasView") };
            playerLive lives = new GameObject("Vidas").AddComponent<playerLive>();
            (lives.ceroVidas, lives.unaVida, lives.dosVidas, lives.vidasView) = (indicators[0], indicators[1], indicators[2], indicators[3]);
            exit = new GameObject("Salida");
            exit.AddComponent<Cambio_escena>();
            wall = new GameObject("Pared");
        }
        else if (scene == "SampleScene")
        {
            darkKid = new GameObject("DarkKid");
            darkKid.AddComponent<DarkKid>();
            walls = new[] { "paredA", "paredD", "paredR0", "paredR1", "paredI" }.Select(name => new GameObject(name)).ToArray();
            new GameObject("Volver").AddComponent<volverAMenuPrincipal>();
        }
        else if (scene == "Game_Over")
        {
            new GameObject("GameOver").AddComponent<gameOverMenu>();
        }
    }

    static GameObject Hidden(string name)
    {
        GameObject note = new GameObject(name);
        note.SetActive(false);
        return note;
    }

    /// <summary>
    /// Joins the active indicators' names with spaces, for example dosVidas when only that one is
    /// on, and gives an empty string when none is.
    /// </summary>
    static string Shown() => string.Join(" ", indicators.Where(i => i.activeSelf).Select(i => i.name));

    // A contact as the physics reports it: to both objects.
    static void Touch(GameObject a, GameObject b)
    {
        // No frame runs here, so each side's scripts answer inside SendMessage, and any scene they
        // request waits for the next Engine.Frame.
        a.SendMessage("OnCollisionEnter2D", new Collision2D(b));
        b.SendMessage("OnCollisionEnter2D", new Collision2D(a));
    }

    static void Press(string key)
    {
        Input.keysHeld.Add(key);
        Frames(1);
        Input.keysHeld.Remove(key);
    }

    /// <summary>
    /// Each Engine.Frame adds deltaTime to Time.time, so count frames stand for count × 0.125 s.
    /// </summary>
    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    static void Say(string line) { Console.WriteLine($"[{Scene}] {line}"); }
}
