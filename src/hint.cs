/*
 * Waits for lock_door's hint flag to read false, then sets the hinted animator bool and, three
 * seconds later, activates next and destroys itself. Update keeps running until then and starts
 * another three-second coroutine each frame; the first to finish does the work.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class hint : MonoBehaviour
{

    public lock_door ld;

    public GameObject next;

    public Animator Door_anim;
    // Update is called once per frame
    void Update()
    {
        if (ld.hint == false)
        {
            StartCoroutine(timer2());
            Door_anim.SetBool("hinted", true);
        }
    }
    IEnumerator timer2()
    {
        yield return new WaitForSeconds(3);
        next.SetActive(true);
        Destroy(this.gameObject);
    }
}
