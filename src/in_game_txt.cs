/*
 * Writes "Who is she?" in the chosen language into a label every frame. It reads the language
 * object's selected index (0 English, 1 Russian, 2 French, 3 German, 4 Italian, 5 Spanish), which
 * Start finds by the lang tag. Other values leave the label unchanged.
 */
using TMPro;
using UnityEngine;

public class in_game_txt : MonoBehaviour
{
    public language lang;
    public TextMeshProUGUI info;

    // Update is called once per frame
    void Update()
    {

        if (lang.selected == 0)
        {
            this.info.text = "Who is she?";
        }
        else if (lang.selected == 1)
        {
            this.info.text = "Кто она такая?";
        }
        else if (lang.selected == 2)
        {
            this.info.text = "Qui est-ce ?";
        }
        else if (lang.selected == 3)
        {
            this.info.text = "Wer ist sie?";
        }
        else if (lang.selected == 4)
        {
            this.info.text = "Chi è lei?";
        }
        else if (lang.selected == 5)
        {
            this.info.text = "¿Quién es ella?";
        }

    }

    void Start()
    {
        this.lang = GameObject.FindWithTag("lang").GetComponent<language>();
    }

}
