using UnityEngine;

public class cajaMove : MonoBehaviour
{
    public float moveSpeed;
    public float turnSpeed;
    public int direccion;


    // Start is called before the first frame update
    void Start()
    {
        // These values replace whatever the inspector set, because Start runs after serialized
        // fields load.
        moveSpeed = 1f;
        turnSpeed = 50f;
        direccion = 9;
    }
    private void OnCollisionEnter(Collision collision)
    {
    }


    // Update is called once per frame
    void Update()
    {
    }
}
