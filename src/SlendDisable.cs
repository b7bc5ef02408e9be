/*
 * When the player enters this trigger, shows the paradise object, hides the ghost and disables the
 * Fear component.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class SlendDisable : MonoBehaviour
{
    public GameObject SlenderGhost;
    public Fear FR;
    public GameObject paradise;
    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            paradise.SetActive(true);
            SlenderGhost.SetActive(false);
            FR.enabled = false;
        }
    }
}
