// Stand-in for Easy Touch's joystick; Drag and Release stand for a finger.
using System;
using UnityEngine;

public class MovingJoystick {
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour {
	public static event Action<MovingJoystick> On_JoystickMove, On_JoystickMoveEnd;
	public Transform XAxisTransform, YAxisTransform;
	public float yAxisGravity;
	public string JoystickName;
	public void Drag(Vector2 axis) => On_JoystickMove?.Invoke(new MovingJoystick { joystickName = JoystickName, joystickAxis = axis });
	public void Release() => On_JoystickMoveEnd?.Invoke(new MovingJoystick { joystickName = JoystickName });
}
