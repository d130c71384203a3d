using UnityEngine;
using UnityEngine.SceneManagement;

public class Nota1 : MonoBehaviour
{
    public GameObject llave;
    public GameObject Nota;
    public bool bandera;
    public float timeBandera;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (bandera)
        {
            timeBandera = timeBandera + 1;
            Nota.SetActive(true);
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only an object named Player reveals the note, and nothing in this class clears the flag
        // afterwards.
        if (collision.transform.name == "Player")
        {
            bandera = true;
            timeBandera = Time.time;
        }
    }
}
