/*
 * Waits until the boss manager counts six or more keys. Then, in one frame, it plays the opening
 * sound, starts the alarm and fires, and swaps the scene objects and ordinary Slendrina for the
 * boss version. It also triggers the camera's start animation.
 */
using UnityEngine;

public class PlaySoundWhenCollected : MonoBehaviour
{
    public boss_manager km;
    public AudioClip sound_opening;
    public GameObject fires;
    public GameObject alarm;
    public GameObject shelve;
    public GameObject ConetentBlocker;
    public GameObject OldMusic;
    public GameObject Disabler;
    public GameObject Slendrina;
    public GameObject Camera_m;
    public GameObject BossSlendrina;


    void Update()
    {

        if (km.key_count >= 6)
        {
            GetComponent<AudioSource>().clip = sound_opening;
            GetComponent<AudioSource>().Play();
            alarm.SetActive(true);
            fires.SetActive(true);
            shelve.SetActive(false);
            ConetentBlocker.SetActive(true);
            OldMusic.SetActive(false);
            Disabler.SetActive(true);
            Slendrina.SetActive(false);
            BossSlendrina.SetActive(true);
            Camera_m.GetComponent<Animator>().SetTrigger("start");
            // Destroying this component stops Update, so the sequence runs only once.
            Destroy(this);
        }
    }
}
