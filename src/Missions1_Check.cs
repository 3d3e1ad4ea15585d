/*
 * Sets the check mark of the first mission slot once, when the object starts, from the progress
 * saved in PlayerPrefs. Start reads the chosen stage and the slot code in GameControl.missions[0],
 * finds that mission's saved key, and plays the Check animation when the key holds 2. A slot code
 * of 0 plays Empty instead. There is no Update, so later changes to the slot or to saved progress
 * do not reach this sprite until it starts again.
 */
using UnityEngine;

public class Missions1_Check : MonoBehaviour
{

    /// <summary>
    /// Animated sprite on the same GameObject, fetched in Start before any Play call.
    /// </summary>
    private tk2dAnimatedSprite animSprite;

    void Start()
    {
        animSprite = GetComponent<tk2dAnimatedSprite>();

        // Stage 0 reads the MissionRoyal keys and stage 1 the MissionChina keys; any other stage
        // plays nothing, so the sprite keeps the clip it already had.
        if(GameControl.selectedStage == 0)
        {
            // Slot codes not listed, such as 2 or 3, fall through with no change to the sprite.
            switch(GameControl.missions[0])
            {
                case 0:
                    animSprite.Play("Empty"); // Missions - Select and Game
                    break;
                case 1:
                    // Only a saved value of 2 shows the mark. A missing key reads as 0 from
                    // PlayerPrefs.GetInt, and 0, 1 or any other value leaves the sprite unchanged.
                    if(PlayerPrefs.GetInt("MissionRoyal01") == 2)
                    {
                        animSprite.Play("Check"); // RC-01
                    }
                    break;
                case 4:
                    // Code 4 maps to the key MissionRoyal04: the key's two digits repeat the slot
                    // code.
                    if(PlayerPrefs.GetInt("MissionRoyal04") == 2)
                    {
                        animSprite.Play("Check"); // RC-02
                    }
                    break;
                case 7:
                    if(PlayerPrefs.GetInt("MissionRoyal07") == 2)
                    {
                        animSprite.Play("Check"); // RC-03
                    }
                    break;
                case 10:
                    if(PlayerPrefs.GetInt("MissionRoyal10") == 2)
                    {
                        animSprite.Play("Check"); // RC-04
                    }
                    break;
                case 13:
                    if(PlayerPrefs.GetInt("MissionRoyal13") == 2)
                    {
                        animSprite.Play("Check"); // RC-05
                    }
                    break;
                case 16:
                    if(PlayerPrefs.GetInt("MissionRoyal16") == 2)
                    {
                        animSprite.Play("Check"); // RC-06
                    }
                    break;
                case 19:
                    if(PlayerPrefs.GetInt("MissionRoyal19") == 2)
                    {
                        animSprite.Play("Check"); // RC-07
                    }
                    break;
                case 22:
                    if(PlayerPrefs.GetInt("MissionRoyal22") == 2)
                    {
                        animSprite.Play("Check"); // RC-08
                    }
                    break;
                case 25:
                    if(PlayerPrefs.GetInt("MissionRoyal25") == 2)
                    {
                        animSprite.Play("Check"); // RC-09
                    }
                    break;
                case 28:
                    if(PlayerPrefs.GetInt("MissionRoyal28") == 2)
                    {
                        animSprite.Play("Check"); // RC-10
                    }
                    break;
            }
        }
        else if(GameControl.selectedStage == 1)
        {
            // Same table as stage 0 with the MissionChina keys; code 19, for example, reads
            // MissionChina19.
            switch(GameControl.missions[0])
            {
                // An empty slot plays Empty here too, as in stage 0.
                case 0:
                    animSprite.Play("Empty"); // Missions - Select and Game
                    break;
                case 1:
                    if(PlayerPrefs.GetInt("MissionChina01") == 2)
                    {
                        animSprite.Play("Check"); // DT-01
                    }
                    break;
                case 4:
                    if(PlayerPrefs.GetInt("MissionChina04") == 2)
                    {
                        animSprite.Play("Check"); // DT-02
                    }
                    break;
                case 7:
                    if(PlayerPrefs.GetInt("MissionChina07") == 2)
                    {
                        animSprite.Play("Check"); // DT-03
                    }
                    break;
                case 10:
                    if(PlayerPrefs.GetInt("MissionChina10") == 2)
                    {
                        animSprite.Play("Check"); // DT-04
                    }
                    break;
                case 13:
                    if(PlayerPrefs.GetInt("MissionChina13") == 2)
                    {
                        animSprite.Play("Check"); // DT-05
                    }
                    break;
                case 16:
                    if(PlayerPrefs.GetInt("MissionChina16") == 2)
                    {
                        animSprite.Play("Check"); // DT-06
                    }
                    break;
                case 19:
                    if(PlayerPrefs.GetInt("MissionChina19") == 2)
                    {
                        animSprite.Play("Check"); // DT-07
                    }
                    break;
                case 22:
                    if(PlayerPrefs.GetInt("MissionChina22") == 2)
                    {
                        animSprite.Play("Check"); // DT-08
                    }
                    break;
                case 25:
                    if(PlayerPrefs.GetInt("MissionChina25") == 2)
                    {
                        animSprite.Play("Check"); // DT-09
                    }
                    break;
                // Code 28 reads MissionChina28 and, as in every case of this file, writes nothing
                // back to PlayerPrefs.
                case 28:
                    if(PlayerPrefs.GetInt("MissionChina28") == 2)
                    {
                        animSprite.Play("Check"); // DT-10
                    }
                    break;
            }
        }
    }

}
