/*
 * Drives an enemy that either wanders diagonally or chases a target. Wandering, it moves in one of
 * five directions, re-picked at random on hitting anything but the Player, and hitting the Player
 * takes a life from playerLive's shared counter. While seguir is true, set and later cleared by
 * ZonaDePeligro, it heads for leader instead.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class moveNightmare : MonoBehaviour
{
    public float moveSpeed = 1;
    public float turnSpeed = 50;
    public float direccion = 2;
    public TargetJoint2D a;
    public bool seguir;
    public float speed = 3;
    public Transform leader;
    Vector3 RandomVector(float min, float max)
    {
        float x = Random.Range(min, max);
        float y = Random.Range(min, max);
        float z = Random.Range(min, max);
        return new Vector3(x, y, z);
    }
    // Start is called before the first frame update
    void Start()
    {
        Rigidbody2D r = GetComponent<Rigidbody2D>();
        // Each component is drawn from 0 to 5, and assigning to the 2D velocity drops z, so it
        // starts drifting up and right at a random speed.
        r.velocity = RandomVector(0, 5f);
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.name == "Player")
        {
            playerLive.contadorDeVidas--;
            if(playerLive.contadorDeVidas == 0)
            {
                SceneManager.LoadScene("Game_Over", LoadSceneMode.Single);
            }
        }
        else
        {
            // The int overload excludes its upper bound, giving 0 to 4, one value per branch in
            // Update.
            direccion = Random.Range(0, 5);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
        if (!seguir) 
        {
            if (direccion == 0)
            {
                transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            }
            if (direccion == 1)
            {
                transform.Translate(Vector3.down * moveSpeed * Time.deltaTime);
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
            }
            if (direccion == 2)
            {
                transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
                transform.Translate(Vector3.down * moveSpeed * Time.deltaTime);
            }
            if (direccion == 3)
            {
                transform.Translate(Vector3.left * moveSpeed * Time.deltaTime);
                transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
            }
            if (direccion == 4)
            {
                transform.Translate(Vector3.right * moveSpeed * Time.deltaTime);
                transform.Translate(Vector3.up * moveSpeed * Time.deltaTime);
            }
        
        } else if (seguir)
        {
            // LookAt aims local z at leader, and turning -90 degrees about local y swings local x
            // onto that line, so the move along x goes toward leader at speed units per second.
            transform.LookAt(leader.position);
            transform.Rotate(new Vector3(0, -90, 0), Space.Self);

            transform.Translate(new Vector3(speed * Time.deltaTime, 0f, 0f));
        }

    }


    
}
