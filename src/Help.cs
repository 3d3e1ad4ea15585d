/*
 * Shows a missions panel. It labels the badge with GameControl.multiplier prefixed by "X", sets
 * the missions title text and scale from GameControl.languageSelection, and gives every scene
 * object tagged TitleTextObject the title font selected in MainCamera. Awake caches the transforms
 * and tagged objects so that Start can use them straight away.
 */
using UnityEngine;

public class Help : MonoBehaviour
{
	private Transform MissionsTitle;
	private GameObject[] TitleTextObjects;
	private Transform Multiplier;
	
	void Awake()
	{
		MissionsTitle = transform.FindChild("MissionsTitle");
		// This tag search covers the whole scene, not just this object's children, and runs only
		// once, in Awake.
		TitleTextObjects = GameObject.FindGameObjectsWithTag("TitleTextObject");
		Multiplier = transform.FindChild("MultiplierBadge/Multiplier");
	}

	void Start ()
	{
		// For example, a multiplier of 3 makes the label read X3.
		Multiplier.GetComponent<tk2dTextMesh>().text = "X" + GameControl.multiplier;
		Multiplier.GetComponent<tk2dTextMesh>().Commit();
		UpdateTexts();
	}
	
	private void UpdateTexts()
	{
		// Options 10 to 12 use full 1.0 scale and the others use 0.75. Any value outside 1 to 12
		// leaves the title text and scale as they are in the scene.
		if(GameControl.languageSelection == 1)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missions";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 2)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "misiones";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 3)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missions";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 4)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missionen";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 5)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missioni";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 6)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "misiones";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 7)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missões";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 8)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "МИССИИ";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 9)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "missies";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(0.75f, 0.75f, 0.75f);
		}
		else if(GameControl.languageSelection == 10)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "ミッション";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if(GameControl.languageSelection == 11)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "미션";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		else if(GameControl.languageSelection == 12)
		{
			MissionsTitle.GetComponent<tk2dTextMesh>().text = "任务";
			MissionsTitle.GetComponent<tk2dTextMesh>().scale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
		Multiplier.GetComponent<tk2dTextMesh>().text = "X" + GameControl.multiplier;
		
		// The font is set after the text changes, and Commit on each tagged mesh applies both.
		foreach(GameObject TextObject in TitleTextObjects)
		{
			TextObject.GetComponent<tk2dTextMesh>().font = MainCamera.SelectedTitleFont.data;
			TextObject.GetComponent<tk2dTextMesh>().Commit();
		}
	}
}
