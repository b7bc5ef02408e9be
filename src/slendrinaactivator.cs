/*
 * Activates the assigned ghost object the first time the player enters this trigger, then destroys
 * itself.
 */
using UnityEngine;
 
public class slendrinaactivator : MonoBehaviour
{
    public GameObject SlenderGhost;
    private void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            SlenderGhost.SetActive(true);
            Destroy(gameObject);
        }
    }
}
