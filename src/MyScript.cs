using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Feeds the joystick direction and touch-drag distance into the first-person controller every
/// frame.
/// </summary>
public class MyScript : MonoBehaviour
{
    public FixedJoystick MoveJoystick;
    public FixedTouchField TouchField;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        FirstPersonController fpc = GetComponent<FirstPersonController>();
        fpc.RunAxis = MoveJoystick.Direction;
        fpc.m_MouseLook.LookAxis = TouchField.TouchDist;
    }
}
