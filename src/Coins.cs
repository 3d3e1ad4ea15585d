/*
 * Looks up fifty coin child objects under this component's transform and keeps them in static
 * fields shared by every Coins instance. Per-coin flags and a set of distance limits are stored
 * the same way, and other code can reach the public ones. Unity calls Awake first, which finds the
 * coin transforms by name, and then Start, which resets the run counters and picks lengths to
 * match GameControl.deviceVersion. The Tablet, Retina or Pixel, and Super branches use the same
 * numbers scaled by 0.5, 1 and 2, so one scale choice drives every limit. Because the state is
 * static, a second Coins object would overwrite the first one's references and values.
 */
using UnityEngine;

public partial class Coins : MonoBehaviour
{
	/// <summary>
	/// Left empty because Unity creates MonoBehaviour components itself, so setup lives in Awake
	/// and Start, where the transform and GameControl can be read.
	/// </summary>
	public Coins()
	{
	}

	/// <summary>
	/// Runs once when the object loads and before Start, so the coin references are in place before
	/// Start or any per-frame code reads them.
	/// </summary>
	private void Awake()
	{
		// Each lookup searches only direct children by exact name. A missing or renamed child
		// leaves its field null rather than failing here, so the children must keep the two-digit
		// names Coin01 through Coin50.
		Coins.coin01 = base.transform.FindChild("Coin01");
		Coins.coin02 = base.transform.FindChild("Coin02");
		Coins.coin03 = base.transform.FindChild("Coin03");
		Coins.coin04 = base.transform.FindChild("Coin04");
		Coins.coin05 = base.transform.FindChild("Coin05");
		Coins.coin06 = base.transform.FindChild("Coin06");
		Coins.coin07 = base.transform.FindChild("Coin07");
		Coins.coin08 = base.transform.FindChild("Coin08");
		Coins.coin09 = base.transform.FindChild("Coin09");
		Coins.coin10 = base.transform.FindChild("Coin10");
		Coins.coin11 = base.transform.FindChild("Coin11");
		Coins.coin12 = base.transform.FindChild("Coin12");
		Coins.coin13 = base.transform.FindChild("Coin13");
		Coins.coin14 = base.transform.FindChild("Coin14");
		Coins.coin15 = base.transform.FindChild("Coin15");
		Coins.coin16 = base.transform.FindChild("Coin16");
		Coins.coin17 = base.transform.FindChild("Coin17");
		Coins.coin18 = base.transform.FindChild("Coin18");
		Coins.coin19 = base.transform.FindChild("Coin19");
		Coins.coin20 = base.transform.FindChild("Coin20");
		Coins.coin21 = base.transform.FindChild("Coin21");
		Coins.coin22 = base.transform.FindChild("Coin22");
		Coins.coin23 = base.transform.FindChild("Coin23");
		Coins.coin24 = base.transform.FindChild("Coin24");
		Coins.coin25 = base.transform.FindChild("Coin25");
		Coins.coin26 = base.transform.FindChild("Coin26");
		Coins.coin27 = base.transform.FindChild("Coin27");
		Coins.coin28 = base.transform.FindChild("Coin28");
		Coins.coin29 = base.transform.FindChild("Coin29");
		Coins.coin30 = base.transform.FindChild("Coin30");
		Coins.coin31 = base.transform.FindChild("Coin31");
		Coins.coin32 = base.transform.FindChild("Coin32");
		Coins.coin33 = base.transform.FindChild("Coin33");
		Coins.coin34 = base.transform.FindChild("Coin34");
		Coins.coin35 = base.transform.FindChild("Coin35");
		Coins.coin36 = base.transform.FindChild("Coin36");
		Coins.coin37 = base.transform.FindChild("Coin37");
		Coins.coin38 = base.transform.FindChild("Coin38");
		Coins.coin39 = base.transform.FindChild("Coin39");
		Coins.coin40 = base.transform.FindChild("Coin40");
		Coins.coin41 = base.transform.FindChild("Coin41");
		Coins.coin42 = base.transform.FindChild("Coin42");
		Coins.coin43 = base.transform.FindChild("Coin43");
		Coins.coin44 = base.transform.FindChild("Coin44");
		Coins.coin45 = base.transform.FindChild("Coin45");
		Coins.coin46 = base.transform.FindChild("Coin46");
		Coins.coin47 = base.transform.FindChild("Coin47");
		Coins.coin48 = base.transform.FindChild("Coin48");
		Coins.coin49 = base.transform.FindChild("Coin49");
		// With fifty fixed fields, adding a coin needs a new child object, a new static field and
		// a new lookup line here.
		Coins.coin50 = base.transform.FindChild("Coin50");
	}

	/// <summary>
	/// Resets the per-run counters and then sets every distance for the current screen scale. This
	/// runs each time a Coins object starts, so a freshly loaded scene begins with the collected
	/// count at zero.
	/// </summary>
	private void Start()
	{
		Coins.coinsAvailable = true;
		Coins.resetCoins = true;
		Coins.startSweetCoins = false;
		// Because collectedCoins is static, this reset is the only thing in this file that stops a
		// previous run's count from carrying over. It starts at 0 against a totalCoins of 10.
		Coins.collectedCoins = 0;
		Coins.totalCoins = 10;
		// Only Tablet, Retina, Pixel and Super set the lengths below. For any other deviceVersion,
		// each static field keeps whatever value it already held, which is zero if nothing
		// assigned it earlier.
		if (GameControl.deviceVersion == DeviceVersion.Tablet)
		{
			// Tablet uses half the Retina or Pixel lengths, for example coinLimit 0.75 against 1.5
			// and obstacle limits 0.875/1.375/1.875 against 1.75/2.75/3.75.
			Coins.initialPos = new Vector3(0f, -0.75f, 0f);
			Coins.powerUpSweetLimitY = -0.7f;
			Coins.powerUpMagnetAttractionArea = 0.4f;

			// In every branch coinLimit equals the distance of initialPos below the origin: 0.75
			// here, 1.5 and 3 in the others. coinAnimationTrigger sits two thirds of that distance
			// below zero, which is -0.5 here.
			Coins.coinLimit = 0.75f;
			Coins.coinAnimationTrigger = -0.5f;
			// The six start distances grow as 1, 1.5, 2, 3, 4.5 and 6 times the first one, which
			// gives 0.05 up to 0.3 here.
			Coins.startCoinsDistance1 = 0.05f;
			Coins.startCoinsDistance2 = 0.075f;
			Coins.startCoinsDistance3 = 0.1f;
			Coins.startCoinsDistance4 = 0.15f;
			Coins.startCoinsDistance5 = 0.225f;
			Coins.startCoinsDistance6 = 0.3f;
			// The upper sweet rain bound stays just under coinLimit (0.745 against 0.75), and the
			// lower bound is 0.8 of it.
			Coins.sweetRainLimitX = 0.675f;
			Coins.sweetRainLimitUpY = 0.745f;
			Coins.sweetRainLimitDownY = 0.6f;
			// The obstacle limits step by two thirds of coinLimit (0.5 here), and each lamp limit
			// sits 0.0625 below the matching obstacle limit.
			Coins.coinObstaclesLimit1 = 0.875f;
			Coins.coinObstaclesLimit2 = 1.375f;
			Coins.coinObstaclesLimit3 = 1.875f;
			Coins.coinLampLimit1 = 0.8125f;
			Coins.coinLampLimit2 = 1.3125f;
			Coins.coinLampLimit3 = 1.8125f;
			Coins.coinMovementLimit = 0.4f;
		}
		else
		{
			// Retina and Pixel share the reference set of lengths, the same numbers that Tablet
			// halves and Super doubles.
			if (GameControl.deviceVersion == DeviceVersion.Retina || GameControl.deviceVersion == DeviceVersion.Pixel)
			{
				Coins.initialPos = new Vector3(0f, -1.5f, 0f);
				// The sweet power-up bound of -1.4 lies 0.1 above initialPos.y of -1.5. The magnet
				// area of 0.8 matches the default coinMovementLimit set below.
				Coins.powerUpSweetLimitY = -1.4f;
				Coins.powerUpMagnetAttractionArea = 0.8f;

				Coins.coinLimit = 1.5f;
				Coins.coinAnimationTrigger = -1f;
				Coins.startCoinsDistance1 = 0.1f;
				Coins.startCoinsDistance2 = 0.15f;
				Coins.startCoinsDistance3 = 0.2f;
				Coins.startCoinsDistance4 = 0.3f;
				Coins.startCoinsDistance5 = 0.45f;
				Coins.startCoinsDistance6 = 0.6f;
				Coins.sweetRainLimitX = 1.35f;
				Coins.sweetRainLimitUpY = 1.49f;
				Coins.sweetRainLimitDownY = 1.2f;
				Coins.coinObstaclesLimit1 = 1.75f;
				Coins.coinObstaclesLimit2 = 2.75f;
				Coins.coinObstaclesLimit3 = 3.75f;
				Coins.coinLampLimit1 = 1.625f;
				Coins.coinLampLimit2 = 2.625f;
				Coins.coinLampLimit3 = 3.625f;
				Coins.coinMovementLimit = 0.8f;
				// deviceVersion5 changes only this branch, raising coinMovementLimit from 0.8 to
				// 1.2 and sweetRainLimitX from 1.35 to 1.65. These assignments must come after the
				// shared values, or the defaults would overwrite them.
				if (GameControl.deviceVersion5)
				{
					Coins.coinMovementLimit = 1.2f;
					Coins.sweetRainLimitX = 1.65f;
				}
			}
			else if (GameControl.deviceVersion == DeviceVersion.Super)
			{
				// Super doubles the Retina values: initialPos.y is -3, coinLimit is 3, and the
				// obstacle limits are 3.5/5.5/7.5 with each lamp limit 0.25 below. The
				// deviceVersion5 widening does not apply here.
				Coins.initialPos = new Vector3(0f, -3f, 0f);
				Coins.powerUpSweetLimitY = -2.8f;
				Coins.powerUpMagnetAttractionArea = 1.6f;

				Coins.coinLimit = 3f;
				Coins.coinAnimationTrigger = -2f;
				Coins.startCoinsDistance1 = 0.2f;
				Coins.startCoinsDistance2 = 0.3f;
				Coins.startCoinsDistance3 = 0.4f;
				Coins.startCoinsDistance4 = 0.6f;
				Coins.startCoinsDistance5 = 0.9f;
				Coins.startCoinsDistance6 = 1.2f;
				Coins.sweetRainLimitX = 2.7f;
				Coins.sweetRainLimitUpY = 2.98f;
				Coins.sweetRainLimitDownY = 2.4f;
				Coins.coinObstaclesLimit1 = 3.5f;
				Coins.coinObstaclesLimit2 = 5.5f;
				Coins.coinObstaclesLimit3 = 7.5f;
				Coins.coinLampLimit1 = 3.25f;
				Coins.coinLampLimit2 = 5.25f;
				Coins.coinLampLimit3 = 7.25f;
				Coins.coinMovementLimit = 1.6f;
			}
		}
	}

	/// <summary>
	/// Filled by Awake, one reference per named child. Being static, these fields outlive this
	/// instance, and the Awake of any later Coins object overwrites them.
	/// </summary>
	private static Transform coin01;

	private static Transform coin02;

	private static Transform coin03;

	private static Transform coin04;

	private static Transform coin05;

	private static Transform coin06;

	private static Transform coin07;

	private static Transform coin08;

	private static Transform coin09;

	private static Transform coin10;

	private static Transform coin11;

	private static Transform coin12;

	private static Transform coin13;

	private static Transform coin14;

	private static Transform coin15;

	private static Transform coin16;

	private static Transform coin17;

	private static Transform coin18;

	private static Transform coin19;

	private static Transform coin20;

	private static Transform coin21;

	private static Transform coin22;

	private static Transform coin23;

	private static Transform coin24;

	private static Transform coin25;

	private static Transform coin26;

	private static Transform coin27;

	private static Transform coin28;

	private static Transform coin29;

	private static Transform coin30;

	private static Transform coin31;

	private static Transform coin32;

	private static Transform coin33;

	private static Transform coin34;

	private static Transform coin35;

	private static Transform coin36;

	private static Transform coin37;

	private static Transform coin38;

	private static Transform coin39;

	private static Transform coin40;

	private static Transform coin41;

	private static Transform coin42;

	private static Transform coin43;

	private static Transform coin44;

	private static Transform coin45;

	private static Transform coin46;

	private static Transform coin47;

	private static Transform coin48;

	private static Transform coin49;

	private static Transform coin50;

	/// <summary>
	/// Public per-coin flags that other code can read and write. This file only declares them, so
	/// they start false and keep their values across scene loads until something assigns them.
	/// </summary>
	public static bool checkMagnetCollisionCoin01;

	public static bool checkMagnetCollisionCoin02;

	public static bool checkMagnetCollisionCoin03;

	public static bool checkMagnetCollisionCoin04;

	public static bool checkMagnetCollisionCoin05;

	public static bool checkMagnetCollisionCoin06;

	public static bool checkMagnetCollisionCoin07;

	public static bool checkMagnetCollisionCoin08;

	public static bool checkMagnetCollisionCoin09;

	public static bool checkMagnetCollisionCoin10;

	public static bool checkMagnetCollisionCoin11;

	public static bool checkMagnetCollisionCoin12;

	public static bool checkMagnetCollisionCoin13;

	public static bool checkMagnetCollisionCoin14;

	public static bool checkMagnetCollisionCoin15;

	public static bool checkMagnetCollisionCoin16;

	public static bool checkMagnetCollisionCoin17;

	public static bool checkMagnetCollisionCoin18;

	public static bool checkMagnetCollisionCoin19;

	public static bool checkMagnetCollisionCoin20;

	public static bool checkMagnetCollisionCoin21;

	public static bool checkMagnetCollisionCoin22;

	public static bool checkMagnetCollisionCoin23;

	public static bool checkMagnetCollisionCoin24;

	public static bool checkMagnetCollisionCoin25;

	public static bool checkMagnetCollisionCoin26;

	public static bool checkMagnetCollisionCoin27;

	public static bool checkMagnetCollisionCoin28;

	public static bool checkMagnetCollisionCoin29;

	public static bool checkMagnetCollisionCoin30;

	public static bool checkMagnetCollisionCoin31;

	public static bool checkMagnetCollisionCoin32;

	public static bool checkMagnetCollisionCoin33;

	public static bool checkMagnetCollisionCoin34;

	public static bool checkMagnetCollisionCoin35;

	public static bool checkMagnetCollisionCoin36;

	public static bool checkMagnetCollisionCoin37;

	public static bool checkMagnetCollisionCoin38;

	public static bool checkMagnetCollisionCoin39;

	public static bool checkMagnetCollisionCoin40;

	public static bool checkMagnetCollisionCoin41;

	public static bool checkMagnetCollisionCoin42;

	public static bool checkMagnetCollisionCoin43;

	public static bool checkMagnetCollisionCoin44;

	public static bool checkMagnetCollisionCoin45;

	public static bool checkMagnetCollisionCoin46;

	public static bool checkMagnetCollisionCoin47;

	public static bool checkMagnetCollisionCoin48;

	public static bool checkMagnetCollisionCoin49;

	public static bool checkMagnetCollisionCoin50;

	/// <summary>
	/// Each coin has an _Active and an _Active_OneTime flag. Both are private, start false, and are
	/// not touched by Awake or Start.
	/// </summary>
	private static bool coin01_Active;

	private static bool coin01_Active_OneTime;

	private static bool coin02_Active;

	private static bool coin02_Active_OneTime;

	private static bool coin03_Active;

	private static bool coin03_Active_OneTime;

	private static bool coin04_Active;

	private static bool coin04_Active_OneTime;

	private static bool coin05_Active;

	private static bool coin05_Active_OneTime;

	private static bool coin06_Active;

	private static bool coin06_Active_OneTime;

	private static bool coin07_Active;

	private static bool coin07_Active_OneTime;

	private static bool coin08_Active;

	private static bool coin08_Active_OneTime;

	private static bool coin09_Active;

	private static bool coin09_Active_OneTime;

	private static bool coin10_Active;

	private static bool coin10_Active_OneTime;

	private static bool coin11_Active;

	private static bool coin11_Active_OneTime;

	private static bool coin12_Active;

	private static bool coin12_Active_OneTime;

	private static bool coin13_Active;

	private static bool coin13_Active_OneTime;

	private static bool coin14_Active;

	private static bool coin14_Active_OneTime;

	private static bool coin15_Active;

	private static bool coin15_Active_OneTime;

	private static bool coin16_Active;

	private static bool coin16_Active_OneTime;

	private static bool coin17_Active;

	private static bool coin17_Active_OneTime;

	private static bool coin18_Active;

	private static bool coin18_Active_OneTime;

	private static bool coin19_Active;

	private static bool coin19_Active_OneTime;

	private static bool coin20_Active;

	private static bool coin20_Active_OneTime;

	private static bool coin21_Active;

	private static bool coin21_Active_OneTime;

	private static bool coin22_Active;

	private static bool coin22_Active_OneTime;

	private static bool coin23_Active;

	private static bool coin23_Active_OneTime;

	private static bool coin24_Active;

	private static bool coin24_Active_OneTime;

	private static bool coin25_Active;

	private static bool coin25_Active_OneTime;

	private static bool coin26_Active;

	private static bool coin26_Active_OneTime;

	private static bool coin27_Active;

	private static bool coin27_Active_OneTime;

	private static bool coin28_Active;

	private static bool coin28_Active_OneTime;

	private static bool coin29_Active;

	private static bool coin29_Active_OneTime;

	private static bool coin30_Active;

	private static bool coin30_Active_OneTime;

	private static bool coin31_Active;

	private static bool coin31_Active_OneTime;

	private static bool coin32_Active;

	private static bool coin32_Active_OneTime;

	private static bool coin33_Active;

	private static bool coin33_Active_OneTime;

	private static bool coin34_Active;

	private static bool coin34_Active_OneTime;

	private static bool coin35_Active;

	private static bool coin35_Active_OneTime;

	private static bool coin36_Active;

	private static bool coin36_Active_OneTime;

	private static bool coin37_Active;

	private static bool coin37_Active_OneTime;

	private static bool coin38_Active;

	private static bool coin38_Active_OneTime;

	private static bool coin39_Active;

	private static bool coin39_Active_OneTime;

	private static bool coin40_Active;

	private static bool coin40_Active_OneTime;

	private static bool coin41_Active;

	private static bool coin41_Active_OneTime;

	private static bool coin42_Active;

	private static bool coin42_Active_OneTime;

	private static bool coin43_Active;

	private static bool coin43_Active_OneTime;

	private static bool coin44_Active;

	private static bool coin44_Active_OneTime;

	private static bool coin45_Active;

	private static bool coin45_Active_OneTime;

	private static bool coin46_Active;

	private static bool coin46_Active_OneTime;

	private static bool coin47_Active;

	private static bool coin47_Active_OneTime;

	private static bool coin48_Active;

	private static bool coin48_Active_OneTime;

	private static bool coin49_Active;

	private static bool coin49_Active_OneTime;

	private static bool coin50_Active;

	private static bool coin50_Active_OneTime;

	/// <summary>
	/// Set by Start with x and z at zero and y at -0.75, -1.5 or -3, which is always the negative
	/// of coinLimit.
	/// </summary>
	public static Vector3 initialPos;

	/// <summary>
	/// Cleared to false by Start on each run.
	/// </summary>
	private static bool startSweetCoins;

	private static float coinsSide;

	/// <summary>
	/// Private, and set to 10 by Start.
	/// </summary>
	private static int totalCoins;

	public static int collectedCoins;

	/// <summary>
	/// Start raises both resetCoins and coinsAvailable to true. coinsCheckAvailability below is not
	/// set there and stays false until some code assigns it.
	/// </summary>
	public static bool resetCoins;

	public static bool coinsAvailable;

	public static bool coinsCheckAvailability;

	/// <summary>
	/// Unlike most state here, these two are instance fields, so each Coins object keeps its own
	/// copy. Start does not set them.
	/// </summary>
	private float sweetCoinsPosition;

	private float sweetCoinsPositionLimit;

	/// <summary>
	/// Start writes every scale-dependent length from here to coinLampLimit3. coinMovement is the
	/// only float in this group that Start leaves alone.
	/// </summary>
	private static float powerUpSweetLimitY;

	private static float powerUpMagnetAttractionArea;

	private static float coinLimit;

	private static float coinAnimationTrigger;

	private static float coinMovement;

	/// <summary>
	/// Set to 0.4, 0.8 or 1.6 by scale, or to 1.2 on Retina or Pixel when deviceVersion5 is set.
	/// </summary>
	private static float coinMovementLimit;

	private static float startCoinsDistance1;

	private static float startCoinsDistance2;

	private static float startCoinsDistance3;

	private static float startCoinsDistance4;

	private static float startCoinsDistance5;

	private static float startCoinsDistance6;

	private static float sweetRainLimitX;

	private static float sweetRainLimitUpY;

	private static float sweetRainLimitDownY;

	/// <summary>
	/// Each scale has three obstacle thresholds. Each one sits 0.125 times the scale factor above
	/// its matching lamp threshold: 0.0625, 0.125 or 0.25.
	/// </summary>
	private static float coinObstaclesLimit1;

	private static float coinObstaclesLimit2;

	private static float coinObstaclesLimit3;

	private static float coinLampLimit1;

	private static float coinLampLimit2;

	private static float coinLampLimit3;

	/// <summary>
	/// Public, so Unity serializes it and it can be assigned in the Inspector. Unlike the static
	/// state it belongs to each instance, and neither Awake nor Start reads it.
	/// </summary>
	public GameObject bonusCoins;
}
