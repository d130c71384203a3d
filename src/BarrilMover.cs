using UnityEngine;

public class BarrilMover : MonoBehaviour
{
    /// <summary>
    /// Static, so Cambio_escena can read it without a reference and it keeps its value across scene
    /// loads.
    /// </summary>
    public static bool bandera_mente = false;
    public GameObject llave;
    public GameObject llave_mente;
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

        // Set only when the Player touches this object and the assigned llave is named clock.
        if (collision.transform.name == "Player" && llave.transform.name == "clock")
        {


            bandera_mente = true;


        }

    }
    public static bool Llave_mente()
    {
        return bandera_mente;
    }
}
