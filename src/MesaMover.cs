using UnityEngine;

public class MesaMover : MonoBehaviour
{
    public GameObject llave;
    public GameObject llave_corazon;
    public GameObject objetoDeJuego;
    public static bool bandera_corazon = false;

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

        // Set only when the Player touches this object and the assigned llave is named
        // Colision_llave.
        if (collision.transform.name == "Player" && llave.transform.name == "Colision_llave")
        {


            bandera_corazon = true;


        }

    }
    public static bool Llave_corazon()
    {
        return bandera_corazon;
    }
}
