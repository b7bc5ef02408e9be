/*
 * InGame shows the menu, freezes time, disables the first-person controller, sets the ghost's
 * scareForce to 0 and pauses all audio. InMenu reverses each step, restoring scareForce to a fixed
 * 15.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class pause_m : MonoBehaviour
{
    public GameObject MenuUI;
    public GameObject player;
    public GameObject Slendrina;
   

    public void InGame()
    {
        MenuUI.SetActive(true);
        Time.timeScale = 0f;
        player.GetComponent<FirstPersonController>().enabled = false;
        Slendrina.GetComponent<SlenderGhost>().scareForce = 0.0f;
        AudioListener.pause = true;
    }
    public void InMenu()
    {
        MenuUI.SetActive(false);
        Time.timeScale = 1f;
        player.GetComponent<FirstPersonController>().enabled = true;
        Slendrina.GetComponent<SlenderGhost>().scareForce = 15f;
        AudioListener.pause = false;
    }
}
