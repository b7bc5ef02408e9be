/*
 * On the player's entry, hides olddoor and oldwallside, activates newwall and newtrig, then
 * destroys this trigger so the swap happens once.
 */
using UnityEngine;

public class ghost_door_mini : MonoBehaviour
{
    public GameObject olddoor;
    public GameObject newwall;
    public GameObject oldwallside;
    public GameObject newtrig;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            olddoor.SetActive(false);
            newwall.SetActive(true);
            oldwallside.SetActive(false);
            newtrig.SetActive(true);

            Destroy(this.gameObject);
        }
    }
}
