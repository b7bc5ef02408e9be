/*
 * Shows the localised name of one quality level in the language selected through the object tagged
 * "lang", rewriting the label every frame. The selected field picks the level: 0 is low, 1 medium
 * and 2 high.
 */
using UnityEngine;
using TMPro;
 
 
public class quality_all_txt : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;
    /// <summary>
    /// Any value other than 0, 1 or 2 matches no branch, so the label keeps its last text.
    /// </summary>
    public int selected;
  void Start()
    {
     //Default
     lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
    // Update is called once per frame
    public void Update()
    {
        if (selected == 0)
        {
         // Each language index writes its own string; for example, selected 2 with language 1
         // gives "Высокое", and indexes outside 0-5 change nothing.
         if (lang.selected == 0)
             info.text = "Low";
        if (lang.selected == 1)
             info.text = "Низкое";
        if (lang.selected == 2)
             info.text = "Basse";
         if (lang.selected == 3)
             info.text = "Geringe";
         if (lang.selected == 4)
             info.text = "Di bassa";
         if (lang.selected == 5)
             info.text = "Baja";
         }
         else
         if (selected == 1)
         {
          if (lang.selected == 0)
             info.text = "Medium"; 
        if (lang.selected == 1)
             info.text = "Среднее";
        if (lang.selected == 2)
             info.text = "Moyenne";
         if (lang.selected == 3)
             info.text = "Mittlere";
         if (lang.selected == 4)
             info.text = "Media";
         // Italian and Spanish share the same words for medium and high.
         if (lang.selected == 5)
             info.text = "Media";
         }
         else
         if (selected == 2)
         {
        if (lang.selected == 0)
             info.text = "High";
        if (lang.selected == 1)
             info.text = "Высокое";
        if (lang.selected == 2)
             info.text = "Haute";
         if (lang.selected == 3)
             info.text = "Hohe";
         if (lang.selected == 4)
             info.text = "Alta";
         if (lang.selected == 5)
             info.text = "Alta";
         }
    }
}
