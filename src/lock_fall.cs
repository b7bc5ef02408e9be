/*
 * Plays a preset clip through an AudioSource it adds at start, each time this object's collider
 * hits something.
 */
using UnityEngine;
 
public class lock_fall : MonoBehaviour
{
    public AudioClip sound;
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
    }
  private void OnCollisionEnter()
    {
        GetComponent<AudioSource>().Play();
    }
}
