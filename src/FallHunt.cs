/*
 * The first time the player enters this trigger, the object starts falling and a hint appears; a
 * sound plays on every collision.
 */
using UnityEngine;

public class FallHunt : MonoBehaviour
{
    public AudioClip sound;
    public GameObject hint;
    public bool notend = true;

    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player" && notend == true)
        {
            // Adding a Rigidbody only here lets physics drop the object, and notend keeps this
            // from happening twice.
            gameObject.AddComponent<Rigidbody>().mass = 5;
            hint.SetActive(true);
            notend = false;
        }
    }

    void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
    }
}
