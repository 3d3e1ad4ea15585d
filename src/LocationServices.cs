/*
 * Drives the weather location-services toggle in the menu: a panel that slides like the language
 * panel, a button whose sprite shows the stored state, and localized labels. State lives in
 * PlayerPrefs. LocationServices records whether the device service answered, LocationServicesGame
 * is the in-game switch, and Telemetry decides whether the device is probed at all. Opening or
 * closing the panel and resuming the app either probe the device through UpdateLocationStatus or
 * only redraw the sprite. A tap toggles the in-game switch when the service is on; otherwise, on
 * devices without gamestick, it shows an alert whose text UpdateLocationTexts prepared during a
 * language update.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;

public class LocationServices : MonoBehaviour {
		
	/// <summary>
	/// Set by the touch loop and consumed later in the same Update by LocationButtonPressed, which
	/// clears it.
	/// </summary>
	public static bool locationButtonPressed = false;	
	private Transform LocationServicesArea;	
	private Transform LocationButton;
	private Transform LocationTitle;
	private Transform LocationOn;	
	private Transform LocationOff;
	private RaycastHit hit;
	private float upPosition;
	private float downPosition;
	/// <summary>
	/// Title and message for the alert shown when the service is off. They stay unset until
	/// UpdateLocationTexts runs while GameControl.languageUpdate is raised.
	/// </summary>
	private string locationMessage;
	private string locationTitle;	
	
	
	void Awake () {
		LocationButton = transform.Find ("LocationButton");
		LocationTitle = transform.Find ("LocationTitle");
		LocationOn = transform.Find ("On");
		LocationOff = transform.Find ("Off");
	}

	void Start () {	
		LocationServicesArea = transform;	
	
		// Position the area based on the device
		if(GameControl.deviceVersion == 0){
			upPosition = 1.0f;
			downPosition = 0.125f;
			LocationServicesArea.position = new Vector3(0.0f, upPosition, LocationServicesArea.position.z);
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			upPosition = 2.0f;
			downPosition = 0.25f;
			LocationServicesArea.position = new Vector3(0.0f, upPosition, LocationServicesArea.position.z);
		}
		
		// Draws the stored state right away, without probing the device.
		UpdateSprites();
	}

	void Update () { 
		
		// Each open or close, marked by the OneTime flag, refreshes the button before sliding.
		// With Telemetry at 1 it probes the device service first, which can take several seconds;
		// otherwise it only redraws from stored prefs. Clearing the flag keeps this to one tween
		// and one probe per change.
		if(GameControl.locationServicesActive){		
			if(GameControl.locationServicesActiveOneTime){
				if(PlayerPrefs.GetInt("Telemetry") == 1){
					StartCoroutine (UpdateLocationStatus ());
				} else {
					UpdateSprites();
				}
				// The tween starts at once while the probe coroutine runs alongside it, so the
				// sprite may change after the slide begins.
				iTween.MoveTo(this.gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.locationServicesActiveOneTime = false;
			}
		} else {
			if(GameControl.locationServicesActiveOneTime){
				if(PlayerPrefs.GetInt("Telemetry") == 1){
					StartCoroutine (UpdateLocationStatus ());
				} else {
					UpdateSprites();
				}
				iTween.MoveTo(this.gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.locationServicesActiveOneTime = false;
			}
		}
		
		// Touch interface for mobile devices
		for (int i = 0; i < Input.touchCount; ++i) {
			// Same tap rule as the language panel: a fresh touch, credits hidden,
			// menuStopAnimations set and a 300-unit ray hitting the button collider.
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				if (Physics.Raycast(ray, out hit, 300)){
					if(hit.collider.transform == LocationButton){
						locationButtonPressed = true;
					}
				}
			}
		}		
		
		// Location services
		if(locationButtonPressed){
			LocationButtonPressed();
		}
		
		// Language text
		if (GameControl.languageUpdate){
			UpdateLocationTexts();
		}
		
	}
	
	/// <summary>
	/// Flips LocationServicesGame only when LocationServices is 1, from 1 to 0 or from any other
	/// value to 1. On gamestick devices a tap with the service off only redraws. Elsewhere it shows
	/// the localized alert with a single Close button.
	/// </summary>
	void LocationButtonPressed(){
		if(GameControl.gamestickAvailable){
			if(PlayerPrefs.GetInt("LocationServices") == 1){
				if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
					PlayerPrefs.SetInt("LocationServicesGame", 0);
				} else {
					PlayerPrefs.SetInt("LocationServicesGame", 1);
				}
			}
		} else {
			if(PlayerPrefs.GetInt("LocationServices") == 1){
				if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
					PlayerPrefs.SetInt("LocationServicesGame", 0);
				} else {
					PlayerPrefs.SetInt("LocationServicesGame", 1);
				}
			} else {
				string[] buttons = {"Close"};
				EtceteraAndroid.showAlert(locationTitle, locationMessage, "Close");
			}
		}
		
		// Whichever branch ran, the button is redrawn, the button sound is requested and the tap
		// flag is cleared.
		UpdateSprites();
		
		// Make sure that the sound is played
		GameControl.generalButtonPlay = true;
		locationButtonPressed = false;
	}
	
	// Detect if we have exited the app
	void OnApplicationPause(bool pause) {
		// Only a resume (pause false) refreshes the status, using the same Telemetry check as
		// Update; pausing does nothing.
		if(!pause) {
			// Update sprites after resuming the app
			if(PlayerPrefs.GetInt("Telemetry") == 1){
				StartCoroutine (UpdateLocationStatus ());
			} else {
				UpdateSprites();
			}
		}
	}

	/// <summary>
	/// Gamestick devices skip the probe and only redraw. Otherwise it starts the location service,
	/// waits 0.25 s, then polls every 0.25 s for at most 20 more rounds while the user has it
	/// enabled and it is still initializing, so the probe lasts at most 5.25 s.
	/// </summary>
	IEnumerator UpdateLocationStatus(){		
		
		if(!GameControl.gamestickAvailable){
			// Start service before querying location
			Input.location.Start();
			yield return new WaitForSeconds(0.25f);
			// Wait until the service has finished initializing
			for (int wait = 0; wait < 20 && Input.location.isEnabledByUser && Input.location.status == LocationServiceStatus.Initializing; wait++) {
				yield return new WaitForSeconds(0.25f);
			}
			// Check if the user has location service enabled
			if (!Input.location.isEnabledByUser || Input.location.status == LocationServiceStatus.Stopped || Input.location.status == LocationServiceStatus.Failed || Input.location.status == LocationServiceStatus.Initializing) {
				PlayerPrefs.SetInt("LocationServices", 0);
				PlayerPrefs.SetString("WeatherType", "0");
			} else {
				PlayerPrefs.SetInt("LocationServices", 1);
			}
				// The service is stopped right after the check; only the result stored in
				// PlayerPrefs is kept.
				Input.location.Stop();
		}
		UpdateSprites();
	} 
	
	/// <summary>
	/// For each language this sets the title and the On and Off labels to one shared scale, ranging
	/// from 0.38 for index 7 to 0.8 for index 12. It also sets the alert title and message. A value
	/// outside 1 to 12 keeps the previous texts.
	/// </summary>
	void UpdateLocationTexts(){
		
		if(GameControl.languageSelection == 1){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "WEATHER\nLOCATION SERVICES";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "ON";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "OFF";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			locationMessage = "SETTINGS -> PRIVACY -> LOCATION SERVICES -> SKY HERO -> ON";
			locationTitle = "LOCATION SERVICES";
		} else if(GameControl.languageSelection == 2){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "servicios de\nlocalización de clima";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "sí";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "no";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			locationMessage = "AJUSTES -> PRIVACIDAD -> LOCALIZACIÓN -> SKY HERO -> ON";
			locationTitle = "LOCALIZACIÓN";
		} else if(GameControl.languageSelection == 3){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "service de\nlocalisation météo";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "MARCHE";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "arrêt";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.5f, 0.5f, 0.5f);
			locationMessage = "RÉGLAGES -> CONFIDENTIALITÉ -> SERVICES DE LOCALISATION -> SKY HERO -> MARCHE";
			locationTitle = "SERVICES DE LOCALISATION";
		} else if(GameControl.languageSelection == 4){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "WETTERLAGEDIENST";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "AN";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "AUS";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			locationMessage = "EINSTELLUNGEN -> DATENSHUTZ -> ORTUNGSDIENSTE -> SKY HERO -> AN";
			locationTitle = "ORTUNGSDIENSTE";
		} else if(GameControl.languageSelection == 5){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "SERVIZI DI\nLOCALIZZAZIONE METEO";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "ATTIVATO";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "DISATTIVATO";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.4f, 0.4f, 0.4f);
			locationMessage = "IMPOSTAZIONI -> PRIVACY -> LOCALIZZAZIONE -> SKY HERO -> ATTIVATO";
			locationTitle = "LOCALIZZAZIONE";
		} else if(GameControl.languageSelection == 6){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "servicios de localización\nde clima";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "sí";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "no";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.45f, 0.45f, 0.45f);
			locationMessage = "AJUSTES -> PRIVACIDAD -> LOCALIZACIÓN -> SKY HERO -> ON";
			locationTitle = "LOCALIZACIÓN";
		} else if(GameControl.languageSelection == 7){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "serviços de\nlocalização de clima";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.38f, 0.38f, 0.38f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "ATIVADO";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.38f, 0.38f, 0.38f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "DESATIVADO";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.38f, 0.38f, 0.38f);
			locationMessage = "AJUSTES -> PRIVACIDADE -> SERV. LOCALIZAÇAO -> SKY HERO -> ATIVADO";
			locationTitle = "SERV. LOCALIZAÇAO";
		} else if(GameControl.languageSelection == 8){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "СЛУЖБА ОПРЕДЕЛЕНИЯ\nПОГОДЫ";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "ВКЛ";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "ВЫКЛ";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			locationMessage = "НАСТРОЙКИ -> ПРИВТНОСТЬ -> РАСПОЛОЖЕНИЕ УСЛУГИ -> SKY HERO";
			locationTitle = "РАСПОЛОЖЕНИЕ УСЛУГИ";
		} else if(GameControl.languageSelection == 9){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "WEERSTATIONS";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "AAN";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "UIT";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.6f, 0.6f, 0.6f);
			locationMessage = "INSTELLIGEN -> PRIVACY -> LOCATIEVOORZIENINGEN -> SKY HERO -> AAN";
			locationTitle = "LOCATIEVOORZIENINGEN";
		} else if(GameControl.languageSelection == 10){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "お天気位置情報サービス";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "オン";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "オフ";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.7f, 0.7f, 0.7f);
			locationMessage = "シチュエーション -> プライバシー -> 位置情報サービス -> SKY HERO";
			locationTitle = "位置情報サービス";
		} else if(GameControl.languageSelection == 11){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "지역 날씨 정보 서비스";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "켜기";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "끄기";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
			locationMessage = "설정하기 -> 개인 정보 보호 -> 위치 서비스 -> SKY HERO";
			locationTitle = "위치 서비스";
		} else if(GameControl.languageSelection == 12){
			LocationTitle.GetComponent<tk2dTextMesh>().text = "天气位置服务";
			LocationTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);		
			LocationOn.GetComponent<tk2dTextMesh>().text = "开";
			LocationOn.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			LocationOff.GetComponent<tk2dTextMesh>().text = "关";
			LocationOff.GetComponent<tk2dTextMesh>().scale = new Vector3(0.8f, 0.8f, 0.8f);
			locationMessage = "设置 -> 隐私 -> 位置服务 -> SKY HERO";
			locationTitle = "位置服务";
		}

	}		
		
	/// <summary>
	/// Gamestick devices use the A clips and follow LocationServicesGame alone. Otherwise the On or
	/// Off clip depends on LocationServicesGame only when both LocationServices and Telemetry are
	/// 1, and LocationServices 0 forces OffNodo. PlayerPrefs.GetInt returns 0 for a missing key, so
	/// an unset LocationServices shows Off. LocationServices 1 with Telemetry not 1, or
	/// LocationServicesGame other than 0 or 1, leaves the current clip.
	/// </summary>
	void UpdateSprites(){
		if(GameControl.gamestickAvailable){
			if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
				LocationButton.GetComponent<tk2dAnimatedSprite>().Play("OnNodoA");	
			} else if (PlayerPrefs.GetInt("LocationServicesGame") == 0) {
				LocationButton.GetComponent<tk2dAnimatedSprite>().Play("OffNodoA");
			}
		} else if(PlayerPrefs.GetInt("LocationServices") == 1 && PlayerPrefs.GetInt("Telemetry") == 1){
			if(PlayerPrefs.GetInt("LocationServicesGame") == 1){
				LocationButton.GetComponent<tk2dAnimatedSprite>().Play("OnNodo");	
			} else if (PlayerPrefs.GetInt("LocationServicesGame") == 0) {
				LocationButton.GetComponent<tk2dAnimatedSprite>().Play("OffNodo");
			}
		} else if(PlayerPrefs.GetInt("LocationServices") == 0) {
			LocationButton.GetComponent<tk2dAnimatedSprite>().Play("OffNodo");
		}
	}
}
