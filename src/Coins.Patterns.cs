/*
 * Places the coin objects for a new run and switches on every coin it places, working only through
 * shared state: GameControl flags chosen elsewhere, and the static Coins fields for positions,
 * counts and per-coin activity flags. StartCoins takes exactly one of three routes. With no
 * obstacles and no sweet power-up, it lays out fixed sets chosen by the selected stage. With the
 * sweet power-up, it only raises startSweetCoins. Otherwise it draws a random sideways offset and
 * one of seven random shapes. Most rows take their y from a coin written just before, so
 * statements inside a shape must keep their order.
 */
using UnityEngine;

public partial class Coins : MonoBehaviour
{
	/// <summary>
	/// StartCoins is static yet reads and writes the coin transforms and flags without
	/// qualification, so those members are static too. It clears collectedCoins first and then
	/// follows one route to the end. Positions stay on the transforms after this call, so each
	/// placed coin gets a new position and new flags here instead of relying on the last run. The
	/// method only ever sets flags to true: coins beyond a shape's count keep the position and
	/// flags they already had.
	/// </summary>
	public static void StartCoins()
	{
		//In case of restarting, restore collected coins.
		Coins.collectedCoins = 0;

		// Fixed sets are laid out only when there are no obstacles and no sweet power-up. The else
		// that pairs with this if sits below both stage branches, so it runs whenever obstacles
		// are available or powerUpSweet is true. Inside this branch, a selectedStage other than 0
		// or 1 places and flags no coins at all; only the three values set just below change.
		if(GameControl.obstaclesAvailable == false && GameControl.powerUpSweet == false)
		{

			// totalCoins is set to 1000 on this route and on the sweet route. The random shapes
			// further down set it to the number of coins they place, between 36 and 50.
			Coins.totalCoins = 1000; 
			// coinsAvailable is lowered and coinsCheckAvailability raised here and again on the
			// random-shape route. The sweet route sets neither of them and leaves both as they
			// were.
			Coins.coinsAvailable = false;
			Coins.coinsCheckAvailability = true; 

		//Default coins for Background 0 without obstacles.
		if(GameControl.selectedStage == 0)
		{

			// Each stage 0 set has 15 coins in five rows of 2, 4, 5, 3 and 1, centred on
			// obstaclesCoins[0] and starting at y = -coinObstaclesLimit1. The x written as 0 -
			// (startCoinsDistance4 - o) is simply o - startCoinsDistance4. For example, with o =
			// 0.5 and startCoinsDistance4 = 2, coin01 is at x = -1.5 and coin02 at x = 2.5, each 2
			// from the centre line. Every coin in these sets keeps the z of its own current
			// position.
			coin01.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[0])), (0 - coinObstaclesLimit1), coin01.localPosition.z);
			// coin02 is the mirror of coin01 about the centre line, o + startCoinsDistance4. The
			// outer columns at ±startCoinsDistance4 appear in the first three rows of the set.
			coin02.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[0])), (0 - coinObstaclesLimit1), coin02.localPosition.z);
			// From here on each row takes its y from a coin already written in this call, one
			// startCoinsDistance2 lower. Reading a coin before it is written would use its
			// position from the previous run, so the statement order matters. With
			// coinObstaclesLimit1 = 10 and startCoinsDistance2 = 1, the five rows fall at y = -10,
			// -11, -12, -13 and -14.
			coin03.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[0])), (coin02.localPosition.y - (startCoinsDistance2)), coin03.localPosition.z);
			coin04.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[0])), (coin02.localPosition.y - (startCoinsDistance2)), coin04.localPosition.z);
			coin05.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[0])), (coin02.localPosition.y - (startCoinsDistance2)), coin05.localPosition.z);
			coin06.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[0])), (coin02.localPosition.y - (startCoinsDistance2)), coin06.localPosition.z);
			// The five-coin row adds a centre coin between the ±startCoinsDistance2 and
			// ±startCoinsDistance4 columns, so it is the widest row of the set.
			coin07.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[0])), (coin06.localPosition.y - (startCoinsDistance2)), coin07.localPosition.z);
			coin08.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[0])), (coin06.localPosition.y - (startCoinsDistance2)), coin08.localPosition.z);
			// The middle coin of the five-coin row uses obstaclesCoins[0] directly as x. That
			// value is the centre line every other coin of this set is measured from.
			coin09.localPosition = new Vector3(GameControl.obstaclesCoins[0], (coin06.localPosition.y - (startCoinsDistance2)), coin09.localPosition.z);
			coin10.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[0])), (coin06.localPosition.y - (startCoinsDistance2)), coin10.localPosition.z);
			coin11.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[0])), (coin06.localPosition.y - (startCoinsDistance2)), coin11.localPosition.z);
			// The three-coin row drops the outer ±startCoinsDistance4 columns and keeps only the
			// centre and ±startCoinsDistance2.
			coin12.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[0])), (coin11.localPosition.y - (startCoinsDistance2)), coin12.localPosition.z);
			coin13.localPosition = new Vector3(GameControl.obstaclesCoins[0], (coin11.localPosition.y - (startCoinsDistance2)), coin13.localPosition.z);
			coin14.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[0])), (coin11.localPosition.y - (startCoinsDistance2)), coin14.localPosition.z);
			// A single coin closes the set on the centre line, one row below coin14. The next set
			// does not chain from here; it starts again from its own limit. Two sets therefore
			// overlap if their limits differ by less than the four row steps this set spans.
			coin15.localPosition = new Vector3(GameControl.obstaclesCoins[0], (coin14.localPosition.y - (startCoinsDistance2)), coin15.localPosition.z);

			//Enable coins.
			coin01_Active = true;
			// Both the _Active and the _Active_OneTime flag are raised for every coin placed
			// above. Nothing in this method lowers a flag, so the only coins it switches on are
			// ones that got a position in this call.
			coin01_Active_OneTime = true;
			coin02_Active = true;
			coin02_Active_OneTime = true;
			coin03_Active = true;
			coin03_Active_OneTime = true;
			coin04_Active = true;
			coin04_Active_OneTime = true;
			coin05_Active = true;
			coin05_Active_OneTime = true;
			coin06_Active = true;
			coin06_Active_OneTime = true;
			coin07_Active = true;
			coin07_Active_OneTime = true;
			coin08_Active = true;
			coin08_Active_OneTime = true;
			coin09_Active = true;
			coin09_Active_OneTime = true;
			coin10_Active = true;
			coin10_Active_OneTime = true;
			coin11_Active = true;
			coin11_Active_OneTime = true;
			coin12_Active = true;
			coin12_Active_OneTime = true;
			coin13_Active = true;
			coin13_Active_OneTime = true;
			coin14_Active = true;
			coin14_Active_OneTime = true;
			coin15_Active = true;
			coin15_Active_OneTime = true;

			//Default coins for Background 0 with first obstacles.
			coin16.localPosition= new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[1])), (0 - coinObstaclesLimit2), coin16.localPosition.z);
			// Coins 16 to 30 repeat the 15-coin shape from coin16, which starts at y =
			// -coinObstaclesLimit2. Its x values are shifted by obstaclesCoins[1] instead of
			// obstaclesCoins[0].
			coin17.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[1])), (0 - coinObstaclesLimit2), coin17.localPosition.z);
			// Row y values in this set chain from coin16, coin21, coin26 and coin29, the last coin
			// written in each row before. This mirrors the chain through coin02, coin06, coin11
			// and coin14 in the first set.
			coin18.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[1])), (coin16.localPosition.y - (startCoinsDistance2)), coin18.localPosition.z);
			coin19.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[1])), (coin16.localPosition.y - (startCoinsDistance2)), coin19.localPosition.z);
			coin20.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[1])), (coin16.localPosition.y - (startCoinsDistance2)), coin20.localPosition.z);
			coin21.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[1])), (coin16.localPosition.y - (startCoinsDistance2)), coin21.localPosition.z);
			coin22.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[1])), (coin21.localPosition.y - (startCoinsDistance2)), coin22.localPosition.z);
			coin23.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[1])), (coin21.localPosition.y - (startCoinsDistance2)), coin23.localPosition.z);
			// coin24 is the centre coin of the second set's widest row and sits exactly on
			// obstaclesCoins[1].
			coin24.localPosition = new Vector3(GameControl.obstaclesCoins[1], (coin21.localPosition.y - (startCoinsDistance2)), coin24.localPosition.z);
			coin25.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[1])), (coin21.localPosition.y - (startCoinsDistance2)), coin25.localPosition.z);
			coin26.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[1])), (coin21.localPosition.y - (startCoinsDistance2)), coin26.localPosition.z);
			coin27.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[1])), (coin26.localPosition.y - (startCoinsDistance2)), coin27.localPosition.z);
			coin28.localPosition = new Vector3(GameControl.obstaclesCoins[1], (coin26.localPosition.y - (startCoinsDistance2)), coin28.localPosition.z);
			coin29.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[1])), (coin26.localPosition.y - (startCoinsDistance2)), coin29.localPosition.z);
			// coin30 finishes the second set on the obstaclesCoins[1] line, one row below coin29.
			coin30.localPosition = new Vector3(GameControl.obstaclesCoins[1], (coin29.localPosition.y - (startCoinsDistance2)), coin30.localPosition.z);

			//Enable coins.
			coin16_Active = true;
			// The second set's 15 coins are switched on the same way as the first set, with both
			// flags per coin.
			coin16_Active_OneTime = true;
			coin17_Active = true;
			coin17_Active_OneTime = true;
			coin18_Active = true;
			coin18_Active_OneTime = true;
			coin19_Active = true;
			coin19_Active_OneTime = true;
			coin20_Active = true;
			coin20_Active_OneTime = true;
			coin21_Active = true;
			coin21_Active_OneTime = true;
			coin22_Active = true;
			coin22_Active_OneTime = true;
			coin23_Active = true;
			coin23_Active_OneTime = true;
			coin24_Active = true;
			coin24_Active_OneTime = true;
			coin25_Active = true;
			coin25_Active_OneTime = true;
			coin26_Active = true;
			coin26_Active_OneTime = true;
			coin27_Active = true;
			coin27_Active_OneTime = true;
			coin28_Active = true;
			coin28_Active_OneTime = true;
			coin29_Active = true;
			coin29_Active_OneTime = true;
			coin30_Active = true;
			coin30_Active_OneTime = true;

			//Default coins for Background 0 with second obstacles.
			coin31.localPosition= new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[2])), (0 - coinObstaclesLimit3), coin31.localPosition.z);
			// Coins 31 to 45 form the third copy, starting at y = -coinObstaclesLimit3 and centred
			// on obstaclesCoins[2]. With three sets, the stage 0 layout places 45 coins in all.
			coin32.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[2])), (0 - coinObstaclesLimit3), coin32.localPosition.z);
			coin33.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[2])), (coin32.localPosition.y - (startCoinsDistance2)), coin33.localPosition.z);
			coin34.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[2])), (coin32.localPosition.y - (startCoinsDistance2)), coin34.localPosition.z);
			coin35.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[2])), (coin32.localPosition.y - (startCoinsDistance2)), coin35.localPosition.z);
			coin36.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[2])), (coin32.localPosition.y - (startCoinsDistance2)), coin36.localPosition.z);
			coin37.localPosition = new Vector3((0 - (startCoinsDistance4 - GameControl.obstaclesCoins[2])), (coin36.localPosition.y - (startCoinsDistance2)), coin37.localPosition.z);
			coin38.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[2])), (coin36.localPosition.y - (startCoinsDistance2)), coin38.localPosition.z);
			// coin39 is the centre coin of the third set's widest row, placed exactly on
			// obstaclesCoins[2].
			coin39.localPosition = new Vector3(GameControl.obstaclesCoins[2], (coin36.localPosition.y - (startCoinsDistance2)), coin39.localPosition.z);
			coin40.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[2])), (coin36.localPosition.y - (startCoinsDistance2)), coin40.localPosition.z);
			coin41.localPosition = new Vector3((0 + (startCoinsDistance4 + GameControl.obstaclesCoins[2])), (coin36.localPosition.y - (startCoinsDistance2)), coin41.localPosition.z);
			coin42.localPosition = new Vector3((0 - (startCoinsDistance2 - GameControl.obstaclesCoins[2])), (coin41.localPosition.y - (startCoinsDistance2)), coin42.localPosition.z);
			coin43.localPosition = new Vector3(GameControl.obstaclesCoins[2], (coin41.localPosition.y - (startCoinsDistance2)), coin43.localPosition.z);
			coin44.localPosition = new Vector3((0 + (startCoinsDistance2 + GameControl.obstaclesCoins[2])), (coin41.localPosition.y - (startCoinsDistance2)), coin44.localPosition.z);
			// coin45 ends the third set. Coins 46 to 50 get no position on the stage 0 route.
			coin45.localPosition = new Vector3(GameControl.obstaclesCoins[2], (coin44.localPosition.y - (startCoinsDistance2)), coin45.localPosition.z);

			//Enable coins.
			coin31_Active = true;
			// After this block coins 1 to 45 are flagged. Coins 46 to 50 keep whatever flags they
			// had before the call.
			coin31_Active_OneTime = true;
			coin32_Active = true;
			coin32_Active_OneTime = true;
			coin33_Active = true;
			coin33_Active_OneTime = true;
			coin34_Active = true;
			coin34_Active_OneTime = true;
			coin35_Active = true;
			coin35_Active_OneTime = true;
			coin36_Active = true;
			coin36_Active_OneTime = true;
			coin37_Active = true;
			coin37_Active_OneTime = true;
			coin38_Active = true;
			coin38_Active_OneTime = true;
			coin39_Active = true;
			coin39_Active_OneTime = true;
			coin40_Active = true;
			coin40_Active_OneTime = true;
			coin41_Active = true;
			coin41_Active_OneTime = true;
			coin42_Active = true;
			coin42_Active_OneTime = true;
			coin43_Active = true;
			coin43_Active_OneTime = true;
			coin44_Active = true;
			coin44_Active_OneTime = true;
			coin45_Active = true;
			coin45_Active_OneTime = true;
		}
		else if(GameControl.selectedStage == 1)
		{

			// Stage 1 places three nine-coin diamonds, and obstacleLampsPosition only decides the
			// order of the batch calls: 3, 2, 3 when true and 2, 3, 2 otherwise. The positions
			// written and the vertical limits used are the same in both branches.
			if(GameControl.obstacleLampsPosition == true)
			{

				//Select the first 9 coins movement batch. %3.
				SelectLampBatch3 ();

				// Each diamond has rows of 1, 2, 3, 2 and 1 coins, spaced startCoinsDistance1
				// apart vertically. The middle row is wider, at ±startCoinsDistance3, and every x
				// is shifted by coinMovement as it stands after the call above. For example, with
				// coinLampLimit1 = 10, startCoinsDistance1 = 1, startCoinsDistance3 = 2 and
				// coinMovement = 0.5, coin01 is at (0.5, -10). coin02 and coin03 are at (-0.5,
				// -11) and (1.5, -11), and coin04 to coin06 at x = -1.5, 0.5 and 2.5 on y = -12.
				coin01.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit1), coin01.localPosition.z);
				coin02.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin01.localPosition.y - (startCoinsDistance1)), coin02.localPosition.z);
				coin03.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin01.localPosition.y - (startCoinsDistance1)), coin03.localPosition.z);
				// The three-coin middle row takes its y from coin03, so it sits two steps of
				// startCoinsDistance1 below coin01.
				coin04.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin03.localPosition.y - (startCoinsDistance1)), coin04.localPosition.z);
				coin05.localPosition = new Vector3(0 + coinMovement, (coin03.localPosition.y - (startCoinsDistance1)), coin05.localPosition.z);
				coin06.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin03.localPosition.y - (startCoinsDistance1)), coin06.localPosition.z);
				// The lower half mirrors the upper half. coin07 and coin08 return to
				// ±startCoinsDistance1, and coin09 closes the diamond on the centre, four steps of
				// startCoinsDistance1 below coin01.
				coin07.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin06.localPosition.y - (startCoinsDistance1)), coin07.localPosition.z);
				coin08.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin06.localPosition.y - (startCoinsDistance1)), coin08.localPosition.z);
				coin09.localPosition = new Vector3(0 + coinMovement, (coin08.localPosition.y - (startCoinsDistance1)), coin09.localPosition.z);

				//Select the second 9 coins movement batch. %2.
				SelectLampBatch2 ();

				// The second diamond starts from its own limit, coinLampLimit2, not from coin09.
				// Its x values read coinMovement again, as it stands after the call just above.
				coin10.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit2), coin10.localPosition.z);
				coin11.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin10.localPosition.y - (startCoinsDistance1)), coin11.localPosition.z);
				coin12.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin10.localPosition.y - (startCoinsDistance1)), coin12.localPosition.z);
				// coin13 to coin15 take their y from coin12, and coin16 and coin17 take theirs
				// from coin15, the same chain as in the first diamond.
				coin13.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin12.localPosition.y - (startCoinsDistance1)), coin13.localPosition.z);
				coin14.localPosition = new Vector3(0 + coinMovement, (coin12.localPosition.y - (startCoinsDistance1)), coin14.localPosition.z);
				coin15.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin12.localPosition.y - (startCoinsDistance1)), coin15.localPosition.z);
				coin16.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin15.localPosition.y - (startCoinsDistance1)), coin16.localPosition.z);
				coin17.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin15.localPosition.y - (startCoinsDistance1)), coin17.localPosition.z);
				coin18.localPosition = new Vector3(0 + coinMovement, (coin17.localPosition.y - (startCoinsDistance1)), coin18.localPosition.z);

				//Select the third 9 coins movement batch. %3.
				SelectLampBatch3 ();

				// The third diamond repeats the shape with coins 19 to 27, starting at y =
				// -coinLampLimit3 and using coinMovement after the third batch call.
				coin19.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit3), coin19.localPosition.z);
				coin20.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin19.localPosition.y - (startCoinsDistance1)), coin20.localPosition.z);
				coin21.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin19.localPosition.y - (startCoinsDistance1)), coin21.localPosition.z);
				coin22.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin21.localPosition.y - (startCoinsDistance1)), coin22.localPosition.z);
				coin23.localPosition = new Vector3(0 + coinMovement, (coin21.localPosition.y - (startCoinsDistance1)), coin23.localPosition.z);
				coin24.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin21.localPosition.y - (startCoinsDistance1)), coin24.localPosition.z);
				coin25.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin24.localPosition.y - (startCoinsDistance1)), coin25.localPosition.z);
				coin26.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin24.localPosition.y - (startCoinsDistance1)), coin26.localPosition.z);
				coin27.localPosition = new Vector3(0 + coinMovement, (coin26.localPosition.y - (startCoinsDistance1)), coin27.localPosition.z);

				//Enable coins.
				coin01_Active = true;
				// The stage 1 route switches on coins 1 to 27. Coins 28 to 50 are neither moved
				// nor flagged by it.
				coin01_Active_OneTime = true;
				coin02_Active = true;
				coin02_Active_OneTime = true;
				coin03_Active = true;
				coin03_Active_OneTime = true;
				coin04_Active = true;
				coin04_Active_OneTime = true;
				coin05_Active = true;
				coin05_Active_OneTime = true;
				coin06_Active = true;
				coin06_Active_OneTime = true;
				coin07_Active = true;
				coin07_Active_OneTime = true;
				coin08_Active = true;
				coin08_Active_OneTime = true;
				coin09_Active = true;
				coin09_Active_OneTime = true;
				coin10_Active = true;
				coin10_Active_OneTime = true;
				coin11_Active = true;
				coin11_Active_OneTime = true;
				coin12_Active = true;
				coin12_Active_OneTime = true;
				coin13_Active = true;
				coin13_Active_OneTime = true;
				coin14_Active = true;
				coin14_Active_OneTime = true;
				coin15_Active = true;
				coin15_Active_OneTime = true;
				coin16_Active = true;
				coin16_Active_OneTime = true;
				coin17_Active = true;
				coin17_Active_OneTime = true;
				coin18_Active = true;
				coin18_Active_OneTime = true;
				coin19_Active = true;
				coin19_Active_OneTime = true;
				coin20_Active = true;
				coin20_Active_OneTime = true;
				coin21_Active = true;
				coin21_Active_OneTime = true;
				coin22_Active = true;
				coin22_Active_OneTime = true;
				coin23_Active = true;
				coin23_Active_OneTime = true;
				coin24_Active = true;
				coin24_Active_OneTime = true;
				coin25_Active = true;
				coin25_Active_OneTime = true;
				coin26_Active = true;
				coin26_Active_OneTime = true;
				coin27_Active = true;
				coin27_Active_OneTime = true;
			}
			else
			{
				//Select the first 9 coins movement batch. %2.
				SelectLampBatch2 ();

				// This branch lays out the same three diamonds at the same limits as the branch
				// above. Only the batch calls run in the other order, 2, 3, 2.
				coin01.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit1), coin01.localPosition.z);
				coin02.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin01.localPosition.y - (startCoinsDistance1)), coin02.localPosition.z);
				coin03.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin01.localPosition.y - (startCoinsDistance1)), coin03.localPosition.z);
				coin04.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin03.localPosition.y - (startCoinsDistance1)), coin04.localPosition.z);
				coin05.localPosition = new Vector3(0 + coinMovement, (coin03.localPosition.y - (startCoinsDistance1)), coin05.localPosition.z);
				coin06.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin03.localPosition.y - (startCoinsDistance1)), coin06.localPosition.z);
				coin07.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin06.localPosition.y - (startCoinsDistance1)), coin07.localPosition.z);
				coin08.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin06.localPosition.y - (startCoinsDistance1)), coin08.localPosition.z);
				coin09.localPosition = new Vector3(0 + coinMovement, (coin08.localPosition.y - (startCoinsDistance1)), coin09.localPosition.z);

				//Select the second 9 coins movement batch. %3.
				SelectLampBatch3 ();

				// The second diamond again starts at -coinLampLimit2, independent of where the
				// first one ended.
				coin10.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit2), coin10.localPosition.z);
				coin11.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin10.localPosition.y - (startCoinsDistance1)), coin11.localPosition.z);
				coin12.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin10.localPosition.y - (startCoinsDistance1)), coin12.localPosition.z);
				coin13.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin12.localPosition.y - (startCoinsDistance1)), coin13.localPosition.z);
				coin14.localPosition = new Vector3(0 + coinMovement, (coin12.localPosition.y - (startCoinsDistance1)), coin14.localPosition.z);
				coin15.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin12.localPosition.y - (startCoinsDistance1)), coin15.localPosition.z);
				coin16.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin15.localPosition.y - (startCoinsDistance1)), coin16.localPosition.z);
				coin17.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin15.localPosition.y - (startCoinsDistance1)), coin17.localPosition.z);
				coin18.localPosition = new Vector3(0 + coinMovement, (coin17.localPosition.y - (startCoinsDistance1)), coin18.localPosition.z);

				//Select the third 9 coins movement batch. %2.
				SelectLampBatch2 ();

				// The third diamond starts at -coinLampLimit3 with coins 19 to 27, read after the
				// second SelectLampBatch2 call.
				coin19.localPosition = new Vector3(0 + coinMovement, (0 - coinLampLimit3), coin19.localPosition.z);
				coin20.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin19.localPosition.y - (startCoinsDistance1)), coin20.localPosition.z);
				coin21.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin19.localPosition.y - (startCoinsDistance1)), coin21.localPosition.z);
				coin22.localPosition = new Vector3((0 - (startCoinsDistance3) + coinMovement), (coin21.localPosition.y - (startCoinsDistance1)), coin22.localPosition.z);
				coin23.localPosition = new Vector3(0 + coinMovement, (coin21.localPosition.y - (startCoinsDistance1)), coin23.localPosition.z);
				coin24.localPosition = new Vector3((startCoinsDistance3 + coinMovement), (coin21.localPosition.y - (startCoinsDistance1)), coin24.localPosition.z);
				coin25.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin24.localPosition.y - (startCoinsDistance1)), coin25.localPosition.z);
				coin26.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin24.localPosition.y - (startCoinsDistance1)), coin26.localPosition.z);
				coin27.localPosition = new Vector3(0 + coinMovement, (coin26.localPosition.y - (startCoinsDistance1)), coin27.localPosition.z);

				//Enable coins.
				coin01_Active = true;
				// The same 27 coins are flagged as in the other lamp branch.
				coin01_Active_OneTime = true;
				coin02_Active = true;
				coin02_Active_OneTime = true;
				coin03_Active = true;
				coin03_Active_OneTime = true;
				coin04_Active = true;
				coin04_Active_OneTime = true;
				coin05_Active = true;
				coin05_Active_OneTime = true;
				coin06_Active = true;
				coin06_Active_OneTime = true;
				coin07_Active = true;
				coin07_Active_OneTime = true;
				coin08_Active = true;
				coin08_Active_OneTime = true;
				coin09_Active = true;
				coin09_Active_OneTime = true;
				coin10_Active = true;
				coin10_Active_OneTime = true;
				coin11_Active = true;
				coin11_Active_OneTime = true;
				coin12_Active = true;
				coin12_Active_OneTime = true;
				coin13_Active = true;
				coin13_Active_OneTime = true;
				coin14_Active = true;
				coin14_Active_OneTime = true;
				coin15_Active = true;
				coin15_Active_OneTime = true;
				coin16_Active = true;
				coin16_Active_OneTime = true;
				coin17_Active = true;
				coin17_Active_OneTime = true;
				coin18_Active = true;
				coin18_Active_OneTime = true;
				coin19_Active = true;
				coin19_Active_OneTime = true;
				coin20_Active = true;
				coin20_Active_OneTime = true;
				coin21_Active = true;
				coin21_Active_OneTime = true;
				coin22_Active = true;
				coin22_Active_OneTime = true;
				coin23_Active = true;
				coin23_Active_OneTime = true;
				coin24_Active = true;
				coin24_Active_OneTime = true;
				coin25_Active = true;
				coin25_Active_OneTime = true;
				coin26_Active = true;
				coin26_Active_OneTime = true;
				coin27_Active = true;
				coin27_Active_OneTime = true;
			}

		}

		}
		//Let's set the Power Up coins.
		else
		{

			// This else pairs with the no-obstacles test above, so it runs when obstacles are
			// available or powerUpSweet is true. When both hold, the sweet power-up takes this
			// branch and no random shape is drawn.
			if(GameControl.powerUpSweet == true)
			{
				//Let's start enabling power up coins.
				Coins.totalCoins = 1000; 
				// On the sweet route no coin is positioned or flagged here; raising
				// startSweetCoins is the only change besides totalCoins. coinsAvailable and
				// coinsCheckAvailability keep their earlier values.
				Coins.startSweetCoins = true;


			}
			//Random coins patterns.
			else
			{
				// Random shapes are used only when obstacles are available and the sweet power-up
				// is off.
				Coins.coinsAvailable = false;
				Coins.coinsCheckAvailability = true;

				//Random horizontal offset for the whole pattern.
				coinMovement = Random.Range(0 - coinMovementLimit, coinMovementLimit);

				//Pick one of the 7 patterns.
				int coinsPattern = Random.Range(1, 8);

				// Random.Range with int arguments excludes its upper bound, so coinsPattern is 1
				// to 7 and every value has a case. Each shape adds coinMovement to every x and
				// starts at y = -coinLimit. It builds downward in steps of startCoinsDistance2,
				// with some shapes inserting startCoinsDistance4 between blocks.
				switch(coinsPattern)
				{
				case 1:
					//Place the side columns away from the offset.
					if(coinMovement > 0)
					{
						// coinsSide sets which way the second and third copies of this shape step.
						// With coinMovement = 0.5 it is -1, putting them on the other side of the
						// centre from the offset. A coinMovement of exactly 0 falls through to 1.
						coinsSide = -1;
					}
					else
					{
						coinsSide = 1;
					}

					// 48 is the three 16-coin copies placed below: coins 1 to 16, 17 to 32 and 33
					// to 48.
					Coins.totalCoins = 48;

					// The first copy is a column: a top coin, a second coin below it, four rows of
					// three at -startCoinsDistance2, 0 and +startCoinsDistance2, then two more
					// single coins, each row startCoinsDistance2 lower. With coinLimit = 10,
					// startCoinsDistance2 = 1 and coinMovement = 0.5, coin01 is at (0.5, -10) and
					// coin02 at (0.5, -11). coin03 to coin05 are at x = -0.5, 0.5 and 1.5 on y =
					// -12.
					coin01.localPosition = new Vector3(coinMovement, (0 - coinLimit), coin01.localPosition.z);
					// From coin02 on, every coin in the random shapes takes coin01's z instead of
					// its own, so all placed coins share one depth. In shapes 2 to 7, coin01 also
					// reads its own z.
					coin02.localPosition = new Vector3(coinMovement, (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin03.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// The middle and right coins of each three-coin row reuse the y of the row's
					// left coin instead of stepping down again.
					coin04.localPosition = new Vector3(coinMovement, coin03.localPosition.y, coin01.localPosition.z);
					coin05.localPosition = new Vector3((startCoinsDistance2 + coinMovement), coin03.localPosition.y, coin01.localPosition.z);
					coin06.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin07.localPosition = new Vector3(coinMovement, coin06.localPosition.y, coin01.localPosition.z);
					coin08.localPosition = new Vector3((startCoinsDistance2 + coinMovement), coin06.localPosition.y, coin01.localPosition.z);
					coin09.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin10.localPosition = new Vector3(coinMovement, coin09.localPosition.y, coin01.localPosition.z);
					coin11.localPosition = new Vector3((startCoinsDistance2 + coinMovement), coin09.localPosition.y, coin01.localPosition.z);
					coin12.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3(coinMovement, coin12.localPosition.y, coin01.localPosition.z);
					coin14.localPosition = new Vector3((startCoinsDistance2 + coinMovement), coin12.localPosition.y, coin01.localPosition.z);
					// coin15 and coin16 continue the centre line below the last row of three. The
					// first copy therefore ends at y = -coinLimit - 7 * startCoinsDistance2, which
					// is -17 in the example above.
					coin15.localPosition = new Vector3(coinMovement, (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3(coinMovement, (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// Nothing in this method reads these flags, so flagging coins 1 to 16 before
					// the next copy is placed has the same effect as flagging them afterwards.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;

					// The second copy repeats the shape, shifted sideways by coinsSide *
					// startCoinsDistance4. It starts startCoinsDistance4 below coin16 instead of
					// one row step. Continuing the example with startCoinsDistance4 = 2 and
					// coinsSide = -1, coin17 is at (-1.5, -19).
					coin17.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin16.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin18.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// Each three-coin row in a copy sits at the copy's centre x minus and plus
					// startCoinsDistance2, exactly as in the first copy.
					coin19.localPosition = new Vector3((coinsSide * startCoinsDistance4 - startCoinsDistance2 + coinMovement), (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin20.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), coin19.localPosition.y, coin01.localPosition.z);
					coin21.localPosition = new Vector3((coinsSide * startCoinsDistance4 + startCoinsDistance2 + coinMovement), coin19.localPosition.y, coin01.localPosition.z);
					coin22.localPosition = new Vector3((coinsSide * startCoinsDistance4 - startCoinsDistance2 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), coin22.localPosition.y, coin01.localPosition.z);
					coin24.localPosition = new Vector3((coinsSide * startCoinsDistance4 + startCoinsDistance2 + coinMovement), coin22.localPosition.y, coin01.localPosition.z);
					coin25.localPosition = new Vector3((coinsSide * startCoinsDistance4 - startCoinsDistance2 + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), coin25.localPosition.y, coin01.localPosition.z);
					coin27.localPosition = new Vector3((coinsSide * startCoinsDistance4 + startCoinsDistance2 + coinMovement), coin25.localPosition.y, coin01.localPosition.z);
					coin28.localPosition = new Vector3((coinsSide * startCoinsDistance4 - startCoinsDistance2 + coinMovement), (coin27.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), coin28.localPosition.y, coin01.localPosition.z);
					coin30.localPosition = new Vector3((coinsSide * startCoinsDistance4 + startCoinsDistance2 + coinMovement), coin28.localPosition.y, coin01.localPosition.z);
					// coin31 and coin32 are the two trailing single coins of the second copy, on
					// its centre x.
					coin31.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin30.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin31.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin17_Active = true;
					// This block switches on coins 17 to 32 of the second copy.
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;

					// The third copy uses coinsSide * startCoinsDistance6 as its centre offset. It
					// again starts startCoinsDistance4 below the end of the copy before, so each
					// copy lies entirely below the previous one.
					coin33.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), (coin32.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((coinsSide * startCoinsDistance6 - startCoinsDistance2 + coinMovement), (coin34.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), coin35.localPosition.y, coin01.localPosition.z);
					coin37.localPosition = new Vector3((coinsSide * startCoinsDistance6 + startCoinsDistance2 + coinMovement), coin35.localPosition.y, coin01.localPosition.z);
					coin38.localPosition = new Vector3((coinsSide * startCoinsDistance6 - startCoinsDistance2 + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin39.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), coin38.localPosition.y, coin01.localPosition.z);
					coin40.localPosition = new Vector3((coinsSide * startCoinsDistance6 + startCoinsDistance2 + coinMovement), coin38.localPosition.y, coin01.localPosition.z);
					coin41.localPosition = new Vector3((coinsSide * startCoinsDistance6 - startCoinsDistance2 + coinMovement), (coin40.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin42.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), coin41.localPosition.y, coin01.localPosition.z);
					coin43.localPosition = new Vector3((coinsSide * startCoinsDistance6 + startCoinsDistance2 + coinMovement), coin41.localPosition.y, coin01.localPosition.z);
					coin44.localPosition = new Vector3((coinsSide * startCoinsDistance6 - startCoinsDistance2 + coinMovement), (coin43.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin45.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), coin44.localPosition.y, coin01.localPosition.z);
					coin46.localPosition = new Vector3((coinsSide * startCoinsDistance6 + startCoinsDistance2 + coinMovement), coin44.localPosition.y, coin01.localPosition.z);
					// coin47 and coin48 end the third copy and the whole shape on its centre x.
					coin47.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), (coin46.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin48.localPosition = new Vector3((coinsSide * startCoinsDistance6 + coinMovement), (coin47.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin33_Active = true;
					// This block switches on coins 33 to 48 of the third copy.
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					coin37_Active = true;
					coin37_Active_OneTime = true;
					coin38_Active = true;
					coin38_Active_OneTime = true;
					coin39_Active = true;
					coin39_Active_OneTime = true;
					coin40_Active = true;
					coin40_Active_OneTime = true;
					coin41_Active = true;
					coin41_Active_OneTime = true;
					coin42_Active = true;
					coin42_Active_OneTime = true;
					coin43_Active = true;
					coin43_Active_OneTime = true;
					coin44_Active = true;
					coin44_Active_OneTime = true;
					coin45_Active = true;
					coin45_Active_OneTime = true;
					coin46_Active = true;
					coin46_Active_OneTime = true;
					coin47_Active = true;
					coin47_Active_OneTime = true;
					coin48_Active = true;
					coin48_Active_OneTime = true;
					// Coins 49 and 50 are left as they were by this shape.
					break;

				case 2:
					// 42 is five groups of one two-coin row followed by two three-coin rows, 8
					// coins each, plus a closing two-coin row.
					Coins.totalCoins = 42;

					// The two-coin rows sit at ±startCoinsDistance2, and the three-coin rows at
					// -startCoinsDistance4, 0 and +startCoinsDistance4. The pairs therefore use a
					// different column spacing from the triples.
					coin01.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					// Each row takes its y from the last coin of the row above, one
					// startCoinsDistance2 lower. With coinLimit = 10 and startCoinsDistance2 = 1,
					// the 16 rows fall at -10, -11 and so on down to -25, where coin41 and coin42
					// end up.
					coin03.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin04.localPosition = new Vector3(coinMovement, (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin07.localPosition = new Vector3(coinMovement, (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin08.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin09 and coin10 form the second pair row, which opens the second
					// eight-coin group.
					coin09.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin10.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin10.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin12.localPosition = new Vector3(coinMovement, (coin10.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin10.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin14.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin13.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin15.localPosition = new Vector3(coinMovement, (coin13.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin13.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin16.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin18.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin16.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin19.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin20.localPosition = new Vector3(coinMovement, (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin21.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin22.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3(coinMovement, (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin27.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin28.localPosition = new Vector3(coinMovement, (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin30.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin31.localPosition = new Vector3(coinMovement, (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin34.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3(coinMovement, (coin34.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin37.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin34.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin38.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin39.localPosition = new Vector3(coinMovement, (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin40.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin41.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin40.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin42 closes the last pair. Coins 43 to 50 are not placed by this shape.
					coin42.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin40.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// All 42 coins of this shape are switched on in this block.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					coin37_Active = true;
					coin37_Active_OneTime = true;
					coin38_Active = true;
					coin38_Active_OneTime = true;
					coin39_Active = true;
					coin39_Active_OneTime = true;
					coin40_Active = true;
					coin40_Active_OneTime = true;
					coin41_Active = true;
					coin41_Active_OneTime = true;
					coin42_Active = true;
					coin42_Active_OneTime = true;
					break;

				case 3:
					//Random starting side.
					if(Random.Range(0, 2) == 0)
					{
						// Random.Range(0, 2) returns 0 or 1, so the zigzag starts from either side
						// with even odds.
						coinsSide = -1;
					}
					else
					{
						coinsSide = 1;
					}

					// 50 is one sweep of 14 coins across the screen followed by three sweeps of 12
					// coins, each going back the other way.
					Coins.totalCoins = 50;

					// The shape is a staircase: each x column holds two coins on consecutive rows,
					// and the next column starts on the lower of those rows. The line therefore
					// moves one column sideways for every startCoinsDistance2 step down. With
					// coinsSide = 1, coinMovement = 0, coinLimit = 10, startCoinsDistance2 = 1,
					// startCoinsDistance5 = 3 and startCoinsDistance4 = 2, coin01 is at (3, -10)
					// and coin02 at (3, -11). coin03 is at (2, -11) and coin04 at (2, -12).
					coin01.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin03.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin04.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coinsSide * 0 keeps this column on coinMovement whichever side was chosen.
					// The columns visited are ±startCoinsDistance5, ±startCoinsDistance4,
					// ±startCoinsDistance2 and 0.
					coin07.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin08.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin07.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin09.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin07.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin10.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin09.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin09.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin12.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3((coinsSide * -startCoinsDistance5 + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin14 ends the first sweep on the opposite outer column, coinsSide *
					// -startCoinsDistance5.
					coin14.localPosition = new Vector3((coinsSide * -startCoinsDistance5 + coinMovement), (coin13.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// This block switches on coins 1 to 14 of the first sweep.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;

					// The return sweep starts at coinsSide * -startCoinsDistance4 and takes its y
					// from coin13, so coin15 lands on coin14's row, one column in. It skips the
					// outer column just left, which is why the later sweeps hold 12 coins instead
					// of 14. In the earlier example, coin14 and coin15 are both at y = -17.
					coin15.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin13.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin18.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin19.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin20.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin19.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin21.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin19.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin22.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (coin25.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin15_Active = true;
					// This block flags coins 15 to 28. coin27 and coin28 receive their positions
					// just below, as the start of the third sweep.
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;

					// The third sweep starts from coin25, the outer coinsSide *
					// startCoinsDistance5 column reached by the second sweep. It steps one column
					// in and runs back to coinsSide * -startCoinsDistance5 with coin37 and coin38.
					coin27.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin25.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin28.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin27.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin27.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin30.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin31.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin31.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin31.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin37.localPosition = new Vector3((coinsSide * -startCoinsDistance5 + coinMovement), (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin38.localPosition = new Vector3((coinsSide * -startCoinsDistance5 + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					coin37_Active = true;
					coin37_Active_OneTime = true;
					coin38_Active = true;
					coin38_Active_OneTime = true;

					// The fourth sweep starts from coin37 and returns to coinsSide *
					// startCoinsDistance5, ending with coin49 and coin50. The 25 two-coin columns
					// put coin50 at y = -10 - 25 = -35 with the example values.
					coin39.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin40.localPosition = new Vector3((coinsSide * -startCoinsDistance4 + coinMovement), (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin41.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin42.localPosition = new Vector3((coinsSide * -startCoinsDistance2 + coinMovement), (coin41.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin43.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin41.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin44.localPosition = new Vector3((coinsSide * 0 + coinMovement), (coin43.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin45.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin43.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin46.localPosition = new Vector3((coinsSide * startCoinsDistance2 + coinMovement), (coin45.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin47.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin45.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin48.localPosition = new Vector3((coinsSide * startCoinsDistance4 + coinMovement), (coin47.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin49.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (coin47.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin50.localPosition = new Vector3((coinsSide * startCoinsDistance5 + coinMovement), (coin49.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin39_Active = true;
					// Of the seven random shapes, this is the only one that places and flags all
					// 50 coins.
					coin39_Active_OneTime = true;
					coin40_Active = true;
					coin40_Active_OneTime = true;
					coin41_Active = true;
					coin41_Active_OneTime = true;
					coin42_Active = true;
					coin42_Active_OneTime = true;
					coin43_Active = true;
					coin43_Active_OneTime = true;
					coin44_Active = true;
					coin44_Active_OneTime = true;
					coin45_Active = true;
					coin45_Active_OneTime = true;
					coin46_Active = true;
					coin46_Active_OneTime = true;
					coin47_Active = true;
					coin47_Active_OneTime = true;
					coin48_Active = true;
					coin48_Active_OneTime = true;
					coin49_Active = true;
					coin49_Active_OneTime = true;
					coin50_Active = true;
					coin50_Active_OneTime = true;
					break;

				case 4:
					// 36 is four diamonds of nine coins: coins 1 to 9, 10 to 18, 19 to 27 and 28
					// to 36.
					Coins.totalCoins = 36;

					// Each diamond has rows of 1, 2, 3, 2 and 1 coins. Their x values are 0, then
					// ±startCoinsDistance1, then -startCoinsDistance2, 0 and +startCoinsDistance2,
					// then ±startCoinsDistance1, then 0, all plus coinMovement, with rows
					// startCoinsDistance2 apart. With coinLimit = 10 and startCoinsDistance2 = 1,
					// the first diamond spans y = -10 to -14.
					coin01.localPosition = new Vector3(coinMovement, (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin03.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin04.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3(coinMovement, (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin07.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin06.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin08.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin06.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin09.localPosition = new Vector3(coinMovement, (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// The next diamond starts startCoinsDistance4 below coin09, not one row step.
					// With startCoinsDistance4 = 2, coin10 is at y = -16.
					coin10.localPosition = new Vector3(coinMovement, (coin09.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin10.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin12.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin10.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin12.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin14.localPosition = new Vector3(coinMovement, (coin12.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin15.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin12.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin18.localPosition = new Vector3(coinMovement, (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin19 opens the third diamond startCoinsDistance4 below coin18, the bottom
					// coin of the second diamond.
					coin19.localPosition = new Vector3(coinMovement, (coin18.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin20.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin19.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin21.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin19.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin22.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3(coinMovement, (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin27.localPosition = new Vector3(coinMovement, (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin28.localPosition = new Vector3(coinMovement, (coin27.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin28.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin30.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin28.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin31.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin30.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3(coinMovement, (coin30.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin30.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((0 - (startCoinsDistance1) + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((startCoinsDistance1 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin36 closes the fourth diamond. With the example values, the diamonds
					// start at -10, -16, -22 and -28, so coin36 is at -28 - 4 = -32.
					coin36.localPosition = new Vector3(coinMovement, (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// All 36 coins of the four diamonds are switched on here.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					break;

				case 5:
					// 36 is four groups of nine coins. Each group has a pair at
					// ±startCoinsDistance2, two rows of three at -startCoinsDistance2, 0 and
					// +startCoinsDistance2, and one centre coin. Each group starts
					// startCoinsDistance4 below the previous group's centre coin.
					Coins.totalCoins = 36;

					// coin01 and coin02 share the top row at y = -coinLimit, and coin03 to coin05
					// take their y from coin02.
					coin01.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin03.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin04.localPosition = new Vector3(coinMovement, (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin07.localPosition = new Vector3(coinMovement, (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin08.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin09.localPosition = new Vector3(coinMovement, (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin10 and coin11 both take their y from coin09 minus startCoinsDistance4,
					// which opens the second group. With coinLimit = 10, startCoinsDistance2 = 1
					// and startCoinsDistance4 = 2, coin09 is at -13 and coin10 at -15.
					coin10.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin09.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin09.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin12.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3(coinMovement, (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin14.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin15.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3(coinMovement, (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin18 is the centre coin that ends the second group, and coin19 and coin20
					// below measure from it.
					coin18.localPosition = new Vector3(coinMovement, (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin19.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin18.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin20.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin18.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin21.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin20.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin22.localPosition = new Vector3(coinMovement, (coin20.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin20.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3(coinMovement, (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin27.localPosition = new Vector3(coinMovement, (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin28 and coin29 open the fourth group from coin27, and coin36 ends it on
					// the centre line.
					coin28.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin27.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin27.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin30.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin31.localPosition = new Vector3(coinMovement, (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3(coinMovement, (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3(coinMovement, (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// All 36 coins of the four groups are switched on here.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					break;

				case 6:
					// 47 counts coin01 to coin47. coin45 is written twice below, and only its
					// second value is kept.
					Coins.totalCoins = 47;

					// The shape alternates narrow blocks built from pairs and single coins with
					// rows of three at -startCoinsDistance2, 0 and +startCoinsDistance2. Blocks
					// are startCoinsDistance4 apart and rows inside them startCoinsDistance2
					// apart. With coinLimit = 10 and startCoinsDistance2 = 1, coin01 and coin02
					// are at y = -10, coin03 and coin04 at -11, and coin05 and coin06 at -12.
					coin01.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (0 - coinLimit), coin01.localPosition.z);
					coin03.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin04.localPosition = new Vector3(coinMovement, (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin04.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin04.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin07 to coin09 drop startCoinsDistance4 below coin06. In the example, with
					// startCoinsDistance4 = 2, they sit at y = -14.
					coin07.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin06.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin08.localPosition = new Vector3(coinMovement, (coin06.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin09.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin06.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin10.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin09.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin09.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin12.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3(coinMovement, (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin14.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin15 and coin16 open the next block startCoinsDistance4 below coin14. With
					// the example values, coin14 is at -16 and coin15 at -18.
					coin15.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin14.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin16.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin14.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin16.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin18.localPosition = new Vector3(coinMovement, (coin16.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin19.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin20.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin21.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin20.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin22.localPosition = new Vector3(coinMovement, (coin20.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin23.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin20.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin25.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin27.localPosition = new Vector3(coinMovement, (coin25.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin28.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin25.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin29 to coin31 are written right to left, so coin31, at
					// -startCoinsDistance2, is the coin the next row measures from. The row's
					// three positions match the left-to-right rows above.
					coin29.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin28.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin30.localPosition = new Vector3(coinMovement, (coin28.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin31.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin28.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin31.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin31.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin35.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin37.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin35.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin38.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin39.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin37.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin40.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin41.localPosition = new Vector3(coinMovement, (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin42.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// The last block starts startCoinsDistance4 below coin42. coin43, coin44,
					// coin45 and coin47 are written with that row's y: coin43 at
					// +startCoinsDistance2, coin44 on the centre, coin45 first at
					// -startCoinsDistance4, and coin47 at -startCoinsDistance2.
					coin43.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin42.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin44.localPosition = new Vector3(coinMovement, (coin42.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					coin45.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin42.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);
					// This second assignment to coin45 reads the y just written, so coin45 ends up
					// on the centre line one startCoinsDistance2 below coin44's row. The first
					// value, at -startCoinsDistance4, is not kept, and coin46 follows one more
					// step down.
					coin45.localPosition = new Vector3(coinMovement, (coin45.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin46.localPosition = new Vector3(coinMovement, (coin45.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin47 measures from coin42, not from coin46, so it lands on the same row as
					// coin43 and coin44.
					coin47.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin42.localPosition.y - (startCoinsDistance4)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// All 47 coins of this shape are switched on here.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					coin37_Active = true;
					coin37_Active_OneTime = true;
					coin38_Active = true;
					coin38_Active_OneTime = true;
					coin39_Active = true;
					coin39_Active_OneTime = true;
					coin40_Active = true;
					coin40_Active_OneTime = true;
					coin41_Active = true;
					coin41_Active_OneTime = true;
					coin42_Active = true;
					coin42_Active_OneTime = true;
					coin43_Active = true;
					coin43_Active_OneTime = true;
					coin44_Active = true;
					coin44_Active_OneTime = true;
					coin45_Active = true;
					coin45_Active_OneTime = true;
					coin46_Active = true;
					coin46_Active_OneTime = true;
					coin47_Active = true;
					coin47_Active_OneTime = true;
					break;

				case 7:
					// 42 is fourteen columns of three coins that snake from the centre out to
					// -startCoinsDistance5, across to +startCoinsDistance5 and back, ending one
					// column left of the centre.
					Coins.totalCoins = 42;

					// Each column holds three coins on consecutive rows, and the next column
					// starts on the last row of the one before. The line moves one column sideways
					// for every two startCoinsDistance2 steps down. With coinLimit = 10 and
					// startCoinsDistance2 = 1, coin01 to coin03 are at y = -10, -11 and -12, and
					// coin04 starts the next column at -12.
					coin01.localPosition = new Vector3(coinMovement, (0 - coinLimit), coin01.localPosition.z);
					coin02.localPosition = new Vector3(coinMovement, (coin01.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin03.localPosition = new Vector3(coinMovement, (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin04 reads coin02 and coin05 reads coin03, each one step lower, which puts
					// coin04 on coin03's row. This mixed referencing gives the one-row overlap
					// between each pair of neighbouring columns.
					coin04.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin02.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin05.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin03.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin06.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin07.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin05.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin08.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin06.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin09.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin10 to coin12 form the outermost left column, at -startCoinsDistance5.
					// coin13 to coin15 then come back in to -startCoinsDistance4.
					coin10.localPosition = new Vector3((0 - (startCoinsDistance5) + coinMovement), (coin08.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin11.localPosition = new Vector3((0 - (startCoinsDistance5) + coinMovement), (coin09.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin12.localPosition = new Vector3((0 - (startCoinsDistance5) + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin13.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin11.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin14.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin12.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin15.localPosition = new Vector3((0 - (startCoinsDistance4) + coinMovement), (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin16.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin14.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin17.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin15.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin18.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin19 to coin21 return to the centre x, halfway through the snake.
					coin19.localPosition = new Vector3(coinMovement, (coin17.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin20.localPosition = new Vector3(coinMovement, (coin18.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin21.localPosition = new Vector3(coinMovement, (coin20.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin22 to coin24 cross to the right of the centre at +startCoinsDistance2.
					// The sweep continues out to +startCoinsDistance5 with coin28 to coin30.
					coin22.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin20.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin23.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin21.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin24.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin25.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin23.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin26.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin24.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin27.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin28.localPosition = new Vector3((startCoinsDistance5 + coinMovement), (coin26.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin29.localPosition = new Vector3((startCoinsDistance5 + coinMovement), (coin27.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin30.localPosition = new Vector3((startCoinsDistance5 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin31 to coin33 turn back inward from the right edge, at
					// +startCoinsDistance4.
					coin31.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin29.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin32.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin30.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin33.localPosition = new Vector3((startCoinsDistance4 + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin34.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin32.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin35.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin33.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin36.localPosition = new Vector3((startCoinsDistance2 + coinMovement), (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin37.localPosition = new Vector3(coinMovement, (coin35.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin38.localPosition = new Vector3(coinMovement, (coin36.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin39.localPosition = new Vector3(coinMovement, (coin38.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					// coin40 to coin42 end the snake one column left of the centre. With the
					// example values, the last column starts at -36, so coin42 sits at y = -38.
					coin40.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin38.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin41.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin39.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);
					coin42.localPosition = new Vector3((0 - (startCoinsDistance2) + coinMovement), (coin41.localPosition.y - (startCoinsDistance2)), coin01.localPosition.z);

					//Enable coins.
					coin01_Active = true;
					// All 42 coins of the snake are switched on here.
					coin01_Active_OneTime = true;
					coin02_Active = true;
					coin02_Active_OneTime = true;
					coin03_Active = true;
					coin03_Active_OneTime = true;
					coin04_Active = true;
					coin04_Active_OneTime = true;
					coin05_Active = true;
					coin05_Active_OneTime = true;
					coin06_Active = true;
					coin06_Active_OneTime = true;
					coin07_Active = true;
					coin07_Active_OneTime = true;
					coin08_Active = true;
					coin08_Active_OneTime = true;
					coin09_Active = true;
					coin09_Active_OneTime = true;
					coin10_Active = true;
					coin10_Active_OneTime = true;
					coin11_Active = true;
					coin11_Active_OneTime = true;
					coin12_Active = true;
					coin12_Active_OneTime = true;
					coin13_Active = true;
					coin13_Active_OneTime = true;
					coin14_Active = true;
					coin14_Active_OneTime = true;
					coin15_Active = true;
					coin15_Active_OneTime = true;
					coin16_Active = true;
					coin16_Active_OneTime = true;
					coin17_Active = true;
					coin17_Active_OneTime = true;
					coin18_Active = true;
					coin18_Active_OneTime = true;
					coin19_Active = true;
					coin19_Active_OneTime = true;
					coin20_Active = true;
					coin20_Active_OneTime = true;
					coin21_Active = true;
					coin21_Active_OneTime = true;
					coin22_Active = true;
					coin22_Active_OneTime = true;
					coin23_Active = true;
					coin23_Active_OneTime = true;
					coin24_Active = true;
					coin24_Active_OneTime = true;
					coin25_Active = true;
					coin25_Active_OneTime = true;
					coin26_Active = true;
					coin26_Active_OneTime = true;
					coin27_Active = true;
					coin27_Active_OneTime = true;
					coin28_Active = true;
					coin28_Active_OneTime = true;
					coin29_Active = true;
					coin29_Active_OneTime = true;
					coin30_Active = true;
					coin30_Active_OneTime = true;
					coin31_Active = true;
					coin31_Active_OneTime = true;
					coin32_Active = true;
					coin32_Active_OneTime = true;
					coin33_Active = true;
					coin33_Active_OneTime = true;
					coin34_Active = true;
					coin34_Active_OneTime = true;
					coin35_Active = true;
					coin35_Active_OneTime = true;
					coin36_Active = true;
					coin36_Active_OneTime = true;
					coin37_Active = true;
					coin37_Active_OneTime = true;
					coin38_Active = true;
					coin38_Active_OneTime = true;
					coin39_Active = true;
					coin39_Active_OneTime = true;
					coin40_Active = true;
					coin40_Active_OneTime = true;
					coin41_Active = true;
					coin41_Active_OneTime = true;
					coin42_Active = true;
					coin42_Active_OneTime = true;
					// After this break, no coin beyond coin42 has been moved or flagged by this
					// shape.
					break;
				}
			}
		}
	}
}
