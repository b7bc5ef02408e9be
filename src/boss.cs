/*
 * Handles one collectible piece counted in boss_manager. OnRayEnter and OnRayExit are called from
 * outside; they set mouse and show or hide the cursor and hand. The UI button only records a press
 * while mouse is true. Update does the pickup, so it runs only while boss_collider keeps this
 * component enabled. On the first hovered press it adds one to km.key_count, shows img, plays the
 * sound, hides PLS and bin, destroys the children, disables the SphereCollider and removes
 * key_object 0.2 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class boss : MonoBehaviour
{
    public GameObject cursor2;
    public boss_manager km;
    public bool mouse;
    public GameObject key_object;

    public AudioClip sound;

    /// <summary>
    /// Cleared on the first pickup so this piece can add to the count only once.
    /// </summary>
    bool anticheat = true;
    public MeshRenderer PLS;

    public GameObject img;

    public GameObject bin;

    Collider m_Collider;

    public GameObject hand;

    public Button yourButton;
    public bool IsPressed = false;
    void Start()
    {
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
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
        if (IsPressed && mouse && anticheat)
        {
            anticheat = false;
            IsPressed = false;
            km.key_count = km.key_count + 1;
            img.SetActive(true);
            GetComponent<AudioSource>().Play();

            cursor2.SetActive(false);
            StartCoroutine(timer());

            PLS.enabled = false;
            bin.SetActive(false);
            foreach (Transform tr in transform)
            {
                Destroy(tr.gameObject);
            }

            gameObject.GetComponent<SphereCollider>().enabled = false;
        }
    }

    IEnumerator timer()
    {

        yield return new WaitForSeconds(0.2f);
        Destroy(key_object);
    }
}
