/*
 * Returns one of fifty coins to play after it leaves the screen or is picked up, choosing one of
 * three behaviours from global GameControl flags. While candy rain is on, the coin becomes a live
 * physics body dropped from a random point in a rectangle. When no obstacle or sweet power-up is
 * active, the coin fills a fixed slot in a formation. On stage 0 that formation is anchored on an
 * entry of GameControl.obstaclesCoins, and on stage 1 on coinMovement, until the obstacle
 * repetition count reaches its limit, when the coin is parked instead. In every other state the
 * coin is parked at initialPos, frozen and flagged inactive. Formation coins take their height
 * from coins with lower numbers, so a caller must reset those coins first in each repetition.
 */
using UnityEngine;

public partial class Coins : MonoBehaviour {

	/// <summary>
	/// Takes a coin number from 1 to 50 and rewrites that coin's Transform, rigidbody, animation
	/// clip and per-coin flags. None of the three switches has a default case, so 0, negative
	/// numbers or numbers above 50 change nothing. Exactly one of the three branches runs per call,
	/// chosen by the flags read in the if/else chain at the top. Nothing is returned: callers see
	/// the result only through the coin's Transform and the coinNN_Active, coinNN_Active_OneTime
	/// and checkMagnetCollisionCoinNN fields.
	/// </summary>
	private void ResetCoins(int coin){

		// The candy-rain test comes first, so it overrides every obstacle and power-up flag tested
		// below. While GameControl.powerUpSweetCoins is true, every coin from 1 to 50 is respawned
		// as a falling coin, even in states where the later branches would park it. This branch
		// never writes coinNN_Active or coinNN_Active_OneTime, so a coin keeps whatever values
		// those flags already had.
		if (GameControl.powerUpSweetCoins) {
			// There is one case per coin field, and the fifty cases differ only in which coin and
			// which magnet flag they touch. A change to the rain behaviour has to be copied into
			// all fifty cases, or some coins will fall differently from others.
			switch (coin) {
			case (1):
				// The new point is in the coin's local space. x is drawn between -sweetRainLimitX
				// and +sweetRainLimitX, so the range is centred on zero. y is drawn between
				// sweetRainLimitDownY and sweetRainLimitUpY. z is copied from the coin itself, so
				// its depth never changes. For example, with sweetRainLimitX = 3, DownY = 4 and
				// UpY = 6, the coin appears somewhere in the box from (-3, 4) to (3, 6).
				coin01.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin01.localPosition.z);
				// The magnet flag is cleared so that the new fall starts with no magnet contact
				// carried over from before the reset.
				checkMagnetCollisionCoin01 = false;
				// This is the only line in the method that turns the collider on. The two parking
				// paths further down leave the collider in whatever state they find it.
				coin01.collider.enabled = true;
				// Turning gravity on and kinematic off hands the coin to the physics engine, so it
				// falls from the random point instead of hanging there.
				coin01.rigidbody.useGravity = true;
				coin01.rigidbody.isKinematic = false;
				// Velocity is zeroed after the body becomes non-kinematic, so every fall starts
				// from rest. Moving the Transform does not clear a rigidbody's velocity, so
				// without this line speed left over from an earlier fall would carry into the new
				// one.
				coin01.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				// The rain uses the "CoinAnimation2" clip, while every formation and parking path
				// below plays "Coin". The clip therefore switches whenever a coin moves between
				// the rain and the other two branches.
				coin01.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			// Coin 2 repeats coin 1's steps on its own fields. Each coin draws its own random x
			// and y, so two coins reset in the same frame land at independent points and may
			// overlap.
			case (2):
				coin02.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin02.localPosition.z);
				checkMagnetCollisionCoin02 = false;
				coin02.collider.enabled = true;
				coin02.rigidbody.useGravity = true;
				coin02.rigidbody.isKinematic = false;
				coin02.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin02.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (3):
				coin03.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin03.localPosition.z);
				checkMagnetCollisionCoin03 = false;
				coin03.collider.enabled = true;
				coin03.rigidbody.useGravity = true;
				coin03.rigidbody.isKinematic = false;
				coin03.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin03.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (4):
				coin04.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin04.localPosition.z);
				checkMagnetCollisionCoin04 = false;
				coin04.collider.enabled = true;
				coin04.rigidbody.useGravity = true;
				coin04.rigidbody.isKinematic = false;
				coin04.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin04.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (5):
				coin05.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin05.localPosition.z);
				checkMagnetCollisionCoin05 = false;
				coin05.collider.enabled = true;
				coin05.rigidbody.useGravity = true;
				coin05.rigidbody.isKinematic = false;
				coin05.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin05.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (6):
				coin06.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin06.localPosition.z);
				checkMagnetCollisionCoin06 = false;
				coin06.collider.enabled = true;
				coin06.rigidbody.useGravity = true;
				coin06.rigidbody.isKinematic = false;
				coin06.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin06.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (7):
				coin07.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin07.localPosition.z);
				checkMagnetCollisionCoin07 = false;
				coin07.collider.enabled = true;
				coin07.rigidbody.useGravity = true;
				coin07.rigidbody.isKinematic = false;
				coin07.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin07.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (8):
				coin08.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin08.localPosition.z);
				checkMagnetCollisionCoin08 = false;
				coin08.collider.enabled = true;
				coin08.rigidbody.useGravity = true;
				coin08.rigidbody.isKinematic = false;
				coin08.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin08.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (9):
				coin09.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin09.localPosition.z);
				checkMagnetCollisionCoin09 = false;
				coin09.collider.enabled = true;
				coin09.rigidbody.useGravity = true;
				coin09.rigidbody.isKinematic = false;
				coin09.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin09.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (10):
				coin10.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin10.localPosition.z);
				checkMagnetCollisionCoin10 = false;
				coin10.collider.enabled = true;
				coin10.rigidbody.useGravity = true;
				coin10.rigidbody.isKinematic = false;
				coin10.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin10.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (11):
				coin11.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin11.localPosition.z);
				checkMagnetCollisionCoin11 = false;
				coin11.collider.enabled = true;
				coin11.rigidbody.useGravity = true;
				coin11.rigidbody.isKinematic = false;
				coin11.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin11.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (12):
				coin12.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin12.localPosition.z);
				checkMagnetCollisionCoin12 = false;
				coin12.collider.enabled = true;
				coin12.rigidbody.useGravity = true;
				coin12.rigidbody.isKinematic = false;
				coin12.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin12.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (13):
				coin13.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin13.localPosition.z);
				checkMagnetCollisionCoin13 = false;
				coin13.collider.enabled = true;
				coin13.rigidbody.useGravity = true;
				coin13.rigidbody.isKinematic = false;
				coin13.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin13.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (14):
				coin14.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin14.localPosition.z);
				checkMagnetCollisionCoin14 = false;
				coin14.collider.enabled = true;
				coin14.rigidbody.useGravity = true;
				coin14.rigidbody.isKinematic = false;
				coin14.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin14.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (15):
				coin15.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin15.localPosition.z);
				checkMagnetCollisionCoin15 = false;
				coin15.collider.enabled = true;
				coin15.rigidbody.useGravity = true;
				coin15.rigidbody.isKinematic = false;
				coin15.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin15.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			// For coins 16 to 50, this rain branch is the only place in the method that clears
			// checkMagnetCollisionCoinNN. The final parking branch clears that flag only for coins
			// 1 to 15, and the formation branch never touches it.
			case (16):
				coin16.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin16.localPosition.z);
				checkMagnetCollisionCoin16 = false;
				coin16.collider.enabled = true;
				coin16.rigidbody.useGravity = true;
				coin16.rigidbody.isKinematic = false;
				coin16.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin16.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (17):
				coin17.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin17.localPosition.z);
				checkMagnetCollisionCoin17 = false;
				coin17.collider.enabled = true;
				coin17.rigidbody.useGravity = true;
				coin17.rigidbody.isKinematic = false;
				coin17.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin17.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (18):
				coin18.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin18.localPosition.z);
				checkMagnetCollisionCoin18 = false;
				coin18.collider.enabled = true;
				coin18.rigidbody.useGravity = true;
				coin18.rigidbody.isKinematic = false;
				coin18.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin18.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (19):
				coin19.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin19.localPosition.z);
				checkMagnetCollisionCoin19 = false;
				coin19.collider.enabled = true;
				coin19.rigidbody.useGravity = true;
				coin19.rigidbody.isKinematic = false;
				coin19.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin19.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (20):
				coin20.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin20.localPosition.z);
				checkMagnetCollisionCoin20 = false;
				coin20.collider.enabled = true;
				coin20.rigidbody.useGravity = true;
				coin20.rigidbody.isKinematic = false;
				coin20.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin20.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (21):
				coin21.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin21.localPosition.z);
				checkMagnetCollisionCoin21 = false;
				coin21.collider.enabled = true;
				coin21.rigidbody.useGravity = true;
				coin21.rigidbody.isKinematic = false;
				coin21.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin21.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (22):
				coin22.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin22.localPosition.z);
				checkMagnetCollisionCoin22 = false;
				coin22.collider.enabled = true;
				coin22.rigidbody.useGravity = true;
				coin22.rigidbody.isKinematic = false;
				coin22.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin22.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (23):
				coin23.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin23.localPosition.z);
				checkMagnetCollisionCoin23 = false;
				coin23.collider.enabled = true;
				coin23.rigidbody.useGravity = true;
				coin23.rigidbody.isKinematic = false;
				coin23.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin23.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (24):
				coin24.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin24.localPosition.z);
				checkMagnetCollisionCoin24 = false;
				coin24.collider.enabled = true;
				coin24.rigidbody.useGravity = true;
				coin24.rigidbody.isKinematic = false;
				coin24.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin24.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (25):
				coin25.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin25.localPosition.z);
				checkMagnetCollisionCoin25 = false;
				coin25.collider.enabled = true;
				coin25.rigidbody.useGravity = true;
				coin25.rigidbody.isKinematic = false;
				coin25.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin25.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (26):
				coin26.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin26.localPosition.z);
				checkMagnetCollisionCoin26 = false;
				coin26.collider.enabled = true;
				coin26.rigidbody.useGravity = true;
				coin26.rigidbody.isKinematic = false;
				coin26.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin26.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (27):
				coin27.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin27.localPosition.z);
				checkMagnetCollisionCoin27 = false;
				coin27.collider.enabled = true;
				coin27.rigidbody.useGravity = true;
				coin27.rigidbody.isKinematic = false;
				coin27.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin27.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (28):
				coin28.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin28.localPosition.z);
				checkMagnetCollisionCoin28 = false;
				coin28.collider.enabled = true;
				coin28.rigidbody.useGravity = true;
				coin28.rigidbody.isKinematic = false;
				coin28.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin28.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (29):
				coin29.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin29.localPosition.z);
				checkMagnetCollisionCoin29 = false;
				coin29.collider.enabled = true;
				coin29.rigidbody.useGravity = true;
				coin29.rigidbody.isKinematic = false;
				coin29.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin29.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (30):
				coin30.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin30.localPosition.z);
				checkMagnetCollisionCoin30 = false;
				coin30.collider.enabled = true;
				coin30.rigidbody.useGravity = true;
				coin30.rigidbody.isKinematic = false;
				coin30.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin30.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (31):
				coin31.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin31.localPosition.z);
				checkMagnetCollisionCoin31 = false;
				coin31.collider.enabled = true;
				coin31.rigidbody.useGravity = true;
				coin31.rigidbody.isKinematic = false;
				coin31.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin31.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (32):
				coin32.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin32.localPosition.z);
				checkMagnetCollisionCoin32 = false;
				coin32.collider.enabled = true;
				coin32.rigidbody.useGravity = true;
				coin32.rigidbody.isKinematic = false;
				coin32.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin32.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (33):
				coin33.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin33.localPosition.z);
				checkMagnetCollisionCoin33 = false;
				coin33.collider.enabled = true;
				coin33.rigidbody.useGravity = true;
				coin33.rigidbody.isKinematic = false;
				coin33.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin33.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (34):
				coin34.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin34.localPosition.z);
				checkMagnetCollisionCoin34 = false;
				coin34.collider.enabled = true;
				coin34.rigidbody.useGravity = true;
				coin34.rigidbody.isKinematic = false;
				coin34.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin34.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (35):
				coin35.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin35.localPosition.z);
				checkMagnetCollisionCoin35 = false;
				coin35.collider.enabled = true;
				coin35.rigidbody.useGravity = true;
				coin35.rigidbody.isKinematic = false;
				coin35.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin35.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (36):
				coin36.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin36.localPosition.z);
				checkMagnetCollisionCoin36 = false;
				coin36.collider.enabled = true;
				coin36.rigidbody.useGravity = true;
				coin36.rigidbody.isKinematic = false;
				coin36.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin36.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (37):
				coin37.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin37.localPosition.z);
				checkMagnetCollisionCoin37 = false;
				coin37.collider.enabled = true;
				coin37.rigidbody.useGravity = true;
				coin37.rigidbody.isKinematic = false;
				coin37.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin37.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (38):
				coin38.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin38.localPosition.z);
				checkMagnetCollisionCoin38 = false;
				coin38.collider.enabled = true;
				coin38.rigidbody.useGravity = true;
				coin38.rigidbody.isKinematic = false;
				coin38.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin38.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (39):
				coin39.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin39.localPosition.z);
				checkMagnetCollisionCoin39 = false;
				coin39.collider.enabled = true;
				coin39.rigidbody.useGravity = true;
				coin39.rigidbody.isKinematic = false;
				coin39.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin39.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (40):
				coin40.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin40.localPosition.z);
				checkMagnetCollisionCoin40 = false;
				coin40.collider.enabled = true;
				coin40.rigidbody.useGravity = true;
				coin40.rigidbody.isKinematic = false;
				coin40.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin40.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (41):
				coin41.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin41.localPosition.z);
				checkMagnetCollisionCoin41 = false;
				coin41.collider.enabled = true;
				coin41.rigidbody.useGravity = true;
				coin41.rigidbody.isKinematic = false;
				coin41.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin41.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (42):
				coin42.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin42.localPosition.z);
				checkMagnetCollisionCoin42 = false;
				coin42.collider.enabled = true;
				coin42.rigidbody.useGravity = true;
				coin42.rigidbody.isKinematic = false;
				coin42.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin42.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (43):
				coin43.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin43.localPosition.z);
				checkMagnetCollisionCoin43 = false;
				coin43.collider.enabled = true;
				coin43.rigidbody.useGravity = true;
				coin43.rigidbody.isKinematic = false;
				coin43.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin43.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (44):
				coin44.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin44.localPosition.z);
				checkMagnetCollisionCoin44 = false;
				coin44.collider.enabled = true;
				coin44.rigidbody.useGravity = true;
				coin44.rigidbody.isKinematic = false;
				coin44.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin44.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (45):
				coin45.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin45.localPosition.z);
				checkMagnetCollisionCoin45 = false;
				coin45.collider.enabled = true;
				coin45.rigidbody.useGravity = true;
				coin45.rigidbody.isKinematic = false;
				coin45.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin45.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			// Outside this rain branch, coins 46 to 50 can only be parked. The formation switch
			// below stops at coin 45, so this branch and the final one are the only two that act
			// on them.
			case (46):
				coin46.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin46.localPosition.z);
				checkMagnetCollisionCoin46 = false;
				coin46.collider.enabled = true;
				coin46.rigidbody.useGravity = true;
				coin46.rigidbody.isKinematic = false;
				coin46.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin46.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (47):
				coin47.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin47.localPosition.z);
				checkMagnetCollisionCoin47 = false;
				coin47.collider.enabled = true;
				coin47.rigidbody.useGravity = true;
				coin47.rigidbody.isKinematic = false;
				coin47.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin47.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (48):
				coin48.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin48.localPosition.z);
				checkMagnetCollisionCoin48 = false;
				coin48.collider.enabled = true;
				coin48.rigidbody.useGravity = true;
				coin48.rigidbody.isKinematic = false;
				coin48.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin48.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			case (49):
				coin49.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin49.localPosition.z);
				checkMagnetCollisionCoin49 = false;
				coin49.collider.enabled = true;
				coin49.rigidbody.useGravity = true;
				coin49.rigidbody.isKinematic = false;
				coin49.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin49.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			// Coin 50 is the highest number handled. A call with 51 or more matches no case in
			// this switch and returns with every coin untouched.
			case (50):
				coin50.localPosition = new Vector3 (Random.Range (-sweetRainLimitX, sweetRainLimitX), Random.Range (sweetRainLimitDownY, sweetRainLimitUpY), coin50.localPosition.z);
				checkMagnetCollisionCoin50 = false;
				coin50.collider.enabled = true;
				coin50.rigidbody.useGravity = true;
				coin50.rigidbody.isKinematic = false;
				coin50.rigidbody.velocity = new Vector3 (0f, 0f, 0f);
				coin50.GetComponent<tk2dAnimatedSprite>().Play("CoinAnimation2");
				break;
			}
		}else if(!GameControl.obstaclesAvailable && !GameControl.obstaclesCheckCoins && !GameControl.powerUpSweet){
			// This branch runs only when candy rain is off and GameControl.obstaclesAvailable,
			// GameControl.obstaclesCheckCoins and GameControl.powerUpSweet are all false. Each
			// coin is either placed in its formation slot or, once the repetition count reaches
			// its limit, parked. The switch covers coins 1 to 45. On stage 0 they form three
			// formations of fifteen; on stage 1 only coins 1 to 27 have slots, as three nine-coin
			// diamonds.
			switch (coin) {
			case (1):
				// Every case compares the global GameControl.obstacle1RepetitionCount with
				// GameControl.obstacleRepetition, so all coins switch from placing to parking at
				// the same count. For example, with obstacleRepetition = 3, counts 1 and 2 place
				// the coin and count 3 parks it.
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					// Parking sends the coin to initialPos, which every coin shares. The next two
					// lines make it kinematic with gravity off, so physics cannot move it away.
					coin01.localPosition = initialPos;
					coin01.rigidbody.useGravity = false;
					coin01.rigidbody.isKinematic = true;
					coin01.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					// Only coin01_Active is cleared here. coin01_Active_OneTime and
					// checkMagnetCollisionCoin01 keep their values, which differs from the final
					// branch, where parking clears the OneTime flag as well.
					coin01_Active = false;
				} else {

					// On stage 0 each formation is anchored on an entry of
					// GameControl.obstaclesCoins. Coins 1 to 15 use index 3 × count, which gives
					// entries 3, 6 and 9 for counts 1, 2 and 3. Coins 16 to 30 add 1 to that index
					// and coins 31 to 45 add 2. The array must therefore hold at least 12 entries,
					// because count 3 reads index 11.
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							// Coin 1 is the left end of the top row, startCoinsDistance4 left of
							// the anchor at height -coinLimit. The examples in this branch use
							// startCoinsDistance4 = 2, startCoinsDistance2 = 1, coinLimit = 4 and
							// obstaclesCoins[3] = 10. With these values, x = -2 + 10 = 8 and y =
							// -4, and z is kept from the coin.
							coin01.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [3], -coinLimit, coin01.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 2){
							// The second repetition uses the same slot relative to the anchor, but
							// the anchor moves to obstaclesCoins[6]. With obstaclesCoins[6] = 30
							// and startCoinsDistance4 = 2, the coin goes to x = 28, still at y =
							// -4.
							coin01.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [6], -coinLimit, coin01.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							// The third repetition uses obstaclesCoins[9]. If the count is not 1,
							// 2 or 3 and does not equal obstacleRepetition, none of these three
							// lines runs. The coin then keeps its current position, but it is
							// still marked and given the "Coin" clip below.
							coin01.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [9], -coinLimit, coin01.localPosition.z);
						}
					}else if(GameControl.selectedStage == 1){
						// Stage 1 has no array anchor. Instead, coin 1, the top of the first
						// diamond, selects a lamp batch, and the choice alternates with the
						// repetition count. With GameControl.obstacleLampsPosition true, counts 1,
						// 2 and 3 select batch 2, 3 and 2.
						if(GameControl.obstacleLampsPosition){
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch2();
							}
						}else{
							// With obstacleLampsPosition false the sequence flips to batch 3, 2,
							// 3, so for the same count the two flag values never select the same
							// batch.
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch3();
							}
						}
						// The top of the diamond sits at x = coinMovement and y = -coinLimit. The
						// lamp batch call runs first, so any change it makes to coinMovement is
						// already in place when this x is computed. The same holds when coins 2 to
						// 9 later read coinMovement for their own x.
						coin01.localPosition = new Vector3(0+coinMovement,-coinLimit,coin01.localPosition.z);
					}

					// coin01_Active_OneTime is set on every non-parking path. That includes a
					// stage other than 0 or 1 and a count outside 1 to 3, where the coin was not
					// moved at all.
					coin01_Active_OneTime = true;
					// Playing "Coin" here replaces "CoinAnimation2" if the coin last came through
					// the rain branch. This path never changes gravity, kinematic state or
					// velocity, so the coin keeps the physics settings it had before the call.
					coin01.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// On stage 0, coin 2 mirrors coin 1 at the right end of the top row, at anchor +
			// startCoinsDistance4 and y = -coinLimit. With the example values it lands at (12,
			// -4), so the top row holds two coins 2 × startCoinsDistance4 apart.
			case (2):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin02.localPosition = initialPos;
					coin02.rigidbody.useGravity = false;
					coin02.rigidbody.isKinematic = true;
					coin02.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin02_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin02.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [3], -coinLimit, coin02.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin02.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [6], -coinLimit, coin02.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin02.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [9], -coinLimit, coin02.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 2 is the left coin of the diamond's second row. It sits
						// startCoinsDistance1 left of coinMovement and startCoinsDistance1 below
						// coin 1. It reads coin01's current y, so coin 1 must already have been
						// reset in this repetition. The stage 1 examples use startCoinsDistance1 =
						// 1, startCoinsDistance3 = 2, coinMovement = 0 and coinLimit = 4, which
						// put coin 2 at (-1, -5).
						coin02.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin01.localPosition.y-startCoinsDistance1,coin02.localPosition.z);
					}

					coin02_Active_OneTime = true;
					coin02.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 3 opens row two of the stage-0 formation. Its x is anchor -
			// startCoinsDistance4, and its height is one startCoinsDistance2 below coin 2. With
			// the example values it sits at (8, -5). Its height depends on coin 2's current y, so
			// coin 2 must already be in place for this repetition.
			case (3):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin03.localPosition = initialPos;
					coin03.rigidbody.useGravity = false;
					coin03.rigidbody.isKinematic = true;
					coin03.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin03_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin03.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [3], coin02.localPosition.y - startCoinsDistance2, coin03.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin03.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [6], coin02.localPosition.y - startCoinsDistance2, coin03.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin03.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [9], coin02.localPosition.y - startCoinsDistance2, coin03.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 3 is the right partner of coin 2, at coinMovement +
						// startCoinsDistance1 and the same height, which is (1, -5) in the
						// example.
						coin03.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin01.localPosition.y-startCoinsDistance1,coin03.localPosition.z);
					}

					coin03_Active_OneTime = true;
					coin03.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 4 is second from the left in row two, at anchor - startCoinsDistance2, which is
			// (9, -5) in the example. Like the rest of row two, it takes its height from coin 2
			// rather than from its left neighbour.
			case (4):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin04.localPosition = initialPos;
					coin04.rigidbody.useGravity = false;
					coin04.rigidbody.isKinematic = true;
					coin04.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin04_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin04.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [3], coin02.localPosition.y - startCoinsDistance2, coin04.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin04.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [6], coin02.localPosition.y - startCoinsDistance2, coin04.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin04.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [9], coin02.localPosition.y - startCoinsDistance2, coin04.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, the diamond's widest row starts here, startCoinsDistance3
						// left of coinMovement and one startCoinsDistance1 below coin 3. That is
						// (-2, -6) in the example.
						coin04.localPosition=new Vector3(-startCoinsDistance3+coinMovement,coin03.localPosition.y-startCoinsDistance1,coin04.localPosition.z);
					}

					coin04_Active_OneTime = true;
					coin04.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 5 mirrors coin 4 on the right, at anchor + startCoinsDistance2, which is (11,
			// -5) in the example. Row two therefore has no coin directly on the anchor's x.
			case (5):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin05.localPosition = initialPos;
					coin05.rigidbody.useGravity = false;
					coin05.rigidbody.isKinematic = true;
					coin05.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin05_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin05.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [3], coin02.localPosition.y - startCoinsDistance2, coin05.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin05.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [6], coin02.localPosition.y - startCoinsDistance2, coin05.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin05.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [9], coin02.localPosition.y - startCoinsDistance2, coin05.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 5 is the centre of the widest row, directly below coin
						// 1 at (0, -6) in the example.
						coin05.localPosition=new Vector3(0+coinMovement,coin03.localPosition.y-startCoinsDistance1,coin05.localPosition.z);
					}

					coin05_Active_OneTime = true;
					coin05.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 6 closes row two at anchor + startCoinsDistance4, which is (12, -5) in the
			// example. Coins 7 to 11 read coin 6's y, so coin 6 links row two to row three.
			case (6):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin06.localPosition = initialPos;
					coin06.rigidbody.useGravity = false;
					coin06.rigidbody.isKinematic = true;
					coin06.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin06_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin06.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [3], coin02.localPosition.y - startCoinsDistance2, coin06.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin06.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [6], coin02.localPosition.y - startCoinsDistance2, coin06.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin06.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [9], coin02.localPosition.y - startCoinsDistance2, coin06.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 6 is the right end of the widest row, (2, -6) in the
						// example. Coins 7 and 8 step down from its height.
						coin06.localPosition=new Vector3(startCoinsDistance3+coinMovement,coin03.localPosition.y-startCoinsDistance1,coin06.localPosition.z);
					}

					coin06_Active_OneTime = true;
					coin06.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 7 starts row three, the widest row with five coins. Its x is anchor -
			// startCoinsDistance4 and its y is coin 6's y minus startCoinsDistance2, which gives
			// (8, -6) in the example.
			case (7):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin07.localPosition = initialPos;
					coin07.rigidbody.useGravity = false;
					coin07.rigidbody.isKinematic = true;
					coin07.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin07_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin07.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [3], coin06.localPosition.y - startCoinsDistance2, coin07.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin07.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [6], coin06.localPosition.y - startCoinsDistance2, coin07.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin07.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [9], coin06.localPosition.y - startCoinsDistance2, coin07.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 7 is the left coin of the row below the widest one,
						// (-1, -7) in the example.
						coin07.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin06.localPosition.y-startCoinsDistance1,coin07.localPosition.z);
					}

					coin07_Active_OneTime = true;
					coin07.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 8 sits at anchor - startCoinsDistance2 on row three, (9, -6) in the example.
			case (8):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin08.localPosition = initialPos;
					coin08.rigidbody.useGravity = false;
					coin08.rigidbody.isKinematic = true;
					coin08.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin08_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin08.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [3], coin06.localPosition.y - startCoinsDistance2, coin08.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin08.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [6], coin06.localPosition.y - startCoinsDistance2, coin08.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin08.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [9], coin06.localPosition.y - startCoinsDistance2, coin08.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 8 is the right partner of coin 7, at (1, -7) in the
						// example. Both hang one startCoinsDistance1 below coin 6.
						coin08.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin06.localPosition.y-startCoinsDistance1,coin08.localPosition.z);
					}

					coin08_Active_OneTime = true;
					coin08.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 9 is the first coin placed on the anchor's x with no offset. It is the centre
			// of row three, at (10, -6) in the example.
			case (9):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin09.localPosition = initialPos;
					coin09.rigidbody.useGravity = false;
					coin09.rigidbody.isKinematic = true;
					coin09.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin09_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin09.localPosition = new Vector3 ((GameControl.obstaclesCoins [3]), coin06.localPosition.y - startCoinsDistance2, coin09.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin09.localPosition = new Vector3 ((GameControl.obstaclesCoins [6]), coin06.localPosition.y - startCoinsDistance2, coin09.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin09.localPosition = new Vector3 ((GameControl.obstaclesCoins [9]), coin06.localPosition.y - startCoinsDistance2, coin09.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 9 is the bottom tip of the first diamond, below coin 8
						// at (0, -8) in the example. It completes the nine coins 1 to 9.
						coin09.localPosition=new Vector3(0+coinMovement,coin08.localPosition.y-startCoinsDistance1,coin09.localPosition.z);
					}

					coin09_Active_OneTime = true;
					coin09.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// On stage 0, coin 10 sits at anchor + startCoinsDistance2 on row three, (11, -6) in
			// the example. On stage 1 it instead starts the second diamond and makes its own lamp
			// batch choice.
			case (10):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin10.localPosition = initialPos;
					coin10.rigidbody.useGravity = false;
					coin10.rigidbody.isKinematic = true;
					coin10.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin10_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin10.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [3], coin06.localPosition.y - startCoinsDistance2, coin10.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin10.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [6], coin06.localPosition.y - startCoinsDistance2, coin10.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin10.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [9], coin06.localPosition.y - startCoinsDistance2, coin10.localPosition.z);
						}
					}else if(GameControl.selectedStage == 1){
						// Coin 10's batch order is the reverse of coin 1's for the same
						// GameControl.obstacleLampsPosition and count. With the flag true, counts
						// 1, 2 and 3 select batch 3, 2 and 3. Within one repetition, coins 1 and
						// 10 therefore select different batches.
						if(GameControl.obstacleLampsPosition){
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch3();
							}
						}else{
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch2();
							}
						}
						// The second diamond's top uses the same x = coinMovement and y =
						// -coinLimit as the first diamond's top. Any horizontal gap between the
						// two diamonds therefore comes only from coinMovement changing between
						// coin 1's reset and coin 10's.
						coin10.localPosition=new Vector3(0+coinMovement,-coinLimit,coin10.localPosition.z);
					}

					coin10_Active_OneTime = true;
					coin10.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 11 ends row three at anchor + startCoinsDistance4, (12, -6) in the example. Its
			// y is the reference height for row four.
			case (11):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin11.localPosition = initialPos;
					coin11.rigidbody.useGravity = false;
					coin11.rigidbody.isKinematic = true;
					coin11.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin11_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin11.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [3], coin06.localPosition.y - startCoinsDistance2, coin11.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin11.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [6], coin06.localPosition.y - startCoinsDistance2, coin11.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin11.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [9], coin06.localPosition.y - startCoinsDistance2, coin11.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 11 is the left coin of the second diamond's second row,
						// one step below coin 10 at (-1, -5) in the example.
						coin11.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin10.localPosition.y-startCoinsDistance1,coin11.localPosition.z);
					}

					coin11_Active_OneTime = true;
					coin11.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 12 starts the three-coin row four at anchor - startCoinsDistance2, one step
			// below coin 11, which is (9, -7) in the example.
			case (12):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin12.localPosition = initialPos;
					coin12.rigidbody.useGravity = false;
					coin12.rigidbody.isKinematic = true;
					coin12.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin12_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin12.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [3], coin11.localPosition.y - startCoinsDistance2, coin12.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin12.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [6], coin11.localPosition.y - startCoinsDistance2, coin12.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin12.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [9], coin11.localPosition.y - startCoinsDistance2, coin12.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 12 is the right partner of coin 11. It reads coin 10's
						// y directly rather than coin 11's, but both sit one step below coin 10,
						// so they end up at the same height, (1, -5) in the example.
						coin12.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin10.localPosition.y-startCoinsDistance1,coin12.localPosition.z);
					}

					coin12_Active_OneTime = true;
					coin12.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 13 is the centre of row four, on the anchor's x at (10, -7) in the example.
			case (13):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin13.localPosition = initialPos;
					coin13.rigidbody.useGravity = false;
					coin13.rigidbody.isKinematic = true;
					coin13.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin13_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin13.localPosition = new Vector3 ((GameControl.obstaclesCoins [3]), coin11.localPosition.y - startCoinsDistance2, coin13.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin13.localPosition = new Vector3 ((GameControl.obstaclesCoins [6]), coin11.localPosition.y - startCoinsDistance2, coin13.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin13.localPosition = new Vector3 ((GameControl.obstaclesCoins [9]), coin11.localPosition.y - startCoinsDistance2, coin13.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 13 is the left end of the second diamond's widest row.
						// It takes its height from coin 12, giving (-2, -6) in the example.
						coin13.localPosition=new Vector3(-startCoinsDistance3+coinMovement,coin12.localPosition.y-startCoinsDistance1,coin13.localPosition.z);
					}

					coin13_Active_OneTime = true;
					coin13.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 14 closes row four at anchor + startCoinsDistance2, (11, -7) in the example.
			// Coin 15 hangs below it.
			case (14):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin14.localPosition = initialPos;
					coin14.rigidbody.useGravity = false;
					coin14.rigidbody.isKinematic = true;
					coin14.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin14_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin14.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [3], coin11.localPosition.y - startCoinsDistance2, coin14.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin14.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [6], coin11.localPosition.y - startCoinsDistance2, coin14.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin14.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [9], coin11.localPosition.y - startCoinsDistance2, coin14.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 14 is the centre of the second diamond's widest row,
						// (0, -6) in the example.
						coin14.localPosition=new Vector3(0+coinMovement,coin12.localPosition.y-startCoinsDistance1,coin14.localPosition.z);
					}

					coin14_Active_OneTime = true;
					coin14.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 15 is the single bottom coin of the first stage-0 formation, on the anchor's x
			// one step below coin 14, at (10, -8) in the example. The rows hold 2, 4, 5, 3 and 1
			// coins, which makes fifteen.
			case (15):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin15.localPosition = initialPos;
					coin15.rigidbody.useGravity = false;
					coin15.rigidbody.isKinematic = true;
					coin15.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin15_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin15.localPosition = new Vector3 ((GameControl.obstaclesCoins [3]), coin14.localPosition.y - startCoinsDistance2, coin15.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin15.localPosition = new Vector3 ((GameControl.obstaclesCoins [6]), coin14.localPosition.y - startCoinsDistance2, coin15.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin15.localPosition = new Vector3 ((GameControl.obstaclesCoins [9]), coin14.localPosition.y - startCoinsDistance2, coin15.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 15 is the right end of the widest row, (2, -6) in the
						// example. Like coins 13 and 14, it is placed from coin 12's height.
						coin15.localPosition=new Vector3(startCoinsDistance3+coinMovement,coin12.localPosition.y-startCoinsDistance1,coin15.localPosition.z);
					}

					coin15_Active_OneTime = true;
					coin15.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 16 opens the second stage-0 formation. It has the same shape as the first but
			// is anchored on obstaclesCoins[4], [7] or [10]. With obstaclesCoins[4] = 20 and the
			// other example values, it goes to (18, -4).
			case (16):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin16.localPosition = initialPos;
					coin16.rigidbody.useGravity = false;
					coin16.rigidbody.isKinematic = true;
					coin16.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin16_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin16.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [4], -coinLimit , coin16.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin16.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [7], -coinLimit, coin16.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3) {
							coin16.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [10], -coinLimit, coin16.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 16 is the lower-left coin of the second diamond, below
						// coin 15, at (-1, -7) in the example.
						coin16.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin15.localPosition.y-startCoinsDistance1,coin16.localPosition.z);
					}

					coin16_Active_OneTime = true;
					coin16.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 17 is the right end of the second formation's top row, (22, -4) in the example.
			// Its y is the reference height for coins 18 to 21.
			case (17):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin17.localPosition = initialPos;
					coin17.rigidbody.useGravity = false;
					coin17.rigidbody.isKinematic = true;
					coin17.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin17_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin17.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [4], -coinLimit, coin17.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin17.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [7], -coinLimit, coin17.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3) {
							coin17.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [10], -coinLimit, coin17.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 17 is the right partner of coin 16, (1, -7) in the
						// example. Coin 18 reads its height.
						coin17.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin15.localPosition.y-startCoinsDistance1,coin17.localPosition.z);
					}

					coin17_Active_OneTime = true;
					coin17.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 18 starts row two of the second formation, (18, -5) in the example. It fills
			// the slot that coin 3 fills in the first formation.
			case (18):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin18.localPosition = initialPos;
					coin18.rigidbody.useGravity = false;
					coin18.rigidbody.isKinematic = true;
					coin18.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin18_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin18.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [4], coin17.localPosition.y - startCoinsDistance2, coin18.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin18.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [7], coin17.localPosition.y - startCoinsDistance2, coin18.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin18.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [10], coin17.localPosition.y - startCoinsDistance2, coin18.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 18 is the bottom tip of the second diamond, below coin
						// 17 at (0, -8) in the example. It completes the nine coins 10 to 18.
						coin18.localPosition=new Vector3(0+coinMovement,coin17.localPosition.y-startCoinsDistance1,coin18.localPosition.z);
					}

					coin18_Active_OneTime = true;
					coin18.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// On stage 0, coin 19 is second from the left in row two, (19, -5) in the example. On
			// stage 1 it starts the third diamond and chooses a lamp batch.
			case (19):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin19.localPosition = initialPos;
					coin19.rigidbody.useGravity = false;
					coin19.rigidbody.isKinematic = true;
					coin19.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin19_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin19.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [4], coin17.localPosition.y - startCoinsDistance2, coin19.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin19.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [7], coin17.localPosition.y - startCoinsDistance2, coin19.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin19.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [10], coin17.localPosition.y - startCoinsDistance2, coin19.localPosition.z);
						}
					}else if(GameControl.selectedStage == 1){
						// Coin 19 uses the same batch order as coin 1, which is the reverse of
						// coin 10's. With obstacleLampsPosition true, counts 1, 2 and 3 select
						// batch 2, 3 and 2. The three diamonds of one repetition therefore
						// alternate batches.
						if(GameControl.obstacleLampsPosition){
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch2();
							}
						}else{
							if (GameControl.obstacle1RepetitionCount == 1) {
								SelectLampBatch3();
							} else if (GameControl.obstacle1RepetitionCount == 2){
								SelectLampBatch2();
							} else if (GameControl.obstacle1RepetitionCount == 3){
								SelectLampBatch3();
							}
						}
						// The third diamond's top is again placed at coinMovement and -coinLimit,
						// after the batch call, as with coins 1 and 10.
						coin19.localPosition=new Vector3(0+coinMovement,-coinLimit,coin19.localPosition.z);
					}

					coin19_Active_OneTime = true;
					coin19.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 20 sits at anchor + startCoinsDistance2 in row two of the second formation,
			// (21, -5) in the example.
			case (20):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin20.localPosition = initialPos;
					coin20.rigidbody.useGravity = false;
					coin20.rigidbody.isKinematic = true;
					coin20.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin20_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin20.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [4], coin17.localPosition.y - startCoinsDistance2, coin20.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin20.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [7], coin17.localPosition.y - startCoinsDistance2, coin20.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin20.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [10], coin17.localPosition.y - startCoinsDistance2, coin20.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 20 is the left coin of the third diamond's second row,
						// below coin 19 at (-1, -5) in the example.
						coin20.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin19.localPosition.y-startCoinsDistance1,coin20.localPosition.z);
					}

					coin20_Active_OneTime = true;
					coin20.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 21 ends row two at (22, -5) in the example. Coins 22 to 26 take their height
			// from it.
			case (21):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin21.localPosition = initialPos;
					coin21.rigidbody.useGravity = false;
					coin21.rigidbody.isKinematic = true;
					coin21.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin21_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin21.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [4], coin17.localPosition.y - startCoinsDistance2, coin21.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin21.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [7], coin17.localPosition.y - startCoinsDistance2, coin21.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin21.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [10], coin17.localPosition.y - startCoinsDistance2, coin21.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 21 is the right partner of coin 20, (1, -5) in the
						// example. Coins 22 to 24 read its height.
						coin21.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin19.localPosition.y-startCoinsDistance1,coin21.localPosition.z);
					}

					coin21_Active_OneTime = true;
					coin21.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 22 starts the five-coin row three of the second formation, (18, -6) in the
			// example.
			case (22):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin22.localPosition = initialPos;
					coin22.rigidbody.useGravity = false;
					coin22.rigidbody.isKinematic = true;
					coin22.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin22_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin22.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [4], coin21.localPosition.y - startCoinsDistance2, coin22.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin22.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [7], coin21.localPosition.y - startCoinsDistance2, coin22.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin22.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [10], coin21.localPosition.y - startCoinsDistance2, coin22.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 22 is the left end of the third diamond's widest row.
						// It takes its height from coin 21, giving (-2, -6) in the example.
						coin22.localPosition=new Vector3(-startCoinsDistance3+coinMovement,coin21.localPosition.y-startCoinsDistance1,coin22.localPosition.z);
					}

					coin22_Active_OneTime = true;
					coin22.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 23 is second in row three, (19, -6) in the example.
			case (23):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin23.localPosition = initialPos;
					coin23.rigidbody.useGravity = false;
					coin23.rigidbody.isKinematic = true;
					coin23.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin23_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin23.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [4], coin21.localPosition.y - startCoinsDistance2, coin23.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin23.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [7], coin21.localPosition.y - startCoinsDistance2, coin23.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin23.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [10], coin21.localPosition.y - startCoinsDistance2, coin23.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 23 is the centre of the widest row, (0, -6) in the
						// example.
						coin23.localPosition=new Vector3(0+coinMovement,coin21.localPosition.y-startCoinsDistance1,coin23.localPosition.z);
					}

					coin23_Active_OneTime = true;
					coin23.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 24 is the centre of row three. For counts 1, 2 and 3 it sits exactly on
			// obstaclesCoins[4], [7] or [10], which is (20, -6) in the example.
			case (24):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin24.localPosition = initialPos;
					coin24.rigidbody.useGravity = false;
					coin24.rigidbody.isKinematic = true;
					coin24.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin24_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin24.localPosition = new Vector3 ((GameControl.obstaclesCoins [4]), coin21.localPosition.y - startCoinsDistance2, coin24.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin24.localPosition = new Vector3 ((GameControl.obstaclesCoins [7]), coin21.localPosition.y - startCoinsDistance2, coin24.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin24.localPosition = new Vector3 ((GameControl.obstaclesCoins [10]), coin21.localPosition.y - startCoinsDistance2, coin24.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 24 is the right end of the widest row, (2, -6) in the
						// example. Coins 25 and 26 read its height.
						coin24.localPosition=new Vector3(startCoinsDistance3+coinMovement,coin21.localPosition.y-startCoinsDistance1,coin24.localPosition.z);
					}

					coin24_Active_OneTime = true;
					coin24.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 25 is fourth in row three, (21, -6) in the example.
			case (25):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin25.localPosition = initialPos;
					coin25.rigidbody.useGravity = false;
					coin25.rigidbody.isKinematic = true;
					coin25.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin25_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin25.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [4], coin21.localPosition.y - startCoinsDistance2, coin25.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin25.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [7], coin21.localPosition.y - startCoinsDistance2, coin25.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin25.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [10], coin21.localPosition.y - startCoinsDistance2, coin25.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 25 is the left coin of the third diamond's lower row,
						// (-1, -7) in the example.
						coin25.localPosition=new Vector3(-startCoinsDistance1+coinMovement,coin24.localPosition.y-startCoinsDistance1,coin25.localPosition.z);
					}

					coin25_Active_OneTime = true;
					coin25.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 26 ends row three at (22, -6) in the example. Coins 27 to 29 take their height
			// from it.
			case (26):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin26.localPosition = initialPos;
					coin26.rigidbody.useGravity = false;
					coin26.rigidbody.isKinematic = true;
					coin26.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin26_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin26.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [4], coin21.localPosition.y - startCoinsDistance2, coin26.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin26.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [7], coin21.localPosition.y - startCoinsDistance2, coin26.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin26.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [10], coin21.localPosition.y - startCoinsDistance2, coin26.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 26 is the right partner of coin 25 and also reads coin
						// 24's height, giving (1, -7) in the example.
						coin26.localPosition=new Vector3(startCoinsDistance1+coinMovement,coin24.localPosition.y-startCoinsDistance1,coin26.localPosition.z);
					}

					coin26_Active_OneTime = true;
					coin26.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 27 starts row four of the second formation, (19, -7) in the example.
			case (27):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin27.localPosition = initialPos;
					coin27.rigidbody.useGravity = false;
					coin27.rigidbody.isKinematic = true;
					coin27.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin27_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin27.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [4], coin26.localPosition.y - startCoinsDistance2, coin27.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin27.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [7], coin26.localPosition.y - startCoinsDistance2, coin27.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin27.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [10], coin26.localPosition.y - startCoinsDistance2, coin27.localPosition.z);
						}
					} else if(GameControl.selectedStage == 1){
						// On stage 1, coin 27 is the bottom tip of the third diamond, below coin
						// 26 at (0, -8) in the example. It is the last coin that stage 1
						// positions.
						coin27.localPosition=new Vector3(0+coinMovement,coin26.localPosition.y-startCoinsDistance1,coin27.localPosition.z);
					}

					coin27_Active_OneTime = true;
					coin27.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 28 is the centre of row four, (20, -7) in the example. Stage 1 has no slot for
			// it, so on stage 1 the coin stays where it is but is still marked with
			// coin28_Active_OneTime and given the "Coin" clip. Coins 29 to 45 behave the same way.
			case (28):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin28.localPosition = initialPos;
					coin28.rigidbody.useGravity = false;
					coin28.rigidbody.isKinematic = true;
					coin28.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin28_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin28.localPosition = new Vector3 ((GameControl.obstaclesCoins [4]), coin26.localPosition.y - startCoinsDistance2, coin28.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin28.localPosition = new Vector3 ((GameControl.obstaclesCoins [7]), coin26.localPosition.y - startCoinsDistance2, coin28.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin28.localPosition = new Vector3 ((GameControl.obstaclesCoins [10]), coin26.localPosition.y - startCoinsDistance2, coin28.localPosition.z);
						}
					}

					coin28_Active_OneTime = true;
					coin28.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 29 ends row four at (21, -7) in the example. Coin 30 takes its height from it.
			case (29):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin29.localPosition = initialPos;
					coin29.rigidbody.useGravity = false;
					coin29.rigidbody.isKinematic = true;
					coin29.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin29_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin29.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [4], coin26.localPosition.y - startCoinsDistance2, coin29.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin29.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [7], coin26.localPosition.y - startCoinsDistance2, coin29.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin29.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [10], coin26.localPosition.y - startCoinsDistance2, coin29.localPosition.z);
						}
					}

					coin29_Active_OneTime = true;
					coin29.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 30 is the bottom coin of the second formation, below coin 29 at (20, -8) in the
			// example. It completes the second group of fifteen.
			case (30):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin30.localPosition = initialPos;
					coin30.rigidbody.useGravity = false;
					coin30.rigidbody.isKinematic = true;
					coin30.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin30_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin30.localPosition = new Vector3 ((GameControl.obstaclesCoins [4]), coin29.localPosition.y - startCoinsDistance2, coin30.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) { 
							coin30.localPosition = new Vector3 ((GameControl.obstaclesCoins [7]), coin29.localPosition.y - startCoinsDistance2, coin30.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin30.localPosition = new Vector3 ((GameControl.obstaclesCoins [10]), coin29.localPosition.y - startCoinsDistance2, coin30.localPosition.z);
						}
					}

					coin30_Active_OneTime = true;
					coin30.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 31 begins the third stage-0 formation, anchored on obstaclesCoins[5], [8] or
			// [11]. With obstaclesCoins[5] = 30 the example puts it at (28, -4). For count 3 it
			// reads index 11, the highest index this method uses.
			case (31):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin31.localPosition = initialPos;
					coin31.rigidbody.useGravity = false;
					coin31.rigidbody.isKinematic = true;
					coin31.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin31_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin31.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [5], -coinLimit, coin31.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin31.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [8], -coinLimit, coin31.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin31.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [11], -coinLimit, coin31.localPosition.z);
						}
					}

					coin31_Active_OneTime = true;
					coin31.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 32 is the right end of the third formation's top row, (32, -4) in the example.
			// Its y is the reference height for coins 33 to 36, so it must be reset before them.
			case (32):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin32.localPosition = initialPos;
					coin32.rigidbody.useGravity = false;
					coin32.rigidbody.isKinematic = true;
					coin32.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin32_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin32.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [5], -coinLimit, coin32.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin32.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [8], -coinLimit, coin32.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin32.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [11], -coinLimit, coin32.localPosition.z);
						}
					}

					coin32_Active_OneTime = true;
					coin32.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 33 is the left end of row two, one step below coin 32 at (28, -5) in the
			// example.
			case (33):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin33.localPosition = initialPos;
					coin33.rigidbody.useGravity = false;
					coin33.rigidbody.isKinematic = true;
					coin33.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin33_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin33.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [5], coin32.localPosition.y - startCoinsDistance2, coin33.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin33.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [8], coin32.localPosition.y - startCoinsDistance2, coin33.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin33.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [11], coin32.localPosition.y - startCoinsDistance2, coin33.localPosition.z);
						}
					}

					coin33_Active_OneTime = true;
					coin33.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 34 is at anchor - startCoinsDistance2 in row two, (29, -5) in the example. Like
			// coin 33, it reads coin 32's height rather than a neighbour's.
			case (34):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin34.localPosition = initialPos;
					coin34.rigidbody.useGravity = false;
					coin34.rigidbody.isKinematic = true;
					coin34.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin34_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin34.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [5], coin32.localPosition.y - startCoinsDistance2, coin34.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin34.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [8], coin32.localPosition.y - startCoinsDistance2, coin34.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin34.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [11], coin32.localPosition.y - startCoinsDistance2, coin34.localPosition.z);
						}
					}

					coin34_Active_OneTime = true;
					coin34.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 35 mirrors coin 34 on the right, at (31, -5) in the example. Row two again
			// leaves the anchor's x empty.
			case (35):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin35.localPosition = initialPos;
					coin35.rigidbody.useGravity = false;
					coin35.rigidbody.isKinematic = true;
					coin35.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin35_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin35.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [5], coin32.localPosition.y - startCoinsDistance2, coin35.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin35.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [8], coin32.localPosition.y - startCoinsDistance2, coin35.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin35.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [11], coin32.localPosition.y - startCoinsDistance2, coin35.localPosition.z);
						}
					}

					coin35_Active_OneTime = true;
					coin35.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 36 closes row two at (32, -5) in the example. Coins 37 to 41 take their height
			// from it.
			case (36):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin36.localPosition = initialPos;
					coin36.rigidbody.useGravity = false;
					coin36.rigidbody.isKinematic = true;
					coin36.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin36_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin36.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [5], coin32.localPosition.y - startCoinsDistance2, coin36.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin36.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [8], coin32.localPosition.y - startCoinsDistance2, coin36.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin36.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [11], coin32.localPosition.y - startCoinsDistance2, coin36.localPosition.z);
						}
					}

					coin36_Active_OneTime = true;
					coin36.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 37 starts the five-coin row three of the third formation, at (28, -6) in the
			// example.
			case (37):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin37.localPosition = initialPos;
					coin37.rigidbody.useGravity = false;
					coin37.rigidbody.isKinematic = true;
					coin37.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin37_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin37.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [5], coin36.localPosition.y - startCoinsDistance2, coin37.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin37.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [8], coin36.localPosition.y - startCoinsDistance2, coin37.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin37.localPosition = new Vector3 ((-startCoinsDistance4) + GameControl.obstaclesCoins [11], coin36.localPosition.y - startCoinsDistance2, coin37.localPosition.z);
						}
					}

					coin37_Active_OneTime = true;
					coin37.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 38 is second in row three, (29, -6) in the example.
			case (38):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin38.localPosition = initialPos;
					coin38.rigidbody.useGravity = false;
					coin38.rigidbody.isKinematic = true;
					coin38.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin38_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin38.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [5], coin36.localPosition.y - startCoinsDistance2, coin38.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin38.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [8], coin36.localPosition.y - startCoinsDistance2, coin38.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin38.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [11], coin36.localPosition.y - startCoinsDistance2, coin38.localPosition.z);
						}
					}

					coin38_Active_OneTime = true;
					coin38.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 39 is the centre of row three, exactly on obstaclesCoins[5], [8] or [11], which
			// is (30, -6) in the example.
			case (39):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin39.localPosition = initialPos;
					coin39.rigidbody.useGravity = false;
					coin39.rigidbody.isKinematic = true;
					coin39.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin39_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin39.localPosition = new Vector3 ((GameControl.obstaclesCoins [5]), coin36.localPosition.y - startCoinsDistance2, coin39.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin39.localPosition = new Vector3 ((GameControl.obstaclesCoins [8]), coin36.localPosition.y - startCoinsDistance2, coin39.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin39.localPosition = new Vector3 ((GameControl.obstaclesCoins [11]), coin36.localPosition.y - startCoinsDistance2, coin39.localPosition.z);
						}
					}

					coin39_Active_OneTime = true;
					coin39.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 40 is fourth in row three, (31, -6) in the example.
			case (40):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin40.localPosition = initialPos;
					coin40.rigidbody.useGravity = false;
					coin40.rigidbody.isKinematic = true;
					coin40.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin40_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin40.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [5], coin36.localPosition.y - startCoinsDistance2, coin40.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin40.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [8], coin36.localPosition.y - startCoinsDistance2, coin40.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin40.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [11], coin36.localPosition.y - startCoinsDistance2, coin40.localPosition.z);
						}
					}

					coin40_Active_OneTime = true;
					coin40.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 41 ends row three at (32, -6) in the example. Coins 42 to 44 read its height.
			case (41):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin41.localPosition = initialPos;
					coin41.rigidbody.useGravity = false;
					coin41.rigidbody.isKinematic = true;
					coin41.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin41_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin41.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [5], coin36.localPosition.y - startCoinsDistance2, coin41.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin41.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [8], coin36.localPosition.y - startCoinsDistance2, coin41.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin41.localPosition = new Vector3 (startCoinsDistance4 + GameControl.obstaclesCoins [11], coin36.localPosition.y - startCoinsDistance2, coin41.localPosition.z);
						}
					}

					coin41_Active_OneTime = true;
					coin41.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 42 starts the three-coin row four, (29, -7) in the example.
			case (42):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin42.localPosition = initialPos;
					coin42.rigidbody.useGravity = false;
					coin42.rigidbody.isKinematic = true;
					coin42.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin42_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin42.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [5], coin41.localPosition.y - startCoinsDistance2, coin42.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin42.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [8], coin41.localPosition.y - startCoinsDistance2, coin42.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin42.localPosition = new Vector3 ((-startCoinsDistance2) + GameControl.obstaclesCoins [11], coin41.localPosition.y - startCoinsDistance2, coin42.localPosition.z);
						}
					}

					coin42_Active_OneTime = true;
					coin42.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 43 is the centre of row four, on the anchor's x at (30, -7) in the example.
			case (43):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin43.localPosition = initialPos;
					coin43.rigidbody.useGravity = false;
					coin43.rigidbody.isKinematic = true;
					coin43.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin43_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin43.localPosition = new Vector3 ((GameControl.obstaclesCoins [5]), coin41.localPosition.y - startCoinsDistance2, coin43.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin43.localPosition = new Vector3 ((GameControl.obstaclesCoins [8]), coin41.localPosition.y - startCoinsDistance2, coin43.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin43.localPosition = new Vector3 ((GameControl.obstaclesCoins [11]), coin41.localPosition.y - startCoinsDistance2, coin43.localPosition.z);
						}
					}

					coin43_Active_OneTime = true;
					coin43.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 44 ends row four at (31, -7) in the example. Coin 45 reads its height.
			case (44):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin44.localPosition = initialPos;
					coin44.rigidbody.useGravity = false;
					coin44.rigidbody.isKinematic = true;
					coin44.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin44_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin44.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [5], coin41.localPosition.y - startCoinsDistance2, coin44.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin44.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [8], coin41.localPosition.y - startCoinsDistance2, coin44.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin44.localPosition = new Vector3 (startCoinsDistance2 + GameControl.obstaclesCoins [11], coin41.localPosition.y - startCoinsDistance2, coin44.localPosition.z);
						}
					}

					coin44_Active_OneTime = true;
					coin44.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			// Coin 45 is the bottom coin of the third formation, (30, -8) in the example, and the
			// last case in this switch. Calls for coins 46 to 50 match nothing here and leave
			// those coins untouched.
			case (45):
				if (GameControl.obstacle1RepetitionCount == GameControl.obstacleRepetition) {
					coin45.localPosition = initialPos;
					coin45.rigidbody.useGravity = false;
					coin45.rigidbody.isKinematic = true;
					coin45.GetComponent<tk2dAnimatedSprite>().Play("Coin");
					coin45_Active = false;
				} else {
					if (GameControl.selectedStage == 0) {
						if (GameControl.obstacle1RepetitionCount == 1) {
							coin45.localPosition = new Vector3 ((GameControl.obstaclesCoins [5]), coin44.localPosition.y - startCoinsDistance2, coin45.localPosition.z);
						}else if (GameControl.obstacle1RepetitionCount == 2) {
							coin45.localPosition = new Vector3 ((GameControl.obstaclesCoins [8]), coin44.localPosition.y - startCoinsDistance2, coin45.localPosition.z);
						} else if (GameControl.obstacle1RepetitionCount == 3){
							coin45.localPosition = new Vector3 ((GameControl.obstaclesCoins [11]), coin44.localPosition.y - startCoinsDistance2, coin45.localPosition.z);
						}
					}

					coin45_Active_OneTime = true;
					coin45.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				}
				break;
			}
		}else{
			// Every state not covered above lands here. One example is candy rain off while
			// GameControl.obstaclesAvailable, GameControl.obstaclesCheckCoins or
			// GameControl.powerUpSweet is true. Each of the fifty coins is parked: sent to
			// initialPos, made kinematic with gravity off, given the "Coin" clip, and both
			// coinNN_Active and coinNN_Active_OneTime are cleared.
			switch (coin) {
			case (1):
				// Coins 1 to 15 also have their magnet flag cleared when parked here. Coins 16 to
				// 50 do not, so for those coins only the rain branch clears that flag.
				checkMagnetCollisionCoin01 = false;
				// All coins share the single initialPos, so parked coins sit on one spot and are
				// told apart only by their flags.
				coin01.localPosition = initialPos;
				coin01.rigidbody.useGravity = false;
				// Kinematic with gravity off holds the coin still at initialPos. The collider is
				// not touched, so it keeps whatever enabled state it had.
				coin01.rigidbody.isKinematic = true;
				coin01.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin01_Active = false;
				// Clearing coin01_Active_OneTime as well is what separates this full reset from
				// the formation branch's parking, which leaves that flag set.
				coin01_Active_OneTime = false;
				break;
			case (2):
				checkMagnetCollisionCoin02 = false;
				coin02.localPosition = initialPos;
				coin02.rigidbody.useGravity = false;
				coin02.rigidbody.isKinematic = true;
				coin02.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin02_Active = false;
				coin02_Active_OneTime = false;
				break;
			case (3):
				checkMagnetCollisionCoin03 = false;
				coin03.localPosition = initialPos;
				coin03.rigidbody.useGravity = false;
				coin03.rigidbody.isKinematic = true;
				coin03.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin03_Active = false;
				coin03_Active_OneTime = false;
				break;
			case (4):
				checkMagnetCollisionCoin04 = false;
				coin04.localPosition = initialPos;
				coin04.rigidbody.useGravity = false;
				coin04.rigidbody.isKinematic = true;
				coin04.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin04_Active = false;
				coin04_Active_OneTime = false;
				break;
			case (5):
				checkMagnetCollisionCoin05 = false;
				coin05.localPosition = initialPos;
				coin05.rigidbody.useGravity = false;
				coin05.rigidbody.isKinematic = true;
				coin05.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin05_Active = false;
				coin05_Active_OneTime = false;
				break;
			case (6):
				checkMagnetCollisionCoin06 = false;
				coin06.localPosition = initialPos;
				coin06.rigidbody.useGravity = false;
				coin06.rigidbody.isKinematic = true;
				coin06.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin06_Active = false;
				coin06_Active_OneTime = false;
				break;
			case (7):
				checkMagnetCollisionCoin07 = false;
				coin07.localPosition = initialPos;
				coin07.rigidbody.useGravity = false;
				coin07.rigidbody.isKinematic = true;
				coin07.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin07_Active = false;
				coin07_Active_OneTime = false;
				break;
			case (8):
				checkMagnetCollisionCoin08 = false;
				coin08.localPosition = initialPos;
				coin08.rigidbody.useGravity = false;
				coin08.rigidbody.isKinematic = true;
				coin08.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin08_Active = false;
				coin08_Active_OneTime = false;
				break;
			case (9):
				checkMagnetCollisionCoin09 = false;
				coin09.localPosition = initialPos;
				coin09.rigidbody.useGravity = false;
				coin09.rigidbody.isKinematic = true;
				coin09.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin09_Active = false;
				coin09_Active_OneTime = false;
				break;
			case (10):
				checkMagnetCollisionCoin10 = false;
				coin10.localPosition = initialPos;
				coin10.rigidbody.useGravity = false;
				coin10.rigidbody.isKinematic = true;
				coin10.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin10_Active = false;
				coin10_Active_OneTime = false;
				break;
			case (11):
				checkMagnetCollisionCoin11 = false;
				coin11.localPosition = initialPos;
				coin11.rigidbody.useGravity = false;
				coin11.rigidbody.isKinematic = true;
				coin11.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin11_Active = false;
				coin11_Active_OneTime = false;
				break;
			case (12):
				checkMagnetCollisionCoin12 = false;
				coin12.localPosition = initialPos;
				coin12.rigidbody.useGravity = false;
				coin12.rigidbody.isKinematic = true;
				coin12.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin12_Active = false;
				coin12_Active_OneTime = false;
				break;
			case (13):
				checkMagnetCollisionCoin13 = false;
				coin13.localPosition = initialPos;
				coin13.rigidbody.useGravity = false;
				coin13.rigidbody.isKinematic = true;
				coin13.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin13_Active = false;
				coin13_Active_OneTime = false;
				break;
			case (14):
				checkMagnetCollisionCoin14 = false;
				coin14.localPosition = initialPos;
				coin14.rigidbody.useGravity = false;
				coin14.rigidbody.isKinematic = true;
				coin14.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin14_Active = false;
				coin14_Active_OneTime = false;
				break;
			case (15):
				checkMagnetCollisionCoin15 = false;
				coin15.localPosition = initialPos;
				coin15.rigidbody.useGravity = false;
				coin15.rigidbody.isKinematic = true;
				coin15.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin15_Active = false;
				coin15_Active_OneTime = false;
				break;
			// From coin 16 on, parking skips the magnet flag. The remaining steps match the cases
			// for coins 1 to 15.
			case (16):
				coin16.localPosition = initialPos;
				coin16.rigidbody.useGravity = false;
				coin16.rigidbody.isKinematic = true;
				coin16.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin16_Active = false;
				coin16_Active_OneTime = false;
				break;
			case (17):
				coin17.localPosition = initialPos;
				coin17.rigidbody.useGravity = false;
				coin17.rigidbody.isKinematic = true;
				coin17.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin17_Active = false;
				coin17_Active_OneTime = false;
				break;
			case (18):
				coin18.localPosition = initialPos;
				coin18.rigidbody.useGravity = false;
				coin18.rigidbody.isKinematic = true;
				coin18.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin18_Active = false;
				coin18_Active_OneTime = false;
				break;
			case (19):
				coin19.localPosition = initialPos;
				coin19.rigidbody.useGravity = false;
				coin19.rigidbody.isKinematic = true;
				coin19.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin19_Active = false;
				coin19_Active_OneTime = false;
				break;
			case (20):
				coin20.localPosition = initialPos;
				coin20.rigidbody.useGravity = false;
				coin20.rigidbody.isKinematic = true;
				coin20.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin20_Active = false;
				coin20_Active_OneTime = false;
				break;
			case (21):
				coin21.localPosition = initialPos;
				coin21.rigidbody.useGravity = false;
				coin21.rigidbody.isKinematic = true;
				coin21.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin21_Active = false;
				coin21_Active_OneTime = false;
				break;
			case (22):
				coin22.localPosition = initialPos;
				coin22.rigidbody.useGravity = false;
				coin22.rigidbody.isKinematic = true;
				coin22.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin22_Active = false;
				coin22_Active_OneTime = false;
				break;
			case (23):
				coin23.localPosition = initialPos;
				coin23.rigidbody.useGravity = false;
				coin23.rigidbody.isKinematic = true;
				coin23.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin23_Active = false;
				coin23_Active_OneTime = false;
				break;
			case (24):
				coin24.localPosition = initialPos;
				coin24.rigidbody.useGravity = false;
				coin24.rigidbody.isKinematic = true;
				coin24.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin24_Active = false;
				coin24_Active_OneTime = false;
				break;
			case (25):
				coin25.localPosition = initialPos;
				coin25.rigidbody.useGravity = false;
				coin25.rigidbody.isKinematic = true;
				coin25.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin25_Active = false;
				coin25_Active_OneTime = false;
				break;
			case (26):
				coin26.localPosition = initialPos;
				coin26.rigidbody.useGravity = false;
				coin26.rigidbody.isKinematic = true;
				coin26.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin26_Active = false;
				coin26_Active_OneTime = false;
				break;
			case (27):
				coin27.localPosition = initialPos;
				coin27.rigidbody.useGravity = false;
				coin27.rigidbody.isKinematic = true;
				coin27.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin27_Active = false;
				coin27_Active_OneTime = false;
				break;
			case (28):
				coin28.localPosition = initialPos;
				coin28.rigidbody.useGravity = false;
				coin28.rigidbody.isKinematic = true;
				coin28.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin28_Active = false;
				coin28_Active_OneTime = false;
				break;
			case (29):
				coin29.localPosition = initialPos;
				coin29.rigidbody.useGravity = false;
				coin29.rigidbody.isKinematic = true;
				coin29.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin29_Active = false;
				coin29_Active_OneTime = false;
				break;
			case (30):
				coin30.localPosition = initialPos;
				coin30.rigidbody.useGravity = false;
				coin30.rigidbody.isKinematic = true;
				coin30.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin30_Active = false;
				coin30_Active_OneTime = false;
				break;
			case (31):
				coin31.localPosition = initialPos;
				coin31.rigidbody.useGravity = false;
				coin31.rigidbody.isKinematic = true;
				coin31.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin31_Active = false;
				coin31_Active_OneTime = false;
				break;
			case (32):
				coin32.localPosition = initialPos;
				coin32.rigidbody.useGravity = false;
				coin32.rigidbody.isKinematic = true;
				coin32.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin32_Active = false;
				coin32_Active_OneTime = false;
				break;
			case (33):
				coin33.localPosition = initialPos;
				coin33.rigidbody.useGravity = false;
				coin33.rigidbody.isKinematic = true;
				coin33.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin33_Active = false;
				coin33_Active_OneTime = false;
				break;
			case (34):
				coin34.localPosition = initialPos;
				coin34.rigidbody.useGravity = false;
				coin34.rigidbody.isKinematic = true;
				coin34.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin34_Active = false;
				coin34_Active_OneTime = false;
				break;
			case (35):
				coin35.localPosition = initialPos;
				coin35.rigidbody.useGravity = false;
				coin35.rigidbody.isKinematic = true;
				coin35.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin35_Active = false;
				coin35_Active_OneTime = false;
				break;
			case (36):
				coin36.localPosition = initialPos;
				coin36.rigidbody.useGravity = false;
				coin36.rigidbody.isKinematic = true;
				coin36.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin36_Active = false;
				coin36_Active_OneTime = false;
				break;
			case (37):
				coin37.localPosition = initialPos;
				coin37.rigidbody.useGravity = false;
				coin37.rigidbody.isKinematic = true;
				coin37.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin37_Active = false;
				coin37_Active_OneTime = false;
				break;
			case (38):
				coin38.localPosition = initialPos;
				coin38.rigidbody.useGravity = false;
				coin38.rigidbody.isKinematic = true;
				coin38.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin38_Active = false;
				coin38_Active_OneTime = false;
				break;
			case (39):
				coin39.localPosition = initialPos;
				coin39.rigidbody.useGravity = false;
				coin39.rigidbody.isKinematic = true;
				coin39.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin39_Active = false;
				coin39_Active_OneTime = false;
				break;
			case (40):
				coin40.localPosition = initialPos;
				coin40.rigidbody.useGravity = false;
				coin40.rigidbody.isKinematic = true;
				coin40.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin40_Active = false;
				coin40_Active_OneTime = false;
				break;
			case (41):
				coin41.localPosition = initialPos;
				coin41.rigidbody.useGravity = false;
				coin41.rigidbody.isKinematic = true;
				coin41.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin41_Active = false;
				coin41_Active_OneTime = false;
				break;
			case (42):
				coin42.localPosition = initialPos;
				coin42.rigidbody.useGravity = false;
				coin42.rigidbody.isKinematic = true;
				coin42.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin42_Active = false;
				coin42_Active_OneTime = false;
				break;
			case (43):
				coin43.localPosition = initialPos;
				coin43.rigidbody.useGravity = false;
				coin43.rigidbody.isKinematic = true;
				coin43.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin43_Active = false;
				coin43_Active_OneTime = false;
				break;
			case (44):
				coin44.localPosition = initialPos;
				coin44.rigidbody.useGravity = false;
				coin44.rigidbody.isKinematic = true;
				coin44.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin44_Active = false;
				coin44_Active_OneTime = false;
				break;
			case (45):
				coin45.localPosition = initialPos;
				coin45.rigidbody.useGravity = false;
				coin45.rigidbody.isKinematic = true;
				coin45.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin45_Active = false;
				coin45_Active_OneTime = false;
				break;
			// Coins 46 to 50 are handled only here and in the rain branch. They have no formation
			// slot, so outside candy rain they are always parked.
			case (46):
				coin46.localPosition = initialPos;
				coin46.rigidbody.useGravity = false;
				coin46.rigidbody.isKinematic = true;
				coin46.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin46_Active = false;
				coin46_Active_OneTime = false;
				break;
			case (47):
				coin47.localPosition = initialPos;
				coin47.rigidbody.useGravity = false;
				coin47.rigidbody.isKinematic = true;
				coin47.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin47_Active = false;
				coin47_Active_OneTime = false;
				break;
			case (48):
				coin48.localPosition = initialPos;
				coin48.rigidbody.useGravity = false;
				coin48.rigidbody.isKinematic = true;
				coin48.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin48_Active = false;
				coin48_Active_OneTime = false;
				break;
			case (49):
				coin49.localPosition = initialPos;
				coin49.rigidbody.useGravity = false;
				coin49.rigidbody.isKinematic = true;
				coin49.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin49_Active = false;
				coin49_Active_OneTime = false;
				break;
			// This is the last case. A number outside 1 to 50 skips this switch just as it skips
			// the other two, so the method simply returns.
			case (50):
				coin50.localPosition = initialPos;
				coin50.rigidbody.useGravity = false;
				coin50.rigidbody.isKinematic = true;
				coin50.GetComponent<tk2dAnimatedSprite>().Play("Coin");
				coin50_Active = false;
				coin50_Active_OneTime = false;
				break;
			}
		}
	}
}
