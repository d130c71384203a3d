using UnityEngine;
using UnityEngine.SceneManagement;

public class Nota2 : MonoBehaviour
{
    public GameObject llave;
    public GameObject Nota;
    public bool bandera2;
    public float timeBandera;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (bandera2)
        {
            timeBandera = timeBandera + 1;
            // SetActive runs every frame while the flag is set, so the note reappears if it is
            // disabled elsewhere.
            Nota.SetActive(true);
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "Player")
        {
            bandera2 = true;
            timeBandera = Time.time;
        }
    }
}
