/*
 * Each frame, writes the fire exit label in the language whose index the tagged language component
 * holds; an index outside 0 to 5 leaves the text unchanged.
 */
using UnityEngine;
using TMPro;

public class FireExitLocalization : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;

    void Update()
    {
        if (lang.selected == 0)
        {
           info.text = "Fire Exit";
        }
        if (lang.selected == 1)
        {
            info.text = "Выход";
        }
        if (lang.selected == 2)
        {
            info.text = "Sortie";
        }
        if (lang.selected == 3)
        {
            info.text = "Ausgang";
        }
        if (lang.selected == 4)
        {
            info.text = "Uscita";
        }
        if (lang.selected == 5)
        {
            info.text = "Salida";
        }
    }
    /// <summary>
    /// The component found here replaces any value assigned in the Inspector.
    /// </summary>
    private void Start()
    {
        lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
}
