/*
 * Enables the roller script while the player is inside this trigger and disables it on exit, so
 * roller's Update only reacts near the shutter.
 */
using UnityEngine;
 
public class roller_collider : MonoBehaviour
{
    public roller script;
    private void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            script.enabled = true;
        }
    }
    private void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            script.enabled = false;
        }
    }
    void update()
    {
        script = GetComponent<roller>();
    }
}
