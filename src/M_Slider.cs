/*
 * Keeps the first-person controller's mouse sensitivity equal to the slider value. The listener
 * copies each slider change into sensitivityS, and Update applies it to both axes every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class M_Slider : MonoBehaviour
{
    public float sensitivityS = 0.35f;
    public Slider _slider;

    void Start()
    {
        _slider.onValueChanged.AddListener((v) =>
        {
            sensitivityS = v;
        });
    }

    void Update()
    {
        ApplySensitivity();
    }

    public void ApplySensitivity()
    {
        GetComponent<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>().ChangeMouseSensitivity(sensitivityS, sensitivityS);
    }
}
