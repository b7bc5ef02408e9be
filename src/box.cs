/*
 * Plays its clip on collisions, but only after the player has entered its SphereCollider trigger.
 * That entry sets enabled2 and destroys the SphereCollider, so arming happens once.
 */
using UnityEngine;

public class box : MonoBehaviour
{
    public bool enabled2;
    public AudioClip sound;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
    }

    void OnCollisionEnter()
    {
        if (enabled2)
        {
            GetComponent<AudioSource>().Play();
        }
    }

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            this.enabled2 = true;
            Destroy(gameObject.GetComponent<SphereCollider>());
        }
    }
}
