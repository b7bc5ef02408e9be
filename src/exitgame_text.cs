/*
 * Keeps a label reading "Exit game" in the chosen language. Start finds the shared language object
 * by its lang tag, and Update rewrites the label every frame, so a change to selected shows at
 * once.
 */
using TMPro;
using UnityEngine;

public class exitgame_text : MonoBehaviour
{
    public language lang;

    void Start()
    {
        this.lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }

    public TextMeshProUGUI info;
    public void Update()
    {
        // Values 0 to 5 map to English, Russian, French, German, Italian and Spanish; other values
        // leave the label unchanged.
        if (lang.selected == 0)
        {
            this.info.text = "Exit game";
        }
        else if (lang.selected == 1)
        {
            this.info.text = "Выйти из игры";
        }
        else if (lang.selected == 2)
        {
            this.info.text = "Quitter le jeu";
        }
        else if (lang.selected == 3)
        {
            this.info.text = "Das Spiel verlassen";
        }
        else if (lang.selected == 4)
        {
            this.info.text = "Esci dal gioco";
        }
        else if (lang.selected == 5)
        {
            this.info.text = "Salir del juego";
        }
    }
}
