/*
 * Touch controls for testing, active only while a game is running and not paused. Each instance
 * handles the button matching its own name. It casts a ray from every touch up to 300 units and
 * acts only when the hit collider has that same name. Every instance also runs the Restart check.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	/// <summary>
	/// Shared by all instances. It is flipped by each qualifying tap on "Free".
	/// </summary>
	public static bool stopCollider;
	public static bool updateText;
	
	// Update is called once per frame
	void Update () {		
		 if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused){
			if(this.name == "Die"){	
            	for (int i = 0; i < Input.touchCount; i++)
                {
                	RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                    if (Physics.Raycast(ray, out hit, 300))
                    {
                        // Die and Free react only on TouchPhase.Began, so holding a finger fires
                        // them once.
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            if(hit.collider.name == "Die"){
								GameControl.life = 0;
							}
						}
					}
				}
			}//END DIE
			if(this.name == "Fast"){	
            	for (int i = 0; i < Input.touchCount; i++)
                {
                	RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                    if (Physics.Raycast(ray, out hit, 300))
                    {
                        // Fast checks Stationary instead, so velocity is set again on every frame
                        // the finger rests still.
                        if (Input.GetTouch(i).phase == TouchPhase.Stationary)
                        {
                            if(hit.collider.name == "Fast"){
								GameControl.velocity = GameControl.utilityVelocity;
							}
						}
					}
				}
			}//END FAST
			if(this.name == "Free"){	
            	for (int i = 0; i < Input.touchCount; i++)
                {
                	RaycastHit hit;
                    Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                    if (Physics.Raycast(ray, out hit, 300))
                    {
                        if (Input.GetTouch(i).phase == TouchPhase.Began)
                        {
                            if(hit.collider.name == "Free"){
								if(stopCollider){
									stopCollider = false;
								}
								else{
									stopCollider = true;
								}
								// Both power-up flags are raised on every Free tap, whichever way
								// stopCollider was flipped.
								GameControl.powerUpActive = true;
								GameControl.powerUpActiveOneTime = true;
							}
						}
					}
				}
			}
			
			
			//RESTART
			for (int i = 0; i < Input.touchCount; i++)
            {
            	RaycastHit hit;
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
                if (Physics.Raycast(ray, out hit, 300))
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                       if(hit.collider.name == "Restart"){
							PlayerPrefs.DeleteAll();
							Debug.Log("Restart");
						}
					}    
				}
			}//END RESTART
		}//END IF GAMEFINISHED
	}//END UPDATE
}
