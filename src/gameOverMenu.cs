/*
 * Waits in the Idle state for input: space held down or a left mouse press loads the Menu scene,
 * and releasing the up arrow quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gameOverMenu : MonoBehaviour
{
    public RawImage background;
    public RawImage platform;
    public GameObject uiIdle;

    [Range(0.0f, 0.2f)]
    public float parallaxSpeed = 0.02f;

    public enum GameState { Idle, Playing }
    public GameState gameState3 = GameState.Idle;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey is true for every frame space is held, while the mouse needs a fresh press in
        // this frame.
        if ((gameState3 == GameState.Idle && Input.GetKey("space")) || (gameState3 == GameState.Idle && Input.GetMouseButtonDown(0)))
        {
            SceneManager.LoadScene("Menu", LoadSceneMode.Single);
        }
        else if (gameState3 == GameState.Idle && Input.GetKeyUp("up"))
        {
            Application.Quit();
        }
    }
}
