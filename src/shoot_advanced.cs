using UnityEngine;

public class shoot_advanced : MonoBehaviour {

	// The gun in use, set by the weapon menu.
	[System.NonSerialized]
	public static int GUN;
}
