/*
 * Drives the animated sky layer of a scene. It picks the sky texture, tint masks and moon or sun
 * from the shared GameControl state, then each frame moves and recycles tagged cloud, extra cloud,
 * fog and particle objects. Awake finds the objects by tag and path. Start sets screen-size limits
 * for the device before anything is placed. Update calls each object's own Move and, once the
 * object crosses a limit, sends it back to the far edge with a fresh image, color, depth and
 * scale. Storm weather adds timed lightning flashes and rays through coroutines, and windy weather
 * swings a shared velocity back and forth in GameControl.
 */
using UnityEngine;
using System.Collections;

public class InterfaceWeathers : MonoBehaviour {
	
	// Scene
	Transform Sky;
	/// <summary>
	/// The Moon child also shows the sun sprite in one daytime case. Update drifts it up or down
	/// depending on the night flag.
	/// </summary>
	Transform Moon;
		
	/// <summary>
	/// Objects tagged WeatherParticle, gathered once in Awake. Update moves each one and wraps it
	/// to another edge when it leaves the particle limits.
	/// </summary>
	private GameObject[] WeatherParticles;
	/// <summary>
	/// Depth (local z) for the next particle placement. SelectPositionZ writes it and the placement
	/// code reads it straight after: 1.4 with menuActive, otherwise 1.1, 1.9 or 2.1 depending on
	/// weatherLevel.
	/// </summary>
	private float particlesDepht;
	/// <summary>
	/// Uniform sprite scale for the next particle placement, filled by SelectPositionZ alongside
	/// the depth.
	/// </summary>
	private float particlesScale;
	
	/// <summary>
	/// Tagged cloud objects. They rise and are sent back below the screen once above cloudsLimitY.
	/// </summary>
	private GameObject[] WeatherClouds;
	private GameObject[] WeatherExtraClouds;
	/// <summary>
	/// Fog objects. UpdateFog shows them only for weather type 3, and they are placed at a
	/// different depth when gameActive is set.
	/// </summary>
	private GameObject[] WeatherFog;	
	/// <summary>
	/// Scratch x value shared by the three reset methods. Each one sets it in its switch and then
	/// reads it immediately.
	/// </summary>
	private float cloudSide;
	
	/// <summary>
	/// Intensity band from 0 to 3, chosen at random. SelectPositionZ uses it to pick the depth and
	/// scale mix of new particles, so a change only shows as particles are recycled.
	/// </summary>
	private int weatherLevel;
	/// <summary>
	/// Previous level, kept so the redraw loops in Update can insist on a different value.
	/// </summary>
	private int weatherOldLevel;
	/// <summary>
	/// Weather type seen when a particle was last recycled. Update clears GameControl.updateWeather
	/// only while this is 0.
	/// </summary>
	private int lastWeather;
	/// <summary>
	/// Seconds to wait before the next timed weatherLevel change, an integer from 30 to 59.
	/// </summary>
	private float weatherControl;
	/// <summary>
	/// Time.time of the last timed level change. It starts at 0, so the first change is measured
	/// from time zero.
	/// </summary>
	private float weatherLastUpdate;
	
	/// <summary>
	/// Masks found under the Masks path. The night mask is only ever switched on, by
	/// UpdateNightMask.
	/// </summary>
	private GameObject WeatherNightMask;
	private GameObject WeatherMask;
	private GameObject WeatherRayMask;
	private GameObject WeatherLightMask;
	/// <summary>
	/// Frames counted by Update during storm weather. StartStormyLights sets it back to 0.
	/// </summary>
	private int weatherRayTimer;
	/// <summary>
	/// Frame count at which Update starts the next lightning and ray pair, drawn from 100 to 249 by
	/// StartStormyLights.
	/// </summary>
	private int weatherRaySpawn;
	/// <summary>
	/// Depth reused by both storm coroutines: 2.2 for the light flash and 2.05 for the ray.
	/// </summary>
	private float weatherMaskPosZ;
	
	// Limits & Reference Values
	private float rayMaskLimit;
	
	/// <summary>
	/// Clouds wrap above cloudsLimitY. New clouds come back on the left or right, in a band between
	/// cloudsMinPosX and cloudsMaxPosX from center.
	/// </summary>
	private float cloudsLimitY;
	private float cloudsMaxPosX;
	private float cloudsMinPosX;
	
	/// <summary>
	/// A particle is recycled past ±particleLimitX or ±particleLimitY. The Max and Min position
	/// values sit just inside these, e.g. 0.674 against 0.675, so a freshly placed particle is not
	/// caught again by the same check.
	/// </summary>
	private float particleLimitX;
	private float particleLimitY;
	private float particleMaxPosX;
	private float particleMinPosX;
	private float particleMaxPosY;
	
	private float fogLimitY;
	private float fogMaxPosX;
	
	/// <summary>
	/// moonDownY is the moon's starting height. Update drifts it toward +moonLimitY at night or
	/// toward -moonLimitY by day, and moonLimitX bounds its x.
	/// </summary>
	private float moonLimitX;
	private float moonDownY;
	private float moonLimitY;
	
	/// <summary>
	/// Looks up scene objects once, so objects tagged later are not in these arrays. Start and
	/// Update rely on every lookup here having found its object.
	/// </summary>
	void Awake () {
		Sky = transform.Find ("Sky");
		Moon = transform.Find ("Moon");
		
		// FindGameObjectsWithTag returns an empty array when nothing has the tag, and the loops
		// over that array then do nothing.
		WeatherParticles = GameObject.FindGameObjectsWithTag ("WeatherParticle");
		WeatherClouds = GameObject.FindGameObjectsWithTag ("WeatherCloud");
		// Extra clouds follow the cloud rules but use their own component type and their own
		// coloring in UpdateExtraCloud.
		WeatherExtraClouds = GameObject.FindGameObjectsWithTag ("WeatherExtraCloud");
		WeatherFog = GameObject.FindGameObjectsWithTag ("WeatherFog");
		
		WeatherNightMask = GameObject.Find ("Masks/NightMask");
		WeatherMask = GameObject.Find ("Masks/WeatherMask");
		WeatherRayMask = GameObject.Find ("Masks/RayMask");
		WeatherLightMask = GameObject.Find ("Masks/LightMask");
	}
	
	// Use this for initialization
	void Start () {		
		// Start runs in a fixed order. First come random timing values, then screen limits for the
		// device, then moon setup, which reads moonLimitX and moonDownY. Sky, masks and the first
		// placement of clouds and particles come last, since placement reads the limits.
		lastWeather = GameControl.weatherType;
		// Integer Random.Range excludes its upper bound. This line gives a level from 0 to 3, and
		// the next gives a delay of 30 to 59 seconds.
		weatherLevel = Random.Range (0, 4);
		weatherControl = Random.Range (30, 60);
		
		// Weather type 4 gets one immediate flash-and-ray burst, each repeated once or twice,
		// before the frame counter in Update takes over the timing.
		if (GameControl.weatherType == 4){
			StartCoroutine (StartStormyLights (Random.Range (1, 3)));
			StartCoroutine (StartStormyRays (Random.Range (1, 3)));
		}
		
		// Search Limits & Reference Values
		if (GameControl.deviceVersion == 0) {
			// 3.5"
			rayMaskLimit = 0.75f;
			
			// Version 0 values are half those of versions 1 and 2, e.g. cloudsLimitY 1 against 2
			// and moonLimitY 0.875 against 1.75. For any other deviceVersion every limit stays 0.
			cloudsLimitY = 1f;
			cloudsMaxPosX = 0.6f;
			cloudsMinPosX = 0.5f;
			
			particleLimitX = 1.0f;
			particleMaxPosX = 0.99f;
			particleMinPosX = 0.79f;
			particleLimitY = 0.675f;
			particleMaxPosY = 0.674f;
			
			fogLimitY = 1.0f;
			fogMaxPosX = 1.5f;
			
			moonLimitX = 0.5f;
			moonDownY = 0.26f;
			moonLimitY = 0.875f;
		}
		
		else if (GameControl.deviceVersion == 1) {
			// 4"
			rayMaskLimit = 1.5f;
			
			cloudsLimitY = 2f;
			cloudsMaxPosX = 1.2f;
			cloudsMinPosX = 1f;
			
			particleLimitX = 2.0f;
			particleMaxPosX = 1.99f;
			particleMinPosX = 1.79f;
			particleLimitY = 1.35f;
			particleMaxPosY = 1.34f;
			
			fogLimitY = 2.0f;
			fogMaxPosX = 3f;
			
			moonLimitX = 1;
			moonDownY = 0.52f;
			moonLimitY = 1.75f;

			// With deviceVersion5 set, the version 1 heights stay and the x limits move outward.
			// The sky's x scale narrows to 0.41, and three masks stretch to an x scale of 85.
			if(GameControl.deviceVersion5){
				rayMaskLimit = 2.0f;

				cloudsMaxPosX = 1.6f;
				cloudsMinPosX = 1.4f;
				
				particleLimitX = 2.4f;
				particleMaxPosX = 2.39f;
				particleMinPosX = 2.19f;
				
				fogMaxPosX = 4;

				moonLimitX = 1.4f;

				Sky.localScale = new Vector3(0.41f, Sky.localScale.y, Sky.localScale.z);

				WeatherMask.GetComponent<tk2dAnimatedSprite> ().scale = new Vector3 (85, WeatherMask.GetComponent<tk2dAnimatedSprite> ().scale.y, WeatherMask.GetComponent<tk2dAnimatedSprite> ().scale.z);
				WeatherNightMask.GetComponent<tk2dAnimatedSprite> ().scale = new Vector3 (85, WeatherNightMask.GetComponent<tk2dAnimatedSprite> ().scale.y, WeatherNightMask.GetComponent<tk2dAnimatedSprite> ().scale.z);
				WeatherLightMask.GetComponent<tk2dAnimatedSprite> ().scale = new Vector3 (85, WeatherLightMask.GetComponent<tk2dAnimatedSprite> ().scale.y, WeatherLightMask.GetComponent<tk2dAnimatedSprite> ().scale.z);
			}
		}
		
		else if (GameControl.deviceVersion == 2) {
			// iPad
			rayMaskLimit = 1.5f;
			
			cloudsLimitY = 2f;
			cloudsMaxPosX = 1.2f;
			cloudsMinPosX = 1f;
			
			particleLimitX = 2.0f;
			particleMaxPosX = 1.99f;
			particleMinPosX = 1.79f;
			particleLimitY = 1.35f;
			particleMaxPosY = 1.34f;
			
			fogLimitY = 2.0f;
			fogMaxPosX = 3f;
			
			moonLimitX = 1;
			// The iPad values match version 1, except the moon starts higher, at 0.69.
			moonDownY = 0.69f;						
			moonLimitY = 1.75f;
		}
		
		// At night the moon animation plays. On menu screens it sits at x = moonLimitX; otherwise
		// it is shown at a random x in some cases and hidden in the rest.
		if (GameControl.weatherNightMaskActive) {
			Moon.GetComponent<tk2dAnimatedSprite>().Play ("Moon");
			
			if (GameControl.menuActive) {
				Moon.position = new Vector3 (moonLimitX, moonDownY, Moon.position.z);	
			}
			
			else {
				// Show Moon
				switch (Random.Range (0, 3)) {
					// Only case 0 shows the moon, at a random x within ±moonLimitX and at height
					// moonDownY.
					case 0:
						Moon.renderer.enabled = true;	
						Moon.position = new Vector3 (Random.Range (-moonLimitX, moonLimitX), moonDownY, Moon.position.z);	
						break;
					
					case 1:
						Moon.renderer.enabled = false;	
						break;
					
					case 2:
						Moon.renderer.enabled = false;	
						break;
					
					case 3:
						Moon.renderer.enabled = false;	
						break;
				}
			}
		}
		
		else {
			// By day the same object plays the sun animation at the origin only on stage 1, in
			// weather 0, with the UnlockChina preference equal to 2. In every other daytime case
			// it is hidden.
			if ((GameControl.selectedStage == 1) && (GameControl.weatherType == 0) 
				&& (PlayerPrefs.GetInt ("UnlockChina") == 2)){
				
				Moon.GetComponent<tk2dAnimatedSprite>().Play ("Sun");
				
				Moon.position = new Vector3 (0, 0, Moon.position.z);					
			}
			
			else {
				Moon.renderer.enabled = false;	
			}
		}
		
		// These three calls set the scene's fixed look from GameControl once. Weather changes
		// handled in Update do not call them again.
		UpdateSky ();
		UpdateWeatherMask ();
		UpdateNightMask ();
		
		// Initial placement spreads objects across the whole area rather than at an edge, so the
		// sky is already filled on the first frame.
		ResetCloudsInitialPosition ();
		ResetParticlesInitialPosition ();
	}
	
	// Update is called once per frame
	void Update () {
		// The moon moves 0.0001 units per frame, and only while a game runs unpaused outside the
		// menu. For example, on version 0 rising from 0.26 to 0.875 takes about 6150 frames.
		if (GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused){
			if (Moon.renderer && !GameControl.menuActive){
				if (GameControl.weatherNightMaskActive){
					if (Moon.position.y < moonLimitY){
						Moon.position = new Vector3 (Moon.position.x, Moon.position.y + 0.0001f, Moon.position.z);
					}
				}
				
				if (!GameControl.weatherNightMaskActive){
					if (Moon.position.y > -moonLimitY){
						Moon.position = new Vector3 (Moon.position.x, Moon.position.y - 0.0001f, Moon.position.z);
					}
				}	
			}
		}		
		
		// Pressing the b key forces an immediate level change. The loop redraws until the new
		// level differs from the old one.
		if (Input.GetKeyDown ("b")){
			weatherOldLevel = weatherLevel;
			while (weatherLevel == weatherOldLevel){
				weatherLevel = Random.Range (0, 4);   				
			}
		}
		
		// After weatherControl seconds, pick a different level, draw a new delay of 30 to 59
		// seconds, and restart the clock.
		if (Time.time - weatherLastUpdate > weatherControl){
			weatherOldLevel = weatherLevel;
			while (weatherLevel == weatherOldLevel){
				weatherLevel = Random.Range (0, 4);   				
			}
			
			weatherControl = Random.Range (30, 60);
			weatherLastUpdate = Time.time;
		}
		
		// Storm timing runs in frames. The counter climbs each frame until it reaches
		// weatherRaySpawn, then both coroutines start. StartStormyLights resets the counter and
		// threshold before its first wait, so only one pair starts per cycle.
		if (GameControl.weatherType == 4){
			weatherRayTimer ++;
			if (weatherRayTimer >= weatherRaySpawn){
				StartCoroutine (StartStormyLights (Random.Range (1, 3)));
				StartCoroutine (StartStormyRays (Random.Range (1, 3)));
			}
		}
		
		// Clouds move through their own component. Once above cloudsLimitY, each gets a new speed
		// of 250 to 499 and restarts below the screen.
		foreach (GameObject cc in WeatherClouds){
			cc.GetComponent<Interface_Weathers_Cloud>().Move ();
			
			if (cc.transform.position.y > cloudsLimitY){
				cc.GetComponent<Interface_Weathers_Cloud>().velocity = Random.Range (250, 500);
				ResetCloudsPosition (cc);
			}
		}
		
		foreach (GameObject gg in WeatherExtraClouds){
			gg.GetComponent<Interface_Weathers_Extra_Cloud>().Move ();
			
			if (gg.transform.position.y > cloudsLimitY){
				gg.GetComponent<Interface_Weathers_Extra_Cloud>().velocity = Random.Range (250, 500);
				ResetExtraCloudsPosition (gg);
			}
		}
		
		// Fog wraps at fogLimitY instead of cloudsLimitY and restarts further down, between one
		// and two fogLimitY below center.
		foreach (GameObject ff in WeatherFog){
			ff.GetComponent<Interface_Weathers_Fog_Cloud>().Move ();
			
			if (ff.transform.position.y > fogLimitY){
				ff.GetComponent<Interface_Weathers_Fog_Cloud>().velocity = Random.Range (250, 500);
				ResetFogCloudsPosition (ff);
			}
		}
		
		// Falling below the bottom sends a particle to the top, and rising above the top sends it
		// to the bottom. Leaving either side also goes through the up placement, which for windy
		// weather can mean a side band. Each recycled particle takes the current weather's image,
		// so a weather change spreads gradually.
		foreach (GameObject pp in WeatherParticles){
			pp.GetComponent<Interface_Weathers_Particle>().Move ();
			
			if (pp.transform.position.y < -particleLimitY){
				UpdateParticleImage (pp);
				RestoreParticleUpPosition (pp);
				
				// Stamping localWeather and lastWeather here lets the update flag check below see
				// which weather the latest recycled particle picked up.
				pp.GetComponent<Interface_Weathers_Particle>().localWeather = GameControl.weatherType;
				lastWeather = GameControl.weatherType;
			} 
			
			else if (pp.transform.position.y > particleLimitY){
				UpdateParticleImage (pp);
				RestoreParticleDownPosition (pp);
				
				pp.GetComponent<Interface_Weathers_Particle>().localWeather = GameControl.weatherType;
				lastWeather = GameControl.weatherType;	
			}
			
			else if ((pp.transform.position.x < -particleLimitX) || (pp.transform.position.x > particleLimitX)){
				UpdateParticleImage (pp);
				RestoreParticleUpPosition (pp);
				
				pp.GetComponent<Interface_Weathers_Particle>().localWeather = GameControl.weatherType;
				lastWeather = GameControl.weatherType;	
			}
		}
		
		// A pending weather update is pushed to every particle at once only when the last recycled
		// particle saw weather 0. Otherwise the flag stays set until that holds.
		if (GameControl.updateWeather) {
			if (lastWeather == 0){
				foreach (GameObject pp in WeatherParticles){
					pp.GetComponent<Interface_Weathers_Particle>().localWeather = GameControl.weatherType;
				}
				
				GameControl.updateWeather = false;
			}
		}
		
		// Windy weather swings a shared velocity. After particlesWindyTimer frames the direction
		// flips and a new target is drawn, then the velocity steps 0.05 per frame toward it.
		if (GameControl.weatherType == 5){
			GameControl.particlesWindyCounter ++;
			
			if (GameControl.particlesWindyCounter > GameControl.particlesWindyTimer){
				// Flipping to -1 picks a positive target from 1 to 5; flipping to 1 picks a
				// negative one from -5 to -1. For example, direction -1 with target 3.0 lifts a
				// velocity of -2 by 0.05 per frame until it passes 3.0, about 100 frames.
				if (GameControl.particlesDirection == 1){
					GameControl.particlesDirection = -1;
					GameControl.particlesWindyMax = Random.Range (1, 5.0f);
				}
				
				else if (GameControl.particlesDirection == -1){
					GameControl.particlesDirection = 1;
					GameControl.particlesWindyMax = Random.Range (-1.0f, -5);
				}
				
				// The new flip interval is 150 to 599 frames. UpdateParticleImage also overwrites
				// it with 150 to 299 whenever a windy particle is recycled.
				GameControl.particlesWindyTimer = Random.Range (150, 600);
				GameControl.particlesWindyCounter = 0;
			}
			
			// The comparisons include equality, so the velocity can end one 0.05 step beyond the
			// target before it stops moving.
			if (GameControl.particlesDirection == 1){
				if(GameControl.particlesWindyVelocity >= GameControl.particlesWindyMax){
					GameControl.particlesWindyVelocity -= 0.05f;
				}
			}
			
			else if (GameControl.particlesDirection == -1){
				if (GameControl.particlesWindyVelocity <= GameControl.particlesWindyMax){
					GameControl.particlesWindyVelocity += 0.05f;
				}
			}
		}
	}
	
    //*---------------------------------------------
	
	private void UpdateSky () {		
		// Picks the sky texture from Resources by scene name, weather type, night flag, device
		// version and stage. Only weathers 0 and 5 keep a texture by day, and only weather 0 keeps
		// one at night. Every other combination switches the sky renderer off.
		if ((Application.loadedLevelName == "Game480") || (Application.loadedLevelName == "Game1024")){
			if ((GameControl.weatherType == 0) || (GameControl.weatherType == 5)) {
				if (GameControl.weatherNightMaskActive == false) {
					// Device 0 uses the 480 textures; devices 1 and 2 share the 1024 ones.
					if (GameControl.deviceVersion == 0) {	// 3.5"	(480x320)
						if (GameControl.selectedStage == 0) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal480", typeof (Texture2D));
						}
						
						else if (GameControl.selectedStage == 1) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina480", typeof (Texture2D));
						}
					}
					
					else if ((GameControl.deviceVersion == 1) || (GameControl.deviceVersion == 2)) {	// 4" (960x640), iPad (1024x768)
							if (GameControl.selectedStage == 0) {
								Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal1024", typeof (Texture2D));
							}
							
							else if (GameControl.selectedStage == 1) {
								Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina1024", typeof (Texture2D));
							}
					}
				}
				
				else {
					if (GameControl.weatherType == 0) {
						if (GameControl.deviceVersion == 0) {	// 3.5"	(480x320)
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoNight480", typeof (Texture2D));
						}
					
						else if ((GameControl.deviceVersion == 1) || (GameControl.deviceVersion == 2)){	// 4" (960x640), iPad (1024x768)
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoNight1024", typeof (Texture2D));
						}
					}
					
					else {
						Sky.renderer.enabled = false;
					}
				}
			}
			
			else {
				Sky.renderer.enabled = false;
			}
		}
		
		else if ((Application.loadedLevelName == "Menu480") || (Application.loadedLevelName == "Menu1024") || (Application.loadedLevelName == "MenuiPhone5")){
			if (GameControl.weatherNightMaskActive == false){
				if (GameControl.weatherType == 0) {
					if (GameControl.deviceVersion == 0) {	// 3.5"	(480x320)
						if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/MenuBackground480", typeof (Texture2D));
						}
						
						else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina480", typeof (Texture2D));
						}
						
						else if (GameControl.selectedStage == 2) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/MenuBackground480", typeof (Texture2D));
						}
					}
					
					else if ((GameControl.deviceVersion == 1) || (GameControl.deviceVersion == 2)){	// 4" (960x640), iPad (1024x768)
						if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/MenuBackground1024", typeof (Texture2D));
						}
						
						else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina1024", typeof (Texture2D));
						}
						
						else if (GameControl.selectedStage == 2) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/MenuBackground1024", typeof (Texture2D));
						}
					}
				}
				
				else if (GameControl.weatherType == 5) {
					if (GameControl.deviceVersion == 0) {	// 3.5"	(480x320)
						if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal480", typeof (Texture2D));
						}
						
						else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina480", typeof (Texture2D));
						}
						
						else if (GameControl.selectedStage == 2) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal480", typeof (Texture2D));
						}
					}
					
					else if ((GameControl.deviceVersion == 1) || (GameControl.deviceVersion == 2)){	// 4" (960x640), iPad (1024x768)
						if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal1024", typeof (Texture2D));
						}
						
						else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoChina1024", typeof (Texture2D));
						}
						
						else if (GameControl.selectedStage == 2) {
							Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoRoyal1024", typeof (Texture2D));
						}
					}
				}
				
				else {
					Sky.renderer.enabled = false;
				}
			}
			
			else {
				if (GameControl.weatherType == 0) {
					if (GameControl.deviceVersion == 0) {	// 3.5"	(480x320)
						Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoNight480", typeof (Texture2D));
					}
					
					else if ((GameControl.deviceVersion == 1) || (GameControl.deviceVersion == 2)){	// 4" (960x640), iPad (1024x768)
						Sky.renderer.material.mainTexture = (Texture2D) Resources.Load ("Backgrounds/FondoNight1024", typeof (Texture2D));
					}
				}
				
				else {
					Sky.renderer.enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Shows a tinted mask for weathers 1 to 4, with type 4 reusing the rain color, and hides it
	/// for 0 and 5. Other type values leave it as it was.
	/// </summary>
	private void UpdateWeatherMask () {
		if (GameControl.weatherType == 0){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
		}
		
		else if (GameControl.weatherType == 1){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			WeatherMask.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherSnowMaskColor;
		}
		
		else if (GameControl.weatherType == 2){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			WeatherMask.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherRainMaskColor;
		}
		
		else if (GameControl.weatherType == 3){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			WeatherMask.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudyMaskColor;
		}
		
		else if (GameControl.weatherType == 4){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			WeatherMask.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherRainMaskColor;
		}
		
		else if (GameControl.weatherType == 5){
			WeatherMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Turns the night mask on, with its color, at night in any weather except 0. It never turns
	/// the mask off, so the mask's starting state in the scene covers the other cases.
	/// </summary>
	private void UpdateNightMask (){
		if (GameControl.weatherNightMaskActive && GameControl.weatherType != 0){
			WeatherNightMask.renderer.enabled = true;
			WeatherNightMask.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherNightMaskColor;
		}
	}
	
    //*---------------------------------------------
	
	private void ResetCloudsInitialPosition (){
		// Each object gets a random start anywhere inside the limits at depth 2.1, a speed of 250
		// to 499, and its color and image from UpdateCloud. SelectPositionZ runs here too, but
		// these placements use fixed depths.
		foreach (GameObject cc in WeatherClouds){
			SelectPositionZ ();
			cc.transform.localPosition = new Vector3 (
				Random.Range (-cloudsMaxPosX, cloudsMaxPosX), 
				Random.Range (-cloudsLimitY, cloudsLimitY), 2.1f);
			
			cc.GetComponent<Interface_Weathers_Cloud>().velocity = Random.Range (250, 500);
			UpdateCloud (cc);
		}
		
		foreach (GameObject gg in WeatherExtraClouds){
			SelectPositionZ ();
			gg.transform.localPosition = new Vector3 (
				Random.Range (-cloudsMaxPosX, cloudsMaxPosX), 
				Random.Range (-cloudsLimitY, cloudsLimitY), 2.1f);
			
			gg.GetComponent<Interface_Weathers_Extra_Cloud>().velocity = Random.Range (250, 500);
			UpdateExtraCloud (gg);
		}
		
		// Fog sits at depth 0.1 when gameActive is set and at 2 otherwise, the same split
		// ResetFogCloudsPosition uses.
		if (GameControl.gameActive){
			foreach (GameObject ff in WeatherFog){
				SelectPositionZ ();
				
				ff.transform.localPosition = new Vector3 (
					Random.Range (-fogMaxPosX, fogMaxPosX), 
					Random.Range (-fogLimitY, fogLimitY), 0.1f);
				
				ff.GetComponent<Interface_Weathers_Fog_Cloud>().velocity = Random.Range (250, 500);
				UpdateFog (ff);
			}
		}
		
		else {
			foreach (GameObject ff in WeatherFog){
				SelectPositionZ ();
				
				ff.transform.localPosition = new Vector3 (
					Random.Range (-fogMaxPosX, fogMaxPosX), 
					Random.Range (-fogLimitY, fogLimitY), 2);
								
				ff.GetComponent<Interface_Weathers_Fog_Cloud>().velocity = Random.Range (250, 500);
				UpdateFog (ff);
			}	
		}
	}
	
	/// <summary>
	/// Restarts a cloud at the bottom edge on a random side. Its x falls in a band between
	/// cloudsMinPosX and cloudsMaxPosX from center, e.g. 0.5 to 0.6 or -0.6 to -0.5 on version 0.
	/// </summary>
	private void ResetCloudsPosition (GameObject c){
		switch (Random.Range (0, 2)){		
			case 0:
				cloudSide = Random.Range (-cloudsMaxPosX, -cloudsMinPosX);
				break;
			
			case 1:
				cloudSide = Random.Range (cloudsMaxPosX, cloudsMinPosX);
				break;
		}
		
		c.transform.localPosition = new Vector3 (cloudSide, -cloudsLimitY, 2.1f);
		UpdateCloud (c);
	}
	
	/// <summary>
	/// Sets a cloud's visibility and tint from weather, night flag, stage and unlock state, then
	/// always gives it a new image, facing and scale. The renderer is enabled first, so only the
	/// menu cases below hide it.
	/// </summary>
	private void UpdateCloud (GameObject c){
		c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
		
		// For weather 0 by day in menus, stage 0, locked and stage 2 clouds are hidden; in play
		// they are white. Unlocked stage 1 gets a fixed tint in both.
		if ((GameControl.weatherType == 0) && (GameControl.weatherNightMaskActive == false)){
			if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
				if (GameControl.menuActive){
					c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
				}
				
				else {
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
			}
			
			else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
				c.GetComponent<tk2dAnimatedSprite>().color = new Color (1.0f, 0.36f, 0.2f, 1.0f);
			}
			
			else if (GameControl.selectedStage == 2) {
				if (GameControl.menuActive){
					c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
				}
				
				else {
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
			}
		}
		
		else if ((GameControl.weatherType == 0) && (GameControl.weatherNightMaskActive == true)){
			c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
		}
		
		else if (GameControl.weatherType == 1){	
			if (GameControl.weatherNightMaskActive == false){
				c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			}
			
			else if (GameControl.weatherNightMaskActive == true){
				c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
			}
		}
		
		else if ((GameControl.weatherType == 2) || (GameControl.weatherType == 3) || (GameControl.weatherType == 4)){
			// Rain, cloudy and storm weather pick one of two day colors at random, so neighboring
			// clouds can differ.
			if (GameControl.weatherNightMaskActive == false){
				switch (Random.Range (0, 2)){
					case 0:
						c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColor;
						break;
					
					case 1:
						c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColor2;
						break;
				}
			}
			
			else if (GameControl.weatherNightMaskActive == true){
				c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
			}
		}
		
		else if (GameControl.weatherType == 5){
			if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
			
			else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = new Color (1.0f, 0.36f, 0.2f, 1.0f);
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
			
			else if (GameControl.selectedStage == 2) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
		}
				
		UpdateCloudImage (c);
	}
	
	/// <summary>
	/// Same bottom-edge side placement as ResetCloudsPosition, followed by the extra-cloud styling.
	/// </summary>
	private void ResetExtraCloudsPosition (GameObject c){
		switch (Random.Range (0, 2)){		
			case 0:
				cloudSide = Random.Range (-cloudsMaxPosX, -cloudsMinPosX);
				break;
			
			case 1:
				cloudSide = Random.Range (cloudsMaxPosX, cloudsMinPosX);
				break;
		}
		
		c.transform.localPosition = new Vector3 (cloudSide, -cloudsLimitY, 2.1f);
		UpdateExtraCloud (c);
	}
	
	/// <summary>
	/// Extra clouds are hidden in weather 0 and get no new image then. In the other weathers they
	/// get a tint first and then a new image, facing and scale.
	/// </summary>
	private void UpdateExtraCloud (GameObject c){
		c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
		
		if (GameControl.weatherType == 0){	
			c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;			
		}
		
		else if (GameControl.weatherType == 1){			
			if (GameControl.weatherNightMaskActive == true){
				c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			}
			
			else if (GameControl.weatherNightMaskActive == false){
				c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
			}
			
			UpdateCloudImage (c);
		}
		
		else if ((GameControl.weatherType == 2) || (GameControl.weatherType == 3) || (GameControl.weatherType == 4)){
			if (GameControl.weatherNightMaskActive == false){
				switch (Random.Range (0, 2)){
					case 0:
						c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColor;
						break;
					
					case 1:
						c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColor2;
						break;
				}
			}
			
			else if (GameControl.weatherNightMaskActive == true){
				c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
			}
			
			UpdateCloudImage (c);
		}
		
		else if (GameControl.weatherType == 5){	
			if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
			
			else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = new Color (1.0f, 0.36f, 0.2f, 1.0f);
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
			
			else if (GameControl.selectedStage == 2) {
				if (GameControl.weatherNightMaskActive == false){
					c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
				}
				
				else if (GameControl.weatherNightMaskActive == true){
					c.GetComponent<tk2dAnimatedSprite>().color = GameControl.weatherCloudColorNight;
				}
			}
			
			UpdateCloudImage (c);
		}
	}
	
	/// <summary>
	/// Picks one of four animations, a facing and a scale. Case 0 resets the rotation and turns 180
	/// degrees about y, giving a fixed facing. Case 1 turns a further 180 degrees from the current
	/// rotation, so it toggles the facing.
	/// </summary>
	private void UpdateCloudImage (GameObject c){
		switch (Random.Range (0, 4)){
			case 0:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_1");
				break;
			
			case 1:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_2");
				break;
			
			case 2:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_3");
				break;
			
			case 3:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_4");
				break;
		}
		
		switch (Random.Range (0, 2)){
			case 0:	
				c.transform.rotation = Quaternion.identity;
				c.transform.Rotate (0.0f, 180, 0.0f);
				break;
			
			case 1:	
				c.transform.Rotate (0.0f, 180, 0.0f);
				break;
		}
		
		// Scale is 1 to 4 in weather 0 and 1 to 5 otherwise, applied equally to all three axes.
		float scale;
		if (GameControl.weatherType == 0){
			scale = Random.Range (1.0f, 4.0f);
		}
		
		else {
			scale = Random.Range (1.0f, 5.0f);	
		}
		
		c.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
			scale, 
			scale, 
			scale);
	}
	
	/// <summary>
	/// Fog restarts on a random side, between cloudsMinPosX and fogMaxPosX from center, and between
	/// one and two fogLimitY below center. For example, on version 1 y runs from -2 to -4, so
	/// pieces re-enter at staggered times.
	/// </summary>
	private void ResetFogCloudsPosition (GameObject c){
		switch (Random.Range (0, 2)){		
			case 0:
				cloudSide = Random.Range (-fogMaxPosX, -cloudsMinPosX);
				break;
			
			case 1:
				cloudSide = Random.Range (fogMaxPosX, cloudsMinPosX);
				break;
		}
		
		if (GameControl.gameActive){
			c.transform.localPosition = new Vector3 (
				cloudSide, 
				Random.Range (-fogLimitY, -(fogLimitY * 2)), 0.1f);
		}
		
		else {
			c.transform.localPosition = new Vector3 (
				cloudSide, 
				Random.Range (-fogLimitY, -(fogLimitY * 2)), 2f);	
		}
		
		UpdateFog (c);
	}
	
	/// <summary>
	/// Fog is visible only in weather 3, white and with a new image. In every other weather it is
	/// hidden but still moved and wrapped by Update.
	/// </summary>
	private void UpdateFog (GameObject c){		
		if (GameControl.weatherType == 3){
			c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			c.GetComponent<tk2dAnimatedSprite>().color = Color.white;
			UpdateFogImage (c);
		}
		
		else {
			c.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
		}
	}
	
	/// <summary>
	/// Same animation and facing choice as clouds, with a larger scale of 3 to 6.
	/// </summary>
	private void UpdateFogImage (GameObject c){
		switch (Random.Range (0, 4)){
			case 0:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_1");
				break;
			
			case 1:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_2");
				break;
			
			case 2:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_3");
				break;
			
			case 3:	
				c.GetComponent<tk2dAnimatedSprite>().Play ("Cloud_4");
				break;
		}
		
		switch (Random.Range (0, 2)){
			case 0:	
				c.transform.rotation = Quaternion.identity;
				c.transform.Rotate (0.0f, 180, 0.0f);
				break;
			
			case 1:	
				c.transform.Rotate (0.0f, 180, 0.0f);
				break;
		}
		
		float scale = Random.Range (3.0f, 6.0f);	
		c.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
			scale, 
			scale, 
			scale);
	}
	
    //*---------------------------------------------
	
	private void ResetParticlesInitialPosition (){
		// First particle placement for snow, rain, storm and windy weather; weathers 0 and 3 leave
		// particles untouched here. Each object calls SelectPositionZ first so it reads fresh
		// depth and scale values.
		if (GameControl.weatherType == 1){
			foreach (GameObject pp in WeatherParticles){
				SelectPositionZ ();
				pp.transform.localPosition = new Vector3 (
					Random.Range (-particleMaxPosX, particleMaxPosX), 
					Random.Range (-particleMaxPosY, particleMaxPosY), 
					particlesDepht);
				
				pp.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
					particlesScale, 
					particlesScale, 
					particlesScale);
				
				UpdateParticleImage (pp);
			}
		}
		
		else if (GameControl.weatherType == 2){
			foreach (GameObject pp in WeatherParticles){
				SelectPositionZ ();
				
				// Rain and storm particles face by wind direction. Direction 1 turns them 180
				// degrees about y; any other value leaves the identity rotation.
				if (GameControl.particlesDirection == 1){
					pp.transform.rotation = Quaternion.identity;
					pp.transform.Rotate (0.0f, 180, 0.0f);
				}
				
				else {
					pp.transform.rotation = Quaternion.identity;
				}
				
				pp.transform.localPosition = new Vector3 (
					Random.Range (-particleMaxPosX, particleMaxPosX), 
					Random.Range (-particleMaxPosY, particleMaxPosY), 
					particlesDepht);
				
				pp.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
					particlesScale, 
					particlesScale, 
					particlesScale);
				
				UpdateParticleImage (pp);
			}
		}
		
		else if (GameControl.weatherType == 4){
			foreach (GameObject pp in WeatherParticles){
				SelectPositionZ ();
				
				if (GameControl.particlesDirection == 1){
					pp.transform.rotation = Quaternion.identity;
					pp.transform.Rotate (0.0f, 180, 0.0f);
				}
				
				else {
					pp.transform.rotation = Quaternion.identity;
				}
				
				pp.transform.localPosition = new Vector3 (
					Random.Range (-particleMaxPosX, particleMaxPosX), 
					Random.Range (-particleMaxPosY, particleMaxPosY), 
					particlesDepht);
				
				pp.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
					particlesScale, 
					particlesScale, 
					particlesScale);
				
				UpdateParticleImage (pp);
			}
		}
		
		else if (GameControl.weatherType == 5){
			foreach (GameObject pp in WeatherParticles){
				SelectPositionZ ();
				pp.transform.localPosition = new Vector3 (
					Random.Range (-particleMaxPosX, particleMaxPosX), 
					Random.Range (-particleMaxPosY, particleMaxPosY), 
					particlesDepht);
				
				pp.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
					particlesScale, 
					particlesScale, 
					particlesScale);
				
				UpdateParticleImage (pp);
			}
		}
	}
	
	/// <summary>
	/// Places a recycled particle on the top edge, y = particleMaxPosY, across the full width. In
	/// windy weather, cases 0 and 1 use a side band at any height, e.g. x from -0.99 to -0.79 or
	/// 0.79 to 0.99 on version 0. Cases 2 and 3 use the top edge.
	/// </summary>
	private void RestoreParticleUpPosition (GameObject g){
		// This must run before placement so that particlesDepht and particlesScale hold values
		// meant for this particle.
		SelectPositionZ ();
		
		if (GameControl.weatherType == 5){
			switch (Random.Range (0, 4)){		
				case 0:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, -particleMinPosX), 
						Random.Range (-particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 1:
					g.transform.localPosition = new Vector3 (
						Random.Range (particleMaxPosX, particleMinPosX), 
						Random.Range (-particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 2:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 3:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
					
				case 4:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
			}			
		}

		else {
			g.transform.localPosition = new Vector3 (
				Random.Range (-particleMaxPosX, particleMaxPosX), 
				Random.Range (particleMaxPosY, particleMaxPosY), 
				particlesDepht);
			
			g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
				particlesScale, 
				particlesScale, 
				particlesScale);
		}
	}
	
	/// <summary>
	/// Mirror of RestoreParticleUpPosition for particles that rose above the top. They restart at y
	/// = -particleMaxPosY or, in windy weather, sometimes in a side band.
	/// </summary>
	private void RestoreParticleDownPosition (GameObject g){
		SelectPositionZ ();
		
		if (GameControl.weatherType == 5){
			switch (Random.Range (0, 4)){		
				case 0:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, -particleMinPosX), 
						Random.Range (-particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 1:
					g.transform.localPosition = new Vector3 (
						Random.Range (particleMaxPosX, particleMinPosX), 
						Random.Range (-particleMaxPosY, particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 2:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (-particleMaxPosY, -particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 3:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (-particleMaxPosY, -particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
				
				case 4:
					g.transform.localPosition = new Vector3 (
						Random.Range (-particleMaxPosX, particleMaxPosX), 
						Random.Range (-particleMaxPosY, -particleMaxPosY), 
						particlesDepht);
					
					g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
						particlesScale, 
						particlesScale, 
						particlesScale);
					break;
			}
		}
		
		else {
			g.transform.localPosition = new Vector3 (
				Random.Range (-particleMaxPosX, particleMaxPosX), 
				Random.Range (-particleMaxPosY, -particleMaxPosY), 
				particlesDepht);
			
			g.GetComponent<tk2dAnimatedSprite>().scale = new Vector3 (
				particlesScale, 
				particlesScale, 
				particlesScale);
		}
	}
	
	/// <summary>
	/// Gives a recycled particle its look for the current weather. Weather 0 hides it. Snow, rain
	/// and storm pick one of two animations in white. Windy starts a delayed animation and a
	/// stage-dependent color. Weather 3 changes nothing here.
	/// </summary>
	private void UpdateParticleImage (GameObject g){
		if (GameControl.weatherType == 0){
			g.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
		}
		
		else if (GameControl.weatherType == 1){
			switch (Random.Range (0, 2)){
				case 0: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Snow_1");
					break;
				
				case 1: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Snow_2");
					break;
			}
			
			// The renderer is enabled after choosing the animation because an earlier weather 0
			// pass may have disabled it.
			g.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			g.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		}
		
		else if (GameControl.weatherType == 2){
			switch (Random.Range (0, 2)){
				case 0: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Rain_1");
					break;
				
				case 1: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Rain_2");
					break;
			}
			
			g.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			g.GetComponent<tk2dAnimatedSprite>().color =  Color.white;
		}
		
		else if (GameControl.weatherType == 4){
			switch (Random.Range (0, 2)){
				case 0: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Storm_1");
					break;
				
				case 1: 
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Storm_2");
					break;
			}
			
			g.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			g.GetComponent<tk2dAnimatedSprite>().color = Color.white;
		}
		
		else if (GameControl.weatherType == 5){
			// Update Animation
			if (GameControl.particlesDirection == 1){
				StartCoroutine (StartParticleAnimation (g));
			}
			
			else if (GameControl.particlesDirection == -1){
				StartCoroutine (StartParticleAnimation (g));
			}
			
			// Update Color
			if ((GameControl.selectedStage == 0) || (PlayerPrefs.GetInt ("UnlockChina") != 2)) {
			// The stage tests run in the same order as elsewhere, stage 0 or locked first. So
			// stage 2 uses the same three colors as stage 0.
			switch (Random.Range (0, 3)){
				case 0: 
					g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.12f, 0.42f, 0.14f, 1.0f);
					break;
				
				case 1: 
					g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.44f, 0.76f, 0.00f, 1.0f);
					break;
				
				case 2: 
					g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.00f, 0.60f, 0.07f, 1.0f);
					break;
				}
			}
			
			else if ((GameControl.selectedStage == 1) && (PlayerPrefs.GetInt ("UnlockChina") == 2)) {
				switch (Random.Range (0, 3)){
					case 0: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (1f, 0.31f, 0.19f, 1.0f);
						break;
					
					case 1: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.66f, 0.19f, 0.09f, 1.0f);
						break;
					
					case 2: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (1f, 0.62f, 0.19f, 1.0f);
						break;
				}
			}
			
			else if (GameControl.selectedStage == 2) {
				switch (Random.Range (0, 3)){
					case 0: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.12f, 0.42f, 0.14f, 1.0f);
						break;
					
					case 1: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.44f, 0.76f, 0.00f, 1.0f);
						break;
					
					case 2: 
						g.GetComponent<tk2dAnimatedSprite>().color = new Color (0.00f, 0.60f, 0.07f, 1.0f);
						break;
				}
			}
			
			g.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			// Every recycled windy particle redraws the shared flip interval as 150 to 299 frames;
			// the counter itself is not reset here.
			GameControl.particlesWindyTimer = Random.Range (150, 300);
		}
	}
	
	/// <summary>
	/// Waits 0.015, 0.02 or 0.025 seconds so particles start out of step, then plays the left or
	/// right windy animation. Weather and direction are read after the wait, so nothing plays if
	/// the weather has left type 5 meanwhile.
	/// </summary>
	private IEnumerator StartParticleAnimation (GameObject g){
		switch (Random.Range (0, 3)){
			case 0:
				yield return new WaitForSeconds (0.015f);
				
				if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == 1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Left");
				}
				
				else if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == -1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Right");
				}
				break;
			
			case 1:
				yield return new WaitForSeconds (0.02f);
				
				if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == 1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Left");
				}
				
				else if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == -1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Right");
				}
				break;
				
			case 2:
				yield return new WaitForSeconds (0.025f);
				
				if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == 1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Left");
				}
				
				else if ((GameControl.weatherType == 5) && (GameControl.particlesDirection == -1)){
					g.GetComponent<tk2dAnimatedSprite>().Play ("Particle_Windy_Right");
				}
				break;
		}
	}
	
	/// <summary>
	/// Fills particlesDepht and particlesScale for the next placement. Menus use depth 1.4, with
	/// scale 0.5 to 1 for snow and windy and 1 otherwise. In play, rain, storm and windy use depth
	/// 1.9 with scale 0.6 to 0.9 at levels 0 and 1, and depth 1.1 with 0.9 to 1 at levels 2 and 3.
	/// </summary>
	private void SelectPositionZ (){
		if (GameControl.menuActive){
			particlesDepht = 1.4f;
			if ((GameControl.weatherType == 1) || (GameControl.weatherType == 5)){
				particlesScale = Random.Range (0.5f, 1.0f);
			}
			
			else {
				particlesScale = 1.0f;
			}
		}
		
		else {
			if((GameControl.weatherType == 2) || (GameControl.weatherType == 4) || (GameControl.weatherType == 5)) {
				switch (weatherLevel){
					case 0:
						particlesDepht = 1.9f;
						particlesScale = Random.Range (0.6f, 0.9f);
						break;
					
					case 1:
						particlesDepht = 1.9f;
						particlesScale = Random.Range (0.6f, 0.9f);
						break;
					
					case 2:
						particlesDepht = 1.1f;
						particlesScale = Random.Range (0.9f, 1.0f);
						break;
						
					case 3:
						particlesDepht = 1.1f;
						particlesScale = Random.Range (0.9f, 1.0f);
						break;
				}
			}
			
			else {
				// Other weathers mix layers. Levels 0 and 1 split evenly between far small
				// particles (2.1, scale 0.2 to 0.4) and middle ones (1.9, scale 0.4 to 0.6). Level
				// 2 adds a near layer (1.1, scale 0.6 to 0.8) as a third choice. Level 3 uses only
				// near particles of scale 0.8 to 1.
				switch (weatherLevel){
					case 0: 
						switch (Random.Range (0, 2)){
							case 0:
								particlesDepht = 2.1f;
								particlesScale = Random.Range (0.2f, 0.4f);
								break;
				
							case 1:
								particlesDepht = 1.9f;
								particlesScale = Random.Range (0.4f, 0.6f);
								break;
						}
						break;
				
					case 1: 
						switch (Random.Range (0, 2)){
							case 0:
								particlesDepht = 2.1f;
								particlesScale = Random.Range (0.2f, 0.4f);
								break;
				
							case 1:
								particlesDepht = 1.9f;
								particlesScale = Random.Range (0.4f, 0.6f);
								break;
						}
						break;
				
					case 2:			
						switch (Random.Range (0, 3)){
							case 0:
								particlesDepht = 2.1f;
								particlesScale = Random.Range (0.2f, 0.4f);
								break;
				
							case 1:
								particlesDepht = 1.9f;
								particlesScale = Random.Range (0.4f, 0.6f);
								break;
				
							case 2:
								particlesDepht = 1.1f;
								particlesScale = Random.Range (0.6f, 0.8f);
								break;
						}
						break;
				
					case 3: 
						particlesDepht = 1.1f;
						particlesScale = Random.Range (0.8f, 1.0f);
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Flashes the light mask on and off repetition times, with random gaps of up to 0.15 s each.
	/// The lines before the first wait run inside StartCoroutine. So the counter reset and the new
	/// 100 to 249 frame threshold take effect in the same frame Update starts it.
	/// </summary>
	IEnumerator StartStormyLights (int repetition) {
		weatherRaySpawn = Random.Range (100, 250);
		weatherRayTimer = 0;
		
		weatherMaskPosZ = 2.2f;
		WeatherLightMask.transform.localPosition = new Vector3 (
			WeatherLightMask.transform.localPosition.x, 
			WeatherLightMask.transform.localPosition.y, 
			weatherMaskPosZ);
		
		int i = 0;
	    while (i < repetition) {
			yield return new WaitForSeconds (Random.Range (0.0f, 0.15f));
			WeatherLightMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			
			yield return new WaitForSeconds (Random.Range (0.0f, 0.15f));
			WeatherLightMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
			
			i++;
		}	
	}
	
	IEnumerator StartStormyRays (int repetition) {
		// Copies the light mask's local x and y and sets depth 2.05. Then, for each repetition, it
		// shows the ray at a random world x within ±rayMaskLimit and hides it again after up to
		// 0.15 s.
		weatherMaskPosZ = 2.05f;
		WeatherRayMask.transform.localPosition = new Vector3 (
			WeatherLightMask.transform.localPosition.x, 
			WeatherLightMask.transform.localPosition.y, 
			weatherMaskPosZ);
		
		int i = 0;
	    while (i < repetition) {
			yield return new WaitForSeconds (Random.Range (0.0f, 0.15f));
			WeatherRayMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
			WeatherRayMask.transform.position = new Vector3 (
				Random.Range (-rayMaskLimit, rayMaskLimit), 
				WeatherRayMask.transform.position.y, 
				WeatherRayMask.transform.position.z);
			
			yield return new WaitForSeconds (Random.Range (0.0f, 0.15f));
			WeatherRayMask.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
			
			i++;
		}
	}
}
