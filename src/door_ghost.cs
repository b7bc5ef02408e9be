/*
 * On the player's entry, swaps oldwall for newdoor, activates both shelves and destroys this
 * trigger so the change happens once.
 */
using UnityEngine;

public class door_ghost : MonoBehaviour
{
    public GameObject oldwall;
    public GameObject newdoor;

    public GameObject shelf1;
    public GameObject shelf2;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            oldwall.SetActive(false);
            newdoor.SetActive(true);
            shelf1.SetActive(true);
            shelf2.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
