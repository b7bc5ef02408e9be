/*
 * Each frame, sets the text to the word for presents in the language whose index the tagged
 * language component holds; an index outside 0 to 5 leaves it unchanged.
 */
using UnityEngine;
using TMPro;

public class PresentLocalization : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;

    void Update()
    {
        if (lang.selected == 0)
        {
            info.text = "PRESENTS";
        }
        if (lang.selected == 1)
        {
            info.text = "ПРЕДСТАВЛЯЕТ";
        }
        if (lang.selected == 2)
        {
           info.text = "PRÉSENTE";
        }
        if (lang.selected == 3)
        {
            info.text = "PRÄSENTIERT";
        }
        if (lang.selected == 4)
        {
            info.text = "PRESENTA";
        }
        // Italian and Spanish share the same spelling.
        if (lang.selected == 5)
        {
            info.text = "PRESENTA";
        }
    }
    private void Start()
    {
        lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
}
