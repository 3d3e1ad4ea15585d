/*
 * Moves this object to a fixed x and y when deviceVersion5 is set, keeping its z.
 */
using UnityEngine;

public class Help_0 : MonoBehaviour
{
	private Transform Cannon;

	void Start ()
	{
		Cannon = transform;
		
		if(GameControl.deviceVersion5)
		{
			Cannon.position = new Vector3(1.75f, 0.93f, Cannon.position.z);
		}
	}
}
