/*
 * Loads the scene with build index SceneID once waits seconds have passed after this component
 * starts, using a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public float waits;
    public int SceneID;

    void Start()
    {
        StartCoroutine(waiter());
    }
    IEnumerator waiter()
    {
        yield return new WaitForSeconds(waits);
        SceneManager.LoadScene(SceneID);
    }
}
