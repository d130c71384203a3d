/*
 * When an object tagged Player enters, sets yo.seguir, then clears it tiempoDeEspera seconds
 * later.
 */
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
            // Stopping earlier countdowns means re-entering restarts the wait instead of ending
            // early.
            StopAllCoroutines();
            StartCoroutine(DejarDeSeguir());
        }
    }
    IEnumerator DejarDeSeguir()
    {
        yield return new WaitForSeconds(tiempoDeEspera);
        yo.seguir = false;
    }
}
