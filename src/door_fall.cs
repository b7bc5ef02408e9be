/*
 * Plays its clip on collisions through an AudioSource added in Start. The clip is assigned only
 * when the player enters the trigger. Entering and leaving also switch this component on and off.
 */
using UnityEngine;

public class door_fall : MonoBehaviour
{
    public AudioClip sound;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            enabled = true;
            GetComponent<AudioSource>().clip = sound;
        }
    }
    void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            enabled = false;
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
    }

    void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
    }
}
