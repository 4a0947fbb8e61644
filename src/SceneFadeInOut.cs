using UnityEngine;

public class SceneFadeInOut : MonoBehaviour {

	public Texture fadeTexture;
	// The screen is black two seconds after EndScene, when killAllEnemies loads the next scene.
	public float fadeSpeed = 0.5f;

	bool sceneEnding;
	float alpha;

	public void EndScene () {
		sceneEnding = true;
	}

	void OnGUI () {
		if (sceneEnding) {
			alpha += fadeSpeed * Time.deltaTime;
			GUI.color = new Color(0, 0, 0, alpha);
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeTexture);
		}
	}
}
