/*
 * On Awake, activates the placeholder when no object tagged "lang" exists.
 */
using UnityEngine;

public class LangPlaceholder : MonoBehaviour
{
    public GameObject placeholder;

    void Awake()
    {
        if (GameObject.FindGameObjectsWithTag("lang").Length == 0)
        {
            placeholder.SetActive(true);
        }
    }
}
