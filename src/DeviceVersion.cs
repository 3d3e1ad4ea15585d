using UnityEngine;

// Screen sizes, as GameControl.deviceVersion numbers them
public static class DeviceVersion {
	public const int Tablet = 0;
	public const int Retina = 1;
	public const int Pixel = 2;
	public const int Super = 3;
}
