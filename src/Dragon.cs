/*
 * Runs one flying enemy per right-up cannon launch. When GameControl flags an active, newly
 * initialized launch, SelectPath places the dragon at one of four start points and starts a
 * random-length iTween path, and Update moves six child hit areas to per-frame heights while the
 * dragon is inside an on-screen box. Hits arrive through the static collision flag, power-up flags
 * or a cannon-ball flag, and each one plays the explosion clip. Update calls Reset when that clip
 * ends, and iTween calls Reset when a path finishes; Reset frees the launch slot and bumps a
 * PlayerPrefs counter. Awake must find the children before Start fills the height tables that
 * Update indexes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects direct children named DragonSprite and Collider1 to Collider6, and each collider child
/// needs a Collider component, because Update toggles collider.enabled on it every frame.
/// </summary>
public class Dragon : MonoBehaviour {

/// <summary>
/// Prefab spawned when a collision arrives while GameControl.powerUpSuper is set. It is placed 0.15
/// world units left of the dragon and keeps the prefab's own z.
/// </summary>
public GameObject powerAnimation;
/// <summary>
/// Prefab spawned at the dragon's world x and y on that same super power-up hit, also keeping the
/// prefab's own z.
/// </summary>
public GameObject bonusPoints;

/// <summary>
/// True from the moment an explosion clip starts until Update sees that clip stop. While it is
/// true, Update switches all six colliders off each frame and skips moving them; when playback
/// ends, Update calls Reset and clears this.
/// </summary>
private bool checkExplosion;
/// <summary>
/// Cached transform, set in Start. Every range test reads its world position, while SelectPath
/// writes its local position.
/// </summary>
private Transform dragon;
/// <summary>
/// Child found in Awake. Its tk2dAnimatedSprite plays the flight and explosion clips, and its
/// current spriteId chooses which row of the height tables Update applies.
/// </summary>
private Transform dragonSprite;
/// <summary>
/// Arms the fly-by sound. While true, the first frame with x strictly inside ±dragonLimits raises
/// StagesSounds.enemy2_SoundPlay and clears this flag. Moving back outside that range sets it
/// again, so one pass across the range gives one sound.
/// </summary>
private bool validateSound;

/// <summary>
/// Local start points for Path1 to Path4, chosen per device in Start and written by SelectPath just
/// before each tween. Path1 and Path2 start at positive x, Path3 and Path4 at negative x. Each
/// start x lies just beyond the matching ±dragonLimits value, for example 1.45 against 1.4 on
/// Device0.
/// </summary>
private Vector3 pathInitPosition1;
private Vector3 pathInitPosition2;
private Vector3 pathInitPosition3;
private Vector3 pathInitPosition4;
/// <summary>
/// Half-width of the x range that triggers the fly-by sound: 1.4, 2.8 or 5.6 by device. Each step
/// doubles the last, which is the same ratio Start uses to scale the height tables (divide by 4, by
/// 2, or not at all).
/// </summary>
private float dragonLimits;
/// <summary>
/// Half-height, in world y, of the box inside which Update manages colliders and a cannon-ball flag
/// explodes the dragon: 0.65, 1.3 or 2.6 by device.
/// </summary>
private float dragonDestroyUpLimits;
/// <summary>
/// Half-width of that same box in world x: 1.2, 2.4 or 4.8 by device. All the tests are strict, so
/// a dragon exactly on an edge counts as outside.
/// </summary>
private float dragonDestroySideLimits;
/// <summary>
/// Half-height of the narrower world-y band a single collider must be in to be enabled and moved:
/// 0.175, 0.35 or 0.7 by device. On Device0, a collider at world y 0.2 is disabled and keeps its
/// last local height.
/// </summary>
private float dragonCollidersLimits;

/// <summary>
/// One-shot latch for the sweet and cannon power-ups. Update explodes the dragon on the first frame
/// either flag is set and then clears this latch; only Reset sets it back. A power-up left on for
/// many frames therefore causes one explosion per launch.
/// </summary>
private bool powerDestroy;

/// <summary>
/// The six hit areas, found by name in Awake. Update moves each one only along its local y and
/// enables or disables each one on its own.
/// </summary>
private Transform collider1;
private Transform collider2;
private Transform collider3;
private Transform collider4;
private Transform collider5;
private Transform collider6;

private float colliderPos1;
private float colliderPos2;
private float colliderPos3;
private float colliderPos4;
private float colliderPos5;
private float colliderPos6;

/// <summary>
/// Collider1 heights for frames Dragon_01 to Dragon_22, at indices 0 to 21, filled in Start already
/// scaled for the device. Update unboxes each entry with a float cast, so only floats may be stored
/// here.
/// </summary>
private ArrayList colliderPositions1 = new ArrayList();
/// <summary>
/// Raw local-y heights named colliderPos{frame}_{collider}: the first number is the animation frame
/// 1 to 22, the second the collider 1 to 6. Start divides them by 4 on Device0 and by 2 on Device1
/// and Device2, and uses them unchanged on Device3. This -0.25 therefore becomes -0.0625, -0.125 or
/// -0.25.
/// </summary>
private float colliderPos1_1 = -0.25f;
private float colliderPos1_2 = -0.25f;
private float colliderPos1_3 = -0.07f;
private float colliderPos1_4 = 0.08f;
private float colliderPos1_5 = 0.08f;
private float colliderPos1_6 = -0.02f;

/// <summary>
/// Frame Dragon_02 row. Its Collider2 value of -0.28 becomes -0.07 on Device0 after the division by
/// 4.
/// </summary>
private float colliderPos2_1 = -0.25f;
private float colliderPos2_2 = -0.28f;
private float colliderPos2_3 = -0.12f;
private float colliderPos2_4 = 0.07f;
private float colliderPos2_5 = 0.08f;
private float colliderPos2_6 = 0.03f;

private float colliderPos3_1 = -0.15f;
private float colliderPos3_2 = -0.3f;
private float colliderPos3_3 = -0.17f;
private float colliderPos3_4 = 0.04f;
private float colliderPos3_5 = 0.08f;
private float colliderPos3_6 = 0.03f;

private float colliderPos4_1 = -0.1f;
private float colliderPos4_2 = -0.34f;
private float colliderPos4_3 = -0.21f;
/// <summary>
/// No initializer, so this holds the C# default 0. Frame Dragon_04 therefore sets Collider4 to
/// local y 0 on every device, since 0 divided by any factor stays 0.
/// </summary>
private float colliderPos4_4;
private float colliderPos4_5 = 0.08f;
private float colliderPos4_6 = 0.1f;

private float colliderPos5_1 = 0.02f;
private float colliderPos5_2 = -0.31f;
private float colliderPos5_3 = -0.28f;
private float colliderPos5_4 = -0.07f;
private float colliderPos5_5 = 0.08f;
private float colliderPos5_6 = 0.1f;

private float colliderPos6_1 = 0.06f;
private float colliderPos6_2 = -0.25f;
private float colliderPos6_3 = -0.33f;
private float colliderPos6_4 = -0.14f;
private float colliderPos6_5 = -0.01f;
private float colliderPos6_6 = 0.1f;

private float colliderPos7_1 = 0.18f;
private float colliderPos7_2 = -0.19f;
private float colliderPos7_3 = -0.33f;
private float colliderPos7_4 = -0.21f;
private float colliderPos7_5 = -0.06f;
private float colliderPos7_6 = 0.1f;

private float colliderPos8_1 = 0.18f;
private float colliderPos8_2 = -0.11f;
private float colliderPos8_3 = -0.11f;
private float colliderPos8_4 = -0.27f;
private float colliderPos8_5 = -0.13f;
private float colliderPos8_6 = 0.03f;

private float colliderPos9_1 = 0.21f;
private float colliderPos9_2 = -0.05f;
private float colliderPos9_3 = -0.34f;
private float colliderPos9_4 = -0.36f;
private float colliderPos9_5 = -0.21f;
/// <summary>
/// Also left at the default 0, so frame Dragon_09 puts Collider6 at local y 0.
/// </summary>
private float colliderPos9_6;

private float colliderPos10_1 = 0.26f;
private float colliderPos10_2 = 0.04f;
private float colliderPos10_3 = -0.25f;
private float colliderPos10_4 = -0.36f;
private float colliderPos10_5 = -0.27f;
private float colliderPos10_6 = -0.07f;

private float colliderPos11_1 = 0.26f;
private float colliderPos11_2 = 0.11f;
private float colliderPos11_3 = -0.16f;
private float colliderPos11_4 = -0.38f;
private float colliderPos11_5 = -0.27f;
private float colliderPos11_6 = -0.16f;

private float colliderPos12_1 = 0.26f;
private float colliderPos12_2 = 0.14f;
private float colliderPos12_3 = -0.1f;
private float colliderPos12_4 = -0.33f;
private float colliderPos12_5 = -0.27f;
private float colliderPos12_6 = -0.25f;

private float colliderPos13_1 = 0.2f;
private float colliderPos13_2 = 0.14f;
private float colliderPos13_3 = -0.05f;
private float colliderPos13_4 = -0.25f;
private float colliderPos13_5 = -0.27f;
private float colliderPos13_6 = -0.31f;

private float colliderPos14_1 = 0.2f;
private float colliderPos14_2 = 0.14f;
private float colliderPos14_3 = 0.04f;
private float colliderPos14_4 = -0.14f;
private float colliderPos14_5 = -0.27f;
private float colliderPos14_6 = -0.38f;

private float colliderPos15_1 = 0.05f;
private float colliderPos15_2 = 0.14f;
private float colliderPos15_3 = 0.09f;
private float colliderPos15_4 = -0.08f;
private float colliderPos15_5 = -0.35f;
private float colliderPos15_6 = -0.38f;

private float colliderPos16_1 = 0.05f;
private float colliderPos16_2 = 0.14f;
private float colliderPos16_3 = 0.09f;
/// <summary>
/// Left at 0, like the Dragon_17 entry below it, so Collider4 sits at local y 0 on both frames
/// Dragon_16 and Dragon_17.
/// </summary>
private float colliderPos16_4;
private float colliderPos16_5 = -0.23f;
private float colliderPos16_6 = -0.38f;

private float colliderPos17_1 = -0.1f;
private float colliderPos17_2 = 0.05f;
private float colliderPos17_3 = 0.09f;
private float colliderPos17_4;
private float colliderPos17_5 = -0.17f;
private float colliderPos17_6 = -0.35f;

private float colliderPos18_1 = -0.1f;
private float colliderPos18_2 = -0.01f;
private float colliderPos18_3 = 0.09f;
private float colliderPos18_4 = 0.06f;
private float colliderPos18_5 = -0.11f;
private float colliderPos18_6 = -0.29f;

private float colliderPos19_1 = -0.23f;
private float colliderPos19_2 = -0.07f;
private float colliderPos19_3 = 0.09f;
private float colliderPos19_4 = 0.09f;
private float colliderPos19_5 = -0.05f;
private float colliderPos19_6 = -0.26f;

private float colliderPos20_1 = -0.23f;
private float colliderPos20_2 = -0.17f;
private float colliderPos20_3 = 0.09f;
private float colliderPos20_4 = 0.09f;
private float colliderPos20_5 = -0.05f;
private float colliderPos20_6 = -0.21f;

private float colliderPos21_1 = -0.31f;
private float colliderPos21_2 = -0.17f;
private float colliderPos21_3 = 0.03f;
private float colliderPos21_4 = 0.12f;
private float colliderPos21_5 = 0.04f;
private float colliderPos21_6 = -0.14f;

private float colliderPos22_1 = -0.31f;
private float colliderPos22_2 = -0.26f;
private float colliderPos22_3 = -0.04f;
private float colliderPos22_4 = 0.08f;
private float colliderPos22_5 = 0.04f;
private float colliderPos22_6 = -0.09f;

/// <summary>
/// Tables for Collider2 to Collider6, built the same way as colliderPositions1. On the three
/// handled device branches each list ends with exactly 22 entries. The six lists must stay in step,
/// because Update reads the same index from each of them.
/// </summary>
private ArrayList colliderPositions2 = new ArrayList();
private ArrayList colliderPositions3 = new ArrayList();
private ArrayList colliderPositions4 = new ArrayList();
private ArrayList colliderPositions5 = new ArrayList();
private ArrayList colliderPositions6 = new ArrayList();

/// <summary>
/// Static, so one flag is shared by every Dragon instance. Whatever sets it requests a hit, and the
/// first Dragon Update that runs with the cannon active handles the hit and clears the flag.
/// </summary>
public static bool collision;
/// <summary>
/// Rebuilt at the end of every Update, even while paused, as six lines giving each collider's
/// enabled state. Because it is static, with several dragons it shows whichever one updated last.
/// </summary>
public static string message;


//----------------------------- Funciones de Monobehaviour ------------------------------------
/*-------------------------------------- AWAKE --------------------------------------------------*/
void Awake()
{
		// Done in Awake so the references exist before Start, whose closing Reset call already
		// uses dragonSprite. FindChild looks only at direct children with these exact names, so a
		// child renamed in the scene is not found.
		dragonSprite = transform.FindChild("DragonSprite");
		collider1 = transform.FindChild("Collider1");
		collider2 = transform.FindChild("Collider2");
		collider3 = transform.FindChild("Collider3");
		collider4 = transform.FindChild("Collider4");
		collider5 = transform.FindChild("Collider5");
		collider6 = transform.FindChild("Collider6");
}
/*-------------------------------------- START---------------------------------------------*/
void Start () 
{
	// Each instance starts idle: no explosion pending, sound armed, power-up latch open. The Reset
	// call at the end of Start stops any tween and clip and marks the right-up cannon slot free in
	// GameControl.
	dragon = transform;
	checkExplosion = false;
	validateSound = true;
	// Same value Reset gives it, so the first launch and every later launch begin with the latch
	// open.
	powerDestroy = true;
	
	// Chooses per-device geometry. Device3 uses the raw numbers, Device1 and Device2 halve every
	// size and Device0 quarters it, so start points, limits and table heights keep the same
	// proportions. If the device matches none of the branches, the tables stay empty and every
	// limit stays 0; every strict range test then fails, and Update never indexes the tables.
	if(GameControl.deviceVersion == GameControl.Devices.Device0)
	{ 
		// Device0 start points. Path1 and Path3 start below y 0 and Path2 and Path4 above it, each
		// with z -0.6.
		pathInitPosition1 = new Vector3(1.45f,-0.45f,-0.6f);
		pathInitPosition2 = new Vector3(1.7f,0.45f,-0.6f);
		pathInitPosition3 = new Vector3(-1.75f,-0.55f,-0.6f);
		pathInitPosition4 = new Vector3(-1.75f,0.505f,-0.6f);
		// Device0 limits, a quarter of the Device3 ones: sound range ±1.4, box ±1.2 by ±0.65,
		// collider band ±0.175.
		dragonLimits = 1.4f;
		dragonDestroyUpLimits = 0.65f;
		dragonDestroySideLimits = 1.2f;
		dragonCollidersLimits = 0.175f;	
		
		//--Add to positions array DEVICE0
		float colliderFactor = 4f;
		// Appends one value per collider, frame by frame, so after the 22 groups index n of every
		// list belongs to frame Dragon_(n+1). This order must match the spriteId chain in Update;
		// for example Dragon_03 reads index 2, which holds colliderPos3_x divided by 4.
		colliderPositions1.Add(colliderPos1_1/colliderFactor);
		colliderPositions2.Add(colliderPos1_2/colliderFactor);
		colliderPositions3.Add(colliderPos1_3/colliderFactor);
		colliderPositions4.Add(colliderPos1_4/colliderFactor);
		colliderPositions5.Add(colliderPos1_5/colliderFactor);
		colliderPositions6.Add(colliderPos1_6/colliderFactor);
		colliderPositions1.Add(colliderPos2_1/colliderFactor);
		colliderPositions2.Add(colliderPos2_2/colliderFactor);
		colliderPositions3.Add(colliderPos2_3/colliderFactor);
		colliderPositions4.Add(colliderPos2_4/colliderFactor);
		colliderPositions5.Add(colliderPos2_5/colliderFactor);
		colliderPositions6.Add(colliderPos2_6/colliderFactor);
		colliderPositions1.Add(colliderPos3_1/colliderFactor);
		colliderPositions2.Add(colliderPos3_2/colliderFactor);
		colliderPositions3.Add(colliderPos3_3/colliderFactor);
		colliderPositions4.Add(colliderPos3_4/colliderFactor);
		colliderPositions5.Add(colliderPos3_5/colliderFactor);
		colliderPositions6.Add(colliderPos3_6/colliderFactor);
		colliderPositions1.Add(colliderPos4_1/colliderFactor);
		colliderPositions2.Add(colliderPos4_2/colliderFactor);
		colliderPositions3.Add(colliderPos4_3/colliderFactor);
		// colliderPos4_4 is 0, so 0 divided by 4 stores 0 for Collider4 on frame Dragon_04.
		colliderPositions4.Add(colliderPos4_4/colliderFactor);
		colliderPositions5.Add(colliderPos4_5/colliderFactor);
		colliderPositions6.Add(colliderPos4_6/colliderFactor);
		colliderPositions1.Add(colliderPos5_1/colliderFactor);
		colliderPositions2.Add(colliderPos5_2/colliderFactor);
		colliderPositions3.Add(colliderPos5_3/colliderFactor);
		colliderPositions4.Add(colliderPos5_4/colliderFactor);
		colliderPositions5.Add(colliderPos5_5/colliderFactor);
		colliderPositions6.Add(colliderPos5_6/colliderFactor);
		colliderPositions1.Add(colliderPos6_1/colliderFactor);
		colliderPositions2.Add(colliderPos6_2/colliderFactor);
		colliderPositions3.Add(colliderPos6_3/colliderFactor);
		colliderPositions4.Add(colliderPos6_4/colliderFactor);
		colliderPositions5.Add(colliderPos6_5/colliderFactor);
		colliderPositions6.Add(colliderPos6_6/colliderFactor);
		colliderPositions1.Add(colliderPos7_1/colliderFactor);
		colliderPositions2.Add(colliderPos7_2/colliderFactor);
		colliderPositions3.Add(colliderPos7_3/colliderFactor);
		colliderPositions4.Add(colliderPos7_4/colliderFactor);
		colliderPositions5.Add(colliderPos7_5/colliderFactor);
		colliderPositions6.Add(colliderPos7_6/colliderFactor);
		colliderPositions1.Add(colliderPos8_1/colliderFactor);
		colliderPositions2.Add(colliderPos8_2/colliderFactor);
		colliderPositions3.Add(colliderPos8_3/colliderFactor);
		colliderPositions4.Add(colliderPos8_4/colliderFactor);
		colliderPositions5.Add(colliderPos8_5/colliderFactor);
		colliderPositions6.Add(colliderPos8_6/colliderFactor);
		colliderPositions1.Add(colliderPos9_1/colliderFactor);
		colliderPositions2.Add(colliderPos9_2/colliderFactor);
		colliderPositions3.Add(colliderPos9_3/colliderFactor);
		colliderPositions4.Add(colliderPos9_4/colliderFactor);
		colliderPositions5.Add(colliderPos9_5/colliderFactor);
		// colliderPos9_6 is 0, so Collider6 gets 0 for frame Dragon_09 on Device0.
		colliderPositions6.Add(colliderPos9_6/colliderFactor);
		colliderPositions1.Add(colliderPos10_1/colliderFactor);
		colliderPositions2.Add(colliderPos10_2/colliderFactor);
		colliderPositions3.Add(colliderPos10_3/colliderFactor);
		colliderPositions4.Add(colliderPos10_4/colliderFactor);
		colliderPositions5.Add(colliderPos10_5/colliderFactor);
		colliderPositions6.Add(colliderPos10_6/colliderFactor);
		colliderPositions1.Add(colliderPos11_1/colliderFactor);
		colliderPositions2.Add(colliderPos11_2/colliderFactor);
		colliderPositions3.Add(colliderPos11_3/colliderFactor);
		colliderPositions4.Add(colliderPos11_4/colliderFactor);
		colliderPositions5.Add(colliderPos11_5/colliderFactor);
		colliderPositions6.Add(colliderPos11_6/colliderFactor);
		colliderPositions1.Add(colliderPos12_1/colliderFactor);
		colliderPositions2.Add(colliderPos12_2/colliderFactor);
		colliderPositions3.Add(colliderPos12_3/colliderFactor);
		colliderPositions4.Add(colliderPos12_4/colliderFactor);
		colliderPositions5.Add(colliderPos12_5/colliderFactor);
		colliderPositions6.Add(colliderPos12_6/colliderFactor);
		colliderPositions1.Add(colliderPos13_1/colliderFactor);
		colliderPositions2.Add(colliderPos13_2/colliderFactor);
		colliderPositions3.Add(colliderPos13_3/colliderFactor);
		colliderPositions4.Add(colliderPos13_4/colliderFactor);
		colliderPositions5.Add(colliderPos13_5/colliderFactor);
		colliderPositions6.Add(colliderPos13_6/colliderFactor);
		colliderPositions1.Add(colliderPos14_1/colliderFactor);
		colliderPositions2.Add(colliderPos14_2/colliderFactor);
		colliderPositions3.Add(colliderPos14_3/colliderFactor);
		colliderPositions4.Add(colliderPos14_4/colliderFactor);
		colliderPositions5.Add(colliderPos14_5/colliderFactor);
		colliderPositions6.Add(colliderPos14_6/colliderFactor);
		colliderPositions1.Add(colliderPos15_1/colliderFactor);
		colliderPositions2.Add(colliderPos15_2/colliderFactor);
		colliderPositions3.Add(colliderPos15_3/colliderFactor);
		colliderPositions4.Add(colliderPos15_4/colliderFactor);
		colliderPositions5.Add(colliderPos15_5/colliderFactor);
		colliderPositions6.Add(colliderPos15_6/colliderFactor);
		colliderPositions1.Add(colliderPos16_1/colliderFactor);
		colliderPositions2.Add(colliderPos16_2/colliderFactor);
		colliderPositions3.Add(colliderPos16_3/colliderFactor);
		colliderPositions4.Add(colliderPos16_4/colliderFactor);
		colliderPositions5.Add(colliderPos16_5/colliderFactor);
		colliderPositions6.Add(colliderPos16_6/colliderFactor);
		colliderPositions1.Add(colliderPos17_1/colliderFactor);
		colliderPositions2.Add(colliderPos17_2/colliderFactor);
		colliderPositions3.Add(colliderPos17_3/colliderFactor);
		colliderPositions4.Add(colliderPos17_4/colliderFactor);
		colliderPositions5.Add(colliderPos17_5/colliderFactor);
		colliderPositions6.Add(colliderPos17_6/colliderFactor);
		colliderPositions1.Add(colliderPos18_1/colliderFactor);
		colliderPositions2.Add(colliderPos18_2/colliderFactor);
		colliderPositions3.Add(colliderPos18_3/colliderFactor);
		colliderPositions4.Add(colliderPos18_4/colliderFactor);
		colliderPositions5.Add(colliderPos18_5/colliderFactor);
		colliderPositions6.Add(colliderPos18_6/colliderFactor);
		colliderPositions1.Add(colliderPos19_1/colliderFactor);
		colliderPositions2.Add(colliderPos19_2/colliderFactor);
		colliderPositions3.Add(colliderPos19_3/colliderFactor);
		colliderPositions4.Add(colliderPos19_4/colliderFactor);
		colliderPositions5.Add(colliderPos19_5/colliderFactor);
		colliderPositions6.Add(colliderPos19_6/colliderFactor);
		colliderPositions1.Add(colliderPos20_1/colliderFactor);
		colliderPositions2.Add(colliderPos20_2/colliderFactor);
		colliderPositions3.Add(colliderPos20_3/colliderFactor);
		colliderPositions4.Add(colliderPos20_4/colliderFactor);
		colliderPositions5.Add(colliderPos20_5/colliderFactor);
		colliderPositions6.Add(colliderPos20_6/colliderFactor);
		colliderPositions1.Add(colliderPos21_1/colliderFactor);
		colliderPositions2.Add(colliderPos21_2/colliderFactor);
		colliderPositions3.Add(colliderPos21_3/colliderFactor);
		colliderPositions4.Add(colliderPos21_4/colliderFactor);
		colliderPositions5.Add(colliderPos21_5/colliderFactor);
		colliderPositions6.Add(colliderPos21_6/colliderFactor);
		colliderPositions1.Add(colliderPos22_1/colliderFactor);
		colliderPositions2.Add(colliderPos22_2/colliderFactor);
		colliderPositions3.Add(colliderPos22_3/colliderFactor);
		colliderPositions4.Add(colliderPos22_4/colliderFactor);
		colliderPositions5.Add(colliderPos22_5/colliderFactor);
		colliderPositions6.Add(colliderPos22_6/colliderFactor);
	}		
	else if(GameControl.deviceVersion == GameControl.Devices.Device1 ||
		GameControl.deviceVersion == GameControl.Devices.Device2)
	{							
		// Device1 and Device2 start points, exactly twice the Device0 ones: 2.9 against 1.45, and
		// -3.5 against -1.75.
		pathInitPosition1 = new Vector3(2.9f,-0.9f,-0.6f);
		pathInitPosition2 = new Vector3(3.4f,0.9f,-0.6f);
		pathInitPosition3 = new Vector3(-3.5f,-1.1f,-0.6f);
		pathInitPosition4 = new Vector3(-3.5f,1.01f,-0.6f);
		// Device1 and Device2 limits, half the Device3 ones: sound range ±2.8, box ±2.4 by ±1.3,
		// collider band ±0.35.
		dragonLimits = 2.8f;
		dragonDestroyUpLimits = 1.3f;
		dragonDestroySideLimits = 2.4f;
		dragonCollidersLimits = 0.35f;
		
		//--Add to positions array DEVICE1, DEVICE2
		float colliderFactor = 2f;
		// Same frame-by-frame order as the Device0 block, but divided by 2. For example,
		// colliderPos2_2 of -0.28 lands at index 1 of colliderPositions2 as -0.14.
		colliderPositions1.Add(colliderPos1_1/colliderFactor);
		colliderPositions2.Add(colliderPos1_2/colliderFactor);
		colliderPositions3.Add(colliderPos1_3/colliderFactor);
		colliderPositions4.Add(colliderPos1_4/colliderFactor);
		colliderPositions5.Add(colliderPos1_5/colliderFactor);
		colliderPositions6.Add(colliderPos1_6/colliderFactor);
		colliderPositions1.Add(colliderPos2_1/colliderFactor);
		colliderPositions2.Add(colliderPos2_2/colliderFactor);
		colliderPositions3.Add(colliderPos2_3/colliderFactor);
		colliderPositions4.Add(colliderPos2_4/colliderFactor);
		colliderPositions5.Add(colliderPos2_5/colliderFactor);
		colliderPositions6.Add(colliderPos2_6/colliderFactor);
		colliderPositions1.Add(colliderPos3_1/colliderFactor);
		colliderPositions2.Add(colliderPos3_2/colliderFactor);
		colliderPositions3.Add(colliderPos3_3/colliderFactor);
		colliderPositions4.Add(colliderPos3_4/colliderFactor);
		colliderPositions5.Add(colliderPos3_5/colliderFactor);
		colliderPositions6.Add(colliderPos3_6/colliderFactor);
		colliderPositions1.Add(colliderPos4_1/colliderFactor);
		colliderPositions2.Add(colliderPos4_2/colliderFactor);
		colliderPositions3.Add(colliderPos4_3/colliderFactor);
		colliderPositions4.Add(colliderPos4_4/colliderFactor);
		colliderPositions5.Add(colliderPos4_5/colliderFactor);
		colliderPositions6.Add(colliderPos4_6/colliderFactor);
		colliderPositions1.Add(colliderPos5_1/colliderFactor);
		colliderPositions2.Add(colliderPos5_2/colliderFactor);
		colliderPositions3.Add(colliderPos5_3/colliderFactor);
		colliderPositions4.Add(colliderPos5_4/colliderFactor);
		colliderPositions5.Add(colliderPos5_5/colliderFactor);
		colliderPositions6.Add(colliderPos5_6/colliderFactor);
		colliderPositions1.Add(colliderPos6_1/colliderFactor);
		colliderPositions2.Add(colliderPos6_2/colliderFactor);
		colliderPositions3.Add(colliderPos6_3/colliderFactor);
		colliderPositions4.Add(colliderPos6_4/colliderFactor);
		colliderPositions5.Add(colliderPos6_5/colliderFactor);
		colliderPositions6.Add(colliderPos6_6/colliderFactor);
		colliderPositions1.Add(colliderPos7_1/colliderFactor);
		colliderPositions2.Add(colliderPos7_2/colliderFactor);
		colliderPositions3.Add(colliderPos7_3/colliderFactor);
		colliderPositions4.Add(colliderPos7_4/colliderFactor);
		colliderPositions5.Add(colliderPos7_5/colliderFactor);
		colliderPositions6.Add(colliderPos7_6/colliderFactor);
		colliderPositions1.Add(colliderPos8_1/colliderFactor);
		colliderPositions2.Add(colliderPos8_2/colliderFactor);
		colliderPositions3.Add(colliderPos8_3/colliderFactor);
		colliderPositions4.Add(colliderPos8_4/colliderFactor);
		colliderPositions5.Add(colliderPos8_5/colliderFactor);
		colliderPositions6.Add(colliderPos8_6/colliderFactor);
		colliderPositions1.Add(colliderPos9_1/colliderFactor);
		colliderPositions2.Add(colliderPos9_2/colliderFactor);
		colliderPositions3.Add(colliderPos9_3/colliderFactor);
		colliderPositions4.Add(colliderPos9_4/colliderFactor);
		colliderPositions5.Add(colliderPos9_5/colliderFactor);
		colliderPositions6.Add(colliderPos9_6/colliderFactor);
		colliderPositions1.Add(colliderPos10_1/colliderFactor);
		colliderPositions2.Add(colliderPos10_2/colliderFactor);
		colliderPositions3.Add(colliderPos10_3/colliderFactor);
		colliderPositions4.Add(colliderPos10_4/colliderFactor);
		colliderPositions5.Add(colliderPos10_5/colliderFactor);
		colliderPositions6.Add(colliderPos10_6/colliderFactor);
		colliderPositions1.Add(colliderPos11_1/colliderFactor);
		colliderPositions2.Add(colliderPos11_2/colliderFactor);
		colliderPositions3.Add(colliderPos11_3/colliderFactor);
		colliderPositions4.Add(colliderPos11_4/colliderFactor);
		colliderPositions5.Add(colliderPos11_5/colliderFactor);
		colliderPositions6.Add(colliderPos11_6/colliderFactor);
		colliderPositions1.Add(colliderPos12_1/colliderFactor);
		colliderPositions2.Add(colliderPos12_2/colliderFactor);
		colliderPositions3.Add(colliderPos12_3/colliderFactor);
		colliderPositions4.Add(colliderPos12_4/colliderFactor);
		colliderPositions5.Add(colliderPos12_5/colliderFactor);
		colliderPositions6.Add(colliderPos12_6/colliderFactor);
		colliderPositions1.Add(colliderPos13_1/colliderFactor);
		colliderPositions2.Add(colliderPos13_2/colliderFactor);
		colliderPositions3.Add(colliderPos13_3/colliderFactor);
		colliderPositions4.Add(colliderPos13_4/colliderFactor);
		colliderPositions5.Add(colliderPos13_5/colliderFactor);
		colliderPositions6.Add(colliderPos13_6/colliderFactor);
		colliderPositions1.Add(colliderPos14_1/colliderFactor);
		colliderPositions2.Add(colliderPos14_2/colliderFactor);
		colliderPositions3.Add(colliderPos14_3/colliderFactor);
		colliderPositions4.Add(colliderPos14_4/colliderFactor);
		colliderPositions5.Add(colliderPos14_5/colliderFactor);
		colliderPositions6.Add(colliderPos14_6/colliderFactor);
		colliderPositions1.Add(colliderPos15_1/colliderFactor);
		colliderPositions2.Add(colliderPos15_2/colliderFactor);
		colliderPositions3.Add(colliderPos15_3/colliderFactor);
		colliderPositions4.Add(colliderPos15_4/colliderFactor);
		colliderPositions5.Add(colliderPos15_5/colliderFactor);
		colliderPositions6.Add(colliderPos15_6/colliderFactor);
		colliderPositions1.Add(colliderPos16_1/colliderFactor);
		colliderPositions2.Add(colliderPos16_2/colliderFactor);
		colliderPositions3.Add(colliderPos16_3/colliderFactor);
		colliderPositions4.Add(colliderPos16_4/colliderFactor);
		colliderPositions5.Add(colliderPos16_5/colliderFactor);
		colliderPositions6.Add(colliderPos16_6/colliderFactor);
		colliderPositions1.Add(colliderPos17_1/colliderFactor);
		colliderPositions2.Add(colliderPos17_2/colliderFactor);
		colliderPositions3.Add(colliderPos17_3/colliderFactor);
		colliderPositions4.Add(colliderPos17_4/colliderFactor);
		colliderPositions5.Add(colliderPos17_5/colliderFactor);
		colliderPositions6.Add(colliderPos17_6/colliderFactor);
		colliderPositions1.Add(colliderPos18_1/colliderFactor);
		colliderPositions2.Add(colliderPos18_2/colliderFactor);
		colliderPositions3.Add(colliderPos18_3/colliderFactor);
		colliderPositions4.Add(colliderPos18_4/colliderFactor);
		colliderPositions5.Add(colliderPos18_5/colliderFactor);
		colliderPositions6.Add(colliderPos18_6/colliderFactor);
		colliderPositions1.Add(colliderPos19_1/colliderFactor);
		colliderPositions2.Add(colliderPos19_2/colliderFactor);
		colliderPositions3.Add(colliderPos19_3/colliderFactor);
		colliderPositions4.Add(colliderPos19_4/colliderFactor);
		colliderPositions5.Add(colliderPos19_5/colliderFactor);
		colliderPositions6.Add(colliderPos19_6/colliderFactor);
		colliderPositions1.Add(colliderPos20_1/colliderFactor);
		colliderPositions2.Add(colliderPos20_2/colliderFactor);
		colliderPositions3.Add(colliderPos20_3/colliderFactor);
		colliderPositions4.Add(colliderPos20_4/colliderFactor);
		colliderPositions5.Add(colliderPos20_5/colliderFactor);
		colliderPositions6.Add(colliderPos20_6/colliderFactor);
		colliderPositions1.Add(colliderPos21_1/colliderFactor);
		colliderPositions2.Add(colliderPos21_2/colliderFactor);
		colliderPositions3.Add(colliderPos21_3/colliderFactor);
		colliderPositions4.Add(colliderPos21_4/colliderFactor);
		colliderPositions5.Add(colliderPos21_5/colliderFactor);
		colliderPositions6.Add(colliderPos21_6/colliderFactor);
		colliderPositions1.Add(colliderPos22_1/colliderFactor);
		colliderPositions2.Add(colliderPos22_2/colliderFactor);
		colliderPositions3.Add(colliderPos22_3/colliderFactor);
		colliderPositions4.Add(colliderPos22_4/colliderFactor);
		colliderPositions5.Add(colliderPos22_5/colliderFactor);
		colliderPositions6.Add(colliderPos22_6/colliderFactor);
	}		
	else if (GameControl.deviceVersion == GameControl.Devices.Device3)
	{
		// Device3 start points, the largest set, for example 5.8 against 2.9 on Device1.
		pathInitPosition1 = new Vector3(5.8f,-1.8f,-0.6f);
		pathInitPosition2 = new Vector3(6.8f,1.8f,-0.6f);
		pathInitPosition3 = new Vector3(-7f,-2.2f,-0.6f);
		pathInitPosition4 = new Vector3(-7f,2.02f,-0.6f);
		// Device3 limits: sound range ±5.6, box ±4.8 by ±2.6, collider band ±0.7.
		dragonLimits = 5.6f;
		dragonDestroyUpLimits = 2.6f;
		dragonDestroySideLimits = 4.8f;
		dragonCollidersLimits = 0.7f;
		
		//--Add to positions array DEVICE3
		colliderPositions1.Add(colliderPos1_1);
		// Device3 stores the raw heights with no factor. The Collider1 entry for this first frame
		// is added just above, so index 0 of each list again belongs to Dragon_01.
		colliderPositions2.Add(colliderPos1_2);
		colliderPositions3.Add(colliderPos1_3);
		colliderPositions4.Add(colliderPos1_4);
		colliderPositions5.Add(colliderPos1_5);
		colliderPositions6.Add(colliderPos1_6);
		colliderPositions1.Add(colliderPos2_1);
		colliderPositions2.Add(colliderPos2_2);
		colliderPositions3.Add(colliderPos2_3);
		colliderPositions4.Add(colliderPos2_4);
		colliderPositions5.Add(colliderPos2_5);
		colliderPositions6.Add(colliderPos2_6);
		colliderPositions1.Add(colliderPos3_1);
		colliderPositions2.Add(colliderPos3_2);
		colliderPositions3.Add(colliderPos3_3);
		colliderPositions4.Add(colliderPos3_4);
		colliderPositions5.Add(colliderPos3_5);
		colliderPositions6.Add(colliderPos3_6);
		colliderPositions1.Add(colliderPos4_1);
		colliderPositions2.Add(colliderPos4_2);
		colliderPositions3.Add(colliderPos4_3);
		colliderPositions4.Add(colliderPos4_4);
		colliderPositions5.Add(colliderPos4_5);
		colliderPositions6.Add(colliderPos4_6);
		colliderPositions1.Add(colliderPos5_1);
		colliderPositions2.Add(colliderPos5_2);
		colliderPositions3.Add(colliderPos5_3);
		colliderPositions4.Add(colliderPos5_4);
		colliderPositions5.Add(colliderPos5_5);
		colliderPositions6.Add(colliderPos5_6);
		colliderPositions1.Add(colliderPos6_1);
		colliderPositions2.Add(colliderPos6_2);
		colliderPositions3.Add(colliderPos6_3);
		colliderPositions4.Add(colliderPos6_4);
		colliderPositions5.Add(colliderPos6_5);
		colliderPositions6.Add(colliderPos6_6);
		colliderPositions1.Add(colliderPos7_1);
		colliderPositions2.Add(colliderPos7_2);
		colliderPositions3.Add(colliderPos7_3);
		colliderPositions4.Add(colliderPos7_4);
		colliderPositions5.Add(colliderPos7_5);
		colliderPositions6.Add(colliderPos7_6);
		colliderPositions1.Add(colliderPos8_1);
		colliderPositions2.Add(colliderPos8_2);
		colliderPositions3.Add(colliderPos8_3);
		colliderPositions4.Add(colliderPos8_4);
		colliderPositions5.Add(colliderPos8_5);
		colliderPositions6.Add(colliderPos8_6);
		colliderPositions1.Add(colliderPos9_1);
		colliderPositions2.Add(colliderPos9_2);
		colliderPositions3.Add(colliderPos9_3);
		colliderPositions4.Add(colliderPos9_4);
		colliderPositions5.Add(colliderPos9_5);
		colliderPositions6.Add(colliderPos9_6);
		colliderPositions1.Add(colliderPos10_1);
		colliderPositions2.Add(colliderPos10_2);
		colliderPositions3.Add(colliderPos10_3);
		colliderPositions4.Add(colliderPos10_4);
		colliderPositions5.Add(colliderPos10_5);
		colliderPositions6.Add(colliderPos10_6);
		colliderPositions1.Add(colliderPos11_1);
		colliderPositions2.Add(colliderPos11_2);
		colliderPositions3.Add(colliderPos11_3);
		colliderPositions4.Add(colliderPos11_4);
		colliderPositions5.Add(colliderPos11_5);
		colliderPositions6.Add(colliderPos11_6);
		colliderPositions1.Add(colliderPos12_1);
		colliderPositions2.Add(colliderPos12_2);
		colliderPositions3.Add(colliderPos12_3);
		colliderPositions4.Add(colliderPos12_4);
		colliderPositions5.Add(colliderPos12_5);
		colliderPositions6.Add(colliderPos12_6);
		colliderPositions1.Add(colliderPos13_1);
		colliderPositions2.Add(colliderPos13_2);
		colliderPositions3.Add(colliderPos13_3);
		colliderPositions4.Add(colliderPos13_4);
		colliderPositions5.Add(colliderPos13_5);
		colliderPositions6.Add(colliderPos13_6);
		colliderPositions1.Add(colliderPos14_1);
		colliderPositions2.Add(colliderPos14_2);
		colliderPositions3.Add(colliderPos14_3);
		colliderPositions4.Add(colliderPos14_4);
		colliderPositions5.Add(colliderPos14_5);
		colliderPositions6.Add(colliderPos14_6);
		colliderPositions1.Add(colliderPos15_1);
		colliderPositions2.Add(colliderPos15_2);
		colliderPositions3.Add(colliderPos15_3);
		colliderPositions4.Add(colliderPos15_4);
		colliderPositions5.Add(colliderPos15_5);
		colliderPositions6.Add(colliderPos15_6);
		colliderPositions1.Add(colliderPos16_1);
		colliderPositions2.Add(colliderPos16_2);
		colliderPositions3.Add(colliderPos16_3);
		colliderPositions4.Add(colliderPos16_4);
		colliderPositions5.Add(colliderPos16_5);
		colliderPositions6.Add(colliderPos16_6);
		colliderPositions1.Add(colliderPos17_1);
		colliderPositions2.Add(colliderPos17_2);
		colliderPositions3.Add(colliderPos17_3);
		colliderPositions4.Add(colliderPos17_4);
		colliderPositions5.Add(colliderPos17_5);
		colliderPositions6.Add(colliderPos17_6);
		colliderPositions1.Add(colliderPos18_1);
		colliderPositions2.Add(colliderPos18_2);
		colliderPositions3.Add(colliderPos18_3);
		colliderPositions4.Add(colliderPos18_4);
		colliderPositions5.Add(colliderPos18_5);
		colliderPositions6.Add(colliderPos18_6);
		colliderPositions1.Add(colliderPos19_1);
		colliderPositions2.Add(colliderPos19_2);
		colliderPositions3.Add(colliderPos19_3);
		colliderPositions4.Add(colliderPos19_4);
		colliderPositions5.Add(colliderPos19_5);
		colliderPositions6.Add(colliderPos19_6);
		colliderPositions1.Add(colliderPos20_1);
		colliderPositions2.Add(colliderPos20_2);
		colliderPositions3.Add(colliderPos20_3);
		colliderPositions4.Add(colliderPos20_4);
		colliderPositions5.Add(colliderPos20_5);
		colliderPositions6.Add(colliderPos20_6);
		colliderPositions1.Add(colliderPos21_1);
		colliderPositions2.Add(colliderPos21_2);
		colliderPositions3.Add(colliderPos21_3);
		colliderPositions4.Add(colliderPos21_4);
		colliderPositions5.Add(colliderPos21_5);
		colliderPositions6.Add(colliderPos21_6);
		colliderPositions1.Add(colliderPos22_1);
		colliderPositions2.Add(colliderPos22_2);
		colliderPositions3.Add(colliderPos22_3);
		colliderPositions4.Add(colliderPos22_4);
		colliderPositions5.Add(colliderPos22_5);
		colliderPositions6.Add(colliderPos22_6);
	}
	
	//Reset initial parameters
	Reset();
}

/// <summary>
/// Runs the dragon only while GameControl reports the game as started, not finished and not paused.
/// Inside that gate, path, collision and power-up work also need the right-up cannon slot to be
/// active, while the sound check runs whenever the game is running. The debug message is rebuilt
/// every frame regardless of either gate.
/// </summary>
void Update () 
{
	if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused)
	{
		// This flag is set outside this class to launch a dragon and cleared by Reset. After an
		// explosion or a finished path, this whole block therefore stays idle until the next
		// launch.
		if(GameControl.cannon_Right_Up_Active)
		{
			//***INITIALIZE CONTROL
			if(GameControl.cannon_Right_Up_Initialize)
			{ 
				// Starts the clip named Dragon_Animation. The height tables below apply only while
				// the current spriteId matches one of the names Dragon_01 to Dragon_22.
				dragonSprite.GetComponent<tk2dAnimatedSprite>().Play("Dragon_Animation");
				// SelectPath places the dragon and starts the tween. Clearing the Initialize flag
				// right after makes this run once per launch; otherwise each frame would restart
				// the path from its start point.
				SelectPath();
	
				// Clears any explosion state left over, so the branches below treat the new launch
				// as flying. If it stayed true, they would either switch every collider off or
				// call Reset.
				checkExplosion = false;
				GameControl.cannon_Right_Up_Initialize = false;
			}
			
			//***VALIDATE EXPLOSION
			if(checkExplosion && !dragonSprite.GetComponent<tk2dAnimatedSprite>().Playing)
			{
				// The explosion clip has ended. Reset stops the tween, frees the cannon slot and
				// reopens the power-up latch, and clearing checkExplosion lets the next launch
				// start in the flying state.
				Reset();
				checkExplosion = false;
			}
			else if(checkExplosion && dragonSprite.GetComponent<tk2dAnimatedSprite>().Playing)
			{
				// While the explosion plays, all colliders are switched off every frame. This also
				// covers explosions started through Explode, which leaves the colliders on itself.
				collider1.collider.enabled = false;
				collider2.collider.enabled = false;
				collider3.collider.enabled = false;
				collider4.collider.enabled = false;
				collider5.collider.enabled = false;
				collider6.collider.enabled = false;
			}
			//***VALIDATE DESTROY
			else if(!checkExplosion)
			{
				// Colliders are managed only inside the strict world box of
				// ±dragonDestroySideLimits by ±dragonDestroyUpLimits. Outside it they keep
				// whatever enabled state and height they had last. On Device0, a dragon at x 1.3
				// is past the 1.2 limit, so nothing here runs.
				if(dragon.position.x > -dragonDestroySideLimits && dragon.position.x < dragonDestroySideLimits 
				&& dragon.position.y > -dragonDestroyUpLimits && dragon.position.y < dragonDestroyUpLimits)
				{
					// Each collider is tested on its own world y: enabled when strictly inside
					// ±dragonCollidersLimits, disabled otherwise. On Device1, with a limit of
					// 0.35, a collider at world y 0.34 is enabled and one at 0.36 is disabled.
					if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
						collider1.collider.enabled = true;
					else
						collider1.collider.enabled = false;						
					
					if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
						collider2.collider.enabled = true;
					else
						collider2.collider.enabled = false;						
			
					if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
						collider3.collider.enabled = true;
					else
						collider3.collider.enabled = false;						
				
					if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
						collider4.collider.enabled = true;
					else
						collider4.collider.enabled = false;					
					
					if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
						collider5.collider.enabled = true;
					else
						collider5.collider.enabled = false;
					
					if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
						collider6.collider.enabled = true;
					else
						collider6.collider.enabled = false;
						
					// Finds which flight frame is showing by comparing spriteId, in turn, with the
					// id for each name Dragon_01 to Dragon_22. The first match picks the list
					// index, which is the name's number minus one. Any other sprite id leaves
					// every collider height unchanged this frame.
					if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_01"))
					{
						// Each collider moves only along its local y, keeping local x and z, and
						// only while its world y is in the band; a collider that has left the band
						// keeps its last height. The band test on the next frame sees the new
						// height. For Dragon_01 on Device0, Collider1 goes to -0.25 divided by 4,
						// which is -0.0625.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[0],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[0],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[0],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[0],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[0],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[0],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_02"))
					{
						// Dragon_02 uses index 1. On Device1, Collider2 goes to -0.28 divided by
						// 2, which is -0.14.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[1],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[1],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[1],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[1],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[1],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[1],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_03"))
					{
						// Dragon_03 uses index 2. On Device3, Collider3 takes the raw -0.17.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[2],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[2],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[2],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[2],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[2],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[2],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_04"))
					{
						// Dragon_04 uses index 3. Collider4 gets 0 on every device, because its
						// raw value is left at 0.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[3],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[3],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[3],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[3],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[3],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[3],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_05"))
					{
						// Dragon_05 uses index 4. On Device0, Collider1 becomes 0.02 divided by 4,
						// which is 0.005.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[4],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[4],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[4],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[4],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[4],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[4],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_06"))
					{
						// Dragon_06 uses index 5. On Device1, Collider5 becomes -0.005 from the
						// raw -0.01.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[5],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[5],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[5],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[5],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[5],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[5],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_07"))
					{
						// Dragon_07 uses index 6. On Device0, Collider1 rises to 0.045 from the
						// raw 0.18.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[6],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[6],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[6],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[6],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[6],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[6],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_08"))
					{
						// Dragon_08 uses index 7. On Device1, Collider4 moves to -0.135 from
						// -0.27.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[7],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[7],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[7],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[7],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[7],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[7],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_09"))
					{
						// Dragon_09 uses index 8. Collider6 gets 0, because colliderPos9_6 has no
						// initializer.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[8],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[8],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[8],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[8],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[8],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[8],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_10"))
					{
						// Dragon_10 uses index 9. On Device0, Collider4 sits at -0.09 from -0.36.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[9],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[9],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[9],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[9],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[9],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[9],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_11"))
					{
						// Dragon_11 uses index 10. Collider4 reaches -0.19 on Device1 and -0.38 on
						// Device3.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[10],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[10],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[10],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[10],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[10],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[10],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_12"))
					{
						// Dragon_12 uses index 11. On Device0, Collider6 is -0.0625 from -0.25.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[11],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[11],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[11],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[11],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[11],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[11],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_13"))
					{
						// Dragon_13 uses index 12. On Device1, Collider1 is 0.1 from 0.2.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[12],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[12],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[12],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[12],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[12],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[12],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_14"))
					{
						// Dragon_14 uses index 13. On Device0, Collider6 drops to -0.095 from
						// -0.38.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[13],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[13],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[13],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[13],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[13],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[13],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId== dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_15"))
					{
						// Dragon_15 uses index 14. On Device1, Collider5 is -0.175 from -0.35.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[14],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[14],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[14],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[14],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[14],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[14],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_16"))
					{
						// Dragon_16 uses index 15. Collider4 gets 0, since its raw value has no
						// initializer.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[15],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[15],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[15],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[15],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[15],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[15],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_17"))
					{
						// Dragon_17 uses index 16. Collider4 is again 0, while Collider6 is -0.175
						// on Device1 from -0.35.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[16],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[16],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[16],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[16],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[16],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[16],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_18"))
					{
						// Dragon_18 uses index 17. On Device0, Collider4 is 0.015 from 0.06.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[17],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[17],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[17],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[17],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[17],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[17],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_19"))
					{
						// Dragon_19 uses index 18. On Device1, Collider1 is -0.115 from -0.23.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[18],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[18],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[18],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[18],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[18],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[18],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_20"))
					{
						// Dragon_20 uses index 19. On Device3, Collider2 takes the raw -0.17.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[19],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[19],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[19],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[19],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[19],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[19],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_21"))
					{
						// Dragon_21 uses index 20. On Device0, Collider4 is 0.03 from 0.12.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[20],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[20],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[20],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[20],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[20],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[20],collider6.localPosition.z);
					}
					else if(dragonSprite.GetComponent<tk2dAnimatedSprite>().spriteId == dragonSprite.GetComponent<tk2dAnimatedSprite>().GetSpriteIdByName("Dragon_22"))
					{
						// Dragon_22 uses index 21, the last entry each list holds. On Device1,
						// Collider1 is -0.155 from -0.31.
						if(collider1.position.y > -dragonCollidersLimits && collider1.position.y < dragonCollidersLimits)
							collider1.localPosition = new Vector3(collider1.localPosition.x,(float)colliderPositions1[21],collider1.localPosition.z);
						if(collider2.position.y > -dragonCollidersLimits && collider2.position.y < dragonCollidersLimits)
							collider2.localPosition = new Vector3(collider2.localPosition.x,(float)colliderPositions2[21],collider2.localPosition.z);
						if(collider3.position.y > -dragonCollidersLimits && collider3.position.y < dragonCollidersLimits)
							collider3.localPosition = new Vector3(collider3.localPosition.x,(float)colliderPositions3[21],collider3.localPosition.z);
						if(collider4.position.y > -dragonCollidersLimits && collider4.position.y < dragonCollidersLimits)
							collider4.localPosition = new Vector3(collider4.localPosition.x,(float)colliderPositions4[21],collider4.localPosition.z);
						if(collider5.position.y > -dragonCollidersLimits && collider5.position.y < dragonCollidersLimits)
							collider5.localPosition = new Vector3(collider5.localPosition.x,(float)colliderPositions5[21],collider5.localPosition.z);
						if(collider6.position.y > -dragonCollidersLimits && collider6.position.y < dragonCollidersLimits)
							collider6.localPosition = new Vector3(collider6.localPosition.x,(float)colliderPositions6[21],collider6.localPosition.z);
					}
				}
			}
				
			//***COLLISION VALIDATION***
			if(collision)
			{
				// Hits during the super power-up or johnAttackActive take a fuller path than
				// Explode. The colliders go off in this frame rather than the next, and
				// iTween.Stop freezes the dragon where it was hit instead of letting it keep
				// flying while the explosion plays.
				if(GameControl.powerUpSuper || GameControl.johnAttackActive)
				{
					// Only the super power-up spawns the two effect prefabs; a johnAttackActive
					// hit explodes the same way without them.
					if(GameControl.powerUpSuper)
					{
						// The power effect is offset 0.15 world units left of the dragon. Its z
						// comes from the prefab asset's own transform, so only x and y follow the
						// dragon.
						Instantiate(powerAnimation, new Vector3(dragon.position.x-0.15f,dragon.position.y,
							powerAnimation.transform.position.z), Quaternion.identity);
						
						// The bonus prefab sits exactly on the dragon's world x and y, with its z
						// also taken from the prefab asset.
						Instantiate(bonusPoints, new Vector3(dragon.position.x,dragon.position.y,
							bonusPoints.transform.position.z), Quaternion.identity);
					}
					
					// Sets the same state Explode sets, so the explosion branch above calls Reset
					// once this clip stops playing.
					checkExplosion = true;
					dragonSprite.GetComponent<tk2dAnimatedSprite>().Play("Dragon_Explosion");
					// This class only sets the hit-sound flag and never clears it.
					StagesSounds.enemy2_HitPlay = true;
					
					//***DISABLE COLLIDERS***
					collider1.collider.enabled = false;
					// Collider1 is switched off just above; all six go off in the hitting frame.
					collider2.collider.enabled = false;
					collider3.collider.enabled = false;
					collider4.collider.enabled = false;
					collider5.collider.enabled = false;
					collider6.collider.enabled = false;
					
					// With the tween stopped, the path's onComplete Reset does not fire, so Reset
					// comes from the explosion branch once the clip ends.
					iTween.Stop(gameObject);
				}
				else
					Explode();
					
				// Random.Range with int arguments excludes the upper bound, so this gives 0 or 1
				// with equal chance. Each branch passes one of two side names to
				// GameControl.HitEnemy2. Scoring happens on every handled collision, whichever
				// explosion path ran.
				switch(Random.Range(0,2))
				{
					case 0: 
						GameControl.HitEnemy2("Left");
						break;
					case 1:
						GameControl.HitEnemy2("Right");
						break;
				}
					
				// Cleared last, so one collision scores once. Because the flag is static, other
				// Dragon instances never see it after this.
				collision = false;
			}
				
			//***POWERUPS DESTROY CONTROL
			if(powerDestroy)
			{
				// The sweet and cannon power-ups explode the dragon wherever it is, not only
				// inside the box. Clearing powerDestroy stops a flag that stays set from exploding
				// the dragon again every frame, until Reset reopens the latch.
				if(GameControl.powerUpSweet || GameControl.powerUpCannon)
				{
					Explode();
					powerDestroy = false;
				}
			}

			//***CANNON BALL COLLISION
			if(GameControl.cannon_Ball_Right_Up_Destroy)
			{ 
				// A cannon-ball hit counts only while the dragon is inside the same strict box
				// used for colliders. Outside it, the flag is still consumed below, so that ball
				// has no effect on this dragon.
				if(dragon.position.x > -dragonDestroySideLimits
				&& dragon.position.x < dragonDestroySideLimits
				&& dragon.position.y > -dragonDestroyUpLimits 
				&& dragon.position.y < dragonDestroyUpLimits)
					Explode();
				
				// While a sweet or cannon power-up is on, the cannon-ball flag also explodes the
				// dragon regardless of where it is.
				if(GameControl.powerUpSweet || GameControl.powerUpCannon)
					Explode();
				
				// Consumed every time, hit or miss, so one raised flag drives at most one check.
				GameControl.cannon_Ball_Right_Up_Destroy = false;
			}
		}
		
		//***SOUND CONTROL***
		if(validateSound)
		{
			// Tests only x; y plays no part. On Device0, a dragon moving from x 1.45 to 1.39
			// crosses inside 1.4 and raises the sound flag once.
			if(dragon.position.x > -dragonLimits && dragon.position.x < dragonLimits)
			{ 
				// Only set here and never cleared by this class.
				StagesSounds.enemy2_SoundPlay = true;
				// Disarms the sound until x is strictly outside ±dragonLimits again; the else
				// branch below then re-arms it.
				validateSound = false;
			}
		}
		else if(dragon.position.x < -dragonLimits || dragon.position.x > dragonLimits)
			validateSound = true;
		
	}
	
	// Debug text built outside every gate, so it refreshes even while paused or with no dragon
	// launched. It reads each collider's enabled state every frame.
	message = "Collider 1 " + collider1.collider.enabled +  "\nCollider 2 " + collider2.collider.enabled 
	+ "\nCollider 3 " + collider3.collider.enabled +  "\nCollider 4 " + collider4.collider.enabled
	+ "\nCollider 5 " + collider5.collider.enabled +  "\nCollider 6 " + collider6.collider.enabled;
}

//------------------------------------------ FUNCIONES PROPIAS ---------------------------------------------
//*************FUNCION PARA SELECIONAR UNA TRAYECTORIA***************
void SelectPath ()
{
	// Random.Range(0,4) with ints gives 0 to 3, so each of the four paths has an equal chance.
	// Every case first jumps the dragon to that path's start point, then MoveTo follows the named
	// iTweenPath in local space at constant speed, turning to face along it. Duration is
	// Random.Range(14-level, 16-level), again excluding the upper bound, so level 3 gives 11 or 12
	// seconds.
	switch(Random.Range(0,4))
	{
		
		case 0:
			// Set before the tween starts, so each launch begins from a fixed point rather than
			// wherever the last one stopped or exploded.
			dragon.localPosition = pathInitPosition1;
			// onComplete calls Reset by name on this GameObject, so Reset must keep that name for
			// a finished path to free the cannon slot.
			iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("Path1"), 
			"easetype",iTween.EaseType.linear,"time",Random.Range(14-StagesControl.level,16-StagesControl.level), 
			"islocal", true, "orientToPath", true, "lookTime", 0, "onComplete", "Reset"));
			break;
			
		case 1:
			// Path2 has the same settings and only a different start point and path name.
			dragon.localPosition = pathInitPosition2;
			iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("Path2"), 
			"easetype",iTween.EaseType.linear,"time",Random.Range(14-StagesControl.level,16-StagesControl.level), 
			"islocal", true, "orientToPath", true, "lookTime", 0, "onComplete", "Reset"));
			break;
			
		case 2:
			// Path3 starts on the negative-x side, low.
			dragon.localPosition = pathInitPosition3;
			iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("Path3"),
			"easetype",iTween.EaseType.linear,"time",Random.Range(14-StagesControl.level,16-StagesControl.level), 
			"islocal", true, "orientToPath", true, "lookTime", 0,"onComplete", "Reset"));
			break;
			
		case 3:
			// Path4 starts on the negative-x side, high.
			dragon.localPosition = pathInitPosition4;
			iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("Path4"),
			"easetype",iTween.EaseType.linear,"time",Random.Range(14-StagesControl.level,16-StagesControl.level), 
			"islocal", true, "orientToPath", true, "lookTime", 0, "onComplete", "Reset"));
			break;
	}
}

//*************************FUNCION PARA RESETEAR LOS PARAMETROS INICIALES*********************
void Reset()
{
	// Called from Start, from the explosion branch of Update, and by iTween when a path ends.
	// Stopping the tween and the clip first leaves the dragon idle where it is. The GameControl
	// writes then mark the right-up cannon slot free and clear its launch, initialize, ball and
	// destroy flags, so a fresh launch can set them again.
	bool skippedDragon = !checkExplosion && GameControl.cannon_Right_Up_Active;
	iTween.Stop(gameObject);
	dragonSprite.GetComponent<tk2dAnimatedSprite>().Stop();
	GameControl.cannon_Ball_Right_Up = false;
	GameControl.cannon_Right_Up_Active = false;
	GameControl.cannon_Right_Up_Initialize = false;
	GameControl.cannon_Right_Up_Available = true;
	GameControl.cannon_Ball_Right_Up_Destroy = false;
	// Reopens the power-up latch, so a sweet or cannon power-up can explode the next launch.
	powerDestroy = true;
	
	// A Reset call adds one to SkipDragonsCount while MissionChina12 is 1 only when a launched
	// dragon finished its path without exploding. The count stops at 40, so from 39 it goes to
	// 40 and then stays there. GetInt returns 0 for a missing key, so with no mission stored
	// nothing is counted.
	if(skippedDragon && PlayerPrefs.GetInt("MissionChina12") == 1 && PlayerPrefs.GetInt("SkipDragonsCount") < 40)
		PlayerPrefs.SetInt("SkipDragonsCount", PlayerPrefs.GetInt("SkipDragonsCount")+1);
}

//***************************FUNCION PARA EJECUTAR EXPLOSION***************
void Explode()
{
	// Marks the explosion, so Update keeps the colliders off while the clip plays and calls Reset
	// when it ends. Unlike the super power-up path, this leaves the tween running and the
	// colliders on until that next Update.
	checkExplosion = true;
	dragonSprite.GetComponent<tk2dAnimatedSprite>().Play("Dragon_Explosion");
	// Same hit-sound flag the super power-up path raises; it is not cleared here.
	StagesSounds.enemy2_HitPlay = true;
}
}
