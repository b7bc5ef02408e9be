/*
 * Deactivates its object two seconds after Start rather than destroying it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class destroy_me : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(waiter());
    }

    IEnumerator waiter()
    {
        yield return new WaitForSeconds(2);
        this.gameObject.SetActive(false);
    }

}
