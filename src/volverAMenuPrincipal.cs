/*
 * In the Idle state, holding space or pressing the left mouse button returns to the Menu scene,
 * and releasing the up arrow quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class volverAMenuPrincipal : MonoBehaviour
{
    public RawImage background;
    public RawImage platform;
    public GameObject uiIdle;

    [Range(0.0f, 0.2f)]
    public float parallaxSpeed = 0.02f;

    public enum GameState { Idle, Playing }
    public GameState gameState2 = GameState.Idle;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Both branches need gameState2 to be Idle, so any other state makes this screen ignore
        // all input.
        if ((gameState2 == GameState.Idle && Input.GetKey("space")) || (gameState2 == GameState.Idle && Input.GetMouseButtonDown(0)))
        {
            SceneManager.LoadScene("Menu", LoadSceneMode.Single);
        }else if (gameState2 == GameState.Idle && Input.GetKeyUp("up"))
        {
            Application.Quit();
        }
    }
}
