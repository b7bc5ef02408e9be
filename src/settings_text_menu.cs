/*
 * Rewrites a menu label every frame with the localised word for "Languages". The language index is
 * read from the object tagged "lang", where 0-5 select English, Russian, French, German, Italian
 * or Spanish. Any other index leaves the text unchanged.
 */
using UnityEngine;
using TMPro;
 
public class settings_text_menu : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;
   void Start()
    {
    //Default
     lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
     public void Update() 
    {
        //Text Update
        if (lang.selected == 0)
            info.text = "Languages";
        else
        if (lang.selected == 1)
            info.text = "Языки";
        else
        if (lang.selected == 2)
            info.text = "Langues";
        else
        if (lang.selected == 3)
            info.text = "Sprachen";
        else
        if (lang.selected == 4)
            info.text = "Lingue";
        else
        if (lang.selected == 5)
            info.text = "Idiomas";
    }
}
