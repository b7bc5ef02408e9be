/*
 * Runs the game-over sequence. GOver shows the screen and music. Half a second later, it switches
 * to the fake camera, hides the player and Slendrina, and shows the black overlay. Ten seconds
 * after that, it reloads scene 0.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


public class GameOver : MonoBehaviour
{
    public GameObject Slendrina;
    public GameObject Player;
    public GameObject Screen;
    public GameObject Black;
    public GameObject FakeCam;
    public GameObject music;

    public void GOver()
    {
        Screen.SetActive(true);
        music.SetActive(true);
        StartCoroutine(waiter());
    }
    IEnumerator waiter()
    {
        yield return new WaitForSeconds(0.5f);
        FakeCam.SetActive(true);
        Player.SetActive(false);
        Slendrina.SetActive(false);
        Black.SetActive(true);
        StartCoroutine(waiter2());
    }
    IEnumerator waiter2()
    {
        yield return new WaitForSeconds(10);
        SceneManager.LoadScene(0);
    }
}
