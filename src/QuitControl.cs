/*
 * Fills in the localized button labels of a quit prompt and removes the prompt when a static flag
 * is raised. Awake caches the title and the two button label transforms, plus every scene object
 * tagged TitleTextObject. Start clears the flag and sets the labels and font. Update destroys this
 * object on any frame where destroy is true.
 */
using UnityEngine;

public class QuitControl : MonoBehaviour
{
	private Transform quitText;
	private Transform yesText;
	private Transform noText;
	private tk2dFont titleFont;
	/// <summary>
	/// Raised by other code to close the prompt. Start resets it so that a value left true earlier
	/// cannot destroy a new prompt on its first Update.
	/// </summary>
	public static bool destroy;
	private GameObject[] QuitTextObjects;

	void Awake()
	{
		quitText = transform.Find("QuitTitle");
		yesText = transform.Find("A/Yes");
		noText = transform.Find("B/No");
		// This is a scene-wide tag search, so the font change below also reaches tagged objects
		// outside this prompt.
		QuitTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
	}
	
	void Start ()
	{
		destroy = false;
		UpdateQuitTexts();
	}
	
	void Update ()
	{
		if(destroy)
		{
			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Sets both button labels for languageSelection 1 to 12. Any other value leaves the labels as
	/// they are in the scene.
	/// </summary>
	private void UpdateQuitTexts()
	{
		if(GameControl.languageSelection == 1)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "EXIT";
			noText.GetComponent<tk2dTextMesh>().text = "BACK";
		}
		else if(GameControl.languageSelection == 2)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "SALIR";
			noText.GetComponent<tk2dTextMesh>().text = "REGRESAR";
		}
		else if(GameControl.languageSelection == 3)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "QUITTER";
			noText.GetComponent<tk2dTextMesh>().text = "RETOUR";
		}
		else if(GameControl.languageSelection == 4)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "VERLASSEN";
			noText.GetComponent<tk2dTextMesh>().text = "ZURÜCK";
		}
		else if(GameControl.languageSelection == 5)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "USCIRE";
			noText.GetComponent<tk2dTextMesh>().text = "INDIETRO";
		}
		else if(GameControl.languageSelection == 6)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "SALIR";
			noText.GetComponent<tk2dTextMesh>().text = "REGRESAR";
		}
		else if(GameControl.languageSelection == 7)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "SAIR";
			noText.GetComponent<tk2dTextMesh>().text = "DE VOLTA";
		}
		else if(GameControl.languageSelection == 8)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "ВЫХОД";
			noText.GetComponent<tk2dTextMesh>().text = "НАЗАД";
		}
		else if(GameControl.languageSelection == 9)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "UITGAAN";
			noText.GetComponent<tk2dTextMesh>().text = "TERUG";
		}
		else if(GameControl.languageSelection == 10)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "エグジット";
			noText.GetComponent<tk2dTextMesh>().text = "禿上がる";
		}
		else if(GameControl.languageSelection == 11)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "퇴거하다";
			noText.GetComponent<tk2dTextMesh>().text = "타다";
		}
		else if(GameControl.languageSelection == 12)
		{
			yesText.GetComponent<tk2dTextMesh>().text = "退出？";
			noText.GetComponent<tk2dTextMesh>().text = "支持";
		}

		// The font is applied after the labels are set, and Commit on each tagged mesh applies the
		// changes.
		foreach(GameObject TextObject in QuitTextObjects)
		{
			TextObject.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			TextObject.GetComponent<tk2dTextMesh>().Commit();
		}
	}
}
