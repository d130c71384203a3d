using UnityEngine;

public class ballMove : MonoBehaviour
{
    /// <summary>
    /// Static, so Cambio_escena reads it directly and it keeps its value across scene loads.
    /// </summary>
    public static bool bandera_cuerpo = false;
    public GameObject objetoDeJuego;
    public GameObject llave;
    public GameObject llave_cuerpo;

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
        // Caja_cuerpo.
        if(collision.transform.name == "Player" && llave.transform.name == "Caja_cuerpo")
        {
            bandera_cuerpo = true;
        }

    }
    public static bool Llave_cuerpo()
    {
        return bandera_cuerpo;
    }
    
}
