using UnityEngine;


public class rotate : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {

	// Turns 2000 degrees per second about Y, about 5.6 turns a second at any frame rate.
	transform.Rotate(0, 2000* Time.deltaTime, 0);
		
	}
}
