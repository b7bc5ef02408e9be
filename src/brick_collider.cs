/*
 * Sets trig when the player enters; brick polls it and resets it.
 */
using UnityEngine;

public class brick_collider : MonoBehaviour
{
    public bool trig;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            trig = true ;
        }
    }
}
