/*
 * Shows the life count held in the static contadorDeVidas by activating one of four HUD objects,
 * one each for 3, 2, 1 and 0 lives, and loads the Game_Over scene at 0. Counts outside 0 to 3
 * leave the HUD as it is.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class playerLive : MonoBehaviour
{

    /// <summary>
    /// Static, so it survives scene loads; GameController sets it back to 3 when a new game starts.
    /// </summary>
    public static int contadorDeVidas = 3;
    public GameObject vidasView;
    public GameObject unaVida;
    public GameObject dosVidas;
    public GameObject ceroVidas;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (contadorDeVidas == 0)
        {
            ceroVidas.SetActive(true);
            unaVida.SetActive(false);
            dosVidas.SetActive(false);
            vidasView.SetActive(false);
            SceneManager.LoadScene("Game_Over", LoadSceneMode.Single);
        }
        else if (contadorDeVidas == 1)
        {
            ceroVidas.SetActive(false);
            unaVida.SetActive(true);
            dosVidas.SetActive(false);
            vidasView.SetActive(false);
        }
        else if (contadorDeVidas == 2)
        {
            ceroVidas.SetActive(false);
            unaVida.SetActive(false);
            dosVidas.SetActive(true);
            vidasView.SetActive(false);
        }
        else if (contadorDeVidas == 3)
        {
            ceroVidas.SetActive(false);
            unaVida.SetActive(false);
            dosVidas.SetActive(false);
            vidasView.SetActive(true);
        }

    }
}
