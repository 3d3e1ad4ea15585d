/*
 * Shows and hides a credits panel from shared static flags on GameControl, and lets the player
 * leave it or open localized legal pages. Awake finds child transforms by path, and Start picks a
 * device-specific hide offset and button texture, then starts every control hidden. While
 * GameControl.creditsActive is set, Update raycasts touches against the credits button and reveals
 * the panel once when creditsActiveOneTime is set. CloseCredits clears creditsActive and sets
 * updateCredits, so a later frame hides the controls once. UpdateFontTexts relabels the links for
 * the current language, and three coroutines open a legal page after a short delay and then replay
 * that link button's ButtonOver animation.
 */
using UnityEngine;
using System.Collections;

public class Credits : MonoBehaviour
{
	/// <summary>
	/// Reused by every raycast in Update; only the collider of the latest hit is read.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// Static, so code outside this instance can set it too; Update closes the credits in the same
	/// frame it sees it, and CloseCredits clears it again.
	/// </summary>
	public static bool creditsButtonPressed;
	
	private Transform CreditsButton;
	/// <summary>
	/// Set only by CloseCredits; makes the hide block in Update run once after creditsActive goes
	/// false, then is cleared so later frames skip it.
	/// </summary>
	private bool updateCredits;
	
	/// <summary>
	/// Link1–3 hold the LinkText children whose tk2dTextMesh labels UpdateFontTexts rewrites;
	/// LinkButton1–3 are their parent buttons, whose sprites the coroutines animate.
	/// </summary>
	private Transform Link1;
	private Transform Link2;
	private Transform Link3;
	private Transform LinkButton1;
	private Transform LinkButton2;
	private Transform LinkButton3;
	
	private Transform InfoButton;
	private Transform InfoScreen;
	private Transform InfoScreenButton;
	
	/// <summary>
	/// Chosen in Start from deviceVersion: -1.25 for version 0 and -2.5 for versions 1 and 2; any
	/// other version leaves it at 0.
	/// </summary>
	private float hidePos;
	
	/// <summary>
	/// Only looked up when gamestickAvailable and deviceVersion5 are both true, otherwise left
	/// null, so every use repeats that check or tests for null.
	/// </summary>
	private Transform gamestickBackButton;
	private Transform gamestickBackText;
	
	/// <summary>
	/// Resolves children by path relative to this object; a child that is not found leaves its
	/// field null, and the first later access throws.
	/// </summary>
	void Awake ()
	{
		CreditsButton = transform.FindChild("CreditsButton");
		
		InfoButton = transform.FindChild("InfoButton");
		InfoScreen = transform.FindChild("CreditsInfo");
		InfoScreenButton = transform.FindChild("CreditsInfo/Background");
		
		LinkButton1 = transform.FindChild("CreditsInfo/Link1");
		LinkButton2 = transform.FindChild("CreditsInfo/Link2");
		LinkButton3 = transform.FindChild("CreditsInfo/Link3");
		
		Link1 = transform.FindChild("CreditsInfo/Link1/LinkText");
		Link2 = transform.FindChild("CreditsInfo/Link2/LinkText");
		Link3 = transform.FindChild("CreditsInfo/Link3/LinkText");
		
		// The same condition guards these fields in Start and Update, so all three checks must
		// stay in step.
		if (GameControl.gamestickAvailable && GameControl.deviceVersion5)
		{
			gamestickBackButton = transform.FindChild("B");
			gamestickBackText = transform.FindChild("B/Back");
		}
	}
	
	/// <summary>
	/// Runs after Awake, so the children found there are available; it ends with every control
	/// hidden, so the panel only appears once Update sees creditsActiveOneTime.
	/// </summary>
	void Start ()
	{
		// Version 0 loads the smaller credits texture, and versions 1 and 2 load the larger one. A
		// version outside 0–2 matches no case, so the material keeps its texture and hidePos stays
		// 0.
		switch (GameControl.deviceVersion)
		{
			case 0:
				hidePos = -1.25f;
				CreditsButton.renderer.material.mainTexture = (Texture2D)Resources.Load("Credits/Credits480", typeof(Texture2D));
				break;
			case 1:
				hidePos = -2.5f;
				
				// On version 1 without deviceVersion5, both buttons also move to fixed heights,
				// CreditsButton in world space and InfoButton in local space; with deviceVersion5,
				// only the texture changes.
				if (!GameControl.deviceVersion5)
				{
					CreditsButton.renderer.material.mainTexture = (Texture2D)Resources.Load("Credits/Credits1024", typeof(Texture2D));
					CreditsButton.position = new Vector3(CreditsButton.position.x, -0.13f, CreditsButton.position.z);
					InfoButton.localPosition = new Vector3(InfoButton.localPosition.x, -0.22f, InfoButton.localPosition.z);
				}
				else
				{
					CreditsButton.renderer.material.mainTexture = (Texture2D)Resources.Load("Credits/Credits1024", typeof(Texture2D));
				}
				break;
			case 2:
				hidePos = -2.5f;
				CreditsButton.renderer.material.mainTexture = (Texture2D)Resources.Load("Credits/Credits1024", typeof(Texture2D));
				break;
		}
		
		// Colliders are turned off along with renderers so the hidden credits button can't be hit
		// by the raycast in Update.
		CreditsButton.GetComponent<MeshCollider>().enabled = false;
		CreditsButton.renderer.enabled = false;
		
		InfoButton.GetComponent<SphereCollider>().enabled = false;
		InfoButton.renderer.enabled = false;
		
		if (GameControl.gamestickAvailable && GameControl.deviceVersion5)
		{
			gamestickBackButton.renderer.enabled = false;
			gamestickBackText.renderer.enabled = false;
		}
		
		// Sets the labels once here so they match the current language before any languageUpdate
		// signal arrives.
		UpdateFontTexts();
	}
	
	/// <summary>
	/// Each frame runs in this order: touch hit test, one-time show or hide, close if pressed, then
	/// relabel. Closing comes after the show block, so a press found this frame clears
	/// creditsActive and the hide runs on the next frame through updateCredits.
	/// </summary>
	void Update ()
	{
		if (GameControl.creditsActive)
		{
			// Touches are only polled when gamestickAvailable is false; otherwise nothing in this
			// class sets creditsButtonPressed.
			if (!GameControl.gamestickAvailable)
			{
				// Each touch that began this frame casts a ray up to 100 units. Several touches on
				// the button just set the same flag.
				for (int i=0; i < Input.touchCount; i++)
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
						
						if (Physics.Raycast (ray, out hit, 100))
						{
							if (hit.collider.transform == CreditsButton)
							{
								creditsButtonPressed = true;
							}
						}
					}
				}
			}
			
			// One-shot reveal: shows the credits button and, on gamestick devices with
			// deviceVersion5, the back prompt, while InfoButton stays hidden. Clearing the flag
			// keeps this from repeating every frame.
			if (GameControl.creditsActiveOneTime)
			{
				CreditsButton.GetComponent<MeshCollider>().enabled = true;
				CreditsButton.renderer.enabled = true;
				
				InfoButton.GetComponent<SphereCollider>().enabled = false;
				InfoButton.renderer.enabled = false;
				
				if (GameControl.gamestickAvailable && GameControl.deviceVersion5)
				{
					gamestickBackButton.renderer.enabled = true;
					gamestickBackText.renderer.enabled = true;
				}
				
				GameControl.creditsActiveOneTime = false;
			}
		}
		else
		{
			// Runs only after CloseCredits. It hides what the reveal showed, plus InfoButton
			// again, then clears the flag.
			if (updateCredits)
			{
				CreditsButton.GetComponent<MeshCollider>().enabled = false;
				CreditsButton.renderer.enabled = false;
				
				InfoButton.GetComponent<SphereCollider>().enabled = false;
				InfoButton.renderer.enabled = false;
				
				if (GameControl.gamestickAvailable && GameControl.deviceVersion5)
				{
					gamestickBackButton.renderer.enabled = false;
					gamestickBackText.renderer.enabled = false;
				}
				
				updateCredits = false;
			}
		}
		
		// Checked outside the creditsActive branch, so a press set from elsewhere still closes the
		// panel even when creditsActive is already false.
		if (creditsButtonPressed)
		{
			CloseCredits();
		}
		
		// Relabels on every frame while languageUpdate is set; this class never clears that flag.
		if (GameControl.languageUpdate)
		{
			UpdateFontTexts();
		}
	}
	
	/// <summary>
	/// Hands control back: it flags the hide for a later frame, sets generalButtonPlay, clears
	/// creditsActive and runs GameControl.StartTrackingButtons as a coroutine owned by this
	/// component. Resetting creditsButtonPressed last stops Update from closing again on the next
	/// frame.
	/// </summary>
	void CloseCredits ()
	{
		updateCredits = true;
		GameControl.generalButtonPlay = true;
		GameControl.creditsActive = false;
		StartCoroutine(GameControl.StartTrackingButtons());
		creditsButtonPressed = false;
	}
	
	/// <summary>
	/// Picks a page by languageSelection 1–12. Values 2 and 6 open the same page, as do 1, 8 and 9;
	/// any other value, including 0, opens nothing.
	/// </summary>
	void SelectEulaLink ()
	{
		if (GameControl.languageSelection == 1)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/en/OTHER/");
		}
		else if (GameControl.languageSelection == 2)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/es/OTHER/");
		}
		else if (GameControl.languageSelection == 3)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/fr/OTHER/");
		}
		else if (GameControl.languageSelection == 4)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/de/OTHER/");
		}
		else if (GameControl.languageSelection == 5)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/it/OTHER/");
		}
		else if (GameControl.languageSelection == 6)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/es/OTHER/");
		}
		else if (GameControl.languageSelection == 7)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/br/OTHER/");
		}
		else if (GameControl.languageSelection == 8)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/en/OTHER/");
		}
		else if (GameControl.languageSelection == 9)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/en/OTHER/");
		}
		else if (GameControl.languageSelection == 10)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/ja/OTHER/");
		}
		else if (GameControl.languageSelection == 11)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/ko/OTHER/");
		}
		else if (GameControl.languageSelection == 12)
		{
			Application.OpenURL("http://legal.example/legalapp/mobileeula/US/sc/OTHER/");
		}
	}
	
	/// <summary>
	/// Uses the same 1–12 mapping as SelectEulaLink, except that 8 and 9 each get their own page; 2
	/// and 6 still share one. Values outside 1–12 open nothing.
	/// </summary>
	void SelectPrivacyPolicyLink ()
	{
		if (GameControl.languageSelection == 1)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/en/PC/");
		}
		else if (GameControl.languageSelection == 2)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/es/PC/");
		}
		else if (GameControl.languageSelection == 3)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/fr/PC/");
		}
		else if (GameControl.languageSelection == 4)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/de/PC/");
		}
		else if (GameControl.languageSelection == 5)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/it/PC/");
		}
		else if (GameControl.languageSelection == 6)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/es/PC/");
		}
		else if (GameControl.languageSelection == 7)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/br/PC/");
		}
		else if (GameControl.languageSelection == 8)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/ru/PC/");
		}
		else if (GameControl.languageSelection == 9)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/nl/PC/");
		}
		else if (GameControl.languageSelection == 10)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/ja/PC/");
		}
		else if (GameControl.languageSelection == 11)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/ko/PC/");
		}
		else if (GameControl.languageSelection == 12)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBPRIVACY/US/sc/PC/");
		}
	}
	
	/// <summary>
	/// Uses the same language mapping as SelectPrivacyPolicyLink, for terms-of-service pages;
	/// values outside 1–12 open nothing.
	/// </summary>
	void SelectTermsOfServiceLink ()
	{
		if (GameControl.languageSelection == 1)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/en/PC/");
		}
		else if (GameControl.languageSelection == 2)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/es/PC/");
		}
		else if (GameControl.languageSelection == 3)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/fr/PC/");
		}
		else if (GameControl.languageSelection == 4)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/de/PC/");
		}
		else if (GameControl.languageSelection == 5)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/it/PC/");
		}
		else if (GameControl.languageSelection == 6)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/es/PC/");
		}
		else if (GameControl.languageSelection == 7)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/br/PC/");
		}
		else if (GameControl.languageSelection == 8)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/ru/PC/");
		}
		else if (GameControl.languageSelection == 9)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/nl/PC/");
		}
		else if (GameControl.languageSelection == 10)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/ja/PC/");
		}
		else if (GameControl.languageSelection == 11)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/ko/PC/");
		}
		else if (GameControl.languageSelection == 12)
		{
			Application.OpenURL("http://legal.example/legalapp/WEBTERMS/US/sc/PC/");
		}
	}
	
	/// <summary>
	/// Rewrites the three link labels, and the back label where it exists, for languageSelection
	/// 1–12; Link1 reads "EULA" in every language. A value outside that range leaves the old text.
	/// The back label is null-tested because Awake only finds it when gamestickAvailable and
	/// deviceVersion5 are both true.
	/// </summary>
	void UpdateFontTexts ()
	{
		if (GameControl.languageSelection == 1)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "PRIVACY POLICY";
			Link3.GetComponent<tk2dTextMesh>().text = "TERMS OF SERVICE";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "BACK";
		}
		else if (GameControl.languageSelection == 2)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "PRIVACIDAD";
			Link3.GetComponent<tk2dTextMesh>().text = "T. DE SERVICIO";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "REGRESAR";
		}
		else if (GameControl.languageSelection == 3)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "CONFIDENTIALITÉ";
			Link3.GetComponent<tk2dTextMesh>().text = "CONDITIONS";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "RETOUR";
		}
		else if (GameControl.languageSelection == 4)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "DATENSCH.- RICHTL";
			Link3.GetComponent<tk2dTextMesh>().text = "NUTZ.-BED";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "ZURÜCK";
		}
		else if (GameControl.languageSelection == 5)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "POLITICA SULLA PRIVACY";
			Link3.GetComponent<tk2dTextMesh>().text = "TERMINI DI SERVIZIO";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "INDIETRO";
		}
		else if (GameControl.languageSelection == 6)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "PRIVACIDAD";
			Link3.GetComponent<tk2dTextMesh>().text = "T. DE SERVICIO";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "REGRESAR";
		}
		else if (GameControl.languageSelection == 7)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "POLÍTICA DE PRIVACIDADE";
			Link3.GetComponent<tk2dTextMesh>().text = "TERMOS DE SERVIÇO";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "DE VOLTA";
		}
		else if (GameControl.languageSelection == 8)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "ПОЛИТИКА КОНФИДЕНЦИАЛЬ НОСТИ";
			Link3.GetComponent<tk2dTextMesh>().text = "УСЛОВИЯ ОБСЛУЖИВАНИЯ";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "НАЗАД";
		}
		else if (GameControl.languageSelection == 9)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "PRIVACY POLICY";
			Link3.GetComponent<tk2dTextMesh>().text = "TERMS OF SERVICE";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "TERUG";
		}
		else if (GameControl.languageSelection == 10)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = " Exampleプライバシ ーポリシー";
			Link3.GetComponent<tk2dTextMesh>().text = " サービス規約";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "禿上がる";
		}
		else if (GameControl.languageSelection == 11)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "개인정보 보호정책";
			Link3.GetComponent<tk2dTextMesh>().text = "서비스 이용약관";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "타다";
		}
		else if (GameControl.languageSelection == 12)
		{
			Link1.GetComponent<tk2dTextMesh>().text = "EULA";
			Link2.GetComponent<tk2dTextMesh>().text = "隐私政策";
			Link3.GetComponent<tk2dTextMesh>().text = "服务条款";
			
			if (gamestickBackText != null) gamestickBackText.GetComponent<tk2dTextMesh>().text = "支持";
		}
	}
	
	/// <summary>
	/// Waits 0.01 s before opening the page and again before replaying ButtonOver on LinkButton1.
	/// Each wait yields at least one frame, so the page open and the animation happen on later
	/// frames than the caller's.
	/// </summary>
	IEnumerator ReturnSelectEulaLink ()
	{
		yield return new WaitForSeconds (0.01f);
		SelectEulaLink ();
		yield return new WaitForSeconds (0.01f);
		LinkButton1.GetComponent<tk2dAnimatedSprite>().Play("ButtonOver");
	}
	
	/// <summary>
	/// Same two-step delay as ReturnSelectEulaLink, opening the privacy page and then animating
	/// LinkButton2.
	/// </summary>
	IEnumerator ReturnSelectPrivacyPolicyLink ()
	{
		yield return new WaitForSeconds (0.01f);
		SelectPrivacyPolicyLink ();
		yield return new WaitForSeconds (0.01f);
		LinkButton2.GetComponent<tk2dAnimatedSprite>().Play("ButtonOver");
	}
	
	/// <summary>
	/// Same two-step delay again, opening the terms-of-service page and then animating LinkButton3.
	/// </summary>
	IEnumerator ReturnSelectTermsOfServiceLink ()
	{
		yield return new WaitForSeconds (0.01f);
		SelectTermsOfServiceLink ();
		yield return new WaitForSeconds (0.01f);
		LinkButton3.GetComponent<tk2dAnimatedSprite>().Play("ButtonOver");
	}
}
