/*
 * Every player entry sets blood_bool on the animator and activates AudioM; nothing prevents
 * repeats.
 */
using UnityEngine;

public class blood : MonoBehaviour
{
    public Animator blood_anim;
    public GameObject AudioM;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            blood_anim.SetBool("blood_bool", true);
            AudioM.SetActive(true);
        }
    }
}
