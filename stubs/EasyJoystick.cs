// Stand-in for the EasyJoystick on-screen joystick: keeps only whether it is enabled.
using UnityEngine;

public class EasyJoystick : MonoBehaviour
{
	public bool enable;
}
