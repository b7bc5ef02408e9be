/*
 * Lets a UI handler set the shared language index on the component found by the "lang" tag at
 * startup.
 */
using UnityEngine;

public class ChangeLang : MonoBehaviour
{
    public language lang;
    private void Start()
    {
        lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
    public void ChangeLanguage(int LangID)
    {
        lang.selected = LangID;
    }
}
