/*
 * Turns its object about its local up axis, speed degrees per second.
 */
using UnityEngine;

public class Spin : MonoBehaviour
{
    public float speed = 10;
    void Update()
    {
        transform.Rotate(Vector3.up, speed * Time.deltaTime);
    }
}
