/*
 * Opens a locked door when a UI button is clicked while the pointer ray is on the door and a key
 * is held. OnRayEnter and OnRayExit keep mouse in step with the ray and show or hide the cursor
 * and hand markers. The button click only latches IsPressed while mouse is set, and Update
 * consumes that latch. With a key, Update spends one, plays the opening sound, shows a localised
 * message, swaps the two lock objects, sets the "Door" animator bool and disables itself. Without
 * a key, it plays the refusal sound and briefly sets the "Closed" bool.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using TMPro;
 
public class lock_door : MonoBehaviour
{
    public Animator Door_anim;
    public GameObject cursor2;
    public GameObject hand;
    public AudioClip sound_opening;
    public AudioClip sound_nokeys;
    public bool mouse = false;
    public key_manager km;
    public text_info ti;
    public lock_collider_door script;
    public GameObject Lock;
    public GameObject Lock2;
    public language lang;
    public bool hint = false;
    public Button yourButton;
    public bool IsPressed = false;
    void Start()
    {
    //default
     lang = GameObject.FindWithTag("lang").GetComponent<language>();
     // Every later GetComponent<AudioSource>() call in this class uses the source added here, so
     // Start must run before Update plays anything.
     gameObject.AddComponent<AudioSource>();
     GetComponent<AudioSource>().playOnAwake = false;
     hint = true;
     yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }
    public void OnRayEnter()
    {
        cursor2.SetActive(true);
        hand.SetActive(true);
        mouse = true;
    }

    public void OnRayExit()
    {
        cursor2.SetActive(false);
        hand.SetActive(false);
        mouse = false;
    }
     void TaskOnClick()
{
    // A click while the ray is off the door is dropped, not queued.
    if (mouse == true)
    {
        IsPressed = true;
    }
}
    // Update is called once per frame
    void Update()
    {
        // Both branches need the latch and the ray; key_count above zero picks the opening branch,
        // so with key_count 1 the door opens and the count drops to 0.
        if (IsPressed == true && mouse == true && km.key_count > 0)
        {
            // Clearing the latch first means one click is handled in one frame only.
            IsPressed = false;
            GetComponent<AudioSource>().clip = sound_opening;
            hint = false;
         km.key_count = km.key_count - 1;
         GetComponent<AudioSource>().Play();
         if (lang.selected == 0)
             ti.info.text = "One key is used";
         if (lang.selected == 1)
             ti.info.text = "Один ключ использован";
         if (lang.selected == 2)
             ti.info.text = "Une clé a été utilisé";
         if (lang.selected == 3)
             ti.info.text = "Ein Schlüssel wurde benutzt";
         if (lang.selected == 4)
             ti.info.text = "Una chiave è stata utilizzata";
         if (lang.selected == 5)
             ti.info.text = "Se usa una tecla";
         // The language checks are independent; an index outside 0-5 leaves the previous text, but
         // ti.Text() is still called.
         ti.Text();
            Door_anim.SetBool("Door", true);
            Lock.SetActive(false);
             Lock2.SetActive(true);
            // Disabling this script stops Update, so later clicks on the opened door do nothing,
            // and the lock_collider_door component on script's object is removed.
            enabled = false;
            Destroy(script.GetComponent<lock_collider_door>());
        }
        else
        if (km.key_count <= 0 && IsPressed == true && mouse == true)
        {
            IsPressed = false;
            GetComponent<AudioSource>().clip = sound_nokeys;
            GetComponent<AudioSource>().Play();
            if (lang.selected == 0)
             ti.info.text = "You need a key";
        if (lang.selected == 1)
             ti.info.text = "Тебе нужен ключ";
         if (lang.selected == 2)
             ti.info.text = "J'ai besoin d'une clé";
         if (lang.selected == 3)
             ti.info.text = "Du brauchst einen Schlüssel";
         if (lang.selected == 4)
             ti.info.text = "Ti serve una chiave";
         if (lang.selected == 5)
             ti.info.text = "Necesitas una llave";
         ti.Text();
            // "Closed" stays true for 0.38 s until timer clears it, so the next refusal can set it
            // again.
            Door_anim.SetBool("Closed", true);
            StartCoroutine(timer());
            
        }
    }
    IEnumerator timer()
    {
    yield return new WaitForSeconds(0.38f);
    Door_anim.SetBool("Closed", false);
    }
}
