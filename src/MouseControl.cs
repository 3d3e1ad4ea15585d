using UnityEngine;

public class MouseControl : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}
	
	void OnMouseDown(){
	}
}
