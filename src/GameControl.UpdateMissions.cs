/*
 * Chooses the three active mission IDs for the selected stage from saved set flags, and raises
 * each chosen mission's saved value to at least 1. Stage 0 reads the MissionRoyalSet1..10 keys and
 * stage 1 reads the MissionChinaSet1..10 keys; the first set flag that matches decides the result.
 * Set n gives mission IDs 3n-2, 3n-1 and 3n, which are written both to the static missions list
 * and to missionOneActive, missionTwoActive and missionThreeActive. If the stage is neither 0 nor
 * 1, or no set flag matches, the list holds three zeros and the three active fields keep their
 * previous values.
 */
using UnityEngine;

public partial class GameControl : MonoBehaviour
{
    /// <summary>
    /// Works only on static GameControl state, so it should run after selectedStage has been set.
    /// The missions field must already hold a list, because Clear is called on it without a null
    /// check. Each call rebuilds the list from scratch instead of adding to what a previous call
    /// left there.
    /// </summary>
    public static void UpdateMissions()
    {
        // Clearing and then adding three zeros makes indexes 0 to 2 exist before any branch
        // assigns by index; assigning missions[0] on a shorter list would throw
        // ArgumentOutOfRangeException. The zeros remain as the result when nothing below matches.
        missions.Clear();
        missions.Add(0);
        missions.Add(0);
        missions.Add(0);

        // Only stages 0 and 1 are handled, so any other selectedStage value ends here with the
        // three zero entries.
        if(GameControl.selectedStage == 0)
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a flag that was
            // never set never matches. Because this is an else-if chain, the lowest-numbered set
            // whose flag equals exactly 1 wins; if Set1 and Set4 both hold 1, only Set1's missions
            // are used.
            if (PlayerPrefs.GetInt("MissionRoyalSet1") == 1)
            {
                // The <= 1 test turns a missing, zero or negative value into 1 and rewrites an
                // existing 1 unchanged, while any value above 1 is kept. After this step each of
                // the three chosen missions has a stored value of at least 1. These writes go
                // through PlayerPrefs, which Unity persists on an explicit PlayerPrefs.Save or on
                // application quit; neither is done in this method.
                if (PlayerPrefs.GetInt("MissionRoyal01") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal01", 1);
                if (PlayerPrefs.GetInt("MissionRoyal02") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal02", 1);
                if (PlayerPrefs.GetInt("MissionRoyal03") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal03", 1);

                // Each active field mirrors the list entry at the same position, so code that
                // reads either source sees the same IDs. Set 1 maps to IDs 1, 2 and 3, matching
                // the numeric suffixes of the keys normalised just above.
                GameControl.missionOneActive = 1;
                missions[0] = 1;
                GameControl.missionTwoActive = 2;
                missions[1] = 2;
                GameControl.missionThreeActive = 3;
                missions[2] = 3;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet2") == 1)
            {
                // Same normalisation for the second set's keys, suffixes 04 to 06; only one set's
                // keys are ever touched per call.
                if (PlayerPrefs.GetInt("MissionRoyal04") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal04", 1);
                if (PlayerPrefs.GetInt("MissionRoyal05") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal05", 1);
                if (PlayerPrefs.GetInt("MissionRoyal06") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal06", 1);

                // Worked from the rule 3n-2: set 2 gives 3*2-2 = 4, followed by 5 and 6.
                GameControl.missionOneActive = 4;
                missions[0] = 4;
                GameControl.missionTwoActive = 5;
                missions[1] = 5;
                GameControl.missionThreeActive = 6;
                missions[2] = 6;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet3") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal07") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal07", 1);
                if (PlayerPrefs.GetInt("MissionRoyal08") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal08", 1);
                if (PlayerPrefs.GetInt("MissionRoyal09") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal09", 1);

                GameControl.missionOneActive = 7;
                missions[0] = 7;
                GameControl.missionTwoActive = 8;
                missions[1] = 8;
                GameControl.missionThreeActive = 9;
                missions[2] = 9;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet4") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal10") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal10", 1);
                if (PlayerPrefs.GetInt("MissionRoyal11") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal11", 1);
                if (PlayerPrefs.GetInt("MissionRoyal12") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal12", 1);

                // Set 4 gives 3*4-2 = 10, so IDs 10, 11 and 12, matching keys MissionRoyal10 to
                // MissionRoyal12.
                GameControl.missionOneActive = 10;
                missions[0] = 10;
                GameControl.missionTwoActive = 11;
                missions[1] = 11;
                GameControl.missionThreeActive = 12;
                missions[2] = 12;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet5") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal13") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal13", 1);
                if (PlayerPrefs.GetInt("MissionRoyal14") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal14", 1);
                if (PlayerPrefs.GetInt("MissionRoyal15") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal15", 1);

                GameControl.missionOneActive = 13;
                missions[0] = 13;
                GameControl.missionTwoActive = 14;
                missions[1] = 14;
                GameControl.missionThreeActive = 15;
                missions[2] = 15;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet6") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal16") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal16", 1);
                if (PlayerPrefs.GetInt("MissionRoyal17") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal17", 1);
                if (PlayerPrefs.GetInt("MissionRoyal18") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal18", 1);

                GameControl.missionOneActive = 16;
                missions[0] = 16;
                GameControl.missionTwoActive = 17;
                missions[1] = 17;
                GameControl.missionThreeActive = 18;
                missions[2] = 18;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet7") == 1)
            {
                // Keys 19 to 21 belong to set 7, since 3*7-2 = 19.
                if (PlayerPrefs.GetInt("MissionRoyal19") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal19", 1);
                if (PlayerPrefs.GetInt("MissionRoyal20") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal20", 1);
                if (PlayerPrefs.GetInt("MissionRoyal21") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal21", 1);

                GameControl.missionOneActive = 19;
                missions[0] = 19;
                GameControl.missionTwoActive = 20;
                missions[1] = 20;
                GameControl.missionThreeActive = 21;
                missions[2] = 21;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet8") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal22") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal22", 1);
                if (PlayerPrefs.GetInt("MissionRoyal23") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal23", 1);
                if (PlayerPrefs.GetInt("MissionRoyal24") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal24", 1);

                GameControl.missionOneActive = 22;
                missions[0] = 22;
                GameControl.missionTwoActive = 23;
                missions[1] = 23;
                GameControl.missionThreeActive = 24;
                missions[2] = 24;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet9") == 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal25") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal25", 1);
                if (PlayerPrefs.GetInt("MissionRoyal26") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal26", 1);
                if (PlayerPrefs.GetInt("MissionRoyal27") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal27", 1);

                GameControl.missionOneActive = 25;
                missions[0] = 25;
                GameControl.missionTwoActive = 26;
                missions[1] = 26;
                GameControl.missionThreeActive = 27;
                missions[2] = 27;
            }
            else if (PlayerPrefs.GetInt("MissionRoyalSet10") >= 1)
            {
                if (PlayerPrefs.GetInt("MissionRoyal28") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal28", 1);
                if (PlayerPrefs.GetInt("MissionRoyal29") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal29", 1);
                if (PlayerPrefs.GetInt("MissionRoyal30") <= 1)
                    PlayerPrefs.SetInt("MissionRoyal30", 1);

                // The last set produces the highest IDs, 28, 29 and 30, so stage 0 IDs produced
                // here range from 1 to 30, with 0 meaning no set matched.
                GameControl.missionOneActive = 28;
                missions[0] = 28;
                GameControl.missionTwoActive = 29;
                missions[1] = 29;
                GameControl.missionThreeActive = 30;
                missions[2] = 30;
            }
        }
        else if (GameControl.selectedStage == 1)
        {
            // Stage 1 follows the same chain as stage 0, but with the MissionChina keys, and it
            // produces the same numeric IDs. An ID such as 1 is therefore only meaningful together
            // with selectedStage: here it corresponds to MissionChina01, not MissionRoyal01.
            // Priority again goes to the lowest-numbered set whose flag equals exactly 1.
            if (PlayerPrefs.GetInt("MissionChinaSet1") == 1)
            {
                // Missing or zero China mission values are raised to 1, values of 1 are rewritten
                // as 1, and values above 1 are left as they are, exactly as in the Royal branch.
                if (PlayerPrefs.GetInt("MissionChina01") <= 1)
                    PlayerPrefs.SetInt("MissionChina01", 1);
                if (PlayerPrefs.GetInt("MissionChina02") <= 1)
                    PlayerPrefs.SetInt("MissionChina02", 1);
                if (PlayerPrefs.GetInt("MissionChina03") <= 1)
                    PlayerPrefs.SetInt("MissionChina03", 1);

                // These assignments overwrite the zeros placed at the start, keeping each active
                // field and its list slot in step.
                GameControl.missionOneActive = 1;
                missions[0] = 1;
                GameControl.missionTwoActive = 2;
                missions[1] = 2;
                GameControl.missionThreeActive = 3;
                missions[2] = 3;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet2") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina04") <= 1)
                    PlayerPrefs.SetInt("MissionChina04", 1);
                if (PlayerPrefs.GetInt("MissionChina05") <= 1)
                    PlayerPrefs.SetInt("MissionChina05", 1);
                if (PlayerPrefs.GetInt("MissionChina06") <= 1)
                    PlayerPrefs.SetInt("MissionChina06", 1);

                GameControl.missionOneActive = 4;
                missions[0] = 4;
                GameControl.missionTwoActive = 5;
                missions[1] = 5;
                GameControl.missionThreeActive = 6;
                missions[2] = 6;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet3") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina07") <= 1)
                    PlayerPrefs.SetInt("MissionChina07", 1);
                if (PlayerPrefs.GetInt("MissionChina08") <= 1)
                    PlayerPrefs.SetInt("MissionChina08", 1);
                if (PlayerPrefs.GetInt("MissionChina09") <= 1)
                    PlayerPrefs.SetInt("MissionChina09", 1);

                GameControl.missionOneActive = 7;
                missions[0] = 7;
                GameControl.missionTwoActive = 8;
                missions[1] = 8;
                GameControl.missionThreeActive = 9;
                missions[2] = 9;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet4") == 1)
            {
                // Set 4 of this stage normalises keys 10 to 12 and then assigns IDs 10 to 12.
                if (PlayerPrefs.GetInt("MissionChina10") <= 1)
                    PlayerPrefs.SetInt("MissionChina10", 1);
                if (PlayerPrefs.GetInt("MissionChina11") <= 1)
                    PlayerPrefs.SetInt("MissionChina11", 1);
                if (PlayerPrefs.GetInt("MissionChina12") <= 1)
                    PlayerPrefs.SetInt("MissionChina12", 1);

                GameControl.missionOneActive = 10;
                missions[0] = 10;
                GameControl.missionTwoActive = 11;
                missions[1] = 11;
                GameControl.missionThreeActive = 12;
                missions[2] = 12;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet5") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina13") <= 1)
                    PlayerPrefs.SetInt("MissionChina13", 1);
                if (PlayerPrefs.GetInt("MissionChina14") <= 1)
                    PlayerPrefs.SetInt("MissionChina14", 1);
                if (PlayerPrefs.GetInt("MissionChina15") <= 1)
                    PlayerPrefs.SetInt("MissionChina15", 1);

                GameControl.missionOneActive = 13;
                missions[0] = 13;
                GameControl.missionTwoActive = 14;
                missions[1] = 14;
                GameControl.missionThreeActive = 15;
                missions[2] = 15;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet6") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina16") <= 1)
                    PlayerPrefs.SetInt("MissionChina16", 1);
                if (PlayerPrefs.GetInt("MissionChina17") <= 1)
                    PlayerPrefs.SetInt("MissionChina17", 1);
                if (PlayerPrefs.GetInt("MissionChina18") <= 1)
                    PlayerPrefs.SetInt("MissionChina18", 1);

                // Set 6 gives 3*6-2 = 16, so IDs 16, 17 and 18.
                GameControl.missionOneActive = 16;
                missions[0] = 16;
                GameControl.missionTwoActive = 17;
                missions[1] = 17;
                GameControl.missionThreeActive = 18;
                missions[2] = 18;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet7") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina19") <= 1)
                    PlayerPrefs.SetInt("MissionChina19", 1);
                if (PlayerPrefs.GetInt("MissionChina20") <= 1)
                    PlayerPrefs.SetInt("MissionChina20", 1);
                if (PlayerPrefs.GetInt("MissionChina21") <= 1)
                    PlayerPrefs.SetInt("MissionChina21", 1);

                GameControl.missionOneActive = 19;
                missions[0] = 19;
                GameControl.missionTwoActive = 20;
                missions[1] = 20;
                GameControl.missionThreeActive = 21;
                missions[2] = 21;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet8") == 1)
            {
                if (PlayerPrefs.GetInt("MissionChina22") <= 1)
                    PlayerPrefs.SetInt("MissionChina22", 1);
                if (PlayerPrefs.GetInt("MissionChina23") <= 1)
                    PlayerPrefs.SetInt("MissionChina23", 1);
                if (PlayerPrefs.GetInt("MissionChina24") <= 1)
                    PlayerPrefs.SetInt("MissionChina24", 1);

                GameControl.missionOneActive = 22;
                missions[0] = 22;
                GameControl.missionTwoActive = 23;
                missions[1] = 23;
                GameControl.missionThreeActive = 24;
                missions[2] = 24;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet9") == 1)
            {
                // Set 9 covers keys 25 to 27; it is the last set that requires the flag to equal
                // exactly 1.
                if (PlayerPrefs.GetInt("MissionChina25") <= 1)
                    PlayerPrefs.SetInt("MissionChina25", 1);
                if (PlayerPrefs.GetInt("MissionChina26") <= 1)
                    PlayerPrefs.SetInt("MissionChina26", 1);
                if (PlayerPrefs.GetInt("MissionChina27") <= 1)
                    PlayerPrefs.SetInt("MissionChina27", 1);

                GameControl.missionOneActive = 25;
                missions[0] = 25;
                GameControl.missionTwoActive = 26;
                missions[1] = 26;
                GameControl.missionThreeActive = 27;
                missions[2] = 27;
            }
            else if (PlayerPrefs.GetInt("MissionChinaSet10") >= 1)
            {
                // Normalises the last three China mission values, suffixes 28 to 30, before they
                // are made active.
                if (PlayerPrefs.GetInt("MissionChina28") <= 1)
                    PlayerPrefs.SetInt("MissionChina28", 1);
                if (PlayerPrefs.GetInt("MissionChina29") <= 1)
                    PlayerPrefs.SetInt("MissionChina29", 1);
                if (PlayerPrefs.GetInt("MissionChina30") <= 1)
                    PlayerPrefs.SetInt("MissionChina30", 1);

                // The highest IDs for this stage are 28 to 30. Once this branch or any other
                // matching branch finishes, nothing else in the method runs, so exactly one set,
                // or none, is applied per call.
                GameControl.missionOneActive = 28;
                missions[0] = 28;
                GameControl.missionTwoActive = 29;
                missions[1] = 29;
                GameControl.missionThreeActive = 30;
                missions[2] = 30;
            }
        }
    }
}
