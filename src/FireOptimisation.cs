/*
 * Keeps the fire object active only while the player is inside this trigger, and it starts
 * inactive.
 */
using UnityEngine;

public class FireOptimisation : MonoBehaviour
{
    public GameObject fire;
    void OnTriggerStay(Collider c)
    {
        if (c.tag == "Player")
        {
            fire.SetActive(true);
        }
    }
    void OnTriggerExit(Collider c)
    {
        if (c.tag == "Player")
        {
            fire.SetActive(false);
        }
    }
    private void Start()
    {
        fire.SetActive(false);
    }
}
