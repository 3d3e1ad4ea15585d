/*
 * Runs a stats panel. It slides the panel in and out with iTween, fills its tk2d text meshes from
 * static GameControl fields and localizes every caption. Awake finds all child objects by path.
 * Start moves the panel to its hidden y for the device and calls UpdateFontTexts. After that,
 * Update reacts each frame to shared flags: gameStatsActive picks the tween target,
 * gameStatsActiveOneTime fires the tween once, gameStatsActiveUpdate asks for one rebuild of the
 * numbers, and languageUpdate reruns the localization. A touch on the back object counts only
 * after a tween has finished and set menuStopAnimations, and it closes the panel by flipping those
 * same flags.
 */
using UnityEngine;
using System;

public class StatsControl : MonoBehaviour 
{
	#region Variables Declaration

	/// <summary>
	/// Reused by every raycast in Update. Only its collider is read, right after the cast that
	/// filled it, so no value is carried between frames.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// Assigned this object's own transform in Start. The device-dependent start position is
	/// written through it.
	/// </summary>
	private Transform StatsArea;
	
	/// <summary>
	/// Child text that shows GameControl.multiplier with an X prefix on each stats refresh.
	/// </summary>
	private Transform MultiplierNumber;
	/// <summary>
	/// Found by name across the whole scene in Awake, not under this panel. A touch counts as a
	/// back press only when the raycast's first hit is this exact object.
	/// </summary>
	GameObject BackButton;
	/// <summary>
	/// Static, so every instance shares it and any other script can raise it. Update checks it each
	/// frame, and StatsControlButtonPressed clears it after closing the panel.
	/// </summary>
	public static bool statsControlButtonPressed = false;
	
	/// <summary>
	/// Shows the localized name of the selected stage. Update gives it the matching per-language
	/// scale from the newScale fields before setting the text.
	/// </summary>
	private Transform PaperMissionsStage;
	private Transform PaperMissionsTitle;
	private Transform MedalsTitle;
	private Transform PaperMissionsCount;
	
	/// <summary>
	/// Hidden y of the panel, set to -2, -4 or -8 in Start by device version and used as the hide
	/// tween's target. It stays 0 for any other device version, so hiding would then leave the
	/// panel at the shown y of 0.
	/// </summary>
	private float statsPosition;
	
	/// <summary>
	/// Unit label placed to the right of the longest fall, stage meters and distance traveled
	/// numbers. It is set per language and copied into those labels on every stats refresh.
	/// </summary>
	string metersLanguage;
	/// <summary>
	/// Label written after the hours:minutes time value. Its text is set per language in
	/// UpdateFontTexts.
	/// </summary>
	string minutesLanguage;
	/// <summary>
	/// Single-jump and lifetime rows. Names ending in Title hold localized captions and plain names
	/// hold numbers. Names ending in Text hold the unit labels placed beside those numbers.
	/// </summary>
	private Transform SingleJumpTitle;
	private Transform HighestScore;
	private Transform HighestScoreTitle;
	private Transform LongestFall;
	private Transform LongestFallText;
	private Transform LongestFallTitle;
	private Transform MostCoins;
	private Transform MostCoinsTitle;
	private Transform LifetimeTitle;
	private Transform StageMts;
	private Transform StageMtsText;
	private Transform StageMtsTitle;
	private Transform GamesPlayed;
	private Transform GamesPlayedTitle;
	private Transform DistanceTraveled;
	private Transform DistanceTraveledText;
	private Transform DistanceTraveledTitle;
	private Transform CoinsCollected;
	private Transform CoinsCollectedTitle;
	private Transform TimePlaying;
	private Transform TimePlayingText;
	private Transform TimePlayingTitle;
	
	/// <summary>
	/// Each weather medal has three parts: a sprite, a count text shown as count/limit, and a
	/// localized name. The same layout repeats for all seven weathers below.
	/// </summary>
	private Transform CloudyMedal;
	private Transform CloudyMedalCount;
	private Transform CloudyMedalName;
	
	private Transform DayMedal;
	private Transform DayMedalCount;
	private Transform DayMedalName;
	
	private Transform NightMedal;
	private Transform NightMedalCount;
	private Transform NightMedalName;
	
	private Transform RainyMedal;
	private Transform RainyMedalCount;
	private Transform RainyMedalName;
	
	private Transform SnowyMedal;
	private Transform SnowyMedalCount;
	private Transform SnowyMedalName;
	
	private Transform StormyMedal;
	private Transform StormyMedalCount;
	private Transform StormyMedalName;
	
	private Transform WindyMedal;
	private Transform WindyMedalCount;
	private Transform WindyMedalName;
	
	/// <summary>
	/// Zero-padded hour and minute strings built in Update from hrs and mins and joined with a
	/// colon.
	/// </summary>
	string hours;
	string minutes;
	/// <summary>
	/// Whole hours, and the whole minutes left over, taken from GameControl.statsTotalTimePlayed
	/// during a stats refresh.
	/// </summary>
	float hrs;
	float mins;
	
	//Stage Names Sizes Language Condition
	string royalCastleName;
	/// <summary>
	/// Stage names and the scales for PaperMissionsStage are filled by UpdateFontTexts and applied
	/// in Update for the selected stage. If no language branch has run, the names stay null.
	/// </summary>
	string dragonsTempleName;
	string sacredRuinsName;
	/// <summary>
	/// Per-language scale vectors, the same on all three axes. A vector stays zero if no branch has
	/// assigned it.
	/// </summary>
	Vector3 newScaleRoyal;
	Vector3 newScaleDragons;
	Vector3 newScaleRuins;
	/// <summary>
	/// Each pair holds a per-language base x (the one ending in TextPos) and the device-adjusted x
	/// actually used (the one ending in CurrentPos). The adjusted value is computed at the end of
	/// UpdateFontTexts and read by Update when it places labels.
	/// </summary>
	float longestFallTextPos;
	float longestFallTextCurrentPos;
	float stageMtsTextPos;
	float stageMtsTextCurrentPos;
	float distanceTraveledTextPos;
	float distanceTraveledTextCurrentPos;
	float timePlayingTextPos;
	float timePlayingTextCurrentPos;
	/// <summary>
	/// Gap in local x between a number and its unit label. It is 0.005, 0.01 or 0.02 by device
	/// version, doubling in the same steps as the panel offset and text positions.
	/// </summary>
	float statsDistance;
	#endregion

	/// <summary>
	/// Looks up every child by hierarchy path. Unity runs this before Start, so Start's call to
	/// UpdateFontTexts finds the fields filled. Transform.Find returns null for a path that does
	/// not exist, and the first later use of such a field throws.
	/// </summary>
	void Awake() 
	{
		// references initialization
		MultiplierNumber = transform.Find("Multiplier/Number");
		// GameObject.Find returns only active objects, so BackgroundButton must be active when
		// this Awake runs or touches can never match it.
		BackButton = GameObject.Find("BackgroundButton");
		PaperMissionsStage = transform.Find("PaperMissions/Stage");
		PaperMissionsTitle = transform.Find("PaperMissions/Title");
		PaperMissionsCount = transform.Find("PaperMissions/MissionsCompletedCount");
		MedalsTitle = transform.Find("MedalsTitle");
		
		// Paths with SingleJump/, Lifetime/ and Medals/ point into group objects. The section
		// titles sit directly under this panel.
		SingleJumpTitle = transform.Find("SingleJumpTitle");
		HighestScore = transform.Find("SingleJump/HighestScore");
		HighestScoreTitle = transform.Find("SingleJump/HighestScoreTitle");
		LongestFall = transform.Find("SingleJump/LongestFall");
		LongestFallText = transform.Find("SingleJump/LongestFallText");
		LongestFallTitle = transform.Find("SingleJump/LongestFallTitle");
		MostCoins = transform.Find("SingleJump/MostCoins");
		MostCoinsTitle = transform.Find("SingleJump/MostCoinsTitle");
		LifetimeTitle = transform.Find("LifetimeTitle");
		StageMts = transform.Find("Lifetime/StageMts");
		StageMtsText = transform.Find("Lifetime/StageMtsText");
		StageMtsTitle = transform.Find("Lifetime/StageMtsTitle");
		GamesPlayed = transform.Find("Lifetime/GamesPlayed");
		GamesPlayedTitle = transform.Find("Lifetime/GamesPlayedTitle");
		DistanceTraveled = transform.Find("Lifetime/DistanceTraveled");
		DistanceTraveledText = transform.Find("Lifetime/DistanceTraveledText");
		DistanceTraveledTitle = transform.Find("Lifetime/DistanceTraveledTitle");
		CoinsCollected = transform.Find("Lifetime/CoinsCollected");
		CoinsCollectedTitle = transform.Find("Lifetime/CoinsCollectedTitle");
		TimePlaying = transform.Find("Lifetime/TimePlaying");
		TimePlayingText = transform.Find("Lifetime/TimePlayingText");
		TimePlayingTitle = transform.Find("Lifetime/TimePlayingTitle");
		CloudyMedal = transform.Find("Medals/CloudyMedal");
		CloudyMedalCount = transform.Find("Medals/CloudyMedalCount");
		CloudyMedalName = transform.Find("Medals/CloudyMedalName");
		DayMedal = transform.Find("Medals/DayMedal");
		DayMedalCount = transform.Find("Medals/DayMedalCount");
		DayMedalName = transform.Find("Medals/DayMedalName");
		NightMedal = transform.Find("Medals/NightMedal");
		NightMedalCount = transform.Find("Medals/NightMedalCount");
		NightMedalName = transform.Find("Medals/NightMedalName");
		RainyMedal = transform.Find("Medals/RainyMedal");
		RainyMedalCount = transform.Find("Medals/RainyMedalCount");
		RainyMedalName = transform.Find("Medals/RainyMedalName");
		SnowyMedal = transform.Find("Medals/SnowyMedal");
		SnowyMedalCount = transform.Find("Medals/SnowyMedalCount");
		SnowyMedalName = transform.Find("Medals/SnowyMedalName");
		StormyMedal = transform.Find("Medals/StormyMedal");
		StormyMedalCount = transform.Find("Medals/StormyMedalCount");
		StormyMedalName = transform.Find("Medals/StormyMedalName");
		WindyMedal = transform.Find("Medals/WindyMedal");
		WindyMedalCount = transform.Find("Medals/WindyMedalCount");
		WindyMedalName = transform.Find("Medals/WindyMedalName");
		
	}

	/// <summary>
	/// Use this for initialization.
	/// </summary>
	void Start ()
	{
		// Start runs after every Awake, so the references found there are ready for the
		// UpdateFontTexts call below.
		StatsArea = transform;
		// Fills names, scales, unit labels and adjusted text positions. It must run before the
		// first stats refresh in Update, which reads all of them.
		UpdateFontTexts();
		
		// Device version picks a scale step: version 0 halves and version 3 doubles the values
		// used for versions 1 and 2. The step applies to both the panel offset and the number gap.
		// The panel is placed at its hidden y at once, with x forced to 0 and z kept. Any other
		// version leaves the panel where it is and both values at 0.
		if (GameControl.deviceVersion == 0)
		{
			statsDistance = 0.005f;
			statsPosition = -2;
			StatsArea.position = new Vector3(0,statsPosition,StatsArea.position.z);
		}
		
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			statsDistance = 0.01f;
			statsPosition = -4;
			StatsArea.position = new Vector3(0,statsPosition,StatsArea.position.z);
		}
		
		else if (GameControl.deviceVersion == 3)
		{
			// Example for version 3: the panel starts at y -8, and each number later sits 0.02 to
			// the left of its unit label.
			statsDistance = 0.02f;
			statsPosition = -8;
			StatsArea.position = new Vector3(0,statsPosition,StatsArea.position.z);
		}
	}
	
	/// <summary>
	/// Update is called once per frame.
	/// </summary>
	void Update ()
	{
		
		
		
		// Show/hide animation
		if (GameControl.gameStatsActive == true)
		{
			// gameStatsActiveOneTime works as a one-shot trigger. The tween starts once and the
			// flag is cleared, so later frames do not restart it. Code that changes
			// gameStatsActive must also set this flag, as StatsControlButtonPressed does, or the
			// panel will not move.
			if (GameControl.gameStatsActiveOneTime == true)
			{
				// Slides to y 0 with an exponential ease-out. When the move ends, iTween calls
				// ActivateButtons on this object by name, which lets Update accept touches.
				iTween.MoveTo(gameObject, iTween.Hash("y", 0, "easeType", "easeOutExpo", "delay", 0, "onComplete","ActivateButtons"));
				GameControl.gameStatsActiveOneTime = false;
			}
		}
		else
		{
			if (GameControl.gameStatsActiveOneTime == true)
			{
				// The hide tween uses the same callback, so menuStopAnimations is set to true
				// again after the panel closes.
				iTween.MoveTo(gameObject, iTween.Hash("y", statsPosition, "easeType", "easeOutExpo", "delay", 0, "onComplete","ActivateButtons"));
				GameControl.gameStatsActiveOneTime = false;
			}
		}
		
		#region Touch Controller - On/Off Button
		// Back Button as a Raycast for touch
		for ( var i = 0; i < Input.touchCount; ++i ) 
		{
			// Only touches in their first frame count, so a finger held on the back object
			// triggers one press and not one per frame.
			if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{
				// Touches are ignored until a tween has finished and ActivateButtons has set this
				// flag.
				if (GameControl.menuStopAnimations == true)
				{
					// Needs Camera.main to exist. The ray reaches at most 300 units, and only the
					// first collider it hits is compared with BackButton.
					Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
					if (Physics.Raycast(ray, out hit, 300))
					{
						if (hit.collider.gameObject == BackButton) // Touch
						{
							// Only raises the flag. The panel closes at the end of this Update,
							// after any pending stats refresh.
							statsControlButtonPressed = true;
						}
					}
				}
				
			}
		}
		#endregion
		
		//Update Stats
		if (GameControl.gameStatsActive == true && GameControl.gameStatsActiveUpdate == true)
		{
			//Multiplier
			MultiplierNumber.GetComponent<tk2dTextMesh>().text = "X" + GameControl.multiplier.ToString("f0");
			// Each tk2dTextMesh change is followed by Commit so the mesh is rebuilt with the new
			// text. Example: a multiplier of 3 shows X3, and the f0 format rounds away any
			// fraction.
			MultiplierNumber.GetComponent<tk2dTextMesh>().Commit();
			
			//Paper Missions Completed
			if (GameControl.royalMissionsCompleted >= 10)
			{
				// The outer test reads royalMissionsCompleted whatever the selected stage is. For
				// stages 1 and 2, both outer branches write identical text, so only stage 0
				// depends on it.
				if (GameControl.selectedStage == 0)
				{
					// For stage 0 with ten or more missions, the count is written as is, e.g. 12
					// gives 12/30.
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = GameControl.royalMissionsCompleted.ToString("f0") + "/30";
				}
				
				else if (GameControl.selectedStage == 1)
				{
					// The 00 format pads to two digits itself, e.g. 5 gives 05/30 in either outer
					// branch.
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = GameControl.chinaMissionsCompleted.ToString("00") + "/30";
				}
				
				else if (GameControl.selectedStage == 2)
				{
					// Stage 2 always shows 00/30. No counter is read.
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = "00" + "/30";
				}
			}
			
			else if (GameControl.royalMissionsCompleted <= 9)
			{
				if (GameControl.selectedStage == 0)
				{
					// Padding is added by hand here: 7 gives 07/30. This branch is reached only
					// when the royal count is 9 or less.
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = "0" + GameControl.royalMissionsCompleted.ToString("f0") + "/30";
				}
				
				else if (GameControl.selectedStage == 1)
				{
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = GameControl.chinaMissionsCompleted.ToString("00") + "/30";
				}
				
				else if (GameControl.selectedStage == 2)
				{
					PaperMissionsCount.GetComponent<tk2dTextMesh>().text = "00" + "/30";
				}
			}
			// If selectedStage is not 0, 1 or 2, no branch above ran and the previous text is
			// committed unchanged.
			PaperMissionsCount.GetComponent<tk2dTextMesh>().Commit();
			
			//Paper Missions Stage
			if (GameControl.selectedStage == 0)
			{
				// Scale is set before text. Both come from UpdateFontTexts, and this overrides any
				// scale a language branch put directly on PaperMissionsStage.
				PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = newScaleRoyal;
				PaperMissionsStage.GetComponent<tk2dTextMesh>().text = royalCastleName;
			}
			
			else if (GameControl.selectedStage == 1)
			{
				PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = newScaleDragons;
				PaperMissionsStage.GetComponent<tk2dTextMesh>().text = dragonsTempleName;
			}
			
			else if (GameControl.selectedStage == 2)
			{
				PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = newScaleRuins;
				PaperMissionsStage.GetComponent<tk2dTextMesh>().text = sacredRuinsName;
			}
			PaperMissionsStage.GetComponent<tk2dTextMesh>().Commit();
			
			//Highest Score
			if (GameControl.selectedStage == 0)
			{
				// N0 adds group separators for the current culture and drops decimals, e.g. 12345
				// becomes 12,345 under an English culture.
				HighestScore.GetComponent<tk2dTextMesh>().text = GameControl.royalHighScore.ToString("N0");
			}
			
			else if (GameControl.selectedStage == 1)
			{
				HighestScore.GetComponent<tk2dTextMesh>().text = GameControl.chinaHighScore.ToString("N0");
			}
			
			else if (GameControl.selectedStage == 2)
			{
				// Stage 2 shows a fixed 0 in each single-jump and stage-meter row.
				HighestScore.GetComponent<tk2dTextMesh>().text = "0";
			}
			HighestScore.GetComponent<tk2dTextMesh>().Commit();
			
			//Longest Fall
			if (GameControl.selectedStage == 0)
			{
				LongestFall.GetComponent<tk2dTextMesh>().text = GameControl.royalLongestFall.ToString("N0");
				// The unit label is reassigned on every refresh, so a language change shows at the
				// next refresh even though the numbers did not change.
				LongestFallText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			
			else if (GameControl.selectedStage == 1)
			{
				LongestFall.GetComponent<tk2dTextMesh>().text = GameControl.chinaLongestFall.ToString("N0");
				LongestFallText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			
			else if (GameControl.selectedStage == 2)
			{
				LongestFall.GetComponent<tk2dTextMesh>().text = "0";
				
				LongestFallText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			// The unit label sits at the device-adjusted x, and the number sits statsDistance to
			// its left. Only x is replaced, and y and z are kept. Example: language 1 on device 0
			// puts the label at 0.59 and the number at 0.585.
			LongestFall.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(longestFallTextCurrentPos-statsDistance,LongestFall.GetComponent<tk2dTextMesh>().transform.localPosition.y,LongestFall.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			LongestFall.GetComponent<tk2dTextMesh>().Commit();
			// Placed after the number so both read the same adjusted x. The x comes from
			// UpdateFontTexts, so it stays at 0 if no language branch has matched.
			LongestFallText.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(longestFallTextCurrentPos,LongestFallText.GetComponent<tk2dTextMesh>().transform.localPosition.y,LongestFallText.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			LongestFallText.GetComponent<tk2dTextMesh>().Commit();
			
			//Most Coins
			if (GameControl.selectedStage == 0)
			{
				// Per-stage coin record, with no unit label or repositioning, unlike the two
				// distance rows around it.
				MostCoins.GetComponent<tk2dTextMesh>().text = GameControl.royalMostCoins.ToString("N0");
			}
			
			else if (GameControl.selectedStage == 1)
			{
				MostCoins.GetComponent<tk2dTextMesh>().text = GameControl.chinaMostCoins.ToString("N0");
			}
			
			else if (GameControl.selectedStage == 2)
			{
				MostCoins.GetComponent<tk2dTextMesh>().text = "0";
			}
			MostCoins.GetComponent<tk2dTextMesh>().Commit();
			
			//Stage Meters
			if (GameControl.selectedStage == 0)
			{
				// Per-stage lifetime meters, following the same number and unit-label layout as
				// longest fall.
				StageMts.GetComponent<tk2dTextMesh>().text = GameControl.royalTotalMeters.ToString("N0");
				StageMtsText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			
			else if (GameControl.selectedStage == 1)
			{
				StageMts.GetComponent<tk2dTextMesh>().text = GameControl.chinaTotalMeters.ToString("N0");
				StageMtsText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			
			else if (GameControl.selectedStage == 2)
			{
				StageMts.GetComponent<tk2dTextMesh>().text = "0";
				StageMtsText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			}
			// Same placement rule as longest fall, using the stage meters position: the number
			// sits statsDistance left of its label.
			StageMts.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(stageMtsTextCurrentPos-statsDistance,StageMts.GetComponent<tk2dTextMesh>().transform.localPosition.y,StageMts.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			StageMts.GetComponent<tk2dTextMesh>().Commit();
			StageMtsText.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(stageMtsTextCurrentPos,StageMtsText.GetComponent<tk2dTextMesh>().transform.localPosition.y,StageMtsText.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			StageMtsText.GetComponent<tk2dTextMesh>().Commit();
			
			//Total Plays
			GamesPlayed.GetComponent<tk2dTextMesh>().text = GameControl.totalPlays.ToString("N0");
			GamesPlayed.GetComponent<tk2dTextMesh>().Commit();
			
			//Distance Traveled
			DistanceTraveled.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(distanceTraveledTextCurrentPos-statsDistance,DistanceTraveled.GetComponent<tk2dTextMesh>().transform.localPosition.y,DistanceTraveled.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			DistanceTraveled.GetComponent<tk2dTextMesh>().text = GameControl.distanceTraveled.ToString("N0");
			DistanceTraveled.GetComponent<tk2dTextMesh>().Commit();
			DistanceTraveledText.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(distanceTraveledTextCurrentPos,DistanceTraveledText.GetComponent<tk2dTextMesh>().transform.localPosition.y,DistanceTraveledText.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			DistanceTraveledText.GetComponent<tk2dTextMesh>().text = metersLanguage;
			DistanceTraveledText.GetComponent<tk2dTextMesh>().Commit();
			
			//Coins Collected
			CoinsCollected.GetComponent<tk2dTextMesh>().text = GameControl.coinsCollected.ToString("N0");
			CoinsCollected.GetComponent<tk2dTextMesh>().Commit();
			
			//Time Playing
			hrs = Mathf.Floor(GameControl.statsTotalTimePlayed / 3600);
	        // Minutes left after removing whole hours. For 7384: (7384 - 7200) / 60 = 3.07,
	        // floored to 3. Leftover seconds are dropped.
	        mins = Mathf.Floor((GameControl.statsTotalTimePlayed - (hrs * 3600))/60);
	
	        //Format and display time
			
			if (hrs < 10)
			{
				// Hours are padded by hand: 2 gives 02. Values of 10 or more are left as they are,
				// so 123 hours shows 123.
				hours = "0" + hrs.ToString();
			}
			else
			{
				hours = hrs.ToString();
			}
			
			// Minutes are 0 to 59 here, so one leading zero is enough. With 7384 seconds the final
			// text is 02:03.
			if (mins < 10)
			{
				minutes = "0" + mins.ToString();
			}
			else
			{
				minutes = mins.ToString();
			}
			
			// The time number and its label follow the same x rule as the distance rows, using the
			// time position.
			TimePlaying.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(timePlayingTextCurrentPos-statsDistance,TimePlaying.GetComponent<tk2dTextMesh>().transform.localPosition.y,TimePlaying.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			TimePlaying.GetComponent<tk2dTextMesh>().text = hours + ":" + minutes;
			TimePlaying.GetComponent<tk2dTextMesh>().Commit();
			TimePlayingText.GetComponent<tk2dTextMesh>().transform.localPosition = new Vector3(timePlayingTextCurrentPos,TimePlayingText.GetComponent<tk2dTextMesh>().transform.localPosition.y,TimePlayingText.GetComponent<tk2dTextMesh>().transform.localPosition.z);
			// The label after the time comes from the per-language field set in UpdateFontTexts.
			TimePlayingText.GetComponent<tk2dTextMesh>().text = minutesLanguage;
			TimePlayingText.GetComponent<tk2dTextMesh>().Commit();
			
			//Weather Medals
			if (GameControl.weatherCloudyCount < GameControl.weatherCloudyLimit)
			{
				// A medal sprite is hidden while its count is below its limit. This block only
				// ever disables renderers, so a medal at or over its limit keeps whatever renderer
				// state it already had. The count/limit texts are not rewritten here. They change
				// only when UpdateFontTexts runs.
				CloudyMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherDayCount < GameControl.weatherDayLimit)
			{
				DayMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherNightCount < GameControl.weatherNightLimit)
			{
				NightMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherRainyCount < GameControl.weatherRainyLimit)
			{
				RainyMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherSnowyCount < GameControl.weatherSnowyLimit)
			{
				SnowyMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherStormyCount < GameControl.weatherStormyLimit)
			{
				StormyMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			if (GameControl.weatherWindyCount < GameControl.weatherWindyLimit)
			{
				WindyMedal.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
			
			// Clears the request so the texts are rebuilt once and not every frame. Set
			// gameStatsActiveUpdate again to refresh.
			GameControl.gameStatsActiveUpdate = false;
		}
		
		if (statsControlButtonPressed == true)
		{
			// Runs in the same frame the touch was seen, or in any frame another script raises the
			// static flag.
			StatsControlButtonPressed();
		}
		// Nothing in this class clears languageUpdate, so UpdateFontTexts runs again every frame
		// while the flag stays true.
		if (GameControl.languageUpdate == true)
		{
			UpdateFontTexts();
		}
	}
	/// <summary>
	/// Closes the panel. Setting gameStatsActive to false and re-arming gameStatsActiveOneTime
	/// makes the next Update start the hide tween. The press flag is cleared so the close is not
	/// repeated. GameControl.generalButtonPlay is raised here, and nothing in this class reads it.
	/// </summary>
	void StatsControlButtonPressed ()
	{
		GameControl.generalButtonPlay = true;
		GameControl.gameStatsActive = false;
		GameControl.gameStatsActiveOneTime = true;
		statsControlButtonPressed = false;
	}
	
	/// <summary>
	/// iTween's onComplete target for both the show and hide tweens, called by name through the
	/// hash. Setting menuStopAnimations lets Update accept touches on the back object. Renaming the
	/// method would silently break the string callback.
	/// </summary>
	void ActivateButtons ()
	{
		GameControl.menuStopAnimations = true;
	}
	
	/// <summary>
	/// Rebuilds the localized layout. It writes the medal count texts, then the per-language names,
	/// captions, scales, unit labels and base x, and finally the device-adjusted x. Called from
	/// Start and whenever languageUpdate is set. Scales set in only some branches are not reset by
	/// others, so after a language switch a caption keeps the last scale any branch gave it. A
	/// selection outside 1 to 12 leaves every language field unchanged.
	/// </summary>
	void UpdateFontTexts ()
	{
		//Check Level Medals
			CloudyMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherCloudyCount.ToString("f0") + "/" 
				+ GameControl.weatherCloudyLimit.ToString("f0");
			// Counts show as count/limit, and f0 rounds both to whole numbers, e.g. 3 of 5 gives
			// 3/5.
			DayMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherDayCount.ToString("f0") + "/" 
				+ GameControl.weatherDayLimit.ToString("f0");
			NightMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherNightCount.ToString("f0") + "/" 
				+ GameControl.weatherNightLimit.ToString("f0");
			RainyMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherRainyCount.ToString("f0") + "/" 
				+ GameControl.weatherRainyLimit.ToString("f0");
			SnowyMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherSnowyCount.ToString("f0") + "/" 
				+ GameControl.weatherSnowyLimit.ToString("f0");
			StormyMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherStormyCount.ToString("f0") + "/" 
				+ GameControl.weatherStormyLimit.ToString("f0");
			WindyMedalCount.GetComponent<tk2dTextMesh>().text = GameControl.weatherWindyCount.ToString("f0") + "/" 
				+ GameControl.weatherWindyLimit.ToString("f0");
		
		//Manage Languages
			if (GameControl.languageSelection == 1)
			{
			
			// Branch 1 stores the stage names and scales but does not apply them. Update writes
			// them to PaperMissionsStage on the next stats refresh.
			royalCastleName = "ROYAL CASTLE";
			newScaleRoyal = new Vector3(0.65f,0.65f,0.65f);
			dragonsTempleName = "DRAGON'S TEMPLE";
			newScaleDragons = new Vector3(0.62f,0.62f,0.62f);
			sacredRuinsName = "SACRED RUINS";
			newScaleRuins = new Vector3(0.65f,0.65f,0.65f);

			//Title
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "MISSIONS COMPLETED";
			// This branch scales the captions it lengthens and sets no direct scale on
			// PaperMissionsStage.
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f,0.45f,0.45f);
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "WEATHER MEDALS";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f,0.4f,0.4f);
			
			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "SINGLE JUMP";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "HIGHEST SCORE:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "LONGEST FALL:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MOST COINS:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "LIFETIME";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "STAGE MTS:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "GAMES PLAYED:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTANCE TRAVELED:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.695f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "COINS COLLECTED:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TIME PLAYING:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "CLOUDY";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "DAY";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NIGHT";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "RAINY";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "SNOWY";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "STORMY";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "WINDY";
			
			//Others
			metersLanguage = "MTS";
			minutesLanguage = "H.";
			// Example: base 1.18 becomes 0.59 on device 0, stays 1.18 on devices 1 and 2, and
			// becomes 2.36 on device 3.
			longestFallTextPos = 1.18f;
			stageMtsTextPos = 1.18f;
			distanceTraveledTextPos = 1.18f;
			timePlayingTextPos = 1.27f;
			
			}
			
			else if (GameControl.languageSelection == 2)
			{
			
			// Branch 2 assigns the same values as branch 6, except the capitalization of the first
			// stage name.
			royalCastleName = "Palacio Real";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "templo del dragón";
			newScaleDragons = new Vector3(0.53f,0.53f,0.53f);
			sacredRuinsName = "ruinas sagradas";
			newScaleRuins = new Vector3(0.6f,0.6f,0.6f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.76f,0.76f,0.76f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Misiones completadas";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Medallas Climáticas";
			// The medals caption shrinks to 0.36 here, the smallest value any branch gives it.
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.36f,0.36f,0.36f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Salto Individual";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "PUNTUACIÓN MÁS ALTA:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "CAÍDA MÁS LARGA:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MÁS MONEDAS:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "TODO EL JUEGO";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "ESCENARIO MTS:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "JUEGOS JUGADOS:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTANCIA RECORRIDA:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "MONEDAS RECOGIDAS:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TIEMPO JUGADO:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "NUBLADO";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "DÍA";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NOCHE";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "LLUVIOSO";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "NEVADO";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "TEMPESTUOSO";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "VENTOSO";
			
			//Others
			metersLanguage = "MTS";
			// Unit label and positions match branch 1.
			minutesLanguage = "H.";
			longestFallTextPos = 1.18f;
			stageMtsTextPos = 1.18f;
			distanceTraveledTextPos = 1.18f;
			timePlayingTextPos = 1.27f;
			
			}
			
			else if (GameControl.languageSelection == 3)
			{
				
			// Branch 3 uses a one-letter meters label, and its distance rows move to base x 1.26.
			royalCastleName = "château";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "temple du dragon";
			newScaleDragons = new Vector3(0.55f,0.55f,0.55f);
			sacredRuinsName = "ruines sacrées";
			newScaleRuins = new Vector3(0.7f,0.7f,0.7f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Missions terminées";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Médailles météo";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f,0.4f,0.4f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Saut simple";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "MEILLEUR SCORE:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "CHUTE LA PLUS LONGUE:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "PIÈCES MAX.:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "Durée de vie";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "NIVEAU M.:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "PARTIES JOUÉES:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTANCE PARCOURUE:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "PIÈCES RÉCUPÉRÉES:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TEMPS DE JEU:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "NUAGEUX";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "JOUR";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NUIT";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "PLUVIEUX";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "NEIGEUX";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "ORAGEUX";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "VENTEUX";
			
			//Others
			metersLanguage = "M";
			minutesLanguage = "H.";
			// Distance rows use 1.26, while the time row keeps 1.27.
			longestFallTextPos = 1.26f;
			stageMtsTextPos = 1.26f;
			distanceTraveledTextPos = 1.26f;
			timePlayingTextPos = 1.27f;
			
			}
			
			else if (GameControl.languageSelection == 4)
			{
				
			// Branch 4 sets no direct PaperMissionsStage scale. Its medals caption keeps whatever
			// scale an earlier branch left.
			royalCastleName = "königspalast";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "drachentempel";
			newScaleDragons = new Vector3(0.7f,0.7f,0.7f);
			sacredRuinsName = "heiligenr ruinen";
			newScaleRuins = new Vector3(0.64f,0.64f,0.64f);
			
			//Title
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Abgeschlossene Missionen";
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f,0.4f,0.4f);
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Wetterabzeichen";

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Einzelsprung";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "BESTLEISTUNG:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "LÄNGSTER FLUG:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MÜNZREKORD:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "Lebenszeit";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "AUSWÄHLEN M.:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "GESPIELTE SPIELE:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "ZURÜCKGELEGTE ENTFERNUNG:";
			// The longest distance caption gets a smaller 0.61 scale.
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.61f,0.61f,0.61f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "GESAMMELTE MÜNZEN:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "GESAMTSPIELZEIT:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "BEWÖLKT";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "TAG";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NACHT";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "VERREGNET";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "VERSCHNEIT";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "STÜRMISCH";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "WINDIG";
			
			//Others
			metersLanguage = "M.";
			// A longer label follows the time here, and the time row's base x drops to 1.19.
			minutesLanguage = "STD.";
			longestFallTextPos = 1.26f;
			stageMtsTextPos = 1.26f;
			distanceTraveledTextPos = 1.26f;
			timePlayingTextPos = 1.19f;
			
			}
			
			else if (GameControl.languageSelection == 5)
			{
				
			// Branch 5 sets both the missions caption scale and the medals caption scale.
			royalCastleName = "castello reale";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "tempio del drago";
			newScaleDragons = new Vector3(0.58f,0.58f,0.58f);
			sacredRuinsName = "rovine sacre";
			newScaleRuins = new Vector3(0.7f,0.7f,0.7f);

			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.71f,0.71f,0.71f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Missioni completate";
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f,0.45f,0.45f);
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Medaglie del meteo";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.38f,0.38f,0.38f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Salto singolo";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "PUNTEGGIO PIÙ ALTO:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "CADUTA PIÙ LUNGA:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MONETE RACCOLTE:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "Vita";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "LIVELLO M.:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "PARTITE GIOCATE:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTANZA PERCORSA:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "MONETE ACCUMULATE:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TEMPO GIOCATO:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "NUVOLOSO";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "GIORNO";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NOTTE";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "PIOVOSO";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "NEVOSO";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "TEMPESTOSO";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "VENTOSO";
			//Others
			metersLanguage = "M.";
			// Distance rows use 1.26 and the time row uses 1.19, as in branch 4.
			minutesLanguage = "ORA";
			longestFallTextPos = 1.26f;
			stageMtsTextPos = 1.26f;
			distanceTraveledTextPos = 1.26f;
			timePlayingTextPos = 1.19f;
			
			}
			
			else if (GameControl.languageSelection == 6)
			{
				
			// Same values as branch 2, with the first stage name in lower case.
			royalCastleName = "palacio real";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "templo del dragón";
			newScaleDragons = new Vector3(0.53f,0.53f,0.53f);
			sacredRuinsName = "ruinas sagradas";
			newScaleRuins = new Vector3(0.6f,0.6f,0.6f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.76f,0.76f,0.76f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Misiones completadas";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Medallas Climáticas";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.36f,0.36f,0.36f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Salto Individual";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "PUNTUACIÓN MÁS ALTA:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "CAÍDA MÁS LARGA:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MÁS MONEDAS:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "TODO EL JUEGO";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "ESCENARIO MTS:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "JUEGOS JUGADOS:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTANCIA RECORRIDA:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "MONEDAS RECOGIDAS:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TIEMPO JUGADO:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "NUBLADO";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "DÍA";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NOCHE";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "LLUVIOSO";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "NEVADO";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "TEMPESTUOSO";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "VENTOSO";
			
			//Others
			metersLanguage = "MTS";
			// Unit label and positions match branch 1.
			minutesLanguage = "H.";
			longestFallTextPos = 1.18f;
			stageMtsTextPos = 1.18f;
			distanceTraveledTextPos = 1.18f;
			timePlayingTextPos = 1.27f;
			
			}
			
			else if (GameControl.languageSelection == 7)
			{
				
			// Branch 7 sets no direct PaperMissionsStage scale and no missions caption scale, so
			// both keep earlier values.
			royalCastleName = "castelo real";
			newScaleRoyal = new Vector3(0.7f,0.7f,0.7f);
			dragonsTempleName = "templo do dragão";
			newScaleDragons = new Vector3(0.55f,0.55f,0.55f);
			sacredRuinsName = "ruínas sagradas";
			newScaleRuins = new Vector3(0.6f,0.6f,0.6f);
			
			//Title
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Missões concluídas";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Medalhas do clima";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f,0.4f,0.4f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Pulo individual";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "MAIOR PONTUAÇÃO:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "MAIOR QUEDA:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MAIS MOEDAS:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "Tempo de vida";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "ESTÁGIO M.:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "TOTAL DE JOGOS:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "DISTÂNCIA PERCORRIDA:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "MOEDAS OBTIDAS:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TEMPO DE JOGO:";
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "NUBLADO";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "DIA";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NOITE";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "CHUVOSO";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "NEVOSO";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "TEMPESTUOSO";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "VENTOSO";
			//Others
			metersLanguage = "M.";
			// Distance rows use 1.26 and the time row uses 1.27.
			minutesLanguage = "H.";
			longestFallTextPos = 1.26f;
			stageMtsTextPos = 1.26f;
			distanceTraveledTextPos = 1.26f;
			timePlayingTextPos = 1.27f;
			
			}
			
			else if (GameControl.languageSelection == 8)
			{
				
			// Branch 8 sets scales on nearly every caption and medal name. Those scales carry over
			// into any later branch that does not set them again.
			royalCastleName = "КОРОЛЕВСКИЙ ЗАМОК";
			newScaleRoyal = new Vector3(0.54f,0.54f,0.54f);
			dragonsTempleName = "ХРАМ ДРАКОНА";
			newScaleDragons = new Vector3(0.7f,0.7f,0.7f);
			sacredRuinsName = "СВЯЩЕННЫХ РУИН";
			newScaleRuins = new Vector3(0.64f,0.64f,0.64f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f,0.5f,0.5f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "ЗАВЕРШЕНО МИССИЙ";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "МЕДАЛЕЙ ЗА ПОГОДУ";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f,0.4f,0.4f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "ОДИНОЧНЫЙ ПРЫЖОК";
			SingleJumpTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.68f,0.68f,0.68f);
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "ЛУЧШИЙ СЧЕТ:";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "САМОЕ ДОЛГОЕ ПАДЕНИЕ:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.61f,0.61f,0.61f);
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "БОЛЬШЕ ВСЕГО МОНЕТ:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.67f,0.67f,0.67f);
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "ВРЕМЯ ЖИЗНИ";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "УРОВНЯ M.:";
			StageMtsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f,0.9f,0.9f);
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "СЫГРАНО ИГР:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f,0.9f,0.9f);
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "ПРОЙДЕННОЕ РАССТОЯНИЕ:";
			// The longest distance caption shrinks to 0.56, its smallest value in any branch.
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.56f,0.56f,0.56f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "СОБРАНО МОНЕТ:";
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f,0.9f,0.9f);
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "ВРЕМЯ В ИГРЕ:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.9f,0.9f,0.9f);
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "ОБЛАЧНЫЙ";
			CloudyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			DayMedalName.GetComponent<tk2dTextMesh>().text = "ДЕНЬ";
			DayMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			NightMedalName.GetComponent<tk2dTextMesh>().text = "НОЧЬ";
			NightMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "ДОЖДЛИВЫЙ";
			RainyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "СНЕЖНЫЙ";
			SnowyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "БУРНЫЙ";
			StormyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "ВЕТРЕНЫЙ";
			WindyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);
			//Others
			metersLanguage = "M.";
			// Distance rows use 1.27 and the time row uses 1.2.
			minutesLanguage = "ЧАС";
			longestFallTextPos = 1.27f;
			stageMtsTextPos = 1.27f;
			distanceTraveledTextPos = 1.27f;
			timePlayingTextPos = 1.2f;
			
			}
			
			else if (GameControl.languageSelection == 9)
			{
				
			// Branch 9 scales most captions to 0.7 but leaves the medal names' scales as earlier
			// branches left them.
			royalCastleName = "koninklijk kasteel";
			newScaleRoyal = new Vector3(0.55f,0.55f,0.55f);
			dragonsTempleName = "drakentempel";
			newScaleDragons = new Vector3(0.7f,0.7f,0.7f);
			sacredRuinsName = "heilige ruïnes";
			newScaleRuins = new Vector3(0.7f,0.7f,0.7f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.55f,0.55f,0.55f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "Missies voltooid";
			// Medals caption text changes here, but its scale is left untouched.
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "Weermedailles";

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "Enkele sprong";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "RECORD:";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "LANGSTE VAL:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "MEESTE MUNTEN:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "Aller tijden";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "LEVEL M.:";
			StageMtsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "SPELLEN GESPEELD:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "AFSTAND AFGELEGD:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.69f,0.69f,0.69f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "MUNTEN VERZAMELD:";
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "TIJD GESPEELD:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "BEWOLKT";
			DayMedalName.GetComponent<tk2dTextMesh>().text = "DAG";
			NightMedalName.GetComponent<tk2dTextMesh>().text = "NACHT";
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "REGENACHTIG";
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "BESNEEUWD";
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "STORMACHTIG";
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "WINDERIG";
			
			//Others
			metersLanguage = "m.";
			// Distance rows use 1.27 and the time row uses 1.19.
			minutesLanguage = "UUR";
			longestFallTextPos = 1.27f;
			stageMtsTextPos = 1.27f;
			distanceTraveledTextPos = 1.27f;
			timePlayingTextPos = 1.19f;
			
			}
			
			else if (GameControl.languageSelection == 10)
			{
				
			// Branch 10 gives the non-Latin captions and medal names uniform scales, mostly 0.8.
			royalCastleName = "王家の城";
			newScaleRoyal = new Vector3(0.56f,0.56f,0.56f);
			dragonsTempleName = "竜の寺院";
			newScaleDragons = new Vector3(0.8f,0.8f,0.8f);
			sacredRuinsName = "神聖な遺跡";
			newScaleRuins = new Vector3(0.8f,0.8f,0.8f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "ミッション完了";
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f,0.7f,0.7f);
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "お天気メダル";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "シングルジャンプ";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "最高スコア:";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "最長飛距離:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "最大獲得コイン:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "使用期間";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "ステージ メートル:";
			StageMtsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "プレイ回数:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "移動した距離:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "獲得したコイン数:";
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "プレイ時間:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "曇った";
			CloudyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DayMedalName.GetComponent<tk2dTextMesh>().text = "日";
			DayMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			NightMedalName.GetComponent<tk2dTextMesh>().text = "夜";
			NightMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "雨の";
			RainyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "雪の降る";
			SnowyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "波乱";
			StormyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "風の吹く";
			WindyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);

			//Others
			metersLanguage = "メートル";
			minutesLanguage = "分";
			// The lowest distance base x of any branch, 1.09, paired with the longest unit label.
			// The time row uses the highest, 1.29.
			longestFallTextPos = 1.09f;
			stageMtsTextPos = 1.09f;
			distanceTraveledTextPos = 1.09f;
			timePlayingTextPos = 1.29f;
			
			}
			
			else if (GameControl.languageSelection == 11)
			{
				
			// Branch 11 uses 0.8 for the stage names and most captions.
			royalCastleName = "왕궁";
			newScaleRoyal = new Vector3(0.8f,0.8f,0.8f);
			dragonsTempleName = "용의 사원";
			newScaleDragons = new Vector3(0.8f,0.8f,0.8f);
			sacredRuinsName = "신성한 유적";
			newScaleRuins = new Vector3(0.8f,0.8f,0.8f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "미션 완료";
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "날씨 메달";

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "한 번 뛰기";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "최고득점:";
			// The single-jump captions get no scale here and keep earlier ones.
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "낙하 최장거리:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "최대획득 코인:";
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "수명";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "스테이지 미터:";
			StageMtsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "게임 참여 횟수:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "이동한 거리:";
			// The distance caption gets no scale in this branch and keeps the last one set.
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "보유 코인:";
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "게임 참여 시간:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "흐린";
			CloudyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DayMedalName.GetComponent<tk2dTextMesh>().text = "일";
			DayMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			NightMedalName.GetComponent<tk2dTextMesh>().text = "밤";
			NightMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "비의";
			RainyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "눈이 많은";
			SnowyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "폭풍우의";
			StormyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "바람이 센";
			WindyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);

			//Others
			metersLanguage = "미터";
			minutesLanguage = "시간";
			// Distance rows use 1.2 and the time row uses 1.21.
			longestFallTextPos = 1.2f;
			stageMtsTextPos = 1.2f;
			distanceTraveledTextPos = 1.2f;
			timePlayingTextPos = 1.21f;
			
			}
			
			else if (GameControl.languageSelection == 12)
			{
				
			// Branch 12 sets a scale on every caption and medal name it writes, so no scale
			// carries over from earlier branches for those texts.
			royalCastleName = "皇家城堡";
			newScaleRoyal = new Vector3(0.8f,0.8f,0.8f);
			dragonsTempleName = "龙的圣殿";
			newScaleDragons = new Vector3(0.8f,0.8f,0.8f);
			sacredRuinsName = "神圣的遗址";
			newScaleRuins = new Vector3(0.8f,0.8f,0.8f);
			
			//Title
			PaperMissionsStage.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().text = "任务完成";
			PaperMissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);
			MedalsTitle.GetComponent<tk2dTextMesh>().text = "天气奖牌";
			MedalsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f,0.6f,0.6f);

			//Single Jump
			SingleJumpTitle.GetComponent<tk2dTextMesh>().text = "单跳";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().text = "最高得分:";
			HighestScoreTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			LongestFallTitle.GetComponent<tk2dTextMesh>().text = "最长下落:";
			LongestFallTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			MostCoinsTitle.GetComponent<tk2dTextMesh>().text = "最多硬币:";
			MostCoinsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			
			//Lifetime
			LifetimeTitle.GetComponent<tk2dTextMesh>().text = "生命值";
			StageMtsTitle.GetComponent<tk2dTextMesh>().text = "阶段 米:";
			StageMtsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().text = "游戏次数:";
			GamesPlayedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().text = "行驶距离:";
			DistanceTraveledTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().text = "收集硬币:";
			CoinsCollectedTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			TimePlayingTitle.GetComponent<tk2dTextMesh>().text = "游戏时间:";
			TimePlayingTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			
			//Medals
			CloudyMedalName.GetComponent<tk2dTextMesh>().text = "阴沉";
			CloudyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			DayMedalName.GetComponent<tk2dTextMesh>().text = "天";
			DayMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			NightMedalName.GetComponent<tk2dTextMesh>().text = "夜";
			NightMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			RainyMedalName.GetComponent<tk2dTextMesh>().text = "雨";
			RainyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			SnowyMedalName.GetComponent<tk2dTextMesh>().text = "似雪";
			SnowyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			StormyMedalName.GetComponent<tk2dTextMesh>().text = "暴风雨";
			StormyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);
			WindyMedalName.GetComponent<tk2dTextMesh>().text = "有风";
			WindyMedalName.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f,0.8f,0.8f);

			//Others
			metersLanguage = "米";
			minutesLanguage = "分钟";
			// Distance rows use 1.27 and the time row uses 1.2.
			longestFallTextPos = 1.27f;
			stageMtsTextPos = 1.27f;
			distanceTraveledTextPos = 1.27f;
			timePlayingTextPos = 1.2f;
			
			}

			// Derives the x actually used from each per-language base. Device 0 halves it, devices
			// 1 and 2 keep it, and device 3 doubles it. Any other device version keeps the
			// previous values, which are 0 on the first call. Because this reads deviceVersion, a
			// later change of device takes effect only at the next call.
			if (GameControl.deviceVersion == 0)
			{
				longestFallTextCurrentPos = longestFallTextPos/2;
				stageMtsTextCurrentPos = stageMtsTextPos/2;
				distanceTraveledTextCurrentPos = distanceTraveledTextPos/2;
				timePlayingTextCurrentPos = timePlayingTextPos/2;
			}
			else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
			{
				longestFallTextCurrentPos = longestFallTextPos;
				stageMtsTextCurrentPos = stageMtsTextPos;
				distanceTraveledTextCurrentPos = distanceTraveledTextPos;
				timePlayingTextCurrentPos = timePlayingTextPos;
			}
			else if (GameControl.deviceVersion == 3)
			{
				// Example: base 1.27 becomes 2.54 on device 3. With statsDistance at 0.02, the
				// matching number then sits at 2.52.
				longestFallTextCurrentPos = longestFallTextPos*2;
				stageMtsTextCurrentPos = stageMtsTextPos*2;
				distanceTraveledTextCurrentPos = distanceTraveledTextPos*2;
				timePlayingTextCurrentPos = timePlayingTextPos*2;
			}
	}
}
