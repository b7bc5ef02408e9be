/*
 * When the player enters the trigger, sets the TV animator bool, plays the clip on the AudioSource
 * added in Start, and destroys the whole object 6.5 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TV : MonoBehaviour
{

    public Animator screen_anim;
    Collider m_Collider;
    public AudioClip sound;

    // Start is called before the first frame update
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
        m_Collider = GetComponent<Collider>();
    }
    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            screen_anim.SetBool("TV", true);
            GetComponent<AudioSource>().Play();
            StartCoroutine(timer());

            // Flipping the collider off after the first entry stops the sound and coroutine from
            // starting again during the wait.
            m_Collider.enabled = !m_Collider.enabled;
        }
    }

    IEnumerator timer()
    {
        yield return new WaitForSeconds(6.5f);
        Destroy(gameObject);
    }
}
