/*
 * Runs a ghost that switches between hidden and shown on timers, with the show flag and the
 * timeOut deadline as the state shared by both branches. While hidden, once timeOut passes or
 * ExtraAppear is set, it picks a random point behind the player. If a raycast finds that point
 * clear, it moves there, freezes the player's controller, loops the scream and starts Fear's
 * scare. While shown, it keeps facing the player. It hides again only after timeOut and only once
 * Fear.LooksAtGhost returns false, restoring walk and run speed.
 */
using UnityEngine;

public class SlenderGhost : MonoBehaviour
{
    public bool nitro;
    public float showTimer = 1f;
    public float hideTimerLow = 10f;
    public float hideTimerHigh = 30f;
    public float minDistance = 1f;
    public float maxDistance = 10f;
    public float backAngle = 45f;
    public float scareForce = 2f;
    public bool shake = true;
    public bool show;
    private float timeOut;
    public AudioClip sound_scream;
    public AudioClip sound_gone;

    /// <summary>
    /// Forces an appearance without waiting for timeOut; it is cleared as soon as one is tried, so
    /// if the raycast then blocks it, the next try waits for timeOut.
    /// </summary>
    public bool ExtraAppear;

    public GameObject Camera_m;

    public UnityStandardAssets.Characters.FirstPerson.FirstPersonController controller;

    void Start()
    {
        UpdateAppearance();
        timeOut = show ? showTimer : Random.Range(hideTimerLow, hideTimerHigh);
        // Update reads this transform every frame, so an object tagged Player must exist when
        // Start runs.
        player = GameObject.FindWithTag("Player").transform;
    }

    void UpdateAppearance()
    {
        // Only visibility follows show; the ghost object itself stays active the whole time.
        foreach (var renderer in GetComponentsInChildren<Renderer>())
            renderer.enabled = show;
    }

    Transform player;

    void Update()
    {
        if (show)
        {
            // Both conditions are needed, so the ghost can stay past showTimer for as long as the
            // player keeps looking at it.
            if (Time.time > timeOut && !Fear.LooksAtGhost(transform.position - player.position, player.forward))
            {
                show = false;
                // Restores the movement zeroed on appearance: 4 with nitro, otherwise 2.5, for
                // both walk and run.
                if (this.nitro)
                {
                    this.controller.m_WalkSpeed = 4f;
                    this.controller.m_RunSpeed = 4f;
                }

                else
                {
                    this.controller.m_WalkSpeed = 2.5f;
                    this.controller.m_RunSpeed = 2.5f;
                }

                if (shake)
                {
                    Camera_m.GetComponent<Animator>().SetTrigger("end");
                }
                GetComponent<AudioSource>().loop = false;
                GetComponent<AudioSource>().clip = sound_gone;
                GetComponent<AudioSource>().Play();
                timeOut = Time.time + Random.Range(hideTimerLow, hideTimerHigh);
                UpdateAppearance();
            }
            else
                transform.LookAt(player);
        }
        else
        {
            if (Time.time > timeOut  || this.ExtraAppear)
            {
                ExtraAppear = false;

                float distance = Random.Range(minDistance, maxDistance);
                // Example with the defaults: a distance from 1 to 10 units along -player.forward,
                // turned by up to 45 degrees either way, so the spot is never more than 45 degrees
                // off straight behind.
                Vector3 direction = Quaternion.Euler(0, Random.Range(-backAngle, backAngle), 0) * -player.forward;
                // Anything hit on that segment cancels the appearance; after an expired timeOut
                // the next frame tries a fresh random spot.
                if (!Physics.Raycast(player.position, direction, distance))
                {
                    show = true;
                    controller.m_WalkSpeed = 0f;
                    controller.m_RunSpeed = 0f;
                    if (shake)
                    {
                        Camera_m.GetComponent<Animator>().SetTrigger("start");
                    }

                    timeOut = Time.time + showTimer;
                    UpdateAppearance();
                    GetComponent<AudioSource>().loop = true;
                    GetComponent<AudioSource>().clip = sound_scream;
                    GetComponent<AudioSource>().Play();
                    transform.position = player.position + direction * distance;
                    transform.LookAt(player);
                    player.GetComponent<Fear>().Scare(
                        transform.position,
                        scareForce,
                        () => show // scaring should stop once the ghost stops appearing
                    );

                }
            }
        }
    }
}
