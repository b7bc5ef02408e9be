/*
 * Enables the referenced exit_door while the player is inside this trigger and disables it on
 * exit, so clicks count only in range.
 */
using UnityEngine;

public class exit_collider : MonoBehaviour
{

    public exit_door script;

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
        script = GetComponent<exit_door>();
    }
}
