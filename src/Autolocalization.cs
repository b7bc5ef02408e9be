/*
 * Sets the shared language component's selected index once at startup from the device's system
 * language, in the order the text scripts read: 0 English, 1 Russian, 2 French, 3 German, 4
 * Italian, 5 Spanish.
 */
using UnityEngine;

public class AutoLocalization : MonoBehaviour
{
    public language MyPlayer;

    void Start()
    {
        // Any other system language leaves selected at its previous value.
        if (Application.systemLanguage == SystemLanguage.English)
        {
            MyPlayer.selected = 0;
        }
        if (Application.systemLanguage == SystemLanguage.Russian)
        {
            MyPlayer.selected = 1;
        }
        if (Application.systemLanguage == SystemLanguage.French)
        {
            MyPlayer.selected = 2;
        }
        if (Application.systemLanguage == SystemLanguage.German)
        {
            MyPlayer.selected = 3;
        }
        if (Application.systemLanguage == SystemLanguage.Italian)
        {
            MyPlayer.selected = 4;
        }
        if (Application.systemLanguage == SystemLanguage.Spanish)
        {
            MyPlayer.selected = 5;
        }
    }
}
