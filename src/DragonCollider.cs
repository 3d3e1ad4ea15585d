/*
 * Sets Dragon.collision when the player enters, if velocityResetUtility is zero.
 */
using UnityEngine;

public class DragonCollider : MonoBehaviour {
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
		{
			Dragon.collision = true;
		}
	}
}
