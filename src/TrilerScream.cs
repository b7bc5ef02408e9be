/*
 * On the player's entry, activates Screamer, and also AudioScreamer when AudioEnable is set, then
 * destroys this trigger so it fires once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class TrilerScream : MonoBehaviour
{
    public GameObject Screamer;
    public bool AudioEnable;
    public GameObject AudioScreamer;

    void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Player")
        {
            Screamer.SetActive(true);

            if (AudioEnable)
            {
                AudioScreamer.SetActive(true);
            }
            Destroy(gameObject);
        }
    }
}
