/*
 * Opens an unlocked door once. A UI button click is latched in IsPressed only while the pointer
 * ray is on the door. Update then plays the opening sound, sets the "Door" animator bool, disables
 * this script and removes the door_collider component from script's object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class my_door : MonoBehaviour
{
    public Animator Door_anim;
    
    public GameObject cursor2;
    public AudioClip sound_opening;
    public bool mouse = false;
    public door_collider script;
    public GameObject hand;
    public Button yourButton;
    public bool IsPressed = false;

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
        // mouse is checked again because the ray may leave the door between the click and this
        // frame.
        if (IsPressed == true && mouse == true)
        {
            IsPressed = false;
            GetComponent<AudioSource>().clip = sound_opening;
             Door_anim.SetBool("Door", true);
            GetComponent<AudioSource>().Play();
            // Once disabled, Update no longer runs, so the door cannot be opened a second time.
            enabled = false;
            Destroy(script.GetComponent<door_collider>());
        }
        
    }
}
