using UnityEngine;

// Devices, as GameControl.deviceVersion numbers them
public static class GameDeviceType {
	public const int iPhone = 0;
	public const int iPhoneRetina = 1;
	public const int iPad = 2;
	public const int iPadRetina = 3;
}
