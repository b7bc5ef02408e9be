/*
 * Rewrites a settings label every frame with the localised word for "Sensitivity". The language
 * index is read from the object tagged "lang", where 0-5 select English, Russian, French, German,
 * Italian or Spanish. Any other index leaves the text unchanged.
 */
using UnityEngine;
using TMPro;
 
public class sensitivity_text : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;
    void Start()
    {
     //Default
     lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
    // Update is called once per frame
    public void Update()
    {
       if (lang.selected == 0)
             info.text = "Sensitivity";
        if (lang.selected == 1)
            info.text = "Чувствительность";
        if (lang.selected == 2)
            info.text = "Sensibilité";
        if (lang.selected == 3)
            info.text = "Empfindlichkeit";
        if (lang.selected == 4)
            info.text = "Sensibilità";
        if (lang.selected == 5)
            info.text = "Sensibilidad"; 
    }
}
