/*
 * Drives the exit door. OnRayEnter and OnRayExit set mouse and show the cursor and hand, and the
 * UI button records a press only while hovered. Update handles each hovered press. With 6 or more
 * pieces in km.key_count, it plays the opening sound, opens the door, removes exit_collider and
 * disables itself. With 5 or fewer, it plays the no-keys sound, shows a localized message through
 * text_info and briefly sets the Closed animator bool.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class exit_door : MonoBehaviour
{

    public Animator Door_anim;

    public GameObject cursor2;
    public boss_manager km;

    public bool mouse;

    public AudioClip sound_opening;
    public AudioClip sound_nokeys;

    public text_info ti;

    public exit_collider script;

    public language lang;

    public GameObject key_completed;

    public GameObject bloom;
    public GameObject hand;

    public Button yourButton;
    public bool IsPressed = false;
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        // The language object is found by its lang tag; it persists across scenes, so its selected
        // value holds the player's earlier choice.
        lang = GameObject.FindWithTag("lang").GetComponent<language>();
        yourButton.GetComponent<Button>().onClick.AddListener(TaskOnClick);
    }

    void TaskOnClick()
    {
        if (mouse)
        {
            IsPressed = true;
        }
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
        if (IsPressed && mouse && km.key_count >= 6)
        {
            IsPressed = false;
            GetComponent<AudioSource>().clip = sound_opening;
            GetComponent<AudioSource>().Play();
            Door_anim.SetBool("Door", true);
            // With exit_collider gone, trigger entry and exit can no longer toggle this component,
            // so the disable below is permanent and later clicks are ignored.
            Destroy(script.GetComponent<exit_collider>());
            enabled = false;

        }
        else if (km.key_count <= 5 && IsPressed && mouse)
        {
            // Clearing the press first means each click gives exactly one sound and message.
            IsPressed = false;
            GetComponent<AudioSource>().clip = sound_nokeys;
            GetComponent<AudioSource>().Play();
            // Indices 0 to 5 pick English, Russian, French, German, Italian and Spanish; any other
            // value keeps the previous text but still calls ti.Text().
            if (lang.selected == 0)
            {
                ti.info.text = "You need to collect all parts of the key";

            }
            else if (lang.selected == 1)
            {
                ti.info.text = "Тебе нужно собрать все части ключа";
            }
            else if (lang.selected == 2)
            {
                ti.info.text = "J'ai besoin de collecter toutes les parties de la clé";
            }
            else if (lang.selected == 3)
            {
                ti.info.text = "Du musst alle Teile des Schlüssels sammeln";
            }
            else if (lang.selected == 4)
            {
                ti.info.text = "Devi collezionare tutte le parti della chiave";
            }
            else if (lang.selected == 5)
            {
                ti.info.text = "Necesitas recolectar todas las partes de la llave";
            }
            ti.Text();
            // Closed is set now and cleared by timer 0.38 seconds later, so each failed try
            // replays the locked-door animation.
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
