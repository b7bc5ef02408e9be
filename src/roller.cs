/*
 * Opens a roller shutter with the E key while the mouse is over this object and the cut_manager
 * count reaches three. OnMouseEnter and OnMouseExit set mouse and show or hide the cursor. With
 * enough cuts, Update plays the opening sound, sets the "roll" animator bool, removes the
 * roller_collider component and disables itself. Otherwise it plays the refusal sound, shows a
 * localised "fire exit is closed" message and sets "Closed" for 0.4 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class roller : MonoBehaviour
{
        public Animator Door_anim;
        public GameObject cursor2;
        public AudioClip sound_opening;
        public AudioClip sound_nokeys;
        public bool mouse = false;
        public cut_manager km;
        public text_info ti;
        public roller_collider script;
        /// <summary>
        /// Start does not look this up, so the refusal branch reads whatever was assigned to the
        /// field.
        /// </summary>
        public language lang;
        void Start()
    {
     gameObject.AddComponent<AudioSource>();
     GetComponent<AudioSource>().playOnAwake = false;
    }
    private void OnMouseEnter()
    {
        cursor2.SetActive(true);
        mouse = true;
    }
 
    private void OnMouseExit()
    {
        cursor2.SetActive(false);
        mouse = false;
    }
    void Update()
    {
        // Three is the threshold: cut_count 2 goes to the refusal branch and 3 opens the shutter.
        if (Input.GetKeyDown(KeyCode.E) && mouse == true && km.cut_count >= 3)
        {
         GetComponent<AudioSource>().clip = sound_opening;
         GetComponent<AudioSource>().Play();
        Door_anim.SetBool("roll", true);
        Destroy(script.GetComponent<roller_collider>());
        // Disabling this script after the shutter opens stops any later E presses from replaying
        // the sound.
        enabled = false;
        }
        else
        if (km.cut_count <= 2 && Input.GetKeyDown(KeyCode.E) && mouse == true)
        {
            GetComponent<AudioSource>().clip = sound_nokeys;
            GetComponent<AudioSource>().Play();
        if (lang.selected == 0)
            ti.info.text = "Fire exit is closed";
        if (lang.selected == 1)
            ti.info.text = "Пожарный выход закрыт";
        if (lang.selected == 2)
            ti.info.text = "La sortie de secours est fermée";
        if (lang.selected == 3)
            ti.info.text = "Der Notausgang ist geschlossen";
        if (lang.selected == 4)
            ti.info.text = "L'uscita di emergenza è chiusa";
        if (lang.selected == 5)
            ti.info.text = "La salida de incendios está cerrada";
        ti.Text();
            // timer clears "Closed" after 0.4 s, so each refusal can set it again.
            Door_anim.SetBool("Closed", true);
            StartCoroutine(timer());
        }
    }
    IEnumerator timer()
{
    yield return new WaitForSeconds(0.4f);
    Door_anim.SetBool("Closed", false);
}
}
