/*
 * Keeps Facebook and the score server in step with the player's scores, using coroutines that each
 * wait on one web request before acting on the reply. Posting a score first fetches an app access
 * token, then sends the score through a Facebook graph request. Friend scores come from Facebook
 * into three parallel static lists, and then UpdateDatabaseScores refreshes them from the server.
 * A player id missing from PlayerPrefs is fetched from Facebook and registered on the server,
 * which then gets both stage high scores. Outcomes are written to the "UpdateFacebookScore"
 * preference as 1 on failure and 0 on success.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Prime31;

public partial class GameControl : MonoBehaviour {
	
	/// <summary>
	/// Appended to every score-server query as the token parameter, and replaced with "***" before
	/// URLs are logged.
	/// </summary>
	private const string ScoreServerToken = "YOUR_SCORE_SERVER_TOKEN";
	
	/// <summary>
	/// Runs after the token request has been started; on a reply of the form
	/// "access_token=&lt;value&gt;" it stores the value and POSTs the score, otherwise it records a
	/// failure.
	/// </summary>
	IEnumerator PostScoreToFacebookWaitForRequest(WWW www, int score)
	{	
		// wait for the request to complete
		yield return www;
		
		if(www.error == null)
		{
			if(www.text is string)
			{
				string text = www.text;
				
				// Any other body, such as an error page, falls to the "Failed 1" branch and no
				// score is posted.
				if(text.StartsWith("access_token=") == true) 
				{
					// callToPost that returns an access_token 
					Facebook.instance.appAccessToken = text.Replace("access_token=", string.Empty);
					
					Dictionary<string, string> hash = new Dictionary<string, string>();

					Debug.Log("Facebook Access Token Available");
					MainCamera.message += "Facebook Access Token Available / ";

						hash.Add("access_token", Facebook.instance.appAccessToken);
						hash.Add("score", score.ToString());
						
						// The graph path is "/<facebookUserId>/scores", so facebookUserId must
						// already be loaded from PlayerPrefs or the request targets an empty id.
						FacebookAndroid.graphRequest("/" + GameControl.facebookUserId + "/scores", "POST", hash);
						
					// This flag is cleared once the graph request is sent; its reply is not
					// awaited here.
					PlayerPrefs.SetInt("UpdateFacebookScore", 0);
				} 
				else
				{
					Debug.Log("Facebook Access Token Failed 1 ");
					MainCamera.message += "Facebook Access Token Failed 1 / ";
					PlayerPrefs.SetInt("UpdateFacebookScore", 1);
				}
			}
			else
			{
				Debug.Log("Facebook Access Token Failed 2 ");
				MainCamera.message += "Facebook Access Token Failed 2 / ";
				PlayerPrefs.SetInt("UpdateFacebookScore", 1);
			}
			
		}
		else
		{
			Debug.Log("Facebook Access Failed ");
			// The three failure messages carry the numbers 1, 2 and 3, so the log shows which
			// check stopped the post.
			MainCamera.message += "Facebook Access Token Failed 3 / ";
			PlayerPrefs.SetInt("UpdateFacebookScore", 1);
		}
	}
	
	/// <summary>
	/// Used together with the Facebook coroutine; only a transport error changes state here, and it
	/// sets the same failure flag.
	/// </summary>
	IEnumerator PostScoreToDatabaseWaitForRequest(WWW www)
	{	
		// wait for the request to complete
		yield return www;
		
		if(www.error != null)
		{
			Debug.Log("Database Access Failed ");
			MainCamera.message += "Database Access Failed / ";
			PlayerPrefs.SetInt("UpdateFacebookScore", 1);
		}
	}
	
	/// <summary>
	/// Reads the app's score list and appends every entry with a positive score, other than the
	/// player, to the parallel id, name and score lists, which share an index and are counted by
	/// facebookFriendsAvailable.
	/// </summary>
	public static void GetFriendScores()
	{
		string path = "/YOUR_FACEBOOK_APP_ID/scores";
		Facebook.instance.get(path, delegate ( string error, object obj )
		{
			// output our list of scores if we don't have an error
			if(obj is Dictionary<string, object>)
			{
				var dict = obj as Dictionary<string, object>;

				if(dict.ContainsKey("data"))
				{
					var usersList = dict["data"] as IList;
					Debug.Log("usersList " + usersList.Count);

					for(int i = 0; i < usersList.Count; i++)
					{
						var entry = usersList[i] as IDictionary;
						var user = entry["user"] as IDictionary;
						// The entry's score must print as a plain integer, because int.Parse
						// accepts nothing else.
						var score = int.Parse(entry["score"].ToString());
						
						if(user["id"].ToString() == GameControl.facebookUserId)
						{
							Debug.Log("Player ID: " + user["id"] + " Name: " + user["name"] + " Score: " + score);
							MainCamera.message += "Player ID: " + user["id"] + " Name: " + user["name"] + " Score: " + score + " / ";

						}
						
						// The lists are appended to and not cleared here, so
						// UpdateMemoryVariables, which empties them, needs to run before a second
						// fetch or entries repeat.
						if(score > 0 && user["id"].ToString() != facebookUserId) {
							facebookFriendsAvailable++;
							facebookFriendId.Add(user["id"]);
							facebookFriendName.Add(user["name"]);
							facebookFriendScore.Add(score);
						}
					}

					// Raised only when a "data" list was read; UpdateDatabaseScores lowers it
					// again when it starts.
					loadDatabaseScores = true;
				}
				else
				{
					Debug.Log("Error Getting Friends: " + obj);
					MainCamera.message += "Error Getting Friends: " + obj + " / ";
				}
			}
			else
			{
				Debug.Log("Error Getting Friends: " + error);
				MainCamera.message += "Error Getting Friends: " + error + " / ";
			}
		} );
	}
	
	/// <summary>
	/// Walks the friend lists in order and replaces each Facebook score with the server's score for
	/// the current stage.
	/// </summary>
	IEnumerator UpdateDatabaseScores()
	{
		
		loadDatabaseScores = false;
		
		// Stage 0 maps to "royal" and stage 1 to "dragons"; any other stage leaves
		// databaseLeaderboard at its previous value.
		switch (selectedStage)
		{
			case 0:
				databaseLeaderboard = "royal";
			break;
			
			case 1:
				databaseLeaderboard = "dragons";
			break;
		}
		
		// The yield inside the loop sends the requests one after another, so with three friends
		// the third request waits for the first two.
		for (int i=0; i<facebookFriendsAvailable; i++)
		{
			string url = "https://www.scores-server.example/score/getScores.php?facebook_id=" + facebookFriendId[i] + "&stage=" + databaseLeaderboard + "&token=" + ScoreServerToken ;
			
			WWW www = new WWW(url);
			
			// wait for the request to complete
			yield return www;
			
			if(www.error == null)
			{
				// A failed request leaves the Facebook score from GetFriendScores at index i.
				facebookFriendScore[i] = int.Parse(www.text);
				
				Debug.Log("Friend ID: " + facebookFriendId[i] + " Name: " + facebookFriendName[i] + " Score: " + facebookFriendScore[i]);
				MainCamera.message += "Friend ID: " + facebookFriendId[i] + " Name: " + facebookFriendName[i] + " Score: " + facebookFriendScore[i] + " / ";
			}
			
		}
		
		// The score to beat is the last list entry: with three friends it is
		// facebookFriendScore[2]. With none it keeps its earlier value.
		if(facebookFriendsAvailable > 0)
		{
			facebookScoreToBeat = facebookFriendScore[facebookFriendsAvailable - 1];
		}
		
		Debug.Log("Facebook Friends To Compete: " + facebookFriendsAvailable + " Score to Beat: " + facebookScoreToBeat);
		MainCamera.message += "Facebook Friends To Compete: " + facebookFriendsAvailable + " Score to Beat: " + facebookScoreToBeat + " / ";
		
	}
	
	/// <summary>
	/// Clears its own trigger first, so a pending call runs once even when the id request fails.
	/// </summary>
	public void UpdateFacebookId() {
		
		updateFacebookId = false;
		
		// Runs only with both publish flags set and no stored id, because PlayerPrefs.GetString
		// returns an empty string for a missing key.
		if(HasFacebookPublishActions == true && HasFacebookPublishPermission == true && PlayerPrefs.GetString("FacebookUserId") == string.Empty)
		{
			
			Debug.Log("Update User In Database");
			MainCamera.message += "Update User In Database / ";
			
			Facebook.instance.graphRequest("me", HTTPVerb.GET, delegate( string error, object obj ){
				if(error != null)
				{
					return;				
				}
				if(obj == null)
				{
					return;
				}
					
				var dict = obj as Dictionary<string, object>;
				
				PlayerPrefs.SetString("FacebookUserId",dict["id"].ToString());
				facebookUserId = PlayerPrefs.GetString("FacebookUserId");
				
				insertFacebookUserInDatabase = true;
				
				Debug.Log("Succeeded User In Database");
				MainCamera.message += "Succeeded User In Database / ";

				Prime31.Utils.logObject( dict );
			});

		}
	}
	

	/// <summary>
	/// Asks the server whether the stored id is known; for a new user it inserts the id and then
	/// uploads both stage high scores.
	/// </summary>
	IEnumerator InsertFacebookUserInDatabase()
	{
		insertFacebookUserInDatabase = false;
		
		string urlForValidation = "https://www.scores-server.example/score/validateUser.php?facebook_id=" + PlayerPrefs.GetString("FacebookUserId") + "&token=" + ScoreServerToken ;
		
		WWW wwwForValidation = new WWW(urlForValidation);
		
		// wait for the request to complete
		yield return wwwForValidation;
		
		if(wwwForValidation.error == null)
		{
			// Only "newUser" and "activeUser" are acted on; any other body does nothing and leaves
			// the flag unchanged.
			if(wwwForValidation.text == "newUser")
			{
				Debug.Log("Facebook New User");
				MainCamera.message += "Facebook New User / ";
				
				string urlToInsertUser = "https://www.scores-server.example/score/insertUser.php?facebook_id=" + PlayerPrefs.GetString("FacebookUserId") + "&token=" + ScoreServerToken ;
				
				WWW wwwToInsertUser = new WWW(urlToInsertUser);
				
				// wait for the request to complete
				yield return wwwToInsertUser;
				
				if(wwwToInsertUser.error == null)
				{
					
					// Starts a separate coroutine, so the flag write below happens before the
					// score uploads finish and may be overwritten by them.
					StartCoroutine(this.UpdateScoresInDatabase());					
					
					PlayerPrefs.SetInt("UpdateFacebookScore", 0);
					
					Debug.Log("Insert User In Database");
					MainCamera.message += "Insert User In Database / ";
				}
				else
				{
					PlayerPrefs.SetInt("UpdateFacebookScore", 1);
					
					Debug.Log("Falied User In Database");
					MainCamera.message += "Falied User In Database / ";
				}
			}
			else if(wwwForValidation.text == "activeUser")
			{
				Debug.Log("Facebook Active User");
				MainCamera.message += "Facebook Active User / ";
			}
		}
		else
		{
			
			PlayerPrefs.SetInt("UpdateFacebookScore", 1);
			
			Debug.Log("Falied User In Database");
			MainCamera.message += "Falied User In Database / ";
		}
	}
	
	/// <summary>
	/// Sends the royal score, then the dragons score. The flag ends at 0 only if both succeed:
	/// royal success sets 0, and a dragons failure then sets 1.
	/// </summary>
	IEnumerator UpdateScoresInDatabase()
	{		
		// ROYAL HIGH SCORE		
		string urlToUpdateScores = "https://www.scores-server.example/score/updateScores.php?facebook_id=" + PlayerPrefs.GetString("FacebookUserId") + "&stage=royal&score=" + PlayerPrefs.GetInt("RoyalHighScore") + "&token=" + ScoreServerToken ;
		
		// Masking replaces each occurrence of the token text, so the logged URL never shows it.
		Debug.Log(urlToUpdateScores.Replace(ScoreServerToken, "***"));
		MainCamera.message += urlToUpdateScores.Replace(ScoreServerToken, "***") + " / ";
		
		WWW wwwToUpdateScores = new WWW(urlToUpdateScores);
		
		// wait for the request to complete
		yield return wwwToUpdateScores;
		
		if(wwwToUpdateScores.error == null)
		{
			
			PlayerPrefs.SetInt("UpdateFacebookScore", 0);
			
			Debug.Log("Royal Highscore Updated In Database");
			MainCamera.message += "Royal Highscore Updated In Database / ";
		}
		else
		{
			PlayerPrefs.SetInt("UpdateFacebookScore", 1);
			Debug.Log("Royal Highscore Failed In Database");
			MainCamera.message += "Royal Highscore Failed In Database / ";
		}
		
		// CHINA HIGH SCORE		
		string urlToUpdateChinaScores = "https://www.scores-server.example/score/updateScores.php?facebook_id=" + PlayerPrefs.GetString("FacebookUserId") + "&stage=dragons&score=" + PlayerPrefs.GetInt("ChinaHighScore") + "&token=" + ScoreServerToken ;
		
		Debug.Log(urlToUpdateChinaScores.Replace(ScoreServerToken, "***"));
		MainCamera.message += urlToUpdateChinaScores.Replace(ScoreServerToken, "***") + " / ";
		
		WWW wwwToUpdateChinaScores = new WWW(urlToUpdateChinaScores);
		
		// wait for the request to complete
		yield return wwwToUpdateChinaScores;
		
		if(wwwToUpdateChinaScores.error == null)
		{
			
			Debug.Log("Dragons Highscore Updated In Database");
			MainCamera.message += "Dragons Highscore Updated In Database / ";
		}
		else
		{
			Debug.Log("Dragons Highscore Failed In Database");
			MainCamera.message += "Dragons Highscore Failed In Database / ";
			// A dragons success does not write the flag, so a royal failure that set 1 stays in
			// place.
			PlayerPrefs.SetInt("UpdateFacebookScore", 1);
		}
		
	}
}
