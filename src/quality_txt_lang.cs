/*
 * Rewrites a heading every frame with the localised phrase for "Quality settings". The language
 * index comes from the object tagged "lang", where 0-5 select English, Russian, French, German,
 * Italian or Spanish. Any other index leaves the text unchanged.
 */
using UnityEngine;
using TMPro;
 
 
public class quality_txt_lang : MonoBehaviour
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
            info.text = "Quality settings";
        else
        if (lang.selected == 1)
            info.text = "Настройки качества";
        else
        if (lang.selected == 2)
            info.text = "Paramètres de qualité";
        else
        if (lang.selected == 3)
            info.text = "Qualitätseinstellungen";
        else
        if (lang.selected == 4)
            info.text = "Impostazioni di qualità";
        else
        if (lang.selected == 5)
            info.text = "Configuraciones de calidad";
    }
}
