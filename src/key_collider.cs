/*
 * Enables the referenced key component while the player is inside this trigger and disables it on
 * exit, so pickups work only in range.
 */
using UnityEngine;

public class key_collider : MonoBehaviour
{

    public key script;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            script.enabled = true;
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            script.enabled = false;
        }
    }

    void update()
    {
        script = GetComponent<key>();
    }

}
