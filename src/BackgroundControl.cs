/*
 * Places, scales, shows or hides, and spins the background's "Lines" child. Start sets its size
 * from GameControl.deviceVersion and its visibility from the stage, the "UnlockChina" PlayerPrefs
 * value and the weather. Update then turns it while it is visible and weatherType is 0.
 */
using UnityEngine;

public class BackgroundControl : MonoBehaviour 
{
	private Transform Lines;

	void Awake()
	{	
		Lines = transform.FindChild("Lines");
	}
	
	void Start()
	{
		if(GameControl.deviceVersion == 0)
		{
			Lines.localPosition = new Vector3(0.0f,-0.4f,-0.2f);
			Lines.localScale    = new Vector3(0.25f,0.25f,0.25f);
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			Lines.localPosition = new Vector3(0.0f,-0.8f,-0.2f);
			Lines.localScale    = new Vector3(0.55f,0.55f,0.55f);
		}
		else if(GameControl.deviceVersion == 3)
		{
			Lines.localPosition = new Vector3(0.0f,-1.6f,-0.2f);
			Lines.localScale    = new Vector3(1.1f,1.1f,1.1f);
		}

		// Stage 0, or any stage while UnlockChina is not 2, uses the weather rule: the lines show
		// only with no night mask and weatherType 0. Stage 1 with UnlockChina 2 hides them.
		if(GameControl.selectedStage == 0 || PlayerPrefs.GetInt("UnlockChina") != 2)
		{
			if(GameControl.weatherNightMaskActive)
				Lines.renderer.enabled = false;
			else
			{
				if(GameControl.weatherType == 0)
					Lines.renderer.enabled = true;
				else
					Lines.renderer.enabled = false;
			}
		}
		else if(GameControl.selectedStage == 1 && PlayerPrefs.GetInt("UnlockChina") == 2)
			Lines.renderer.enabled = false;
		else if(GameControl.selectedStage == 2)
		{
			if(GameControl.weatherNightMaskActive)
				Lines.renderer.enabled = false;
			else
			{
				if(GameControl.weatherType == 0)
					Lines.renderer.enabled = true;
				else
					Lines.renderer.enabled = false;
			}
		}
	}
	
	void Update()
	{
		// Rotate defaults to local space, so this turns 2 degrees about local up on each frame,
		// and the speed depends on the frame rate.
		if(GameControl.weatherType == 0 && Lines.renderer.enabled)
			Lines.Rotate(Vector3.up * 2);
	}
}
