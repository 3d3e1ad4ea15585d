/*
 * Animates a hand that slides in, taps a mission row and slides back out. Start picks layout
 * values from GameControl.deviceVersion. Update waits for GameControl.missionsHand, handles one
 * flagged mission and starts an iTween chain of handCheck, handOut and checkNextMission. The chain
 * ends by setting the persisted CheckNextMission flag and calling GameControl.MarkMissions.
 */
using UnityEngine;
using System.Collections;

public class GameOverHandControl : MonoBehaviour 
{
	float posX;
	float posY;

	Transform leftHand;
	float leftHandInitialPosX;
	float leftHandInsidePosX;
	float lefthandMission1PosY;
	float lefthandMission2PosY;
	float lefthandMission3PosY;
	float lefthandIncrementPosX;
	float lefthandIncrementPosY;

	void Start()
	{
		leftHand = transform;
		
		// Each layout doubles the previous one's distances; for example, the mission 1 row sits at
		// y 0.42, 0.84 and 1.68. A deviceVersion outside 0 to 3 leaves every value at zero.
		if(GameControl.deviceVersion == 0) // Standard Tablet/iPad/Android 4:3 768x1024, 1536x2048, 1200x1600
		{
			leftHandInitialPosX = -1.25f;
			leftHandInsidePosX = -0.835f;
			lefthandMission1PosY = 0.42f;
			lefthandMission2PosY = 0.225f;
			lefthandMission3PosY = 0.03f;
			lefthandIncrementPosX = 0.055f;
			lefthandIncrementPosY = 0.075f;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) // 16:9/16:10 Tablets/Android 1280x800, 1440x900, 1920x1080, 1920x1200
		{
			leftHandInitialPosX = -2.5f;
			leftHandInsidePosX = -1.67f;
			lefthandMission1PosY = 0.84f;
			lefthandMission2PosY = 0.45f;
			lefthandMission3PosY = 0.06f;
			lefthandIncrementPosX = 0.11f;
			lefthandIncrementPosY = 0.15f;

			// deviceVersion5 only moves the hidden start position further left, to -2.9, in the
			// wide layouts.
			if(GameControl.deviceVersion5)
			{
				leftHandInitialPosX = -2.9f;
			}
		}
		else if(GameControl.deviceVersion == 3) // iPhone 4 640x960
		{
			leftHandInitialPosX = -5f;
			leftHandInsidePosX = -3.34f;
			lefthandMission1PosY = 1.68f;
			lefthandMission2PosY = 0.9f;
			lefthandMission3PosY = 0.12f;
			lefthandIncrementPosX = 0.22f;
			lefthandIncrementPosY = 0.3f;
		}

		//Left Hand
		leftHand.localPosition = new Vector3 (leftHandInitialPosX, leftHand.localPosition.y, leftHand.localPosition.z);
	}

	void Update()
	{
		if (GameControl.missionsHand) 
		{	
			// The else-if chain takes one mission per trigger, in the order 1, 2, 3. Its flag is
			// cleared in PlayerPrefs and read back, so the next trigger moves on to the next
			// flagged mission.
			if(GameControl.checkMission1 == 1)
			{
				leftHand.localPosition = new Vector3(leftHandInitialPosX, lefthandMission1PosY, leftHand.localPosition.z);

				StartCoroutine(Check1());

				PlayerPrefs.SetInt("CheckMission1", 0);
				GameControl.checkMission1 = PlayerPrefs.GetInt("CheckMission1");
			}
			else if(GameControl.checkMission2 == 1)
			{
				leftHand.localPosition = new Vector3(leftHandInitialPosX, lefthandMission2PosY, leftHand.localPosition.z);

				StartCoroutine(Check2());

				PlayerPrefs.SetInt("CheckMission2", 0);
				GameControl.checkMission2 = PlayerPrefs.GetInt("CheckMission2");
			}
			else if(GameControl.checkMission3 == 1)
			{
				leftHand.localPosition = new Vector3(leftHandInitialPosX, lefthandMission3PosY, leftHand.localPosition.z);

				StartCoroutine(Check3());

				PlayerPrefs.SetInt("CheckMission3", 0);
				GameControl.checkMission3 = PlayerPrefs.GetInt("CheckMission3");
			}

			// Runs even when no mission was flagged and slides the hand along local x, for example
			// from -1.25 to -0.835 in layout 0.
			iTween.MoveTo(this.gameObject, iTween.Hash("x", leftHandInsidePosX, "easeType", "easeOutSine", "time", 0.1, "onComplete", "handCheck", "isLocal",true));

			// Cleared in the same frame, so the chain starts once each time missionsHand is set.
			GameControl.missionsHand = false;
		}
	}

	void handCheck()
	{
		// Works from the world position, for example a nudge of 0.055 right and 0.075 up in layout
		// 0. easeInBack pulls back briefly before moving.
		posX = leftHand.position.x + lefthandIncrementPosX;
		posY = leftHand.position.y + lefthandIncrementPosY;


		iTween.MoveTo(this.gameObject, iTween.Hash("x",posX, "y",posY, "easeType", "easeInBack", "time", 0.3, "delay", 0, "onComplete", "handOut"));
	}

	void handOut()
	{
		posX = leftHand.position.x - lefthandIncrementPosX;
		posY = leftHand.position.y - lefthandIncrementPosY;

		iTween.MoveTo(this.gameObject, iTween.Hash("x", leftHandInitialPosX, "easeType", "easeOutSine", "delay", 0.3, "time", 0.1, "onComplete", "checkNextMission"));
	}

	void checkNextMission()
	{
		PlayerPrefs.SetInt("CheckNextMission", 1);
		GameControl.checkNextMission = PlayerPrefs.GetInt ("CheckNextMission");
		GameControl.MarkMissions();
	}

	/// <summary>
	/// Each Check coroutine raises its missionCheck flag 0.25 seconds after Update picks the
	/// mission, which falls partway through the tap move.
	/// </summary>
	IEnumerator Check1()
	{
		yield return new WaitForSeconds(0.25f);
		GameControl.missionCheck1 = true;
	}

	IEnumerator Check2()
	{
		yield return new WaitForSeconds(0.25f);
		GameControl.missionCheck2 = true;
	}		

	IEnumerator Check3()
	{
		yield return new WaitForSeconds(0.25f);
		GameControl.missionCheck3 = true;
	}
}
