using UnityEngine;
using System.Collections;

public class Game_Alerts : MonoBehaviour {

	// Utilities Alerts
	public static bool headStartActive;
	public static bool buttonHeadStartPressed;
	public static bool superHeadStartActive;
	public static bool buttonSuperHeadStartPressed;
	public static bool reviveActive;
	public static bool buttonReviveActive;
	public static bool buttonRevivePressed;
	public static bool speedUpRescueActive;
	public static bool buttonSpeedUpRescuePressed;

	// John Attack
	public static bool buttonJohnAttackActive;
	public static bool buttonJohnAttackPressed;

	// Power-Ups and SpeedUps
	public static bool resetPowerUpsAnimation;
	public static bool hideSpeedUpAndWeapon;

	// Celebrations
	public static bool startConfetti;
}
