// Stand-in for the motorcycle's on-screen GUI script: the level only switches it on and off.
using UnityEngine;

public class MotorGUI : MonoBehaviour
{
}
