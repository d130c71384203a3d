using UnityEngine;
using UnityEngine.SceneManagement;

public class Nota : MonoBehaviour
{
    public GameObject llave;
    public GameObject Nota3;
    public bool bandera3;
    public float timeBandera;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (bandera3)
        {
            // This starts at the touch time in seconds and then grows by one per frame, not per
            // second.
            timeBandera = timeBandera + 1;
            Nota3.SetActive(true);
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.transform.name == "Player")
        {
            bandera3 = true;
            timeBandera = Time.time;
        }
    }
}
