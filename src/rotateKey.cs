/*
 * Spins its object 200 degrees per second about its local y axis.
 */
using UnityEngine;

public class rotateKey : MonoBehaviour
{
    void Update()
    {
        transform.Rotate(new Vector3(0, 200) * Time.deltaTime);
    }
}
