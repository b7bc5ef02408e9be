/*
 * Sets a text field to one fixed line in the language chosen by a shared language component, found
 * by tag in Start and re-read every frame so a language change shows at once.
 */
using TMPro;
using UnityEngine;

public class in_game_txt_2 : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;

    // Update is called once per frame
    void Update()
    {

        // Any selected value outside 0 to 5 leaves the text unchanged.
        if (lang.selected == 0)
        {
            this.info.text = "Why am I here?";
        }
        else if (lang.selected == 1)
        {
            this.info.text = "Почему я здесь?";
        }
        else if (lang.selected == 2)
        {
            this.info.text = "Qu'est-ce que je fais là ?";
        }
        else if (lang.selected == 3)
        {
            this.info.text = "Warum bin ich hier?";
        }
        else if (lang.selected == 4)
        {
            this.info.text = "Perchè sono qui?";
        }
        else if (lang.selected == 5)
        {
            this.info.text = "¿Por qué estoy aquí?";
        }

    }
    void Start()
    {
        // Start runs before the first Update, so lang is set before Update reads it.
        this.lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }
}
