/*
 * Runs the language picker panel. It slides the panel between two heights when the shared
 * language-panel flags change, and each tap on its button moves the stored language index through
 * 1 to 12 and then relabels the menu. A tap sets a static flag that Update consumes.
 * LanguageSelectionButtonPressed then writes the index to PlayerPrefs and GameControl and starts
 * UpdateAllSprites, which raises GameControl.languageUpdate for a short window. While that flag is
 * up, Update here and in LocationServices rewrites texts and the flag sprite. Once it drops,
 * UpdateFontData swaps the fonts on the tagged text objects.
 */
using UnityEngine;
using System.Collections;


public class LanguageSelection : MonoBehaviour {
		
	/// <summary>
	/// Public static, so a tap found in the touch loop is handled by the check further down the
	/// same Update; LanguageSelectionButtonPressed clears it again.
	/// </summary>
	public static bool languageSelectionButtonPressed = false;	
	private Transform LanguageSelectionArea;	
	private Transform LanguageSelectionButton;
	private Transform LanguageSelectionName;	
	private Transform LanguageSelectionFlag;
	private RaycastHit hit;
	/// <summary>
	/// Captured once in Awake. FindGameObjectsWithTag returns only active objects, so tagged texts
	/// that are activated or created later never get their font swapped by UpdateFontData.
	/// </summary>
	private GameObject[] TitleTextObjects;
	private GameObject[] TextObjects;
	/// <summary>
	/// Panel heights are chosen in Start by device version; for a version other than 0, 1 or 2 both
	/// stay 0.
	/// </summary>
	private float upPosition;
	private float downPosition;
	

		
	void Awake () {
		// Find the title text objects in the scene
		TitleTextObjects = GameObject.FindGameObjectsWithTag ("TitleTextObject");
		
		// Find the text objects in the scene
		TextObjects = GameObject.FindGameObjectsWithTag ("TextObject");
		
		// Start and the update methods use these children directly, so each must exist under this
		// object with the matching tk2d component.
		LanguageSelectionButton = transform.Find ("LanguageSelectionButton");
		LanguageSelectionName = transform.Find ("LanguageSelectionName");
		LanguageSelectionFlag = transform.Find ("LanguageSelectionFlag");
	}

	void Start () {		
		LanguageSelectionArea = transform;	
	
		// Version 0 uses half the heights of versions 1 and 2 (1.0 and 0.125 against 2.0 and
		// 0.25). The panel starts at the up height with x set to 0 and z kept.
		if(GameControl.deviceVersion == 0){
			upPosition = 1.0f;
			downPosition = 0.125f;
			LanguageSelectionArea.position = new Vector3(0.0f, upPosition, LanguageSelectionArea.position.z);	
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			upPosition = 2.0f;
			downPosition = 0.25f;
			LanguageSelectionArea.position = new Vector3(0.0f, upPosition, LanguageSelectionArea.position.z);	
		}
		
		// Hide the button sprite
		LanguageSelectionButton.GetComponent<tk2dSprite>().renderer.enabled = false;
		// Running the same routine a tap uses, without changing the index, labels the panel and
		// sets fonts for the stored language at startup.
		StartCoroutine(UpdateAllSprites());
	}

	void Update () { 
		
		// The OneTime flag makes each open or close start a single iTween move, easing to
		// downPosition when the panel is active and back to upPosition otherwise. Clearing it
		// keeps a new tween from starting every frame.
		if(GameControl.languageSelectionActive){			
			if(GameControl.languageSelectionActiveOneTime){
				iTween.MoveTo(this.gameObject, iTween.Hash("y", downPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.languageSelectionActiveOneTime = false;
			}
		} else {
			if(GameControl.languageSelectionActiveOneTime){
				iTween.MoveTo(this.gameObject, iTween.Hash("y", upPosition, "easeType", "easeOutExpo", "delay", 0));
				GameControl.languageSelectionActiveOneTime = false;
			}
		}		
		
		// Touch interface for mobile devices
		for (int i = 0; i < Input.touchCount; ++i) {
			// Only fresh touches count, and only while credits are hidden and menuStopAnimations
			// is set. Every other touch, including the same finger in a later phase, hides the
			// button highlight that LanguageSelectionButtonPressed shows.
			if (Input.GetTouch(i).phase == TouchPhase.Began && !GameControl.creditsActive && GameControl.menuStopAnimations) {
				
				// Construct a ray from the current touch coordinates
				Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
				// The ray reaches 300 units, and only a hit on the button's own collider counts,
				// not one on the name or the flag.
				if (Physics.Raycast(ray, out hit, 300)){
					if(hit.collider.transform == LanguageSelectionButton){
						languageSelectionButtonPressed = true;
					}
				}
			} else {
				LanguageSelectionButton.GetComponent<tk2dSprite>().renderer.enabled = false;
			}
		}		
		
		// Language selection configuration
		if(languageSelectionButtonPressed){
			LanguageSelectionButtonPressed();
		}
		
		// True only during the short window opened by UpdateAllSprites, so the flag clip and the
		// label are reapplied on each frame of it.
		if (GameControl.languageUpdate){
			UpdateSprites();
			UpdateFontTexts();
		}
		
	}
	
	
	/// <summary>
	/// Cycles through 1 to 12. While GameControl.languageSelection is below 12, the next value is
	/// the stored preference plus one, so 5 becomes 6; at 12 it wraps to 1.
	/// GameControl.languageSelection is then reloaded from PlayerPrefs so both agree, the highlight
	/// is shown, and generalButtonPlay requests the button sound.
	/// </summary>
	void LanguageSelectionButtonPressed(){
		
		if(GameControl.languageSelection <12){
			PlayerPrefs.SetInt("LanguageSelection", PlayerPrefs.GetInt("LanguageSelection") + 1);
		} else {
			PlayerPrefs.SetInt("LanguageSelection", 1);
		}
		GameControl.languageSelection = PlayerPrefs.GetInt("LanguageSelection");
		LanguageSelectionButton.GetComponent<tk2dSprite>().renderer.enabled = true;
		GameControl.generalButtonPlay = true;		
		StartCoroutine(UpdateAllSprites());
		languageSelectionButtonPressed = false;
		
	} 
	
	/// <summary>
	/// Raises languageUpdate, waits about 0.01 s (at least one frame), lowers it, waits again and
	/// only then swaps fonts. The texts are therefore rewritten before the new font is committed to
	/// them.
	/// </summary>
	IEnumerator UpdateAllSprites() {
		// Update only when the language selection changes
		GameControl.languageUpdate = true;
		yield return new WaitForSeconds(0.01f);
		GameControl.languageUpdate = false;
		yield return new WaitForSeconds(0.01f);
		UpdateFontData();
	}

	/// <summary>
	/// Plays the flag clip for indices 1 to 12; any other value leaves the current clip playing.
	/// </summary>
	void UpdateSprites(){
		
		if(GameControl.languageSelection == 1){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagEnglish");					
		} else if(GameControl.languageSelection == 2){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagLatinSpanish");				
		} else if(GameControl.languageSelection == 3){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagFrench");					
		} else if(GameControl.languageSelection == 4){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagGerman");					
		} else if(GameControl.languageSelection == 5){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagItalian");					
		} else if(GameControl.languageSelection == 6){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagSpanish");					
		} else if(GameControl.languageSelection == 7){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagBrazilPortuguese");		
		} else if(GameControl.languageSelection == 8){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagRussian");	
		} else if(GameControl.languageSelection == 9){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagDutch");		
		} else if(GameControl.languageSelection == 10){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagJapanese");		
		} else if(GameControl.languageSelection == 11){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagKorean");		
		} else if(GameControl.languageSelection == 12){
			LanguageSelectionFlag.GetComponent<tk2dAnimatedSprite>().Play("FlagChinese");					
		}
		
	}
	
	/// <summary>
	/// Sets the panel's own label, where indices 2, 6 and 7 share one word; a value outside 1 to 12
	/// leaves the label as it was.
	/// </summary>
	void UpdateFontTexts(){
		
		// Language selection text
		if(GameControl.languageSelection == 1){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "LANGUAGE";
		} else if(GameControl.languageSelection == 2){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "IDIOMA";
		} else if(GameControl.languageSelection == 3){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "LANGUE";
		} else if(GameControl.languageSelection == 4){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "SPRACHE";
		} else if(GameControl.languageSelection == 5){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "LINGUA";
		} else if(GameControl.languageSelection == 6){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "IDIOMA";
		} else if(GameControl.languageSelection == 7){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "IDIOMA";
		} else if(GameControl.languageSelection == 8){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "ЯЗЫК";
		} else if(GameControl.languageSelection == 9){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "TAAL";
		} else if(GameControl.languageSelection == 10){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "言語";
		} else if(GameControl.languageSelection == 11){			
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "언어";
		} else if(GameControl.languageSelection == 12){
			LanguageSelectionName.GetComponent<tk2dTextMesh>().text = "语言";
		}
		
	}	
	
	/// <summary>
	/// Indices 8, 10, 11 and 12 select MainCamera's Japanese-Korean-Chinese-Russian set and the
	/// rest of 1 to 12 select Latin. Any other value leaves MainCamera's current selection, which
	/// the loops below still apply.
	/// </summary>
	void UpdateFontData(){
		
		// Use different fonts (latin, japanese-korean-chinese) if the language selection changes
		if(GameControl.languageSelection == 1){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 2){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 3){
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 4){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 5){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 6){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 7){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 8){
			//Select Japanese-Korean-Chinese-Russian Fonts
			MainCamera.SelectJapKorChiRusFonts();			
		} else if(GameControl.languageSelection == 9){
			//Select Latin Fonts
			MainCamera.SelectLatinFonts();			
		} else if(GameControl.languageSelection == 10){		
			//Select Japanese-Korean-Chinese Fonts
			MainCamera.SelectJapKorChiRusFonts();		
		} else if(GameControl.languageSelection == 11){			
			//Select Japanese-Korean-Chinese Fonts
			MainCamera.SelectJapKorChiRusFonts();			
		} else if(GameControl.languageSelection == 12){
			//Select Japanese-Korean-Chinese Fonts
			MainCamera.SelectJapKorChiRusFonts();		
		}
		
		// Title texts used in the game
		foreach(GameObject titleText in TitleTextObjects){
			// Title objects get SelectedTitleFont and all other tagged texts get SelectedFont;
			// Commit follows each font change so the mesh picks it up.
			titleText.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			titleText.GetComponent<tk2dTextMesh>().Commit();
		}
		
		// Texts used in the game
		foreach(GameObject text in TextObjects){
			text.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedFont.data;
			text.GetComponent<tk2dTextMesh>().Commit();
		}
		
	}
}
