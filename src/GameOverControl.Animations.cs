/*
 * Drives the game-over screen's visual effects. A coroutine spawns a burst of Star objects at a
 * shared position. Two pairs of iTween scale methods pass control back and forth through their
 * oncomplete callbacks, so calling either method of a pair starts a pulse that keeps repeating on
 * its target object.
 */
using UnityEngine;
using System.Collections;

public partial class GameOverControl : MonoBehaviour {

	/// <summary>
	/// Spawns twenty Star copies at starPosX, starPosY with a fixed z of -2.45. Each position is
	/// read when that copy is made, so changing the fields while the coroutine runs moves the later
	/// stars.
	/// </summary>
	IEnumerator StartStarsCoroutine () 
	{
		// A 0.001 second wait is shorter than a frame, so each yield resumes on a following frame
		// and the stars appear about one per frame rather than all at once.
		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);
		
		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);

		yield return new WaitForSeconds(0.001f);
		Instantiate (Star, new Vector3 (starPosX, starPosY, -2.45f), Quaternion.identity);
	}

	/// <summary>
	/// Shrinks ScoreTitleAnimation to 0.9 over 0.5 seconds, then ScaleScoreBack grows it to 1.1 and
	/// calls this again, so one full pulse takes about a second and neither method ends the chain.
	/// </summary>
	void ScaleScore()
	{
		iTween.ScaleTo(ScoreTitleAnimation, iTween.Hash("x", 0.9,"y", 0.9, "z", 0.9, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleScoreBack", "onCompleteTarget", this.gameObject));
	}

	void ScaleScoreBack()
	{
		iTween.ScaleTo(ScoreTitleAnimation, iTween.Hash("x", 1.1,"y", 1.1, "z", 1.1, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleScore", "onCompleteTarget", this.gameObject));
	}

	/// <summary>
	/// Runs the same ping-pong on ButtonStoreAlert, but between 1.2 and 0.9, a wider swing than the
	/// score title.
	/// </summary>
	void ScaleStoreAlert()
	{
		iTween.ScaleTo(ButtonStoreAlert, iTween.Hash("x", 1.2,"y", 1.2, "z", 1.2, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleStoreAlertBack", "onCompleteTarget", this.gameObject));
	}

	void ScaleStoreAlertBack()
	{
		iTween.ScaleTo(ButtonStoreAlert, iTween.Hash("x", 0.9,"y", 0.9, "z", 0.9, "easeType", "easeInOutQuad", "time", 0.5f, "oncomplete", "ScaleStoreAlert", "onCompleteTarget", this.gameObject));
	}
}
