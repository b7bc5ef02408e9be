/*
 * Switches the project's graphics quality level to the given index.
 */
using UnityEngine;
 
public class quality : MonoBehaviour
{
    public void SetQuality(int qualityIndex)
    {
        QualitySettings.SetQualityLevel(qualityIndex);
        
    }
}
