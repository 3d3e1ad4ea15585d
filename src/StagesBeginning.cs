using UnityEngine;
using System.Collections;

public class StagesBeginning : MonoBehaviour {
	
	private bool startOneTime;
	
	public AudioClip stage_Sound, wind_Sound, GameOver_Sound, Final_Sound;
	
	void Start () {
		Time.timeScale = 1.0f;
		startOneTime = true;
		
		if(GameControl.deviceVersion == 0){ //IPHONE 3G
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE
				
				PlayerPrefs.SetInt("RoyalTotalPlays", PlayerPrefs.GetInt("RoyalTotalPlays") + 1);
				GameControl.royalTotalPlays = PlayerPrefs.GetInt("RoyalTotalPlays");	
				
				if(PlayerPrefs.GetInt("StoryRoyal") == 0){
					Instantiate(Resources.Load("Prefabs/Story480Prefab"));	
				}
				else{
					GameControl.gameBegin = true;	
				}
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				
				PlayerPrefs.SetInt("ChinaTotalPlays", PlayerPrefs.GetInt("ChinaTotalPlays") + 1);
				GameControl.chinaTotalPlays = PlayerPrefs.GetInt("ChinaTotalPlays");
				
				if(PlayerPrefs.GetInt("StoryChina") == 0){
					Instantiate(Resources.Load("Prefabs/Story480Prefab"));
				}
				else{
					GameControl.gameBegin = true;	
				}
			}
		}//END IPHONE 3G
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){ //IPHONE 4 - IPAD
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE					
				PlayerPrefs.SetInt("RoyalTotalPlays", PlayerPrefs.GetInt("RoyalTotalPlays") + 1);
				GameControl.royalTotalPlays = PlayerPrefs.GetInt("RoyalTotalPlays");
				
				if(PlayerPrefs.GetInt("StoryRoyal") == 0){
					Instantiate(Resources.Load("Prefabs/Story1024Prefab"));
				}
				else{
					GameControl.gameBegin = true;	
				}
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				
				PlayerPrefs.SetInt("ChinaTotalPlays", PlayerPrefs.GetInt("ChinaTotalPlays") + 1);
				GameControl.chinaTotalPlays = PlayerPrefs.GetInt("ChinaTotalPlays");
				
				if(PlayerPrefs.GetInt("StoryChina") == 0){
					Instantiate(Resources.Load("Prefabs/Story1024Prefab"));
				}
				else{
					GameControl.gameBegin = true;	
				}
			}
		}//END IPHONE 4
		else if(GameControl.deviceVersion == 3){ //IPAD 3
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE
				
				PlayerPrefs.SetInt("RoyalTotalPlays", PlayerPrefs.GetInt("RoyalTotalPlays") + 1);
				GameControl.royalTotalPlays = PlayerPrefs.GetInt("RoyalTotalPlays");
				
				if(PlayerPrefs.GetInt("StoryRoyal") == 0){
					Instantiate(Resources.Load("Prefabs/Story2048Prefab"));
				}
				else{
					GameControl.gameBegin = true;	
				}
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				
				PlayerPrefs.SetInt("ChinaTotalPlays", PlayerPrefs.GetInt("ChinaTotalPlays") + 1);
				GameControl.chinaTotalPlays = PlayerPrefs.GetInt("ChinaTotalPlays");
				
				if(PlayerPrefs.GetInt("StoryChina") == 0){
					Instantiate(Resources.Load("Prefabs/Story2048Prefab"));
				}
				else{
					GameControl.gameBegin = true;	
				}
			}
		}//END IPAD 3
		
		//FIRST PLAY CONTROL TYPE		
		if(GameControl.controlTypeSelection == 1 && PlayerPrefs.GetInt("TouchUsed") == 0){
			PlayerPrefs.SetInt("TouchUsed", 1);	
		}
		
		if(GameControl.controlTypeSelection == 2 && PlayerPrefs.GetInt("TiltUsed") == 0){
			PlayerPrefs.SetInt("TiltUsed", 1);	
		}
		
		//WEATHER
		if(GameControl.weatherType == 0 && !GameControl.weatherNightMaskActive){ //FIRST DAY
			PlayerPrefs.SetInt("WeatherDayCount", PlayerPrefs.GetInt("WeatherDayCount") + 1);
		}
		else if(GameControl.weatherType == 0 && GameControl.weatherNightMaskActive){ //FIRST NIGHTFALL
			PlayerPrefs.SetInt("WeatherNightCount", PlayerPrefs.GetInt("WeatherNightCount") + 1);
		}
		else if(GameControl.weatherType == 1){ //SNOWY COUNT
			PlayerPrefs.SetInt("WeatherSnowyCount", PlayerPrefs.GetInt("WeatherSnowyCount") + 1);
		}
		else if(GameControl.weatherType == 2){ //RAINY COUNT
			PlayerPrefs.SetInt("WeatherRainyCount", PlayerPrefs.GetInt("WeatherRainyCount") + 1);
		}
		else if(GameControl.weatherType == 3){ //CLOUDY COUNT
			PlayerPrefs.SetInt("WeatherCloudyCount", PlayerPrefs.GetInt("WeatherCloudyCount") + 1);
		}
		else if(GameControl.weatherType == 4){ //STORMY COUNT
			PlayerPrefs.SetInt("WeatherStormyCount", PlayerPrefs.GetInt("WeatherStormyCount") + 1);
		}
		else if(GameControl.weatherType == 5){ //WINDY COUNT
			PlayerPrefs.SetInt("WeatherWindyCount", PlayerPrefs.GetInt("WeatherWindyCount") + 1);
		}
			
		//TOTAL PLAYS
		PlayerPrefs.SetInt("TotalPlays", PlayerPrefs.GetInt("TotalPlays") + 1);
		GameControl.totalPlays = PlayerPrefs.GetInt("TotalPlays");
		
		//TOTAL PLAYS BEFORE PURCHASE
		PlayerPrefs.SetInt("TotalPlaysBeforePurchase", PlayerPrefs.GetInt("TotalPlaysBeforePurchase") + 1);
		
		GameControl.UpdatePlayingTime();
		
		StartSounds(); //GENERAL SOUNDS
		
	}//END START
	
	void Update () {
		if(GameControl.gameBegin && startOneTime){
			StartCoroutine(SelectPlayer());
			startOneTime = false;
		}//END IF GAMEBEGIN
		
		if(GameControl.gameSoundActive){
			StopAllCoroutines();
			
			if(GameControl.buttonSoundOnOff == 1 && GameControl.buttonSoundFxOnOff == 1){
				audio.clip = stage_Sound;
				audio.loop = true;
				audio.Play();
			}//END IF MUSIC SOUND ON		
			
			GameControl.gameSoundActive = false;
		}//END GAME SOUND ACTIVE
		
		if(GameControl.gameOverSong && GameControl.buttonSoundOnOff == 1){
			LoadFinalSong();
			GameControl.gameOverSong = false;
		}//END GAMEOVER SONG
		
		if(GameControl.gameOverSound && GameControl.buttonSoundOnOff == 1){
			audio.Stop();
			audio.PlayOneShot(GameOver_Sound);
			GameControl.gameOverSound = false;
		}//END GAMEOVER SOUND
	}//END UPDATE
	
	
	//WAIT TIME FOR CAMERA ON FIRST SELECTION
	IEnumerator SelectPlayer(){		
		yield return new WaitForSeconds(1.8f);
		GameControl.initializeJohn = true;
	}//END SELECT PLAYER
	
	
	
	
	
	
	
	//START SOUNDS
	void StartSounds(){
		if(GameControl.buttonSoundOnOff == 1 && GameControl.buttonSoundFxOnOff == 1){ //SOUND MUSIC AND SOUND FX ON
			audio.clip = stage_Sound;
			audio.loop = true;
			audio.Play();
		}//END BOTH SOUNDS ON
		else if(GameControl.buttonSoundOnOff == 0 && GameControl.buttonSoundFxOnOff == 1){ //SOUND FX ON ONLY
			audio.clip = wind_Sound;
			audio.loop = true;
			audio.Play();
		}//END SOUND FX ON ONLY
		else if(GameControl.buttonSoundOnOff == 0 && GameControl.buttonSoundFxOnOff == 0){ //BOTH SOUNDS OFF
			audio.Stop();
		}//END BOTH SOUNDS OFF
	}//END START SOUNDS
	
	void LoadFinalSong(){
		//LOAD FINAL SOUND
		audio.Stop();	
		audio.clip = Final_Sound;
		audio.loop = true;
		audio.Play();			
	}//END LOAD FINAL SONG
}
