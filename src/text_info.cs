/*
 * Shows this object briefly when Text is called, then hides it again after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class text_info : MonoBehaviour
{
    public TextMeshProUGUI info;

    private void Start()
    {
        gameObject.SetActive(false);
    }

    public void Text()
    {
        gameObject.SetActive(true);
        // Cancels any pending hide, so each new call restarts the full 1.5-second display.
        StopAllCoroutines();
        StartCoroutine(timer());
    }

    IEnumerator timer()
    {
        yield return new WaitForSeconds(1.5f);
        gameObject.SetActive(false);
    }
}
