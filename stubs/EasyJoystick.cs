// Stand-in for EasyTouch's joystick (not EasyTouch): its two move events, and Touch, by which play/ stands for a finger on a stick.
using System;

public class MovingJoystick
{
	public string joystickName;
}

public static class EasyJoystick
{
	public static event Action<MovingJoystick> On_JoystickMove, On_JoystickMoveEnd;

	public static void Touch (string joystickName, bool end)
	{
		MovingJoystick move = new MovingJoystick { joystickName = joystickName };
		(end ? On_JoystickMoveEnd : On_JoystickMove)?.Invoke (move);
	}
}
