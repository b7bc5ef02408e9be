/*
 * When the player enters this trigger, it hides the old canvas and camera and fires the "On"
 * trigger on the old music's Animator. It then activates the new camera, music and canvas and
 * deactivates the fire sound object.
 */
using UnityEngine;
 
public class titletrigger : MonoBehaviour
{
    public GameObject oldmusic;
    public GameObject newmusic;
    public GameObject oldcamera;
    public GameObject newcamera;
    public GameObject canvas;
    public GameObject firesound;
    public GameObject oldcanv;
    private void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
        oldcanv.SetActive(false);
        oldcamera.SetActive(false);
        oldmusic.GetComponent<Animator>().SetTrigger("On");
        newcamera.SetActive(true);
        newmusic.SetActive(true);
        canvas.SetActive(true);
        firesound.SetActive(false);
        }
    }
}
