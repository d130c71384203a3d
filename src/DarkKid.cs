/*
 * Moves its object diagonally every frame in one of five directions picked by direccion, and
 * switches direction when it collides with a wall object recognised by name. Each such hit also
 * gives a short push away from the wall, so contact is not repeated frame after frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DarkKid : MonoBehaviour
{
    public float moveSpeed = 1;
    public float turnSpeed = 50;
    /// <summary>
    /// Holds 0 to 4, and any other value leaves the object still; it starts at 0, up and right,
    /// unless set in the Inspector.
    /// </summary>
    public float direccion;
    public float distanciaPlayer;
    private void OnCollisionEnter(Collision collision)
    {
       if (collision.gameObject.name == "paredA")
        {
            direccion = 1;
            // A 50 units-per-second push applied for one frame: at 60 frames per second, about
            // 0.83 units.
            transform.Translate(Vector3.down * 50 * Time.deltaTime);
        }
        if (collision.gameObject.name == "paredD")
        {
            direccion = 3;
            transform.Translate(Vector3.right * 50 * Time.deltaTime);
        }
        if (collision.gameObject.name == "paredR0")
        {
            direccion = 2;
            transform.Translate(Vector3.left * 50 * Time.deltaTime);
        }
        if (collision.gameObject.name == "paredR1")
        {
            direccion = 0;
            transform.Translate(Vector3.left * 50 * Time.deltaTime);
        }
        if(collision.gameObject.name == "paredI")
        {
            transform.Translate(Vector3.back * 50 * Time.deltaTime);
            direccion = 4;
        }

    }

    // Update is called once per frame
    void Update()
    {
        // Each branch makes two unit moves in local space, so diagonal speed is about 1.41 times
        // moveSpeed; with moveSpeed 1, about 1.41 units per second.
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
    }
}
