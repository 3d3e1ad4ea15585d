using UnityEngine;
using System.Collections;

public class GameInterfaceControl : MonoBehaviour {

	// Pause
	public static bool pauseActive;
	public static bool pauseGame;

	// Gamestick
	public static bool gamestickJoystickValidation;
}
