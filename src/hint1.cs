/*
 * Once the key's hint flag reads false, activates next, sets the hinted animator bool and destroys
 * itself 0.15 seconds later.
 */
using UnityEngine;

public class hint1 : MonoBehaviour
{

    public key k;

    public GameObject next;

    public Animator Door_anim;
    // Update is called once per frame
    void Update()
    {
        if (k.hint == false)
        {
            next.SetActive(true);
            Door_anim.SetBool("hinted", true);
            Destroy(this.gameObject, 0.15f);
        }
    }
}
