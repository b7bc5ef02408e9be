/*
 * Returns to scene 0 and also unfreezes game time and unpauses audio.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitFromMenu : MonoBehaviour
{
    public void ChangeScene()
    {
        SceneManager.LoadScene(0);
        Time.timeScale = 1f;
        AudioListener.pause = false;
    }
}
