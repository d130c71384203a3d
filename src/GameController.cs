using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public RawImage background;
    public RawImage platform;
    public GameObject uiIdle;

    [Range(0.0f, 0.2f)]
    public float parallaxSpeed = 0.02f;

    public enum GameState { Idle, Playing }
    public GameState gameState = GameState.Idle;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // From Idle, either a held space key or a left click on its press frame loads lvl1.
        if ((gameState == GameState.Idle && Input.GetKey("space")) || (gameState == GameState.Idle && Input.GetMouseButtonDown(0)))
        {
            // A new game: three lives and no key, whatever the last game left in the statics.
            playerLive.contadorDeVidas = 3;
            ballMove.bandera_cuerpo = BarrilMover.bandera_mente = MesaMover.bandera_corazon = false;
            SceneManager.LoadScene("lvl1", LoadSceneMode.Single);
        }
        else if (gameState == GameState.Playing)
        {
            Parallax();
        }
    }
    void Parallax()
    {
        float finalSpeed = parallaxSpeed * Time.deltaTime;
        background.uvRect = new Rect(background.uvRect.x + finalSpeed, 0f, 1f, 1f);
        platform.uvRect = new Rect(platform.uvRect.x + finalSpeed * 4, 0f, 1f, 1f);
    }
}
