/*
 * Drops its object on the player's first entry by adding a Rigidbody of mass 10; notend stops a
 * second Rigidbody from being added. Each collision then plays the clip on the AudioSource added
 * in Start.
 */
using UnityEngine;

public class fall : MonoBehaviour
{
    public bool notend = true;
    public AudioClip sound;


    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player" && notend)
        {
            notend = false;
            Rigidbody r = gameObject.AddComponent<Rigidbody>();
            r.mass = 10;
        }

    }

    void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
    }
}
