using UnityEngine;

public class pasosPlayer : MonoBehaviour
{
    private CharacterController cc;

    // Start is called before the first frame update
    void Start()
    {
        cc = GetComponent<CharacterController>();
    }

    // Update is called once per frame
    void Update()
    {
        if(cc.isGrounded )
        {
            // Footsteps start only when grounded and moving faster than 2 units per second, and do
            // not restart while still playing.
            if(cc.velocity.magnitude>2 && GetComponent<AudioSource>().isPlaying == false)
            {
                GetComponent<AudioSource>().Play();
               
            }
        }
    }
}
