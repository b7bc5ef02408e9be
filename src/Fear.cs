using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// A player component that controls how much they are affected by and displays their fear level.
/// </summary>
public class Fear : MonoBehaviour
{
    /// <summary>
    /// The level corresponding to maximum opacity of <see cref="Fear.fearAura"/>.
    /// </summary>
    public float fatalLevel = 10.0f;

    /// <summary>
    /// The speed at which the fear level decreases when not being scared.
    /// </summary>
    public float coolOff = 1.0f;

    /// <summary>
    /// The speed at which the player turns to look at the noise maker when being scared.
    /// </summary>
    public float turnSpeed = 360.0f;

    /// <summary>
    /// The current fear level.
    /// </summary>
    public float level;

    /// <summary>
    /// Whether the player is safe from being scared by a noise maker at the moment.
    /// </summary>
    bool safe = true;

    /// <summary>
    /// An image to be displayed as a tint on the screen whose opacity increases with the fear level.
    /// </summary>
    public Image fearAura;

    /// <summary>
    /// An event that is triggered once <see cref="Fear.level"/> exceeds <see cref="Fear.fatalLevel"/>.
    /// </summary>
    public UnityEvent OnDeath;

    /// <summary>
    /// The color of <see cref="Fear.fearAura"/>.
    /// </summary>
    Color fearAuraColor;

    /// <summary>
    /// The FirstPersonController component reference.
    /// </summary>
    FirstPersonController fpc;

    /// <summary>
    /// Determines whether the player looks at the noise maker located in a given direction.
    /// </summary>
    /// <param name="directionToGhost">Direction to ghost.</param>
    /// <param name="directionForward">Direction to which the player is pointed.</param>
    public static bool LooksAtGhost(Vector3 directionToGhost, Vector3 directionForward)
    {
        // The player counts as looking at the ghost when it is within 75 degrees of straight
        // ahead.
        return Vector3.Angle(directionToGhost, directionForward) < 75.0f;
    }

    /// <summary>
    /// fearAura must be assigned. Its starting color is kept, and only its alpha changes later.
    /// </summary>
    void Start()
    {
        fearAuraColor = fearAura.color;
        fpc = GetComponent<FirstPersonController>();
    }

    /// <summary>
    /// Triggers the reaction to be noticed by a noise maker.
    /// </summary>
    /// <param name="position">Position of the noise maker.</param>
    /// <param name="force">Manner in which the fear level increases when looking at the noise maker.</param>
    /// <param name="isActive">A predicate that triggers the end of the reaction when false.</param>
    public void Scare(Vector3 position, float force, Func<bool> isActive)
    {
        // Both coroutines run at once, so fear can build while the turn is still in progress.
        StartCoroutine(TurnTo(Quaternion.LookRotation(position - transform.position, Vector3.up)));
        StartCoroutine(ScareRoutine(position, force, isActive));
    }

    /// <summary>
    /// Lets the player smoothly turn to the desired rotation.
    /// </summary>
    /// <param name="targetRotation">Desired rotation of the player.</param>
    IEnumerator TurnTo(Quaternion targetRotation)
    {
        // The controller is off during the turn so its own look input does not fight the scripted
        // rotation.
        fpc.enabled = false;
        Quaternion startRotation = transform.rotation;
        float startTime = Time.time;
        // Duration scales with the angle: turning 180 degrees at the default 360 per second takes
        // 0.5 s. A zero angle gives zero duration, and the loop is skipped.
        float duration = Quaternion.Angle(startRotation, targetRotation) / turnSpeed;
        while (Time.time - startTime < duration)
        {
            yield return null;
            transform.rotation = Quaternion.Lerp(
                startRotation, 
                targetRotation, 
                (Time.time - startTime) / duration
            );
        }
        // Snaps to the exact target after the last partial step, then calls the controller's Start
        // again before re-enabling it.
        yield return null;
        transform.rotation = targetRotation;
        fpc.Invoke("Start", 0.0f);
        fpc.enabled = true;
    }

    /// <summary>
    /// Scares the player while they are looking at the noise maker and while the noise maker remains active.
    /// </summary>
    /// <param name="position">Position of the noise maker.</param>
    /// <param name="force">Manner in which the fear level increases when looking at the noise maker.</param>
    /// <param name="isActive">A predicate that triggers the end of the reaction when false.</param>
    IEnumerator ScareRoutine(Vector3 position, float force, Func<bool> isActive)
    {
        // Checked once per frame. Fear rises only while the ghost is in view and no collider lies
        // between them; the ray's length is the distance, so hits beyond the ghost don't block.
        while (isActive())
        {
            yield return null;
            Vector3 directionToGhost = position - transform.position;
            if (
                LooksAtGhost(directionToGhost, transform.forward) && 
                !Physics.Raycast(transform.position, directionToGhost, directionToGhost.magnitude)
            )
            {
                // force is fear per second: force 2 held for 3 seconds adds 6.
                level += force * Time.deltaTime;
                // Marking the frame unsafe skips cool-off in LateUpdate. The coroutine keeps
                // running while the component is disabled, so it re-enables the component to get
                // LateUpdate again.
                if (enabled)
                {
                    if (safe)
                    {
                        safe = false;
                    }
                }
                else
                {
                    enabled = true;
                    safe = false;
                }
            }
        }
    }

    /// <summary>
    /// Increases the fear level by a given amount.
    /// </summary>
    /// <param name="power">The amount of fear level to gain.</param>
    void GetScared(float power)
    {
        safe = false;
        enabled = true;
        level += power;
    }

    void LateUpdate()
    {
        // safe is set back to true after each unsafe frame, so cool-off resumes on the first frame
        // without a scare.
        if (safe)
        {
            float decrease = coolOff * Time.deltaTime;
            // Clamps at zero and disables the component until the next scare. For example, coolOff
            // 1 at 60 fps removes about 0.017 per frame.
            if (level < decrease)
            {
                enabled = false;
                level = 0.0f;
            }
            else
            {
                level -= decrease;
            }
        }
        else
        {
            // Death is checked only on scared frames, and OnDeath fires on each such frame while
            // level is at or above fatalLevel.
            if (level >= fatalLevel)
            {
                OnDeath.Invoke();
            }
            safe = true;
        }
        // Opacity is level divided by fatalLevel: level 5 of 10 gives alpha 0.5.
        fearAuraColor.a = level / fatalLevel;
        fearAura.color = fearAuraColor;
    }
}
