/*
 * Makes an object fall once brick_collider reports the player. Update polls brick_collider every
 * frame. When trig is set and that component is enabled, it adds an AudioSource and a Rigidbody of
 * mass 5, then disables brick_collider and clears trig so this setup runs once. Later collisions
 * play the clip and switch the source off 0.653 seconds after.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class brick : MonoBehaviour
{
    public AudioClip sound;
    public brick_collider script;

    void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
        StartCoroutine(timer());
    }

    IEnumerator timer()
    {
        yield return new WaitForSeconds(0.653f);
        GetComponent<AudioSource>().enabled = false;
    }

    void Update()
    {
        script = GetComponent<brick_collider>();
        if (script.trig && script.enabled)
        {
            gameObject.AddComponent<AudioSource>();
            GetComponent<AudioSource>().playOnAwake = false;
            GetComponent<AudioSource>().clip = sound;
            Rigidbody r = gameObject.AddComponent<Rigidbody>();
            r.mass = 5;
            script.enabled = false;
            script.trig = false;
        }
    }
}
