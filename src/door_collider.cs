/*
 * Enables the referenced my_door while the player is inside this trigger and disables it on exit,
 * so my_door acts only in range.
 */
using UnityEngine;

public class door_collider : MonoBehaviour
{

    public my_door script;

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
        script = GetComponent<my_door>();
    }
}
