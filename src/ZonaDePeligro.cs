using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZonaDePeligro : MonoBehaviour
{
    public moveNightmare yo;
    public float tiempoDeEspera;
    
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.transform.tag == "Player")
        {
            yo.seguir = true;
            // Each entry starts another timer, so an earlier one may stop the chase early.
            StartCoroutine(DejarDeSeguir());
        }
    }
    IEnumerator DejarDeSeguir()
    {
        yield return new WaitForSeconds(tiempoDeEspera);
        yo.seguir = false;
    }
}
