/*
 * Opens a door once, when the on-screen button is pressed while the camera ray is on the door. The
 * raycast script calls OnRayEnter and OnRayExit, which set mouse and show or hide the cursor and
 * hand. A click sets IsPressed only while mouse is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfiniteDoor : MonoBehaviour
{
    public Animator Door_anim;
    public GameObject cursor2;
    public AudioClip sound_opening;
    public bool mouse;
    public GameObject hand;
    public UnityEngine.UI.Button yourButton;
    public bool IsPressed;

    void TaskOnClick()
    {
        if (mouse == true)
        {
            IsPressed = true;
        }
    }
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }
    public void OnRayEnter()
    {
        cursor2.SetActive(true);
        mouse = true;
        hand.SetActive(true);
    }
    public void OnRayExit()
    {
        cursor2.SetActive(false);
        mouse = false;
        hand.SetActive(false);
    }
    void Update()
    {

        // Mouse is checked again because the ray may have left the door between the click and this
        // frame.
        if (IsPressed == true)
        {
            if (mouse == true)
            {
                IsPressed = false;
                GetComponent<AudioSource>().clip = sound_opening;
                Door_anim.SetBool("Door", true);
                GetComponent<AudioSource>().Play();
                // Disabling this script stops Update, so the opening sound and animation run at
                // most once.
                this.enabled = false;
            }
        }
    }
}
