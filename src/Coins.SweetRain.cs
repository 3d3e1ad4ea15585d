/*
 * Makes fifty pre-existing coin objects fall as a "sweet rain" by dropping them one after another
 * from random spots. StartSweetRain is a Unity coroutine: it waits, resets one coin's state, waits
 * again, and repeats for coin01 through coin50 in fixed order. Each reset uses the same three
 * limit fields, the per-coin flag fields of the Coins class, and each coin's collider, rigidbody
 * and tk2dAnimatedSprite. Within one coin's reset there is no yield, so other scripts and the
 * physics step never see a coin half reset. Coins placed earlier are already falling under gravity
 * while later ones are still waiting.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public partial class Coins : MonoBehaviour
{
	/// <summary>
	/// Must be run through StartCoroutine to spread over time; calling it directly only builds the
	/// enumerator and moves nothing. It yields 50 times in all (one 0 s wait, then 49 waits of 0.05
	/// s) and ends after coin50, with no return value. Every coin needs a Collider, a Rigidbody and
	/// a tk2dAnimatedSprite, or the first missing one throws and stops the rain there. Starting a
	/// second run while one is active interleaves the two, and each run re-places and resets coins
	/// the other has already dropped.
	/// </summary>
	IEnumerator StartSweetRain ()
	{
		//Coin01
		yield return new WaitForSeconds (0f);	//wait
		// The 0 s wait above still suspends the coroutine until a later frame, so coin01 is never
		// placed in the same frame as StartCoroutine. Here x is drawn between -sweetRainLimitX and
		// +sweetRainLimitX, which spreads coins evenly about the parent's origin. y is drawn
		// between sweetRainLimitDownY and sweetRainLimitUpY, and z is copied so depth stays as it
		// was. For example, limits X 4, Down 6 and Up 9 give x in [-4, 4] and y in [6, 9], in the
		// parent's local space.
		coin01.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin01.localPosition.z);
		// The activity flags are raised in the same frame as the move, before any other script's
		// Update can look at this coin again.
		coin01_Active = true;
		// Set true on every rain, so whatever other code did with this flag earlier, each new rain
		// starts the coin with it raised.
		coin01_Active_OneTime = true;
		// Cleared so the coin enters the rain with its magnet-collision check reset, whatever a
		// previous round left behind.
		checkMagnetCollisionCoin01 = false;
		// The collider is switched back on so the falling coin can touch other colliders again.
		coin01.collider.enabled = true;
		// Gravity supplies the only motion here. No force or upward speed is given, so the coin
		// simply falls from its random height.
		coin01.rigidbody.useGravity = true;
		// A kinematic body ignores gravity and collisions, so this must be false for the two lines
		// above to have any effect.
		coin01.rigidbody.isKinematic = false;
		// Zeroing the velocity clears any speed left from earlier use, so every coin starts its
		// fall from rest. Without it, a coin still moving when re-placed would carry that motion
		// into the rain.
		coin01.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		// Plays the clip named "CoinAnimation2" from the sprite's animation library. GetComponent
		// is looked up again on every call, so this is one lookup per coin.
		coin01.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");

		//Coin02
		yield return new WaitForSeconds (0.05f);	//wait
		// Coin02 drops 0.05 s after coin01. WaitForSeconds counts time scaled by Time.timeScale,
		// so slow motion stretches the rain and a timeScale of 0 halts it between coins.
		coin02.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin02.localPosition.z);
		coin02_Active = true;
		coin02_Active_OneTime = true;
		checkMagnetCollisionCoin02 = false;
		coin02.collider.enabled = true;
		coin02.rigidbody.useGravity = true;
		coin02.rigidbody.isKinematic = false;
		coin02.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin02.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");

		//Coin03
		yield return new WaitForSeconds (0.05f);	//wait
		// About 0.10 s after coin01. Its x and y are drawn independently of coin02's, so
		// neighbouring coins can land almost on top of each other or far apart.
		coin03.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin03.localPosition.z);
		coin03_Active = true;
		coin03_Active_OneTime = true;
		checkMagnetCollisionCoin03 = false;
		coin03.collider.enabled = true;
		coin03.rigidbody.useGravity = true;
		coin03.rigidbody.isKinematic = false;
		coin03.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin03.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin04
		yield return new WaitForSeconds (0.05f);	//wait
		// Nominally 0.15 s in. WaitForSeconds resumes on the first frame at or past its time, so
		// at 30 frames per second each 0.05 s gap takes two frames, about 0.067 s, and coin04
		// lands nearer 0.20 s.
		coin04.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin04.localPosition.z);
		coin04_Active = true;
		coin04_Active_OneTime = true;
		checkMagnetCollisionCoin04 = false;
		coin04.collider.enabled = true;
		coin04.rigidbody.useGravity = true;
		coin04.rigidbody.isKinematic = false;
		coin04.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin04.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin05
		yield return new WaitForSeconds (0.05f);	//wait
		// At 60 frames per second a 0.05 s gap is three frames, so coin05 appears close to its
		// nominal 0.20 s mark.
		coin05.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin05.localPosition.z);
		coin05_Active = true;
		coin05_Active_OneTime = true;
		checkMagnetCollisionCoin05 = false;
		coin05.collider.enabled = true;
		coin05.rigidbody.useGravity = true;
		coin05.rigidbody.isKinematic = false;
		coin05.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin05.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin06
		yield return new WaitForSeconds (0.05f);	//wait
		// Five gaps make about 0.25 s. Only x and y are re-rolled, and z comes from the coin's own
		// current position, as for every coin.
		coin06.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin06.localPosition.z);
		coin06_Active = true;
		coin06_Active_OneTime = true;
		checkMagnetCollisionCoin06 = false;
		coin06.collider.enabled = true;
		coin06.rigidbody.useGravity = true;
		coin06.rigidbody.isKinematic = false;
		coin06.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin06.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin07
		yield return new WaitForSeconds (0.05f);	//wait
		// About 0.30 s in. As in every block, the move, flags and physics changes all happen
		// before the next yield, so no physics step sees the coin partly reset.
		coin07.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin07.localPosition.z);
		coin07_Active = true;
		coin07_Active_OneTime = true;
		checkMagnetCollisionCoin07 = false;
		coin07.collider.enabled = true;
		coin07.rigidbody.useGravity = true;
		coin07.rigidbody.isKinematic = false;
		coin07.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin07.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin08
		yield return new WaitForSeconds (0.05f);	//wait
		// About 0.35 s in. If the game object running this coroutine is deactivated before this
		// point, coin08 and every later coin keep whatever state they had.
		coin08.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin08.localPosition.z);
		coin08_Active = true;
		coin08_Active_OneTime = true;
		checkMagnetCollisionCoin08 = false;
		coin08.collider.enabled = true;
		coin08.rigidbody.useGravity = true;
		coin08.rigidbody.isKinematic = false;
		coin08.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin08.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin09
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.40 s in. The three limit fields are read again at this moment, so changing
		// sweetRainLimitX during the rain changes the spread only for coins not yet placed.
		coin09.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin09.localPosition.z);
		coin09_Active = true;
		coin09_Active_OneTime = true;
		checkMagnetCollisionCoin09 = false;
		coin09.collider.enabled = true;
		coin09.rigidbody.useGravity = true;
		coin09.rigidbody.isKinematic = false;
		coin09.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin09.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin10
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.45 s in, and coin10 makes ten of the fifty coins released.
		coin10.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin10.localPosition.z);
		coin10_Active = true;
		coin10_Active_OneTime = true;
		checkMagnetCollisionCoin10 = false;
		coin10.collider.enabled = true;
		coin10.rigidbody.useGravity = true;
		coin10.rigidbody.isKinematic = false;
		coin10.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin10.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin11
		yield return new WaitForSeconds (0.05f);	//wait
		// Coin11 comes half a second after coin01: ten gaps of 0.05 s.
		coin11.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin11.localPosition.z);
		coin11_Active = true;
		coin11_Active_OneTime = true;
		checkMagnetCollisionCoin11 = false;
		coin11.collider.enabled = true;
		coin11.rigidbody.useGravity = true;
		coin11.rigidbody.isKinematic = false;
		coin11.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin11.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin12
		yield return new WaitForSeconds (0.05f);	//wait
		// Nominally 0.55 s in. At 30 frames per second the eleven gaps come to about 11 × 0.067 ≈
		// 0.73 s.
		coin12.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin12.localPosition.z);
		coin12_Active = true;
		coin12_Active_OneTime = true;
		checkMagnetCollisionCoin12 = false;
		coin12.collider.enabled = true;
		coin12.rigidbody.useGravity = true;
		coin12.rigidbody.isKinematic = false;
		coin12.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin12.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin13
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.60 s in. Coin01 has been falling for that long, so earlier coins are already well
		// below their start heights.
		coin13.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin13.localPosition.z);
		coin13_Active = true;
		coin13_Active_OneTime = true;
		checkMagnetCollisionCoin13 = false;
		coin13.collider.enabled = true;
		coin13.rigidbody.useGravity = true;
		coin13.rigidbody.isKinematic = false;
		coin13.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin13.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin14
		yield return new WaitForSeconds (0.05f);	//wait
		// About 0.65 s in. The order of release is fixed by the order of these blocks, not by
		// anything random.
		coin14.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin14.localPosition.z);
		coin14_Active = true;
		coin14_Active_OneTime = true;
		checkMagnetCollisionCoin14 = false;
		coin14.collider.enabled = true;
		coin14.rigidbody.useGravity = true;
		coin14.rigidbody.isKinematic = false;
		coin14.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin14.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin15
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.70 s in. Only the spot is random; the timing of each coin is fixed.
		coin15.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin15.localPosition.z);
		coin15_Active = true;
		coin15_Active_OneTime = true;
		checkMagnetCollisionCoin15 = false;
		coin15.collider.enabled = true;
		coin15.rigidbody.useGravity = true;
		coin15.rigidbody.isKinematic = false;
		coin15.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin15.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin16
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.75 s in, with fifteen gaps elapsed.
		coin16.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin16.localPosition.z);
		coin16_Active = true;
		coin16_Active_OneTime = true;
		checkMagnetCollisionCoin16 = false;
		coin16.collider.enabled = true;
		coin16.rigidbody.useGravity = true;
		coin16.rigidbody.isKinematic = false;
		coin16.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin16.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin17
		yield return new WaitForSeconds (0.05f);	//wait
		// About 0.80 s after coin01. A second run started now would move coin01 again while this
		// run goes on toward coin50.
		coin17.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin17.localPosition.z);
		coin17_Active = true;
		coin17_Active_OneTime = true;
		checkMagnetCollisionCoin17 = false;
		coin17.collider.enabled = true;
		coin17.rigidbody.useGravity = true;
		coin17.rigidbody.isKinematic = false;
		coin17.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin17.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin18
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.85 s in. Resetting the velocity matters as much here as for coin01, since any coin can
		// be left moving by earlier play.
		coin18.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin18.localPosition.z);
		coin18_Active = true;
		coin18_Active_OneTime = true;
		checkMagnetCollisionCoin18 = false;
		coin18.collider.enabled = true;
		coin18.rigidbody.useGravity = true;
		coin18.rigidbody.isKinematic = false;
		coin18.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin18.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin19
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.90 s in, eighteen gaps of 0.05 s.
		coin19.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin19.localPosition.z);
		coin19_Active = true;
		coin19_Active_OneTime = true;
		checkMagnetCollisionCoin19 = false;
		coin19.collider.enabled = true;
		coin19.rigidbody.useGravity = true;
		coin19.rigidbody.isKinematic = false;
		coin19.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin19.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin20
		yield return new WaitForSeconds (0.05f);	//wait
		// 0.95 s in, the last coin placed before the one-second mark.
		coin20.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin20.localPosition.z);
		coin20_Active = true;
		coin20_Active_OneTime = true;
		checkMagnetCollisionCoin20 = false;
		coin20.collider.enabled = true;
		coin20.rigidbody.useGravity = true;
		coin20.rigidbody.isKinematic = false;
		coin20.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin20.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin21
		yield return new WaitForSeconds (0.05f);	//wait
		// Exactly twenty gaps, so coin21 lands at 1.00 s of scaled time after coin01, or later at
		// low frame rates.
		coin21.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin21.localPosition.z);
		coin21_Active = true;
		coin21_Active_OneTime = true;
		checkMagnetCollisionCoin21 = false;
		coin21.collider.enabled = true;
		coin21.rigidbody.useGravity = true;
		coin21.rigidbody.isKinematic = false;
		coin21.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin21.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin22
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.05 s in. The per-coin fields follow the same pattern as in every block: move, three
		// flags, collider, gravity, kinematic off, velocity, animation.
		coin22.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin22.localPosition.z);
		coin22_Active = true;
		coin22_Active_OneTime = true;
		checkMagnetCollisionCoin22 = false;
		coin22.collider.enabled = true;
		coin22.rigidbody.useGravity = true;
		coin22.rigidbody.isKinematic = false;
		coin22.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin22.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin23
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.10 s in. If a coin has an empty sprite library or lacks the clip name, the
		// result depends on tk2dAnimatedSprite, not on this code.
		coin23.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin23.localPosition.z);
		coin23_Active = true;
		coin23_Active_OneTime = true;
		checkMagnetCollisionCoin23 = false;
		coin23.collider.enabled = true;
		coin23.rigidbody.useGravity = true;
		coin23.rigidbody.isKinematic = false;
		coin23.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin23.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin24
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.15 s in, with twenty-three gaps elapsed.
		coin24.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin24.localPosition.z);
		coin24_Active = true;
		coin24_Active_OneTime = true;
		checkMagnetCollisionCoin24 = false;
		coin24.collider.enabled = true;
		coin24.rigidbody.useGravity = true;
		coin24.rigidbody.isKinematic = false;
		coin24.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin24.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin25
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.20 s in. Coin25 is the halfway coin, so half the rain has been released at about half
		// its 2.45 s length.
		coin25.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin25.localPosition.z);
		coin25_Active = true;
		coin25_Active_OneTime = true;
		checkMagnetCollisionCoin25 = false;
		coin25.collider.enabled = true;
		coin25.rigidbody.useGravity = true;
		coin25.rigidbody.isKinematic = false;
		coin25.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin25.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin26
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.25 s in. At 30 frames per second this coin appears nearer 25 × 0.067 ≈ 1.67 s.
		coin26.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin26.localPosition.z);
		coin26_Active = true;
		coin26_Active_OneTime = true;
		checkMagnetCollisionCoin26 = false;
		coin26.collider.enabled = true;
		coin26.rigidbody.useGravity = true;
		coin26.rigidbody.isKinematic = false;
		coin26.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin26.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin27
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.30 s in, twenty-six gaps after coin01.
		coin27.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin27.localPosition.z);
		coin27_Active = true;
		coin27_Active_OneTime = true;
		checkMagnetCollisionCoin27 = false;
		coin27.collider.enabled = true;
		coin27.rigidbody.useGravity = true;
		coin27.rigidbody.isKinematic = false;
		coin27.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin27.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin28
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.35 s in. With wide limits the coins spread over a wide band; if DownY equals UpY,
		// every coin starts at the same height.
		coin28.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin28.localPosition.z);
		coin28_Active = true;
		coin28_Active_OneTime = true;
		checkMagnetCollisionCoin28 = false;
		coin28.collider.enabled = true;
		coin28.rigidbody.useGravity = true;
		coin28.rigidbody.isKinematic = false;
		coin28.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin28.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin29
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.40 s in, twenty-eight gaps.
		coin29.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin29.localPosition.z);
		coin29_Active = true;
		coin29_Active_OneTime = true;
		checkMagnetCollisionCoin29 = false;
		coin29.collider.enabled = true;
		coin29.rigidbody.useGravity = true;
		coin29.rigidbody.isKinematic = false;
		coin29.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin29.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin30
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.45 s in. Coin30 brings the count of released coins to thirty.
		coin30.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin30.localPosition.z);
		coin30_Active = true;
		coin30_Active_OneTime = true;
		checkMagnetCollisionCoin30 = false;
		coin30.collider.enabled = true;
		coin30.rigidbody.useGravity = true;
		coin30.rigidbody.isKinematic = false;
		coin30.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin30.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin31
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.50 s in, three quarters of the way to two seconds.
		coin31.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin31.localPosition.z);
		coin31_Active = true;
		coin31_Active_OneTime = true;
		checkMagnetCollisionCoin31 = false;
		coin31.collider.enabled = true;
		coin31.rigidbody.useGravity = true;
		coin31.rigidbody.isKinematic = false;
		coin31.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin31.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin32
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.55 s in. Each block reads coin32's own localPosition.z, so coins can sit at different
		// depths and keep them.
		coin32.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin32.localPosition.z);
		coin32_Active = true;
		coin32_Active_OneTime = true;
		checkMagnetCollisionCoin32 = false;
		coin32.collider.enabled = true;
		coin32.rigidbody.useGravity = true;
		coin32.rigidbody.isKinematic = false;
		coin32.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin32.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin33
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.60 s in, thirty-two gaps.
		coin33.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin33.localPosition.z);
		coin33_Active = true;
		coin33_Active_OneTime = true;
		checkMagnetCollisionCoin33 = false;
		coin33.collider.enabled = true;
		coin33.rigidbody.useGravity = true;
		coin33.rigidbody.isKinematic = false;
		coin33.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin33.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin34
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.65 s in. The same three random bounds apply to every coin, so early and late coins
		// cover the same area.
		coin34.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin34.localPosition.z);
		coin34_Active = true;
		coin34_Active_OneTime = true;
		checkMagnetCollisionCoin34 = false;
		coin34.collider.enabled = true;
		coin34.rigidbody.useGravity = true;
		coin34.rigidbody.isKinematic = false;
		coin34.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin34.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin35
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.70 s in, thirty-four gaps of 0.05 s.
		coin35.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin35.localPosition.z);
		coin35_Active = true;
		coin35_Active_OneTime = true;
		checkMagnetCollisionCoin35 = false;
		coin35.collider.enabled = true;
		coin35.rigidbody.useGravity = true;
		coin35.rigidbody.isKinematic = false;
		coin35.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin35.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin36
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.75 s in. Thirty-six of the fifty coins are now falling or have already landed.
		coin36.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin36.localPosition.z);
		coin36_Active = true;
		coin36_Active_OneTime = true;
		checkMagnetCollisionCoin36 = false;
		coin36.collider.enabled = true;
		coin36.rigidbody.useGravity = true;
		coin36.rigidbody.isKinematic = false;
		coin36.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin36.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin37
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.80 s in. If timeScale was set to 0 before this point, coin37 waits here until time
		// moves again.
		coin37.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin37.localPosition.z);
		coin37_Active = true;
		coin37_Active_OneTime = true;
		checkMagnetCollisionCoin37 = false;
		coin37.collider.enabled = true;
		coin37.rigidbody.useGravity = true;
		coin37.rigidbody.isKinematic = false;
		coin37.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin37.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin38
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.85 s in, thirty-seven gaps.
		coin38.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin38.localPosition.z);
		coin38_Active = true;
		coin38_Active_OneTime = true;
		checkMagnetCollisionCoin38 = false;
		coin38.collider.enabled = true;
		coin38.rigidbody.useGravity = true;
		coin38.rigidbody.isKinematic = false;
		coin38.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin38.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin39
		yield return new WaitForSeconds (0.05f);	//wait
		// About 1.90 s in. Each call to Random.Range draws again, so two runs of the rain give
		// different layouts.
		coin39.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin39.localPosition.z);
		coin39_Active = true;
		coin39_Active_OneTime = true;
		checkMagnetCollisionCoin39 = false;
		coin39.collider.enabled = true;
		coin39.rigidbody.useGravity = true;
		coin39.rigidbody.isKinematic = false;
		coin39.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin39.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin40
		yield return new WaitForSeconds (0.05f);	//wait
		// 1.95 s in. Coin40 is the last coin before the two-second mark.
		coin40.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin40.localPosition.z);
		coin40_Active = true;
		coin40_Active_OneTime = true;
		checkMagnetCollisionCoin40 = false;
		coin40.collider.enabled = true;
		coin40.rigidbody.useGravity = true;
		coin40.rigidbody.isKinematic = false;
		coin40.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin40.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin41
		yield return new WaitForSeconds (0.05f);	//wait
		// Exactly forty gaps, so coin41 drops at 2.00 s after coin01.
		coin41.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin41.localPosition.z);
		coin41_Active = true;
		coin41_Active_OneTime = true;
		checkMagnetCollisionCoin41 = false;
		coin41.collider.enabled = true;
		coin41.rigidbody.useGravity = true;
		coin41.rigidbody.isKinematic = false;
		coin41.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin41.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin42
		yield return new WaitForSeconds (0.05f);	//wait
		// 2.05 s in. At 30 frames per second the same coin waits about 41 × 0.067 ≈ 2.73 s.
		coin42.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin42.localPosition.z);
		coin42_Active = true;
		coin42_Active_OneTime = true;
		checkMagnetCollisionCoin42 = false;
		coin42.collider.enabled = true;
		coin42.rigidbody.useGravity = true;
		coin42.rigidbody.isKinematic = false;
		coin42.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin42.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin43
		yield return new WaitForSeconds (0.05f);	//wait
		// About 2.10 s in, forty-two gaps.
		coin43.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin43.localPosition.z);
		coin43_Active = true;
		coin43_Active_OneTime = true;
		checkMagnetCollisionCoin43 = false;
		coin43.collider.enabled = true;
		coin43.rigidbody.useGravity = true;
		coin43.rigidbody.isKinematic = false;
		coin43.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin43.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin44
		yield return new WaitForSeconds (0.05f);	//wait
		// 2.15 s in. Coins after this one are still unmoved until their own turn comes.
		coin44.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin44.localPosition.z);
		coin44_Active = true;
		coin44_Active_OneTime = true;
		checkMagnetCollisionCoin44 = false;
		coin44.collider.enabled = true;
		coin44.rigidbody.useGravity = true;
		coin44.rigidbody.isKinematic = false;
		coin44.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin44.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin45
		yield return new WaitForSeconds (0.05f);	//wait
		// 2.20 s in, forty-four gaps of 0.05 s.
		coin45.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin45.localPosition.z);
		coin45_Active = true;
		coin45_Active_OneTime = true;
		checkMagnetCollisionCoin45 = false;
		coin45.collider.enabled = true;
		coin45.rigidbody.useGravity = true;
		coin45.rigidbody.isKinematic = false;
		coin45.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin45.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin46
		yield return new WaitForSeconds (0.05f);	//wait
		// About 2.25 s in. Only five coins remain to be released after coin46.
		coin46.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin46.localPosition.z);
		coin46_Active = true;
		coin46_Active_OneTime = true;
		checkMagnetCollisionCoin46 = false;
		coin46.collider.enabled = true;
		coin46.rigidbody.useGravity = true;
		coin46.rigidbody.isKinematic = false;
		coin46.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin46.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin47
		yield return new WaitForSeconds (0.05f);	//wait
		// 2.30 s in, forty-six gaps.
		coin47.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin47.localPosition.z);
		coin47_Active = true;
		coin47_Active_OneTime = true;
		checkMagnetCollisionCoin47 = false;
		coin47.collider.enabled = true;
		coin47.rigidbody.useGravity = true;
		coin47.rigidbody.isKinematic = false;
		coin47.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin47.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin48
		yield return new WaitForSeconds (0.05f);	//wait
		// 2.35 s in. The collider and gravity are switched on again here just as for coin01.
		coin48.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin48.localPosition.z);
		coin48_Active = true;
		coin48_Active_OneTime = true;
		checkMagnetCollisionCoin48 = false;
		coin48.collider.enabled = true;
		coin48.rigidbody.useGravity = true;
		coin48.rigidbody.isKinematic = false;
		coin48.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin48.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin49
		yield return new WaitForSeconds (0.05f);	//wait
		// About 2.40 s in, with forty-eight gaps behind it.
		coin49.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin49.localPosition.z);
		coin49_Active = true;
		coin49_Active_OneTime = true;
		checkMagnetCollisionCoin49 = false;
		coin49.collider.enabled = true;
		coin49.rigidbody.useGravity = true;
		coin49.rigidbody.isKinematic = false;
		coin49.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin49.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
		
		//Coin50
		yield return new WaitForSeconds (0.05f);	//wait
		// The last coin drops about 2.45 s after coin01 (forty-nine gaps), or about 3.27 s at 30
		// frames per second. After this block the coroutine ends. Nothing here waits for the coins
		// to land or reports that the rain has finished.
		coin50.localPosition = new Vector3 (UnityEngine.Random.Range (- sweetRainLimitX, sweetRainLimitX), UnityEngine.Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin50.localPosition.z);
		coin50_Active = true;
		coin50_Active_OneTime = true;
		checkMagnetCollisionCoin50 = false;
		coin50.collider.enabled = true;
		coin50.rigidbody.useGravity = true;
		coin50.rigidbody.isKinematic = false;
		coin50.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
		coin50.GetComponent<tk2dAnimatedSprite>().Play ("CoinAnimation2");
	}
}
