/*
 * On the player's entry, shows olddoor, hides newwall and destroys itself.
 */
using UnityEngine;

public class ghost_door_mini_2 : MonoBehaviour
{
    public GameObject olddoor;
    public GameObject newwall;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            olddoor.SetActive(true);
            newwall.SetActive(false);
            Destroy(this.gameObject);
        }
    }
}
