/*
 * A Joystick subclass that adds no behaviour of its own.
 */
using UnityEngine;

public class FixedJoystick : Joystick
{

}
