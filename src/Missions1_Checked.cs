/*
 * Animates the check box of the first mission slot when a check is requested, and records in
 * PlayerPrefs that the mark was seen. Update polls two shared flags: GameControl.missionCheck1
 * runs SelectCheckMission once and is cleared here, while GameControl.missionsCheckBoxEmpty is
 * only read and replays Check_Empty each frame it stays set. SelectCheckMission picks the mission
 * key from the stage and the slot code in GameControl.missions[0], compares the saved value with
 * its Checked companion, plays a clip, then sets the companion to 1.
 */
using UnityEngine;

public class Missions1_Checked : MonoBehaviour
{

    /// <summary>
    /// Animated sprite on the same GameObject; Start must fetch it before Update can play clips.
    /// </summary>
    private tk2dAnimatedSprite animSprite;

    void Start()
    {
        animSprite = GetComponent<tk2dAnimatedSprite>();
    }

    void Update()
    {
        // One-shot request: the check runs once per raise of the flag, because the flag is cleared
        // right after.
        if(GameControl.missionCheck1)
        {
            SelectCheckMission();
            GameControl.missionCheck1 = false;
        }

        // This flag is not cleared here, so Check_Empty is played again on each frame while it
        // stays set, and in the same frame it runs after any clip chosen above, replacing it.
        if(GameControl.missionsCheckBoxEmpty)
        {
           animSprite.Play("Check_Empty");
        }
    }

    /// <summary>
    /// Reads and writes PlayerPrefs, so each call can change what the next call plays; see the
    /// trace in the first mission case below.
    /// </summary>
    void SelectCheckMission()
    {
        // Stage 0 uses the MissionRoyal keys and stage 1 the MissionChina keys; any other stage
        // plays nothing and writes nothing.
        if(GameControl.selectedStage == 0)
        {
            // Slot codes outside the listed ones, such as 2 or 30, match no case and leave both
            // the sprite and the saved data untouched.
            switch(GameControl.missions[0])
            {
                case 0:
                    // Empty slot: plays Empty and writes nothing.
                    animSprite.Play("Empty"); // Missions - Select and Game
                    break;
                case 1:
                    // Trace for code 1 with MissionRoyal01 at 2: the first call finds
                    // MissionRoyal01Checked at 0 (or missing, which PlayerPrefs.GetInt reads as
                    // 0), plays Check_Empty and then stores 1; the next call finds 1 and plays
                    // Check_Animation.
                    if(PlayerPrefs.GetInt("MissionRoyal01") == 2 && PlayerPrefs.GetInt("MissionRoyal01Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-01
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal01") == 2 && PlayerPrefs.GetInt("MissionRoyal01Checked") == 1)
                    {
                        // Reached only when the Checked key is already 1, meaning an earlier call
                        // has shown this mission.
                        animSprite.Play("Check_Animation"); // RC-01
                    }

                    // The write comes after both reads, so this call still sees the old Checked
                    // value; moving it earlier would skip the Check_Empty step on the first
                    // request.
                    if(PlayerPrefs.GetInt("MissionRoyal01") == 2)
                    {
                        // Written whenever the mission value is 2, even when Checked held some
                        // value other than 0 or 1, in which case no clip was played above.
                        PlayerPrefs.SetInt("MissionRoyal01Checked", 1);
                    }
                    break;
                case 4:
                    // When MissionRoyal04 is not 2, neither clip plays and the Checked key is left
                    // alone; the same holds for every mission case in this method.
                    if(PlayerPrefs.GetInt("MissionRoyal04") == 2 && PlayerPrefs.GetInt("MissionRoyal04Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-02
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal04") == 2 && PlayerPrefs.GetInt("MissionRoyal04Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-02
                    }

                    // Code 4 follows the same read-then-mark order as code 1, with the
                    // MissionRoyal04 pair of keys.
                    if(PlayerPrefs.GetInt("MissionRoyal04") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal04Checked", 1);
                    }
                    break;
                case 7:
                    // Code 7 uses MissionRoyal07 and MissionRoyal07Checked; the key digits repeat
                    // the slot code.
                    if(PlayerPrefs.GetInt("MissionRoyal07") == 2 && PlayerPrefs.GetInt("MissionRoyal07Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-03
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal07") == 2 && PlayerPrefs.GetInt("MissionRoyal07Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-03
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal07") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal07Checked", 1);
                    }
                    break;
                case 10:
                    // Code 10, like codes 13 through 25 below, repeats the pattern with its own
                    // pair of keys and no extra step.
                    if(PlayerPrefs.GetInt("MissionRoyal10") == 2 && PlayerPrefs.GetInt("MissionRoyal10Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-04
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal10") == 2 && PlayerPrefs.GetInt("MissionRoyal10Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-04
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal10") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal10Checked", 1);
                    }
                    break;
                case 13:
                    if(PlayerPrefs.GetInt("MissionRoyal13") == 2 && PlayerPrefs.GetInt("MissionRoyal13Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-05
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal13") == 2 && PlayerPrefs.GetInt("MissionRoyal13Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-05
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal13") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal13Checked", 1);
                    }
                    break;
                case 16:
                    if(PlayerPrefs.GetInt("MissionRoyal16") == 2 && PlayerPrefs.GetInt("MissionRoyal16Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-06
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal16") == 2 && PlayerPrefs.GetInt("MissionRoyal16Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-06
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal16") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal16Checked", 1);
                    }
                    break;
                case 19:
                    if(PlayerPrefs.GetInt("MissionRoyal19") == 2 && PlayerPrefs.GetInt("MissionRoyal19Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-07
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal19") == 2 && PlayerPrefs.GetInt("MissionRoyal19Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-07
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal19") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal19Checked", 1);
                    }
                    break;
                case 22:
                    if(PlayerPrefs.GetInt("MissionRoyal22") == 2 && PlayerPrefs.GetInt("MissionRoyal22Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-08
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal22") == 2 && PlayerPrefs.GetInt("MissionRoyal22Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-08
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal22") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal22Checked", 1);
                    }
                    break;
                case 25:
                    if(PlayerPrefs.GetInt("MissionRoyal25") == 2 && PlayerPrefs.GetInt("MissionRoyal25Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-09
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal25") == 2 && PlayerPrefs.GetInt("MissionRoyal25Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-09
                    }

                    if(PlayerPrefs.GetInt("MissionRoyal25") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal25Checked", 1);
                    }
                    break;
                case 28:
                    // Code 28, the last slot of the stage, first runs the same check as the other
                    // codes.
                    if(PlayerPrefs.GetInt("MissionRoyal28") == 2 && PlayerPrefs.GetInt("MissionRoyal28Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // RC-10
                    }
                    else if(PlayerPrefs.GetInt("MissionRoyal28") == 2 && PlayerPrefs.GetInt("MissionRoyal28Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // RC-10
                    }

                    // Marks MissionRoyal28 as seen before the stage-wide test below, so the mark
                    // is stored even when Check then replaces the clip.
                    if(PlayerPrefs.GetInt("MissionRoyal28") == 2)
                    {
                        PlayerPrefs.SetInt("MissionRoyal28Checked", 1);
                    }

                    // When RoyalCastleMissionsComplete is 1, Check is played after any clip chosen
                    // above, so this call ends on Check whatever the Checked key held.
                    if(PlayerPrefs.GetInt("RoyalCastleMissionsComplete") == 1)
                    {
                        animSprite.Play("Check");
                    }

                    break;
            }
        }
        else if(GameControl.selectedStage == 1)
        {
            // Stage 1 mirrors stage 0, with the MissionChina keys and
            // DragonsTempleMissionsComplete in the last slot.
            switch(GameControl.missions[0])
            {
                case 0:
                    // Here an empty slot plays Check_Empty, where stage 0 plays Empty.
                    animSprite.Play("Check_Empty"); // Missions - Select and Game
                    break;
                case 1:
                    // Code 1 reads MissionChina01 and MissionChina01Checked: the first request
                    // after completion plays Check_Empty, and later ones play Check_Animation.
                    if(PlayerPrefs.GetInt("MissionChina01") == 2 && PlayerPrefs.GetInt("MissionChina01Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-01
                    }
                    else if(PlayerPrefs.GetInt("MissionChina01") == 2 && PlayerPrefs.GetInt("MissionChina01Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-01
                    }

                    // Stores the seen mark after both reads, so the order of reads and write
                    // decides which clip this call plays.
                    if(PlayerPrefs.GetInt("MissionChina01") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina01Checked", 1);
                    }
                    break;
                case 4:
                    // Code 4 with MissionChina04 follows the same two-step sequence; a value other
                    // than 2 plays nothing and stores nothing.
                    if(PlayerPrefs.GetInt("MissionChina04") == 2 && PlayerPrefs.GetInt("MissionChina04Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-02
                    }
                    else if(PlayerPrefs.GetInt("MissionChina04") == 2 && PlayerPrefs.GetInt("MissionChina04Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-02
                    }

                    if(PlayerPrefs.GetInt("MissionChina04") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina04Checked", 1);
                    }
                    break;
                case 7:
                    if(PlayerPrefs.GetInt("MissionChina07") == 2 && PlayerPrefs.GetInt("MissionChina07Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-03
                    }
                    else if(PlayerPrefs.GetInt("MissionChina07") == 2 && PlayerPrefs.GetInt("MissionChina07Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-03
                    }

                    if(PlayerPrefs.GetInt("MissionChina07") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina07Checked", 1);
                    }
                    break;
                case 10:
                    if(PlayerPrefs.GetInt("MissionChina10") == 2 && PlayerPrefs.GetInt("MissionChina10Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-04
                    }
                    else if(PlayerPrefs.GetInt("MissionChina10") == 2 && PlayerPrefs.GetInt("MissionChina10Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-04
                    }

                    if(PlayerPrefs.GetInt("MissionChina10") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina10Checked", 1);
                    }
                    break;
                case 13:
                    // Codes 13 to 25 each use their own MissionChina key pair, with no extra step.
                    if(PlayerPrefs.GetInt("MissionChina13") == 2 && PlayerPrefs.GetInt("MissionChina13Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-05
                    }
                    else if(PlayerPrefs.GetInt("MissionChina13") == 2 && PlayerPrefs.GetInt("MissionChina13Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-05
                    }

                    if(PlayerPrefs.GetInt("MissionChina13") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina13Checked", 1);
                    }
                    break;
                case 16:
                    if(PlayerPrefs.GetInt("MissionChina16") == 2 && PlayerPrefs.GetInt("MissionChina16Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-06
                    }
                    else if(PlayerPrefs.GetInt("MissionChina16") == 2 && PlayerPrefs.GetInt("MissionChina16Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-06
                    }

                    if(PlayerPrefs.GetInt("MissionChina16") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina16Checked", 1);
                    }
                    break;
                case 19:
                    if(PlayerPrefs.GetInt("MissionChina19") == 2 && PlayerPrefs.GetInt("MissionChina19Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-07
                    }
                    else if(PlayerPrefs.GetInt("MissionChina19") == 2 && PlayerPrefs.GetInt("MissionChina19Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-07
                    }

                    if(PlayerPrefs.GetInt("MissionChina19") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina19Checked", 1);
                    }
                    break;
                case 22:
                    if(PlayerPrefs.GetInt("MissionChina22") == 2 && PlayerPrefs.GetInt("MissionChina22Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-08
                    }
                    else if(PlayerPrefs.GetInt("MissionChina22") == 2 && PlayerPrefs.GetInt("MissionChina22Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-08
                    }

                    if(PlayerPrefs.GetInt("MissionChina22") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina22Checked", 1);
                    }
                    break;
                case 25:
                    if(PlayerPrefs.GetInt("MissionChina25") == 2 && PlayerPrefs.GetInt("MissionChina25Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-09
                    }
                    else if(PlayerPrefs.GetInt("MissionChina25") == 2 && PlayerPrefs.GetInt("MissionChina25Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-09
                    }

                    if(PlayerPrefs.GetInt("MissionChina25") == 2)
                    {
                        PlayerPrefs.SetInt("MissionChina25Checked", 1);
                    }
                    break;
                case 28:
                    // Code 28 runs the usual check with MissionChina28 before the stage-wide test.
                    if(PlayerPrefs.GetInt("MissionChina28") == 2 && PlayerPrefs.GetInt("MissionChina28Checked") == 0)
                    {
                        animSprite.Play("Check_Empty"); // DT-10
                    }
                    else if(PlayerPrefs.GetInt("MissionChina28") == 2 && PlayerPrefs.GetInt("MissionChina28Checked") == 1)
                    {
                        animSprite.Play("Check_Animation"); // DT-10
                    }

                    if(PlayerPrefs.GetInt("MissionChina28") == 2)
                    {
                        // Stored before the test below, so the seen mark is kept even if Check
                        // replaces the clip.
                        PlayerPrefs.SetInt("MissionChina28Checked", 1);
                    }

                    // When DragonsTempleMissionsComplete is 1, Check is played last and overrides
                    // Check_Empty or Check_Animation from this call.
                    if(PlayerPrefs.GetInt("DragonsTempleMissionsComplete") == 1)
                    {
                        animSprite.Play("Check");
                    }
                    
                    break;
            }
        }
    }
}
