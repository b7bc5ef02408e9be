/*
 * Holds the key count that key increases and writes it into a label every frame.
 */
using TMPro;
using UnityEngine;

public class key_manager : MonoBehaviour
{
    public int key_count;

    public TextMeshProUGUI info;

    void Update()
    {
        this.info.text = $"{key_count}";
    }
}
