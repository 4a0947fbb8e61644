/*
 * Watches the public static killedEnemies counter, which Start resets to zero, and once it equals
 * enemies draws a full-screen texture picked by the saved language. It then runs a coroutine that
 * saves level 3, fades the scene out and loads the end scene.
 */
using UnityEngine;
using System.Collections;

public class killAllEnemies : MonoBehaviour
{
    public Texture text;
    public Texture text2;
    public int enemies;

    [System.NonSerialized]
    public static int killedEnemies;

    public SceneFadeInOut sceneFadeInOut;

    bool finishing;

    void Start()
    {
        killedEnemies = 0;
    }

    void OnGUI()
    {
        if (killedEnemies == enemies)
        {
            // OnGUI runs several times per frame, so this flag keeps the coroutine from starting
            // more than once.
            if (!finishing)
                StartCoroutine(FinishMission());
            finishing = true;

            if (PlayerPrefs.GetInt("lang") == 1)
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), text);
            else if (PlayerPrefs.GetInt("lang") == 2)
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), text2);

        }
    }

    public IEnumerator FinishMission()
    {
        yield return new WaitForSeconds(6);
        PlayerPrefs.SetInt("level", 3);
        yield return new WaitForSeconds(2);

        sceneFadeInOut.EndScene();
        yield return new WaitForSeconds(2);
        if (PlayerPrefs.GetInt("level") == 3)
           Application.LoadLevel("end");
    }
}
