/*
 * Plays a short story sequence before a stage begins, then hands control to the game. Start hides
 * every story panel, scales the slide limits by device type, and starts one of two coroutines
 * based on the selected stage. Each coroutine reveals five panels one second apart, while Update
 * slides one of those panels to the right each frame. When the sequence ends, either a gamestick
 * prompt appears or the touch button is enabled. A tap on that button, or the public static
 * startGame flag being true, calls StartGame, which tweens the object upward, sets the game-start
 * flags and destroys the object when the tween completes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Game_Story : MonoBehaviour {

    /// <summary>
    /// Set to true once either story sequence finishes; this class never reads it or resets it.
    /// </summary>
    public static bool continueGame = false;

    /// <summary>
    /// Looked up only on non-iPhone devices, so on iPhone these stay null and every use is guarded
    /// by the same device check.
    /// </summary>
    private Transform gamestickButton;
    private Transform gamestickText;

    private Transform Story_Royal_01;
    private Transform Story_Royal_02;
    private Transform Story_Royal_03;
    private Transform Story_Royal_04;
    /// <summary>
    /// Turned on by the royal coroutine when panel 4 appears; from then on Update slides that panel
    /// every frame.
    /// </summary>
    private bool moveRoyal04;
    private Transform Story_Royal_05;
    private Transform Story_China_01;
    /// <summary>
    /// Same role as moveRoyal04, but for the second China panel.
    /// </summary>
    private bool moveChina02;
    private Transform Story_China_02;
    private Transform Story_China_03;
    private Transform Story_China_04;
    private Transform Story_China_05;
    private Transform ButtonNext;

    /// <summary>
    /// Base x limit for the royal slide, scaled per device in Start; for example iPhone gives 0.6 /
    /// 2 = 0.3 and iPad Retina gives 1.2.
    /// </summary>
    private float maxRoyalMovement = 0.6f;
    private float maxRoyalMovementCurrent;

    /// <summary>
    /// Negative base limit for the China slide; iPad Retina doubles it to -0.86, and the panel
    /// moves only while its x is below that value.
    /// </summary>
    private float maxDragonsMovement = -0.43f;
    private float maxDragonsMovementCurrent;

    /// <summary>
    /// When true, Update calls StartGame on the next frame; StartGame clears it again.
    /// </summary>
    public static bool startGame;

	// Use this for initialization
	void Awake () {

        // The gamestick prompt children are found only here and only on non-iPhone devices; Start
        // and the coroutines repeat this device check before using them.
        if (GameControl.deviceVersion != GameDeviceType.iPhone)
        {
            gamestickButton = transform.FindChild("A");
            gamestickText = transform.FindChild("A/Continue");
        }

        Story_Royal_01 = transform.FindChild("Story_Royal_01");
        Story_Royal_02 = transform.FindChild("Story_Royal_02");
        Story_Royal_03 = transform.FindChild("Story_Royal_03");
        Story_Royal_04 = transform.FindChild("Story_Royal_04");
        Story_Royal_05 = transform.FindChild("Story_Royal_05");

        Story_China_01 = transform.FindChild("Story_China_01");
        Story_China_02 = transform.FindChild("Story_China_02");
        Story_China_03 = transform.FindChild("Story_China_03");
        Story_China_04 = transform.FindChild("Story_China_04");
        Story_China_05 = transform.FindChild("Story_China_05");
        ButtonNext = transform.FindChild("StoryButton");
    }

    void Start () {

        if (GameControl.deviceVersion != GameDeviceType.iPhone)
        {
            // The prompt stays hidden until a story sequence finishes.
            gamestickButton.renderer.enabled = false;
            gamestickText.renderer.enabled = false;
            UpdateStoryTexts();
        }

        moveRoyal04 = false;
        moveChina02 = false;

        Story_Royal_01.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_Royal_02.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_Royal_03.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_Royal_04.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_Royal_05.GetComponent<tk2dSprite>().renderer.enabled = false;

        Story_China_01.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_China_02.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_China_03.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_China_04.GetComponent<tk2dSprite>().renderer.enabled = false;
        Story_China_05.GetComponent<tk2dSprite>().renderer.enabled = false;

        ButtonNext.collider.enabled = false;

        // Any device type not listed here leaves both current limits at their default of 0.
        if (GameControl.deviceVersion == GameDeviceType.iPhone)
        {
            maxRoyalMovementCurrent = maxRoyalMovement / 2;
            maxDragonsMovementCurrent = maxDragonsMovement / 2;
        }
        else if (GameControl.deviceVersion == GameDeviceType.iPhoneRetina || GameControl.deviceVersion == GameDeviceType.iPad)
        {
            maxRoyalMovementCurrent = maxRoyalMovement;
            maxDragonsMovementCurrent = maxDragonsMovement;
        }
        else if (GameControl.deviceVersion == GameDeviceType.iPadRetina)
        {
            maxRoyalMovementCurrent = maxRoyalMovement * 2;
            maxDragonsMovementCurrent = maxDragonsMovement * 2;
        }

        // Only stages 0 and 1 have a story; for any other stage no coroutine runs, so this class
        // never enables the button or shows the prompt.
        if (GameControl.selectedStage == 0)
        {
            StartCoroutine(AnimateRoyalStory());
        }
        else if (GameControl.selectedStage == 1)
        {
            StartCoroutine(AnimateChinaStory());
        }
	}

    void Update() {
        if (ButtonNext.collider.enabled)
        {
            // Touch
            int i = 0;
			// The loop also rechecks the collider, so once StartGame disables it, the remaining
			// touches in the same frame are skipped.
			while (i < Input.touchCount && ButtonNext.collider.enabled) {
				RaycastHit hit;
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				// Only a touch that has just begun counts, and the ray reaches at most 300 units.
				if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
					if(Physics.Raycast(ray, out hit, 300)){
						if(hit.collider.transform == ButtonNext){
							StartGame();
						}
					}
				}
				++i;
			}
        }

        if (startGame)
        {
            StartGame();
        }

        if (moveRoyal04)
        {
            // Adds 0.001 per frame, so the speed depends on frame rate; from x = 0, reaching 0.3
            // takes about 300 frames, and the final step can pass the limit by less than one step.
            if (Story_Royal_04.position.x < maxRoyalMovementCurrent)
            {
                Story_Royal_04.position = new Vector3(Story_Royal_04.position.x + 0.001f, Story_Royal_04.position.y, Story_Royal_04.position.z);                   
            }               
        }

        if (moveChina02)
        {
            if (Story_China_02.position.x < maxDragonsMovementCurrent)
            {
                Story_China_02.position = new Vector3(Story_China_02.position.x + 0.001f, Story_China_02.position.y, Story_China_02.position.z);
            }
        }
    }

    void StartGame()
    {
        // Disabling the collider first stops a second tap from starting the game again.
        ButtonNext.collider.enabled = false;
        // iTween moves the object to y = 5 and then calls DestroyStory by name through onComplete.
        iTween.MoveTo(gameObject, iTween.Hash("y", 5, "easeType", "easeOutExpo", "delay", 0, "onComplete", "DestroyStory"));
        GameControl.gameBegin = true;
        StageBossMovement.startBossAnimation = true;
        GameControl.generalButtonPlay = true;
        // Resets the power-up spawn timer to the moment play starts.
        GameControl.powerUpSpawnLastUpdate = Time.time;

        // Records in PlayerPrefs that this stage's story has been shown.
        if (GameControl.selectedStage == 0)
        {
            PlayerPrefs.SetInt("StoryRoyal", 1);
        }
        else if (GameControl.selectedStage == 1)
        {
            PlayerPrefs.SetInt("StoryChina", 1);
        }

        // Without this reset, the startGame check in Update would call StartGame again on every
        // frame.
        startGame = false;
    }

    IEnumerator AnimateRoyalStory()
    {
        // Panels appear at 0, 1, 2, 3 and 4 seconds, and the sequence finishes at 5 seconds.
        Story_Royal_01.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_Royal_02.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_Royal_03.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        // Starts the slide at the moment panel 4 becomes visible.
        moveRoyal04 = true;
        Story_Royal_04.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_Royal_05.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        continueGame = true;

        // With a gamestick on a non-iPhone device, only the prompt is shown and the touch button
        // stays disabled.
        if (GameControl.deviceVersion != GameDeviceType.iPhone && GameControl.gamestickAvailable)
        {
            gamestickButton.renderer.enabled = true;
            gamestickText.renderer.enabled = true;
        }
        else
        {
            ButtonNext.collider.enabled = true;
        }
    }

    IEnumerator AnimateChinaStory()
    {
        Story_China_01.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        // The China slide starts when the second panel appears, whereas the royal slide starts
        // with the fourth.
        moveChina02 = true;
        Story_China_02.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_China_03.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_China_04.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        Story_China_05.renderer.enabled = true;
        yield return new WaitForSeconds(1f);
        continueGame = true;
		
		// Uses the same choice between prompt and button as the royal sequence.
		if (GameControl.deviceVersion != GameDeviceType.iPhone && GameControl.gamestickAvailable)
		{
			gamestickButton.renderer.enabled = true;
			gamestickText.renderer.enabled = true;
		}
		else
		{
			ButtonNext.collider.enabled = true;
		}
    }
    
    /// <summary>
    /// Called by the iTween in StartGame once the move finishes.
    /// </summary>
    void DestroyStory()
    {
        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// Called only on non-iPhone devices, where gamestickText exists; a language not listed here
    /// leaves the text unchanged, but the font is still applied.
    /// </summary>
    void UpdateStoryTexts()
    {
        if (GameControl.languageSelection == Language.English)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "TO CONTINUE";
        }
        else if (GameControl.languageSelection == Language.Spanish)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
        }
        else if (GameControl.languageSelection == Language.French)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "POUR CONTINUER";
        }
        else if (GameControl.languageSelection == Language.German)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "WEITER";
        }
        else if (GameControl.languageSelection == Language.Italian)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "PER CONTINUARE";
        }
        else if (GameControl.languageSelection == Language.Portuguese)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
        }
        else if (GameControl.languageSelection == Language.Catalan)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "PARA CONTINUAR";
        }
        else if (GameControl.languageSelection == Language.Russian)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "ПРОДОЛЖИТЬ";
        }
        else if (GameControl.languageSelection == Language.Dutch)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "ТО BLIJVEN";
        }
        else if (GameControl.languageSelection == Language.Japanese)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "継続する";
        }
        else if (GameControl.languageSelection == Language.Korean)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "계속하려면";
        }
        else if (GameControl.languageSelection == Language.Chinese)
        {
            gamestickText.GetComponent<tk2dTextMesh>().text = "续";
        }

        gamestickText.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
        // tk2dTextMesh needs Commit to rebuild its mesh with the new text and font.
        gamestickText.GetComponent<tk2dTextMesh>().Commit();
    }
}
