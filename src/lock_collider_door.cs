/*
 * Enables the referenced lock_door while the player is inside this trigger and disables it on
 * exit, so lock_door acts only in range.
 */
using UnityEngine;

public class lock_collider_door : MonoBehaviour
{

    public lock_door script;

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
        script = GetComponent<lock_door>();
    }
}
