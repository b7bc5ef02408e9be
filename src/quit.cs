/*
 * Closes the running application when QuitGame is called; Application.Quit has no effect inside
 * the Unity editor.
 */
using UnityEngine;
 
public class quit : MonoBehaviour
{
     public void QuitGame() 
    {
        Application.Quit();
    }
}
