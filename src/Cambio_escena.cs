using UnityEngine;
using UnityEngine.SceneManagement;
public class Cambio_escena : MonoBehaviour
{
    public GameObject llave;


    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionEnter2D(Collision2D collision)
    {

        // The exit opens only when all three static key flags are set and the Player touches it.
        if (collision.gameObject.name == "Player"  && ballMove.bandera_cuerpo == true && BarrilMover.bandera_mente == true && MesaMover.bandera_corazon == true)
        {
            SceneManager.LoadScene("SampleScene", LoadSceneMode.Single);

        }
        else {
        }
    }
}
