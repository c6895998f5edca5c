// Stand-in for EasyTouch's MovingJoystick: the joystick state that EasyTouch hands to the
// On_JoystickMoveStart, On_JoystickMove and On_JoystickMoveEnd messages.
using UnityEngine;

public class MovingJoystick
{
	public Vector2 joystickAxis;
}
