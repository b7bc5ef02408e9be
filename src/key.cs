/*
 * Handles one key counted by key_manager. OnRayEnter and OnRayExit set mouse and show the cursor
 * and hand, and the UI button records a press only while hovered. Update runs only while
 * key_collider keeps this component enabled. On the first hovered press, it adds one to
 * km.key_count and clears hint, which hint1 watches. It then posts a localized "+1" message
 * through text_info, plays the sound, hides PLS, destroys the children, flips the collider and
 * destroys key_o 0.2 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
public class key : MonoBehaviour
{
    public GameObject cursor2;
    public key_manager km;
    public bool mouse;

    public GameObject key_o;

    public AudioClip sound;

    public text_info ti;

    public MeshRenderer PLS;

    public language lang;

    /// <summary>
    /// IsPressed is never reset in this class, so this flag alone stops one key from counting
    /// twice.
    /// </summary>
    bool anticheat = true;

    public bool hint;

    Collider m_Collider;

    public GameObject hand;

    public Button yourButton;
    public bool IsPressed = false;
    void Start()
    {
        lang = GameObject.FindWithTag("lang").GetComponent<language>();
        gameObject.AddComponent<AudioSource>();
        GetComponent<AudioSource>().playOnAwake = false;
        GetComponent<AudioSource>().clip = sound;
        m_Collider = GetComponent<Collider>();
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

    void TaskOnClick()
    {
        if (mouse)
        {
            IsPressed = true;
        }
    }

    void Update()
    {
        if (IsPressed && mouse && anticheat)
        {
            anticheat = false;
            km.key_count = km.key_count + 1;
            hint = false;
            // Indices 0 to 5 follow the same language order as the other text scripts; other
            // values keep whatever text ti already holds.
            if (lang.selected == 0)
            {
                ti.info.text = "+1 key";
            }
            else if (lang.selected == 1)
            {
                ti.info.text = "+1 ключ";
            }
            else if (lang.selected == 2)
            {
                ti.info.text = "+1 clé";
            }
            else if (lang.selected == 3)
            {
                ti.info.text = "+1 Schlüssel";
            }
            else if (lang.selected == 4)
            {
                ti.info.text = "+1 Chiave";
            }
            else if (lang.selected == 5)
            {
                ti.info.text = "+1 tecla";
            }
            ti.Text();
            GetComponent<AudioSource>().Play();

            cursor2.SetActive(false);
            StartCoroutine(timer());

            PLS.enabled = false;
            foreach (Transform tr in transform)
            {
                Destroy(tr.gameObject);
            }

            // The collider cached in Start is flipped, so after a normal pickup it ends up off.
            m_Collider.enabled = !m_Collider.enabled;
        }
    }

    IEnumerator timer()
    {
        yield return new WaitForSeconds(0.2f);
        Destroy(key_o);
    }
}
