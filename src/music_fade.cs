/*
 * Fires the "Mus" trigger on this object's Animator whenever Fade is called.
 */
using UnityEngine;
 
public class music_fade : MonoBehaviour
{
    public void Fade()
    {
     gameObject.GetComponent<Animator>().SetTrigger("Mus");
     
    }
}
