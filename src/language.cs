/*
 * Holds the selected language index read by the text scripts and keeps its object alive across
 * scene loads, so the choice carries over.
 */
using UnityEngine;

public class language : MonoBehaviour
{

    public int selected;
    void Update()
    {
        DontDestroyOnLoad(this.gameObject);
    }
}
