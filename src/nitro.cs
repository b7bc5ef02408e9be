/*
 * A pickup that changes the player's speed for 15 seconds when the player walks into its trigger.
 * On entry it hides its visible shape and shows the nitro UI. It sets walk and run speed to 4,
 * sets the ghost's nitro flag, plays the first clip and shows a localised message. timer then
 * restores the speeds and flag, plays the second clip, and timer2 destroys the pickup 0.3 s later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
 
public class nitro : MonoBehaviour
{
    public FirstPersonController controller;
    public GameObject shape;
    public GameObject UINITRO;
    public text_info ti;
    Collider m_Collider;
    public AudioClip nitro1;
    public AudioClip nitro2;
    public language lang;
    public GameObject SlenderBoss;
    
    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            StartCoroutine(timer());
            UINITRO.SetActive(true);
            shape.SetActive(false);
            controller.m_WalkSpeed = 4;
            controller.m_RunSpeed = 4;
            SlenderBoss.GetComponent<SlenderGhost>().nitro = true;
            GetComponent<AudioSource>().Play();
			if (lang.selected == 0)
            ti.info.text = "Nitro for 15 seconds";
        if (lang.selected == 1)
            ti.info.text = "Нитро на 15 секунд";
        if (lang.selected == 2)
            ti.info.text = "Nitro de 15 secondes";
        if (lang.selected == 3)
            ti.info.text = "Nitro für 15 Sekunden";
        if (lang.selected == 4)
            ti.info.text = "Nitro per 15 secondi";
        if (lang.selected == 5)
            ti.info.text = "Nitro durante 15 segundos";
			 ti.Text();
            // The collider was enabled to receive this trigger, so toggling turns it off and a
            // second entry cannot restart the 15 s timer.
            m_Collider.enabled = !m_Collider.enabled;
        }
    }
	IEnumerator timer()
{
    yield return new WaitForSeconds(15f);
    UINITRO.SetActive(false);
    // Speeds go back to a fixed 2.5, not to whatever they were before the pickup.
    controller.m_WalkSpeed = 2.5f;
    controller.m_RunSpeed = 2.5f;
    SlenderBoss.GetComponent<SlenderGhost>().nitro = false;
    GetComponent<AudioSource>().clip = nitro2;
    GetComponent<AudioSource>().Play();
     StartCoroutine(timer2());
}
 
void Start()
    {
        m_Collider = GetComponent<Collider>();
    gameObject.AddComponent<AudioSource>();
     GetComponent<AudioSource>().playOnAwake = false;
     // nitro1 is preset here, so the Play call on entry plays it, and timer swaps in nitro2 only
     // afterwards.
     GetComponent<AudioSource>().clip = nitro1;
     lang = GameObject.FindWithTag("lang").GetComponent<language>();

    }
     IEnumerator timer2()
{
    // Destroying the object also removes its AudioSource, so nitro2 is heard only during this 0.3
    // s wait.
    yield return new WaitForSeconds(0.3f);
    Destroy(gameObject);
}
}
