// MOGA gamepad (a device): a plain stand-in. The manager holds the controller's key codes and the
// connected / Pro state that the host sets; Moga_Input reads the engine stand-in's keys and axes.
using UnityEngine;

public class Moga_ControllerManager : MonoBehaviour
{
	public KeyCode p1ButtonA = KeyCode.JoystickButton0;
	public KeyCode p1ButtonB = KeyCode.JoystickButton1;
	public KeyCode p1ButtonSelect = KeyCode.JoystickButton2;
	public KeyCode p1ButtonDPadUp = KeyCode.JoystickButton3;
	public KeyCode p1ButtonDPadDown = KeyCode.JoystickButton4;
	public KeyCode p1ButtonDPadLeft = KeyCode.JoystickButton5;
	public KeyCode p1ButtonDPadRight = KeyCode.JoystickButton6;

	public bool connected;
	public bool mogaPro;

	public bool isControllerConnected() => connected;

	public bool isControllerMogaPro() => mogaPro;
}

public static class Moga_Input
{
	public static void RegisterMogaController() { }

	public static bool GetKey(KeyCode key) => Input.GetKey(key);

	public static bool GetKeyDown(KeyCode key) => Input.GetKeyDown(key);

	public static float GetAxis(string axisName) => Input.GetAxis(axisName);
}
