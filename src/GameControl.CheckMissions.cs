/*
 * Runs as a coroutine that waits one second, then tests every mission of the selected stage
 * against run statistics, saved counters and shop flags. Stage 0 and stage 1 each hold ten sets of
 * three missions, and a set is only tested while its saved set flag is 1. A mission whose saved
 * state is 1 finishes by meeting its goal or, failing that, by its saved shop flag. Either path
 * moves the state to 2, raises the stage's completed total, writes the slot keys for the mission's
 * place in its set, copies them into static fields and sends a CompleteMission or BuyMission
 * event. All tests run in one frame after the wait, so a later mission overwrites the shared
 * MissionComplete value left by an earlier one.
 */
using UnityEngine;

using System.Collections;

public partial class GameControl : MonoBehaviour{

    /// =================================== MISSIONS ===================================

    public static IEnumerator CheckMissions(){
        // For the next second, any code reading updateMissions sees false. It goes back to true
        // before any mission is tested. Because CheckMissions is an iterator, calling it without
        // passing the result to StartCoroutine runs none of this body, not even this line. As a
        // static method it can be started from any MonoBehaviour's StartCoroutine.
        updateMissions = false;
        // WaitForSeconds counts scaled game time, so while Time.timeScale is 0 the coroutine does
        // not resume. Every statistic below is read after this wait, not when the coroutine was
        // started. Values that change during that second, such as score, meters, active power-up
        // flags and Time.time, are therefore taken at their later state.
        yield return new WaitForSeconds(1);
        // This flag is restored before the tests, not after them. Nothing below yields again, so
        // the whole mission pass finishes in the same frame in which the flag turns true.
        updateMissions = true;


        // Only stage 0 and stage 1 have missions. Any other selectedStage value ends the coroutine
        // right after the wait, with updateMissions already true and no key written.
        if(selectedStage == 0){
            //ROYAL CASTLE SET 01:
            if(PlayerPrefs.GetInt("MissionRoyalSet1") == 1){
                // Every mission below follows one pattern. Its state key reads 1 while it is
                // waiting to be finished. PlayerPrefs.GetInt returns 0 for a key never written, so
                // a missing key counts as not active. The goal test comes first and the shop test
                // second as an else-if, so a mission that is both bought and earned is reported as
                // CompleteMission. Both paths need state 1 and set it to 2, so neither this call
                // nor a later one counts the mission twice. Mission 01 passes at 50 or more
                // scoreCoins.
                if(PlayerPrefs.GetInt("MissionRoyal01") == 1 && scoreCoins >= 50){
                    PlayerPrefs.SetInt("MissionRoyal01", 2);
                    // The stage total is read, raised by one and written back for each mission
                    // finished. If three missions finish in one call it rises by 3, for example
                    // from 6 to 9.
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    // missionComplete is only ever set to true in this method and never cleared
                    // here. Once any mission finishes it stays true until other code resets it.
                    missionComplete = true;
                    // MissionComplete holds the number of the last mission finished, not a count.
                    // Missions are tested in rising order, so if 01 and 02 both finish in one call
                    // it ends at 2. The numbered key records the same number for the mission's
                    // slot in its set. Missions 01, 04 … 28 use slot 1, 02, 05 … 29 use slot 2,
                    // and 03, 06 … 30 use slot 3. The slot is ((n − 1) mod 3) + 1, so mission 17
                    // gives (16 mod 3) + 1 = 2.
                    PlayerPrefs.SetInt("MissionComplete", 1);
                    PlayerPrefs.SetInt("MissionComplete1", 1);
                    // CheckMission1 and CheckNextMission are written as 1 and read straight back
                    // into their static copies. After any slot-1 finish, checkMission1 and
                    // checkNextMission therefore equal 1 and match what is saved. Every slot and
                    // utility key below uses the same write-then-read step.
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    // RoyalMissionOne is stage 0's slot-1 key. Stage 1 writes DragonsMissionOne
                    // instead, but both feed the one static utilityMisionOne, which ends up
                    // holding the value from whichever stage finished a mission last.
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    // The event name separates the goal path from the shop path. The second
                    // argument joins the stage name with the two-digit mission number.
                    // UpdateFlurry is called once for each mission finished, never twice for the
                    // same mission in one call.
                    UpdateFlurry("CompleteMission", "RoyalCastle01");

                } else if(PlayerPrefs.GetInt("MissionRoyal01Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal01") == 1){
                    // This shop path runs only when the goal test above failed, the mission is
                    // still at state 1 and MissionRoyal01Shop is 1. Except for the BuyMission
                    // event name, it writes exactly the same keys and fields as the goal path.
                    // Saved state alone cannot tell a bought mission from an earned one.
                    PlayerPrefs.SetInt("MissionRoyal01", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 1);
                    PlayerPrefs.SetInt("MissionComplete1", 1);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle01");
                }

                // Mission 02 is a separate if, not part of the else chain above, so 01 and 02 can
                // finish in the same call. It needs scoreMeters of 300 or more: 299 fails and 300
                // passes.
                if(PlayerPrefs.GetInt("MissionRoyal02") == 1 && scoreMeters >= 300){
                    PlayerPrefs.SetInt("MissionRoyal02", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // This is slot 2 of set 1. MissionComplete and MissionComplete2 both take 2,
                    // and the slot-2 keys CheckMission2 and RoyalMissionTwo are raised along with
                    // the shared CheckNextMission.
                    PlayerPrefs.SetInt("MissionComplete", 2);
                    PlayerPrefs.SetInt("MissionComplete2", 2);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle02");
                } else if(PlayerPrefs.GetInt("MissionRoyal02Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal02") == 1){
                    // When bought, mission 02 also ignores scoreMeters. Only the shop flag and
                    // state 1 are needed, and the same slot-2 keys are written as on the goal
                    // path.
                    PlayerPrefs.SetInt("MissionRoyal02", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 2);
                    PlayerPrefs.SetInt("MissionComplete2", 2);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle02");
                }

                // Mission 03 reads the play total from saved data instead of a static field. It
                // passes once TotalPlays is 3 or more. This method never writes TotalPlays; it
                // only reads it.
                if(PlayerPrefs.GetInt("MissionRoyal03") == 1 && PlayerPrefs.GetInt("TotalPlays") >= 3){
                    PlayerPrefs.SetInt("MissionRoyal03", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // This is slot 3 of set 1, so MissionComplete3 and CheckMission3 are used.
                    // RoyalMissionThree feeds utilityMisionThree.
                    PlayerPrefs.SetInt("MissionComplete", 3);
                    PlayerPrefs.SetInt("MissionComplete3", 3);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle03");
                } else if(PlayerPrefs.GetInt("MissionRoyal03Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal03") == 1){
                    // The shop path for 03 fills the same slot-3 keys. It also moves the state to
                    // 2, so a later play count of 3 cannot finish the mission again.
                    PlayerPrefs.SetInt("MissionRoyal03", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 3);
                    PlayerPrefs.SetInt("MissionComplete3", 3);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle03");
                }
            }

            //ROYAL CASTLE SET 02:
            if(PlayerPrefs.GetInt("MissionRoyalSet2") == 1){
                // Set 2 has its own flag and is tested even if set 1 was active in the same call,
                // because the set blocks are independent ifs. Mission 04 needs scorePowerUps of 1
                // or more in the run, the opposite of mission 12's test on the same field.
                if(PlayerPrefs.GetInt("MissionRoyal04") == 1 && scorePowerUps >= 1){
                    PlayerPrefs.SetInt("MissionRoyal04", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 04 is slot 1 of set 2. It reuses MissionComplete1, CheckMission1 and
                    // RoyalMissionOne, overwriting what mission 01 put there if both finished in
                    // this pass.
                    PlayerPrefs.SetInt("MissionComplete", 4);
                    PlayerPrefs.SetInt("MissionComplete1", 4);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle04");
                } else if(PlayerPrefs.GetInt("MissionRoyal04Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal04") == 1){
                    // The purchase of 04 writes the same slot-1 keys as its goal path. The only
                    // difference is the BuyMission event.
                    PlayerPrefs.SetInt("MissionRoyal04", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 4);
                    PlayerPrefs.SetInt("MissionComplete1", 4);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle04");
                }

                // Mission 05 compares the overall score, not coins or meters, with 1000 inclusive,
                // so a score of exactly 1000 passes.
                if(PlayerPrefs.GetInt("MissionRoyal05") == 1 && score >= 1000){
                    PlayerPrefs.SetInt("MissionRoyal05", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // As slot 2 of set 2, mission 05 writes 5 into both MissionComplete and
                    // MissionComplete2.
                    PlayerPrefs.SetInt("MissionComplete", 5);
                    PlayerPrefs.SetInt("MissionComplete2", 5);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle05");
                } else if(PlayerPrefs.GetInt("MissionRoyal05Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal05") == 1){
                    PlayerPrefs.SetInt("MissionRoyal05", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 5);
                    PlayerPrefs.SetInt("MissionComplete2", 5);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle05");
                }

                // Mission 06 passes on any run with speedUpGameCount of 1 or more. Mission 14
                // needs exactly 1 and mission 30 exactly 0, so one counter value can meet some
                // missions and fail others.
                if(PlayerPrefs.GetInt("MissionRoyal06") == 1 && speedUpGameCount >= 1){
                    PlayerPrefs.SetInt("MissionRoyal06", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // This is slot 3 of set 2, so MissionComplete3 takes 6. If mission 03 also
                    // finished in this call, its 3 is replaced here.
                    PlayerPrefs.SetInt("MissionComplete", 6);
                    PlayerPrefs.SetInt("MissionComplete3", 6);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle06");
                } else if(PlayerPrefs.GetInt("MissionRoyal06Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal06") == 1){
                    PlayerPrefs.SetInt("MissionRoyal06", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 6);
                    PlayerPrefs.SetInt("MissionComplete3", 6);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle06");
                }
            }


            //ROYAL CASTLE SET 03:
            if(PlayerPrefs.GetInt("MissionRoyalSet3") == 1){
                // Set 3 starts here. Mission 07 reads the saved ShieldDestroyedCount, not a run
                // field, and passes at 1 or more.
                if(PlayerPrefs.GetInt("MissionRoyal07") == 1 && PlayerPrefs.GetInt("ShieldDestroyedCount") >= 1){
                    PlayerPrefs.SetInt("MissionRoyal07", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 07 writes 7 into MissionComplete and MissionComplete1. The slot-1
                    // CheckMission1 and RoyalMissionOne flags are raised again even if an earlier
                    // mission already set them.
                    PlayerPrefs.SetInt("MissionComplete", 7);
                    PlayerPrefs.SetInt("MissionComplete1", 7);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle07");
                } else if(PlayerPrefs.GetInt("MissionRoyal07Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal07") == 1){
                    PlayerPrefs.SetInt("MissionRoyal07", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 7);
                    PlayerPrefs.SetInt("MissionComplete1", 7);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle07");
                }

                // Mission 08 needs three conditions together: state 1, the saved
                // HeadStartPurchased equal to exactly 1, and a utilityHeadStartUsageCount of 1 or
                // more. Because the flag test is an equality, a saved value of 2 fails it.
                if(PlayerPrefs.GetInt("MissionRoyal08") == 1 && PlayerPrefs.GetInt("HeadStartPurchased") == 1 && utilityHeadStartUsageCount >= 1){
                    PlayerPrefs.SetInt("MissionRoyal08", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 8);
                    PlayerPrefs.SetInt("MissionComplete2", 8);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle08");
                } else if(PlayerPrefs.GetInt("MissionRoyal08Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal08") == 1){
                    // The shop path for 08 checks neither HeadStartPurchased nor the usage count.
                    // The shop flag and state 1 alone finish it.
                    PlayerPrefs.SetInt("MissionRoyal08", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 8);
                    PlayerPrefs.SetInt("MissionComplete2", 8);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle08");
                }

                // Mission 09 passes at a badgeCoinsCompleteCount of 1 or more. Mission 23 reads
                // the same field with a threshold of 2, so a run that reaches 2 can meet both if
                // both sets are active.
                if(PlayerPrefs.GetInt("MissionRoyal09") == 1 && badgeCoinsCompleteCount >= 1){ 
                    PlayerPrefs.SetInt("MissionRoyal09", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // As slot 3 of set 3, mission 09 writes 9 into MissionComplete3 and raises
                    // CheckMission3.
                    PlayerPrefs.SetInt("MissionComplete", 9);
                    PlayerPrefs.SetInt("MissionComplete3", 9);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle09");
                } else if(PlayerPrefs.GetInt("MissionRoyal09Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal09") == 1){
                    PlayerPrefs.SetInt("MissionRoyal09", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 9);
                    PlayerPrefs.SetInt("MissionComplete3", 9);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle09");
                }
            }
            
            //ROYAL CASTLE SET 04:
            if(PlayerPrefs.GetInt("MissionRoyalSet4") == 1){
                // Set 4 starts here. Mission 10 reads the saved CoinsTakenAboveBirds and passes at
                // 50 or more. Stage 1's mission 11 reads the same key but needs 500, and neither
                // path here resets it.
                if(PlayerPrefs.GetInt("MissionRoyal10") == 1 && PlayerPrefs.GetInt("CoinsTakenAboveBirds") >= 50){
                    PlayerPrefs.SetInt("MissionRoyal10", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 10);
                    PlayerPrefs.SetInt("MissionComplete1", 10);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle10");
                } else if(PlayerPrefs.GetInt("MissionRoyal10Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal10") == 1){
                    PlayerPrefs.SetInt("MissionRoyal10", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 10);
                    PlayerPrefs.SetInt("MissionComplete1", 10);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle10");
                }

                // Mission 11 follows mission 08's shape: the saved RevivePurchased must be exactly
                // 1 and utilityReviveUsageCount at least 1. Stage 1's missions 14 and 25 read the
                // same usage field without any purchase flag.
                if(PlayerPrefs.GetInt("MissionRoyal11") == 1 && PlayerPrefs.GetInt("RevivePurchased") == 1 && utilityReviveUsageCount >= 1){
                    PlayerPrefs.SetInt("MissionRoyal11", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 11);
                    PlayerPrefs.SetInt("MissionComplete2", 11);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle11");
                } else if(PlayerPrefs.GetInt("MissionRoyal11Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal11") == 1){
                    PlayerPrefs.SetInt("MissionRoyal11", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 11);
                    PlayerPrefs.SetInt("MissionComplete2", 11);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle11");
                }

                // Mission 12 combines a distance floor with a limit: scoreMeters of 600 or more
                // and scorePowerUps of 0 or less. A 650-meter run with one power-up fails, while
                // the same run with none passes.
                if(PlayerPrefs.GetInt("MissionRoyal12") == 1 && scoreMeters >= 600 && scorePowerUps <= 0){
                    PlayerPrefs.SetInt("MissionRoyal12", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 12 writes 12 into MissionComplete and MissionComplete3 and feeds
                    // utilityMisionThree through RoyalMissionThree.
                    PlayerPrefs.SetInt("MissionComplete", 12);
                    PlayerPrefs.SetInt("MissionComplete3", 12);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle12");
                } else if(PlayerPrefs.GetInt("MissionRoyal12Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal12") == 1){
                    PlayerPrefs.SetInt("MissionRoyal12", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 12);
                    PlayerPrefs.SetInt("MissionComplete3", 12);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle12");
                }
            }

            //ROYAL CASTLE SET 05:
            if(PlayerPrefs.GetInt("MissionRoyalSet5") == 1){
                // Mission 13 tests its state in the outer if and its goal in a nested if. The goal
                // holds when the static validateMission13 equals 1 or allPowerUpsUpgraded is true,
                // so either condition alone is enough.
                if(PlayerPrefs.GetInt("MissionRoyal13") == 1){
                    if(validateMission13 == 1 || allPowerUpsUpgraded){
                        // Finishing mission 13 also moves the saved ValidateMission13 key to 2.
                        // The static validateMission13 that was just tested is not changed here,
                        // so it keeps its current value.
                        PlayerPrefs.SetInt("ValidateMission13", 2);
                        PlayerPrefs.SetInt("MissionRoyal13", 2);
                        PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                        missionComplete = true;
                        PlayerPrefs.SetInt("MissionComplete", 13);
                        PlayerPrefs.SetInt("MissionComplete1", 13);
                        PlayerPrefs.SetInt("CheckMission1", 1);
                        checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                        PlayerPrefs.SetInt("CheckNextMission", 1);
                        checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                        PlayerPrefs.SetInt("RoyalMissionOne", 1);
                        utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                        UpdateFlurry("CompleteMission", "RoyalCastle13");
                    } else if(PlayerPrefs.GetInt("MissionRoyal13Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal13") == 1){
                    PlayerPrefs.SetInt("ValidateMission13", 2);
                    PlayerPrefs.SetInt("MissionRoyal13", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 13);
                    PlayerPrefs.SetInt("MissionComplete1", 13);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle13");
                    }
                }

                // Mission 14 needs scoreMeters of 1000 or more and speedUpGameCount of exactly 1.
                // A 1200-meter run with two speed-ups fails, while one with a single speed-up
                // passes.
                if(PlayerPrefs.GetInt("MissionRoyal14") == 1 && scoreMeters >= 1000 && speedUpGameCount == 1){
                    PlayerPrefs.SetInt("MissionRoyal14", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 14);
                    PlayerPrefs.SetInt("MissionComplete2", 14);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle14");
                } else if(PlayerPrefs.GetInt("MissionRoyal14Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal14") == 1){
                    // Bought, mission 14 skips both the distance and the exact speed-up count. It
                    // writes the same slot-2 keys with the value 14.
                    PlayerPrefs.SetInt("MissionRoyal14", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 14);
                    PlayerPrefs.SetInt("MissionComplete2", 14);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle14");
                }

                // Mission 15 reads the saved SweetCoinsCount and needs 70 or more. The goal path
                // leaves that count as it is, so it keeps building toward mission 29's threshold
                // of 80.
                if(PlayerPrefs.GetInt("MissionRoyal15") == 1 && PlayerPrefs.GetInt("SweetCoinsCount") >= 70){
                    PlayerPrefs.SetInt("MissionRoyal15", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 15);
                    PlayerPrefs.SetInt("MissionComplete3", 15);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle15");
                } else if(PlayerPrefs.GetInt("MissionRoyal15Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal15") == 1){
                    PlayerPrefs.SetInt("MissionRoyal15", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    // Only the shop path resets SweetCoinsCount to 0, and it does so before set 10
                    // is tested later in this same pass. Example: with 60 saved and the shop flag
                    // set, mission 15 is bought, the count drops to 0, and mission 29 cannot pass
                    // in this call.
                    PlayerPrefs.SetInt("SweetCoinsCount", 0);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 15);
                    PlayerPrefs.SetInt("MissionComplete3", 15);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle15");
                }
            }


            //ROYAL CASTLE SET 06:
            if(PlayerPrefs.GetInt("MissionRoyalSet6") == 1){
                // Mission 16 needs the shield power-up still active when the test runs and
                // powerUpShieldLenghtTime strictly above 6; exactly 6 fails. The test runs a
                // second after the coroutine starts, so the shield must still be on at that later
                // moment.
                if(PlayerPrefs.GetInt("MissionRoyal16") == 1 && powerUpShield && powerUpShieldLenghtTime > 6){
                    PlayerPrefs.SetInt("MissionRoyal16", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 16);
                    PlayerPrefs.SetInt("MissionComplete1", 16);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle16");
                } else if(PlayerPrefs.GetInt("MissionRoyal16Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal16") == 1){
                    // A bought mission 16 does not need the shield to be active. It writes 16 into
                    // the slot-1 keys like the goal path does.
                    PlayerPrefs.SetInt("MissionRoyal16", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 16);
                    PlayerPrefs.SetInt("MissionComplete1", 16);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle16");
                }

                // Mission 17 reads the saved SkipBulletsCount and passes at 20 or more. Nothing in
                // this method resets that counter after the mission finishes.
                if(PlayerPrefs.GetInt("MissionRoyal17") == 1 && PlayerPrefs.GetInt("SkipBulletsCount") >= 20){
                    PlayerPrefs.SetInt("MissionRoyal17", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 17);
                    PlayerPrefs.SetInt("MissionComplete2", 17);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle17");
                } else if(PlayerPrefs.GetInt("MissionRoyal17Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal17") == 1){
                    PlayerPrefs.SetInt("MissionRoyal17", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 17);
                    PlayerPrefs.SetInt("MissionComplete2", 17);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle17");
                }

                // Mission 18 reads the saved SpeedUpTotalCount, separate from the per-run
                // speedUpGameCount, and passes at 15 or more.
                if(PlayerPrefs.GetInt("MissionRoyal18") == 1 && PlayerPrefs.GetInt("SpeedUpTotalCount") >= 15){
                    PlayerPrefs.SetInt("MissionRoyal18", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 18 is slot 3 of set 6, so MissionComplete3 takes 18.
                    PlayerPrefs.SetInt("MissionComplete", 18);
                    PlayerPrefs.SetInt("MissionComplete3", 18);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle18");
                } else if(PlayerPrefs.GetInt("MissionRoyal18Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal18") == 1){
                    PlayerPrefs.SetInt("MissionRoyal18", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 18);
                    PlayerPrefs.SetInt("MissionComplete3", 18);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle18");
                }
            }


            //ROYAL CASTLE SET 07:
            if(PlayerPrefs.GetInt("MissionRoyalSet7") == 1){

                // Mission 19 limits distance while demanding coins: scoreMeters of 200 or less and
                // scoreCoins of 50 or more. A 180-meter run with 55 coins passes; a 250-meter run
                // with 90 coins fails.
                if(PlayerPrefs.GetInt("MissionRoyal19") == 1 && scoreMeters <= 200 && scoreCoins >= 50){
                    PlayerPrefs.SetInt("MissionRoyal19", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 19);
                    PlayerPrefs.SetInt("MissionComplete1", 19);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle19");
                } else if(PlayerPrefs.GetInt("MissionRoyal19Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal19") == 1){
                    PlayerPrefs.SetInt("MissionRoyal19", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 19);
                    PlayerPrefs.SetInt("MissionComplete1", 19);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle19");
                }

                // Mission 20's goal is the saved MissionRoyal20Complete flag equal to 1. This
                // method only reads that flag and does not clear it on completion, so whatever
                // writes it decides when the mission can finish.
                if(PlayerPrefs.GetInt("MissionRoyal20") == 1 && PlayerPrefs.GetInt("MissionRoyal20Complete") == 1){
                    PlayerPrefs.SetInt("MissionRoyal20", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 20);
                    PlayerPrefs.SetInt("MissionComplete2", 20);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle20");
                } else if(PlayerPrefs.GetInt("MissionRoyal20Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal20") == 1){
                    PlayerPrefs.SetInt("MissionRoyal20", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 20);
                    PlayerPrefs.SetInt("MissionComplete2", 20);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle20");
                }

                // Mission 21 reads the saved AvoidedBirds and passes at 30 or more.
                if(PlayerPrefs.GetInt("MissionRoyal21") == 1 && PlayerPrefs.GetInt("AvoidedBirds") >= 30){
                    PlayerPrefs.SetInt("MissionRoyal21", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 21 ends set 7 in slot 3 and writes 21 into MissionComplete3.
                    PlayerPrefs.SetInt("MissionComplete", 21);
                    PlayerPrefs.SetInt("MissionComplete3", 21);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle21");
                } else if(PlayerPrefs.GetInt("MissionRoyal21Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal21") == 1){
                    PlayerPrefs.SetInt("MissionRoyal21", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 21);
                    PlayerPrefs.SetInt("MissionComplete3", 21);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle21");
                }
            }

            //ROYAL CASTLE SET 08:
            if(PlayerPrefs.GetInt("MissionRoyalSet8") == 1){

                // Set 8's first mission works like mission 20. It depends only on the saved
                // MissionRoyal22Complete flag equal to 1, which is read here but never written.
                if(PlayerPrefs.GetInt("MissionRoyal22") == 1 && PlayerPrefs.GetInt("MissionRoyal22Complete") == 1){
                    PlayerPrefs.SetInt("MissionRoyal22", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 22);
                    PlayerPrefs.SetInt("MissionComplete1", 22);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle22");
                } else if(PlayerPrefs.GetInt("MissionRoyal22Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal22") == 1){
                    PlayerPrefs.SetInt("MissionRoyal22", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 22);
                    PlayerPrefs.SetInt("MissionComplete1", 22);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle22");
                }

                // Mission 23 needs badgeCoinsCompleteCount of 2 or more. The same field meets
                // mission 09 at 1.
                if(PlayerPrefs.GetInt("MissionRoyal23") == 1 && badgeCoinsCompleteCount >= 2){
                    PlayerPrefs.SetInt("MissionRoyal23", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 23);
                    PlayerPrefs.SetInt("MissionComplete2", 23);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle23");
                } else if(PlayerPrefs.GetInt("MissionRoyal23Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal23") == 1){
                    PlayerPrefs.SetInt("MissionRoyal23", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 23);
                    PlayerPrefs.SetInt("MissionComplete2", 23);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle23");
                }

                // Mission 24 reads the saved BirdsDestroyedByCannonMan and passes at 35 or more.
                if(PlayerPrefs.GetInt("MissionRoyal24") == 1 && PlayerPrefs.GetInt("BirdsDestroyedByCannonMan") >= 35){
                    PlayerPrefs.SetInt("MissionRoyal24", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 24);
                    PlayerPrefs.SetInt("MissionComplete3", 24);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle24");
                } else if(PlayerPrefs.GetInt("MissionRoyal24Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal24") == 1){
                    PlayerPrefs.SetInt("MissionRoyal24", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 24);
                    PlayerPrefs.SetInt("MissionComplete3", 24);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle24");
                }
            }

            //ROYAL CASTLE SET 09:
            if(PlayerPrefs.GetInt("MissionRoyalSet9") == 1){

                // Mission 25 uses the static usedDiferentPowerUpsCount and passes at 3 or more.
                if(PlayerPrefs.GetInt("MissionRoyal25") == 1 && usedDiferentPowerUpsCount >= 3){
                    PlayerPrefs.SetInt("MissionRoyal25", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 25);
                    PlayerPrefs.SetInt("MissionComplete1", 25);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("CompleteMission", "RoyalCastle25");
                } else if(PlayerPrefs.GetInt("MissionRoyal25Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal25") == 1){
                    PlayerPrefs.SetInt("MissionRoyal25", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 25);
                    PlayerPrefs.SetInt("MissionComplete1", 25);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle25");
                }

                // Mission 26 reads the saved SpeedUpRoyalSkipCount, which needs 30 or more. Stage
                // 1 has a separate SpeedUpChinaSkipCount with a threshold of 40.
                if(PlayerPrefs.GetInt("MissionRoyal26") == 1 && PlayerPrefs.GetInt("SpeedUpRoyalSkipCount") >= 30){
                    PlayerPrefs.SetInt("MissionRoyal26", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 26);
                    PlayerPrefs.SetInt("MissionComplete2", 26);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle26");
                } else if(PlayerPrefs.GetInt("MissionRoyal26Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal26") == 1){
                    PlayerPrefs.SetInt("MissionRoyal26", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 26);
                    PlayerPrefs.SetInt("MissionComplete2", 26);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle26");
                }

                // Mission 27 uses the static usedPowerUpsSelfDestroyedCount and passes at 2 or
                // more.
                if(PlayerPrefs.GetInt("MissionRoyal27") == 1 && usedPowerUpsSelfDestroyedCount >= 2){
                    PlayerPrefs.SetInt("MissionRoyal27", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 27);
                    PlayerPrefs.SetInt("MissionComplete3", 27);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle27");
                } else if(PlayerPrefs.GetInt("MissionRoyal27Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal27") == 1){
                    PlayerPrefs.SetInt("MissionRoyal27", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 27);
                    PlayerPrefs.SetInt("MissionComplete3", 27);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle27");
                }
            }

            //ROYAL CASTLE SET 10:
            if(PlayerPrefs.GetInt("MissionRoyalSet10") == 1){
                // Before set 10's missions are tested, CustomPurchased changes from 0 to 1 when
                // TotalCustomsPurchased is exactly 9. A total of 8 or 10 does not trigger it, and
                // once CustomPurchased is 1 this step no longer applies. Because it runs first,
                // mission 28 can pass in the same call that reaches 9.
                if(PlayerPrefs.GetInt("TotalCustomsPurchased") == 9 && PlayerPrefs.GetInt("CustomPurchased") == 0){
                    PlayerPrefs.SetInt("CustomPurchased", 1);
                }

                // The outer test needs state 1, CustomPurchased equal to 1 and gameStart true. The
                // inner test needs at least one of the nine custom*Active fields equal to 1. The
                // else-if belongs to the outer test, so if the outer test holds but no custom is
                // active, neither path runs and the mission stays at state 1.
                if(PlayerPrefs.GetInt("MissionRoyal28") == 1 && PlayerPrefs.GetInt("CustomPurchased") == 1 && gameStart){
                    if(customSquirrelActive == 1 || customPigActive == 1 || customFrogActive == 1 || customKoalaActive == 1 || customHippoActive == 1 || 
                        customPandaActive == 1 || customYetiActive == 1 || customHipsterActive == 1 || customMoustacheActive == 1){

                        PlayerPrefs.SetInt("MissionRoyal28", 2);
                        PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                        missionComplete = true;
                        PlayerPrefs.SetInt("MissionComplete", 28);
                        PlayerPrefs.SetInt("MissionComplete1", 28);
                        PlayerPrefs.SetInt("CheckMission1", 1);
                        checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                        PlayerPrefs.SetInt("CheckNextMission", 1);
                        checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                        PlayerPrefs.SetInt("RoyalMissionOne", 1);
                        utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                        UpdateFlurry("CompleteMission", "RoyalCastle28");
                    }
                } else if(PlayerPrefs.GetInt("MissionRoyal28Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal28") == 1){
                    // This shop path runs only when the outer goal test failed, meaning
                    // CustomPurchased is not 1 or gameStart is false, the mission is still at
                    // state 1 and the shop flag is 1.
                    PlayerPrefs.SetInt("MissionRoyal28", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 28);
                    PlayerPrefs.SetInt("MissionComplete1", 28);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("RoyalMissionOne");
                    UpdateFlurry("BuyMission", "RoyalCastle28");
                }

                // Mission 29 needs the saved SweetCoinsCount at 80 or more. The goal path keeps
                // the count, while the shop path below sets it to 0, like the purchase of mission
                // 15.
                if(PlayerPrefs.GetInt("MissionRoyal29") == 1 && PlayerPrefs.GetInt("SweetCoinsCount") >= 80){
                    PlayerPrefs.SetInt("MissionRoyal29", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 29);
                    PlayerPrefs.SetInt("MissionComplete2", 29);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("CompleteMission", "RoyalCastle29");
                } else if(PlayerPrefs.GetInt("MissionRoyal29Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal29") == 1){
                    PlayerPrefs.SetInt("MissionRoyal29", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    // Buying 29 clears SweetCoinsCount. No later stage-0 mission reads that key,
                    // so the reset only affects future calls.
                    PlayerPrefs.SetInt("SweetCoinsCount", 0);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 29);
                    PlayerPrefs.SetInt("MissionComplete2", 29);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("RoyalMissionTwo");
                    UpdateFlurry("BuyMission", "RoyalCastle29");
                }

                // Mission 30 is the strictest run: 2000 meters or more with speedUpGameCount and
                // usedPowerUpsCount both exactly 0. A 2100-meter run with one speed-up fails.
                if(PlayerPrefs.GetInt("MissionRoyal30") == 1 && scoreMeters >= 2000 && speedUpGameCount == 0 && usedPowerUpsCount == 0){
                    PlayerPrefs.SetInt("MissionRoyal30", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 30);
                    PlayerPrefs.SetInt("MissionComplete3", 30);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("CompleteMission", "RoyalCastle30");
                } else if(PlayerPrefs.GetInt("MissionRoyal30Shop") == 1 && PlayerPrefs.GetInt("MissionRoyal30") == 1){
                    // The last stage-0 shop path writes 30 into MissionComplete3. After it, the
                    // stage-0 pass is done and the coroutine ends without another yield.
                    PlayerPrefs.SetInt("MissionRoyal30", 2);
                    PlayerPrefs.SetInt("RoyalMissionsCompleted", PlayerPrefs.GetInt("RoyalMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 30);
                    PlayerPrefs.SetInt("MissionComplete3", 30);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("RoyalMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("RoyalMissionThree");
                    UpdateFlurry("BuyMission", "RoyalCastle30");
                }
            }

        } else if(selectedStage == 1){
            //CHINA TEMPLE SET 01:
            if(PlayerPrefs.GetInt("MissionChinaSet1") == 1){
                // Stage 1 follows stage 0's layout with MissionChinaNN state keys, the
                // ChinaMissionsCompleted total, DragonsMission utility keys and DragonsTemple
                // event names. It still writes the shared MissionComplete, numbered slot,
                // CheckMission and CheckNextMission keys, so those hold numbers from whichever
                // stage finished a mission last. Mission 01 here needs 500 coins.
                if(PlayerPrefs.GetInt("MissionChina01") == 1 && scoreCoins >= 500){
                    PlayerPrefs.SetInt("MissionChina01", 2);
                    // The China total is a separate key, so finishing a stage-1 mission never
                    // changes RoyalMissionsCompleted.
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 1);
                    PlayerPrefs.SetInt("MissionComplete1", 1);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    // DragonsMissionOne is stage 1's slot-1 key. It is copied into the same
                    // utilityMisionOne field that stage 0 uses through RoyalMissionOne.
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple01");

                } else if(PlayerPrefs.GetInt("MissionChina01Shop") == 1 && PlayerPrefs.GetInt("MissionChina01") == 1){
                    // The China shop paths mirror stage 0. The shop key is the state key plus
                    // Shop, here MissionChina01Shop, and the goal test above must have failed
                    // first.
                    PlayerPrefs.SetInt("MissionChina01", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 1);
                    PlayerPrefs.SetInt("MissionComplete1", 1);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple01");
                }

                // Mission 02 reads the saved SuperHeadStartUsageCount and passes at 1 or more.
                // Mission 20 reads the same counter with a threshold of 3, so a count of 3 can
                // meet both if sets 1 and 7 are active.
                if(PlayerPrefs.GetInt("MissionChina02") == 1 && PlayerPrefs.GetInt("SuperHeadStartUsageCount") >= 1){
                    PlayerPrefs.SetInt("MissionChina02", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 2);
                    PlayerPrefs.SetInt("MissionComplete2", 2);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple02");
                } else if(PlayerPrefs.GetInt("MissionChina02Shop") == 1 && PlayerPrefs.GetInt("MissionChina02") == 1){
                    PlayerPrefs.SetInt("MissionChina02", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 2);
                    PlayerPrefs.SetInt("MissionComplete2", 2);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple02");
                }

                // Mission 03 reads the saved PowerUpLuckyCoinsCount and needs 110 or more.
                if(PlayerPrefs.GetInt("MissionChina03") == 1 && PlayerPrefs.GetInt("PowerUpLuckyCoinsCount") >= 110){
                    PlayerPrefs.SetInt("MissionChina03", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 3);
                    PlayerPrefs.SetInt("MissionComplete3", 3);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple03");
                } else if(PlayerPrefs.GetInt("MissionChina03Shop") == 1 && PlayerPrefs.GetInt("MissionChina03") == 1){
                    PlayerPrefs.SetInt("MissionChina03", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 3);
                    PlayerPrefs.SetInt("MissionComplete3", 3);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple03");
                }
            }

            //CHINA TEMPLE SET 02:
            if(PlayerPrefs.GetInt("MissionChinaSet2") == 1){
                // Mission 04 reads the static skipRocketsCount, not a saved key, and passes at 20
                // or more.
                if(PlayerPrefs.GetInt("MissionChina04") == 1 && skipRocketsCount >= 20){
                    PlayerPrefs.SetInt("MissionChina04", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    // Mission 04 is slot 1 of China set 2 and writes 4 into MissionComplete and
                    // MissionComplete1.
                    PlayerPrefs.SetInt("MissionComplete", 4);
                    PlayerPrefs.SetInt("MissionComplete1", 4);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple04");
                } else if(PlayerPrefs.GetInt("MissionChina04Shop") == 1 && PlayerPrefs.GetInt("MissionChina04") == 1){
                    PlayerPrefs.SetInt("MissionChina04", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 4);
                    PlayerPrefs.SetInt("MissionComplete1", 4);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple04");
                }

                // Mission 05 reads the saved SpeedUpMission05 and passes at 4 or more.
                if(PlayerPrefs.GetInt("MissionChina05") == 1 && PlayerPrefs.GetInt("SpeedUpMission05") >= 4){
                    PlayerPrefs.SetInt("MissionChina05", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 5);
                    PlayerPrefs.SetInt("MissionComplete2", 5);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple05");
                } else if(PlayerPrefs.GetInt("MissionChina05Shop") == 1 && PlayerPrefs.GetInt("MissionChina05") == 1){
                    PlayerPrefs.SetInt("MissionChina05", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 5);
                    PlayerPrefs.SetInt("MissionComplete2", 5);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple05");
                }

                // Mission 06 caps distance at 300 meters and needs 130 or more coins. A 290-meter
                // run with 140 coins passes; a 310-meter run fails whatever its coins.
                if(PlayerPrefs.GetInt("MissionChina06") == 1 && scoreMeters <= 300 && scoreCoins >= 130){
                    PlayerPrefs.SetInt("MissionChina06", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 6);
                    PlayerPrefs.SetInt("MissionComplete3", 6);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple06");
                } else if(PlayerPrefs.GetInt("MissionChina06Shop") == 1 && PlayerPrefs.GetInt("MissionChina06") == 1){
                    PlayerPrefs.SetInt("MissionChina06", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 6);
                    PlayerPrefs.SetInt("MissionComplete3", 6);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple06");
                }
            }

            //CHINA TEMPLE SET 03:
            if(PlayerPrefs.GetInt("MissionChinaSet3") == 1){
                // Mission 07 needs customMoustacheActive equal to 1 and scoreMeters of 1500 or
                // more. The same custom field is one of the nine tested by stage 0's mission 28.
                if(PlayerPrefs.GetInt("MissionChina07") == 1 && customMoustacheActive == 1 && scoreMeters >= 1500){
                    PlayerPrefs.SetInt("MissionChina07", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 7);
                    PlayerPrefs.SetInt("MissionComplete1", 7);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple07");
                } else if(PlayerPrefs.GetInt("MissionChina07Shop") == 1 && PlayerPrefs.GetInt("MissionChina07") == 1){
                    PlayerPrefs.SetInt("MissionChina07", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 7);
                    PlayerPrefs.SetInt("MissionComplete1", 7);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple07");
                }

                // Mission 08 needs the cannon power-up active and the time since powerUpLastUpdate
                // to be at least powerUpLevel2. For example, with powerUpLastUpdate at 40.0 and
                // powerUpLevel2 at 8, it passes once Time.time reaches 48.0. Time.time is read
                // after the one-second wait.
                if(PlayerPrefs.GetInt("MissionChina08") == 1 && powerUpCannon && Time.time - powerUpLastUpdate >= powerUpLevel2){
                    PlayerPrefs.SetInt("MissionChina08", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 8);
                    PlayerPrefs.SetInt("MissionComplete2", 8);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple08");
                } else if(PlayerPrefs.GetInt("MissionChina08Shop") == 1 && PlayerPrefs.GetInt("MissionChina08") == 1){
                    // Bought, mission 08 needs neither an active cannon nor any elapsed time. It
                    // writes the same slot-2 keys.
                    PlayerPrefs.SetInt("MissionChina08", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 8);
                    PlayerPrefs.SetInt("MissionComplete2", 8);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2= PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission= PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple08");
                }

                // Mission 09 needs speedUpGameCount of 6 or more in the run.
                if(PlayerPrefs.GetInt("MissionChina09") == 1 && speedUpGameCount >= 6){
                    PlayerPrefs.SetInt("MissionChina09", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 9);
                    PlayerPrefs.SetInt("MissionComplete3", 9);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple09");
                } else if(PlayerPrefs.GetInt("MissionChina09Shop") == 1 && PlayerPrefs.GetInt("MissionChina09") == 1){
                    PlayerPrefs.SetInt("MissionChina09", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 9);
                    PlayerPrefs.SetInt("MissionComplete3", 9);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple09");
                }
            }

            //CHINA TEMPLE SET 04:
            if(PlayerPrefs.GetInt("MissionChinaSet4") == 1){
                // Mission 10 reads the saved CannonMeters and passes at 1500 or more.
                if(PlayerPrefs.GetInt("MissionChina10") == 1 && PlayerPrefs.GetInt("CannonMeters") >= 1500){
                    PlayerPrefs.SetInt("MissionChina10", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    // On the goal path CannonMeters is clamped to exactly 1500, so a saved 1720
                    // becomes 1500. Any excess beyond the threshold is dropped.
                    PlayerPrefs.SetInt("CannonMeters", 1500);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 10);
                    PlayerPrefs.SetInt("MissionComplete1", 10);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple10");
                } else if(PlayerPrefs.GetInt("MissionChina10Shop") == 1 && PlayerPrefs.GetInt("MissionChina10") == 1){
                    PlayerPrefs.SetInt("MissionChina10", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    // The shop path sets CannonMeters to 0 instead, so a purchase erases all
                    // progress saved under that key.
                    PlayerPrefs.SetInt("CannonMeters", 0);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 10);
                    PlayerPrefs.SetInt("MissionComplete1", 10);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple10");
                }

                // Mission 11 reads the same saved CoinsTakenAboveBirds as stage 0's mission 10,
                // which passes at 50, but needs 500. Neither mission resets the key.
                if(PlayerPrefs.GetInt("MissionChina11") == 1 && PlayerPrefs.GetInt("CoinsTakenAboveBirds") >= 500){
                    PlayerPrefs.SetInt("MissionChina11", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 11);
                    PlayerPrefs.SetInt("MissionComplete2", 11);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple11");
                } else if(PlayerPrefs.GetInt("MissionChina11Shop") == 1 && PlayerPrefs.GetInt("MissionChina11") == 1){
                    PlayerPrefs.SetInt("MissionChina11", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 11);
                    PlayerPrefs.SetInt("MissionComplete2", 11);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple11");
                }

                // Mission 12 reads the saved SkipDragonsCount and passes at 40 or more.
                if(PlayerPrefs.GetInt("MissionChina12") == 1 && PlayerPrefs.GetInt("SkipDragonsCount") >= 40){
                    PlayerPrefs.SetInt("MissionChina12", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 12);
                    PlayerPrefs.SetInt("MissionComplete3", 12);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple12");
                } else if(PlayerPrefs.GetInt("MissionChina12Shop") == 1 && PlayerPrefs.GetInt("MissionChina12") == 1){
                    PlayerPrefs.SetInt("MissionChina12", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 12);
                    PlayerPrefs.SetInt("MissionComplete3", 12);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple12");
                }
            }

            //CHINA TEMPLE SET 05:
            if(PlayerPrefs.GetInt("MissionChinaSet5") == 1){
                // Mission 13 needs scorePowerUps equal to exactly 0 and scoreCoins of 250 or more.
                // This is an equality, unlike stage 0's mission 12, which accepts any value of 0
                // or less.
                if(PlayerPrefs.GetInt("MissionChina13") == 1 && scorePowerUps == 0 && scoreCoins >= 250){
                    PlayerPrefs.SetInt("MissionChina13", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 13);
                    PlayerPrefs.SetInt("MissionComplete1", 13);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple13");
                } else if(PlayerPrefs.GetInt("MissionChina13Shop") == 1 && PlayerPrefs.GetInt("MissionChina13") == 1){
                    PlayerPrefs.SetInt("MissionChina13", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 13);
                    PlayerPrefs.SetInt("MissionComplete1", 13);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple13");
                }

                // Mission 14 needs scoreMeters of 2000 or more and utilityReviveUsageCount of 1 or
                // more. Unlike stage 0's mission 11, no purchase flag is checked.
                if(PlayerPrefs.GetInt("MissionChina14") == 1 && scoreMeters >= 2000 && utilityReviveUsageCount >= 1){
                    PlayerPrefs.SetInt("MissionChina14", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 14);
                    PlayerPrefs.SetInt("MissionComplete2", 14);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple14");
                } else if(PlayerPrefs.GetInt("MissionChina14Shop") == 1 && PlayerPrefs.GetInt("MissionChina14") == 1){
                    PlayerPrefs.SetInt("MissionChina14", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 14);
                    PlayerPrefs.SetInt("MissionComplete2", 14);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple14");
                }

                // Mission 15 needs the super power-up active when the test runs and the saved
                // SuperDestroyedEnemiesCount at 30 or more.
                if(PlayerPrefs.GetInt("MissionChina15") == 1 && powerUpSuper && PlayerPrefs.GetInt("SuperDestroyedEnemiesCount") >= 30){
                    PlayerPrefs.SetInt("MissionChina15", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 15);
                    PlayerPrefs.SetInt("MissionComplete3", 15);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple15");
                } else if(PlayerPrefs.GetInt("MissionChina15Shop") == 1 && PlayerPrefs.GetInt("MissionChina15") == 1){
                    PlayerPrefs.SetInt("MissionChina15", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 15);
                    PlayerPrefs.SetInt("MissionComplete3", 15);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple15");
                }
            }

            //CHINA TEMPLE SET 06:
            if(PlayerPrefs.GetInt("MissionChinaSet6") == 1){
                // Mission 16 needs the cannon power-up off at test time and powerUpCannonHits at 3
                // or more. Mission 08 needs the cannon on, so a single test cannot meet both
                // cannon conditions.
                if(PlayerPrefs.GetInt("MissionChina16") == 1 && !powerUpCannon && powerUpCannonHits >= 3){
                    PlayerPrefs.SetInt("MissionChina16", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 16);
                    PlayerPrefs.SetInt("MissionComplete1", 16);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple16");
                } else if(PlayerPrefs.GetInt("MissionChina16Shop") == 1 && PlayerPrefs.GetInt("MissionChina16") == 1){
                    PlayerPrefs.SetInt("MissionChina16", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 16);
                    PlayerPrefs.SetInt("MissionComplete1", 16);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple16");
                }

                // Mission 17 needs a total score of 10000 or more, ten times stage 0's mission 05.
                if(PlayerPrefs.GetInt("MissionChina17") == 1 && score >= 10000){
                    PlayerPrefs.SetInt("MissionChina17", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 17);
                    PlayerPrefs.SetInt("MissionComplete2", 17);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple17");
                } else if(PlayerPrefs.GetInt("MissionChina17Shop") == 1 && PlayerPrefs.GetInt("MissionChina17") == 1){
                    PlayerPrefs.SetInt("MissionChina17", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 17);
                    PlayerPrefs.SetInt("MissionComplete2", 17);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple17");
                }

                // Mission 18 needs the lucky power-up active and luckyBadgeCoinsCompleteCount of 1
                // or more.
                if(PlayerPrefs.GetInt("MissionChina18") == 1 && powerUpLucky && luckyBadgeCoinsCompleteCount >= 1){
                    PlayerPrefs.SetInt("MissionChina18", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 18);
                    PlayerPrefs.SetInt("MissionComplete3", 18);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple18");
                } else if(PlayerPrefs.GetInt("MissionChina18Shop") == 1 && PlayerPrefs.GetInt("MissionChina18") == 1){
                    PlayerPrefs.SetInt("MissionChina18", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 18);
                    PlayerPrefs.SetInt("MissionComplete3", 18);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple18");
                }
            }

            //CHINA TEMPLE SET 07:
            if(PlayerPrefs.GetInt("MissionChinaSet7") == 1){
                // Mission 19 reads the static johnSideHold field of Player_Controler and passes
                // when it is 40 or more.
                if(PlayerPrefs.GetInt("MissionChina19") == 1 && Player_Controler.johnSideHold >= 40f){
                    PlayerPrefs.SetInt("MissionChina19", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 19);
                    PlayerPrefs.SetInt("MissionComplete1", 19);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple19");
                } else if(PlayerPrefs.GetInt("MissionChina19Shop") == 1 && PlayerPrefs.GetInt("MissionChina19") == 1){
                    PlayerPrefs.SetInt("MissionChina19", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 19);
                    PlayerPrefs.SetInt("MissionComplete1", 19);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple19");
                }

                // Mission 20 needs SuperHeadStartUsageCount of 3 or more, the counter that mission
                // 02 needs at 1.
                if(PlayerPrefs.GetInt("MissionChina20") == 1 && PlayerPrefs.GetInt("SuperHeadStartUsageCount") >= 3){
                    PlayerPrefs.SetInt("MissionChina20", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 20);
                    PlayerPrefs.SetInt("MissionComplete2", 20);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple20");
                } else if(PlayerPrefs.GetInt("MissionChina20Shop") == 1 && PlayerPrefs.GetInt("MissionChina20") == 1){
                    PlayerPrefs.SetInt("MissionChina20", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 20);
                    PlayerPrefs.SetInt("MissionComplete2", 20);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple20");
                }

                // Mission 21 reads the saved PowerUpsComplete and passes at 5 or more.
                if(PlayerPrefs.GetInt("MissionChina21") == 1 && PlayerPrefs.GetInt("PowerUpsComplete") >= 5){
                    PlayerPrefs.SetInt("MissionChina21", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 21);
                    PlayerPrefs.SetInt("MissionComplete3", 21);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple21");
                } else if(PlayerPrefs.GetInt("MissionChina21Shop") == 1 && PlayerPrefs.GetInt("MissionChina21") == 1){
                    PlayerPrefs.SetInt("MissionChina21", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 21);
                    PlayerPrefs.SetInt("MissionComplete3", 21);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple21");
                }
            }

            //CHINA TEMPLE SET 08:
            if(PlayerPrefs.GetInt("MissionChinaSet8") == 1){
                // Mission 22 reads the saved MagnetCoins and needs 800 or more. Mission 24 reads
                // the separate static powerUpMagnetCoinsCount with a threshold of 100.
                if(PlayerPrefs.GetInt("MissionChina22") == 1 && PlayerPrefs.GetInt("MagnetCoins") >= 800){
                    PlayerPrefs.SetInt("MissionChina22", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 22);
                    PlayerPrefs.SetInt("MissionComplete1", 22);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple22");
                } else if(PlayerPrefs.GetInt("MissionChina22Shop") == 1 && PlayerPrefs.GetInt("MissionChina22") == 1){
                    PlayerPrefs.SetInt("MissionChina22", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 22);
                    PlayerPrefs.SetInt("MissionComplete1", 22);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple22");
                }

                // Mission 23 reads the saved UpgradedPowerUps and passes at 3 or more.
                if(PlayerPrefs.GetInt("MissionChina23") == 1 && PlayerPrefs.GetInt("UpgradedPowerUps") >= 3){
                    PlayerPrefs.SetInt("MissionChina23", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 23);
                    PlayerPrefs.SetInt("MissionComplete2", 23);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple23");
                } else if(PlayerPrefs.GetInt("MissionChina23Shop") == 1 && PlayerPrefs.GetInt("MissionChina23") == 1){
                    PlayerPrefs.SetInt("MissionChina23", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 23);
                    PlayerPrefs.SetInt("MissionComplete2", 23);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple23");
                }

                // Mission 24 uses the static powerUpMagnetCoinsCount, not the saved MagnetCoins,
                // and passes at 100 or more.
                if(PlayerPrefs.GetInt("MissionChina24") == 1 && powerUpMagnetCoinsCount >= 100){
                    PlayerPrefs.SetInt("MissionChina24", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 24);
                    PlayerPrefs.SetInt("MissionComplete3", 24);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple24");
                } else if(PlayerPrefs.GetInt("MissionChina24Shop") == 1 && PlayerPrefs.GetInt("MissionChina24") == 1){
                    PlayerPrefs.SetInt("MissionChina24", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 24);
                    PlayerPrefs.SetInt("MissionComplete3", 24);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple24");
                }
            }

            //CHINA TEMPLE SET 09:
            if(PlayerPrefs.GetInt("MissionChinaSet9") == 1){
                // Mission 25 needs utilityReviveUsageCount of 3 or more, the field that mission 14
                // needs at 1.
                if(PlayerPrefs.GetInt("MissionChina25") == 1 && utilityReviveUsageCount >= 3){
                    PlayerPrefs.SetInt("MissionChina25", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 25);
                    PlayerPrefs.SetInt("MissionComplete1", 25);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple25");
                } else if(PlayerPrefs.GetInt("MissionChina25Shop") == 1 && PlayerPrefs.GetInt("MissionChina25") == 1){
                    PlayerPrefs.SetInt("MissionChina25", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 25);
                    PlayerPrefs.SetInt("MissionComplete1", 25);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple25");
                }

                // Mission 26 needs the sweet power-up active and scoreMeters in the closed range
                // 500 to 1500. Both 500 and 1500 pass, while 499 and 1501 fail.
                if(PlayerPrefs.GetInt("MissionChina26") == 1 && powerUpSweet && scoreMeters >= 500 && scoreMeters <= 1500){
                    PlayerPrefs.SetInt("MissionChina26", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 26);
                    PlayerPrefs.SetInt("MissionComplete2", 26);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple26");
                } else if(PlayerPrefs.GetInt("MissionChina26Shop") == 1 && PlayerPrefs.GetInt("MissionChina26") == 1){
                    PlayerPrefs.SetInt("MissionChina26", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 26);
                    PlayerPrefs.SetInt("MissionComplete2", 26);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple26");
                }

                // Mission 27 reads the saved SpeedUpChinaSkipCount and passes at 40 or more.
                if(PlayerPrefs.GetInt("MissionChina27") == 1 && PlayerPrefs.GetInt("SpeedUpChinaSkipCount") >= 40){
                    PlayerPrefs.SetInt("MissionChina27", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 27);
                    PlayerPrefs.SetInt("MissionComplete3", 27);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple27");
                } else if(PlayerPrefs.GetInt("MissionChina27Shop") == 1 && PlayerPrefs.GetInt("MissionChina27") == 1){
                    PlayerPrefs.SetInt("MissionChina27", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 27);
                    PlayerPrefs.SetInt("MissionComplete3", 27);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple27");
                }
            }

            //CHINA TEMPLE SET 10:
            if(PlayerPrefs.GetInt("MissionChinaSet10") == 1){
                // Mission 28 uses the static speedUpsMission28 and passes at 2 or more.
                if(PlayerPrefs.GetInt("MissionChina28") == 1 && speedUpsMission28 >= 2){
                    PlayerPrefs.SetInt("MissionChina28", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 28);
                    PlayerPrefs.SetInt("MissionComplete1", 28);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("CompleteMission", "DragonsTemple28");
                } else if(PlayerPrefs.GetInt("MissionChina28Shop") == 1 && PlayerPrefs.GetInt("MissionChina28") == 1){
                    PlayerPrefs.SetInt("MissionChina28", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 28);
                    PlayerPrefs.SetInt("MissionComplete1", 28);
                    PlayerPrefs.SetInt("CheckMission1", 1);
                    checkMission1 = PlayerPrefs.GetInt("CheckMission1");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionOne", 1);
                    utilityMisionOne = PlayerPrefs.GetInt("DragonsMissionOne");
                    UpdateFlurry("BuyMission", "DragonsTemple28");
                }

                // Mission 29 depends only on the static bool completeDragonsMission29 of
                // Player_Controler, with no threshold of its own.
                if(PlayerPrefs.GetInt("MissionChina29") == 1 && Player_Controler.completeDragonsMission29){
                    PlayerPrefs.SetInt("MissionChina29", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 29);
                    PlayerPrefs.SetInt("MissionComplete2", 29);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("CompleteMission", "DragonsTemple29");
                } else if(PlayerPrefs.GetInt("MissionChina29Shop") == 1 && PlayerPrefs.GetInt("MissionChina29") == 1){
                    PlayerPrefs.SetInt("MissionChina29", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 29);
                    PlayerPrefs.SetInt("MissionComplete2", 29);
                    PlayerPrefs.SetInt("CheckMission2", 1);
                    checkMission2 = PlayerPrefs.GetInt("CheckMission2");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionTwo", 1);
                    utilityMisionTwo = PlayerPrefs.GetInt("DragonsMissionTwo");
                    UpdateFlurry("BuyMission", "DragonsTemple29");
                }

                // Mission 30 needs superPowerDestroyEnemiesCount of 8 or more and scoreMeters of
                // 2000 or less. A 1900-meter run with 9 destroyed passes; a 2100-meter run fails.
                if(PlayerPrefs.GetInt("MissionChina30") == 1 && superPowerDestroyEnemiesCount >= 8 && scoreMeters <= 2000){
                    PlayerPrefs.SetInt("MissionChina30", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 30);
                    PlayerPrefs.SetInt("MissionComplete3", 30);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("CompleteMission", "DragonsTemple30");
                } else if(PlayerPrefs.GetInt("MissionChina30Shop") == 1 && PlayerPrefs.GetInt("MissionChina30") == 1){
                    // This is the last shop path of stage 1. After it, the coroutine ends with no
                    // further yield, so every mission above was tested in the single frame that
                    // followed the wait.
                    PlayerPrefs.SetInt("MissionChina30", 2);
                    PlayerPrefs.SetInt("ChinaMissionsCompleted", PlayerPrefs.GetInt("ChinaMissionsCompleted") + 1);
                    missionComplete = true;
                    PlayerPrefs.SetInt("MissionComplete", 30);
                    PlayerPrefs.SetInt("MissionComplete3", 30);
                    PlayerPrefs.SetInt("CheckMission3", 1);
                    checkMission3 = PlayerPrefs.GetInt("CheckMission3");
                    PlayerPrefs.SetInt("CheckNextMission", 1);
                    checkNextMission = PlayerPrefs.GetInt("CheckNextMission");
                    PlayerPrefs.SetInt("DragonsMissionThree", 1);
                    utilityMisionThree = PlayerPrefs.GetInt("DragonsMissionThree");
                    UpdateFlurry("BuyMission", "DragonsTemple30");
                }
            }
        }
    }
}
