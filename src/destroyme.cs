/*
 * Destroys its object seconds_m seconds after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class destroyme : MonoBehaviour
{
    public float seconds_m;

    void Start()
    {
        StartCoroutine(waiter());
    }

    IEnumerator waiter()
    {
        yield return new WaitForSeconds(seconds_m);
        Destroy(this.gameObject);
    }

}
