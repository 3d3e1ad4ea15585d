/*
 * Shows the text of the first mission slot for the chosen stage on a tk2d text mesh, and redraws
 * it on request. Start caches the mesh and draws once. Update polls the shared flag
 * GameControl.updateNameMission1, redraws, then clears the flag, so each raise of the flag gives
 * one redraw. The slot code in GameControl.missions[0] picks one of the stage's mission strings:
 * the Royal set for stage 0 or the China set for stage 1.
 */
using System;
using UnityEngine;

public class Missions1 : MonoBehaviour
{

    /// <summary>
    /// Text mesh on the same GameObject; UpdateMission writes to it, so Start must fetch it before
    /// the first redraw.
    /// </summary>
    private tk2dTextMesh textMesh;

    void Start()
    {
        textMesh = GetComponent<tk2dTextMesh>();

        // Draws once at start so the text is right before any redraw request arrives.
        UpdateMission();
    }

    void Update()
    {
        if(GameControl.updateNameMission1)
        {
            UpdateMission();
            // Cleared only after the redraw, so a request raised elsewhere is served once and not
            // repeated on later frames.
            GameControl.updateNameMission1 = false;
        }
    }

    private void UpdateMission()
    {
        // A stage other than 0 or 1 leaves the text as it was, though the font below is still
        // applied and committed.
        if(GameControl.selectedStage == 0)
        {
            // Slot codes run 1, 4, 7 and so on up to 28, in steps of three; code 13, for example,
            // shows missionRoyal13. A code not listed keeps the old text.
            switch(GameControl.missions[0])
            {
                case 0:
                    textMesh.text = String.Empty; // Missions - Select and Game
                    break;
                case 1:
                    textMesh.text = GameControl.missionRoyal01; // RC-01
                    break;
                case 4:
                    textMesh.text = GameControl.missionRoyal04; // RC-02
                    break;
                case 7:
                    textMesh.text = GameControl.missionRoyal07; // RC-03
                    break;
                case 10:
                    textMesh.text = GameControl.missionRoyal10; // RC-04
                    break;
                case 13:
                    textMesh.text = GameControl.missionRoyal13; // RC-05
                    break;
                case 16:
                    textMesh.text = GameControl.missionRoyal16; // RC-06
                    break;
                case 19:
                    textMesh.text = GameControl.missionRoyal19; // RC-07
                    break;
                case 22:
                    textMesh.text = GameControl.missionRoyal22; // RC-08
                    break;
                case 25:
                    textMesh.text = GameControl.missionRoyal25; // RC-09
                    break;
                case 28:
                    textMesh.text = GameControl.missionRoyal28; // RC-10
                    break;
            }
        }
        else if(GameControl.selectedStage == 1)
        {
            switch(GameControl.missions[0])
            {
                case 0:
                    textMesh.text = String.Empty; // Missions - Select and Game
                    break;
                case 1:
                    textMesh.text = GameControl.missionChina01; // DT-01
                    break;
                case 4:
                    textMesh.text = GameControl.missionChina04; // DT-02
                    break;
                case 7:
                    textMesh.text = GameControl.missionChina07; // DT-03
                    break;
                case 10:
                    textMesh.text = GameControl.missionChina10; // DT-04
                    break;
                case 13:
                    textMesh.text = GameControl.missionChina13; // DT-05
                    break;
                case 16:
                    textMesh.text = GameControl.missionChina16; // DT-06
                    break;
                case 19:
                    textMesh.text = GameControl.missionChina19; // DT-07
                    break;
                case 22:
                    textMesh.text = GameControl.missionChina22; // DT-08
                    break;
                case 25:
                    textMesh.text = GameControl.missionChina25; // DT-09
                    break;
                case 28:
                    textMesh.text = GameControl.missionChina28; // DT-10
                    break;
            }
        }

        // Font comes from MainCamera.SelectedFont on every redraw, whatever the stage and slot
        // values.
        textMesh.font = MainCamera.SelectedFont.data;
        // Commit makes tk2d rebuild the mesh with the new text and font; without it the change
        // does not show.
        textMesh.Commit();
    }

}
