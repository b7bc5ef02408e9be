/*
 * A one-shot jump scare triggered when the player enters this collider. Entry plays the sound,
 * disables the collider and starts two coroutines. After 0.45 s the picture and blood appear, and
 * the picture hides again 0.1 s later. At 3.1 s the whole object is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
 
public class scrimer : MonoBehaviour
{
    public GameObject sc_pic;
    public AudioClip sound;
    Collider m_Collider;
    public GameObject blood;
    
    void Start()
    {
        // The blood starts hidden and, once shown by timer, stays visible.
        blood.SetActive(false);
        gameObject.AddComponent<AudioSource>();
     GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
        m_Collider = GetComponent<Collider>();
    }
 
     void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            StartCoroutine(timer());
            StartCoroutine(timer2());
            // The collider was enabled to receive this trigger, so toggling turns it off and the
            // scare fires only once.
            m_Collider.enabled = !m_Collider.enabled;
            GetComponent<AudioSource>().Play();
        }
    }
    IEnumerator timer()
{
    yield return new WaitForSeconds(0.45f);
    sc_pic.SetActive(true);
    blood.SetActive(true);
    StartCoroutine(timer3());
}
IEnumerator timer2()
{
    yield return new WaitForSeconds(3.1f);
    Destroy(gameObject);
}
IEnumerator timer3()
{
    yield return new WaitForSeconds(0.1f);
    sc_pic.SetActive(false);
}
}
