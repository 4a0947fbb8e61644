/*
 * Shows a first-run language picker in a full-screen window. If a language is already saved, it
 * loads the Main scene straight away; otherwise its two half-width buttons play sond, save
 * language 1 or 2 and load Main.
 */
using UnityEngine;

public class main_menu : MonoBehaviour {

		///////////////////window
	int y= Screen.height;
	int x= Screen.width;

	public AudioClip sond;
	
	
	public GUISkin customSkin;
	
	Rect r_window ;
	Rect r_English;
	Rect r_Arabic;

	public main_menu(){
r_window= new Rect(0, 0, x, y);
		r_English=new Rect(0,y/3,x/2,y/4);
	r_Arabic=new Rect(x/2,y/3,x/2,y/4);

	}
	
	void OnGUI () {
	GUI.skin=customSkin;
	
	r_window = GUI.Window(0, r_window, id => DoMyWindow(), string.Empty ); 
	}
	void DoMyWindow() 
	{
	    // GetInt returns 0 for an unset key, so only a missing or non-positive language keeps the
	    // picker on screen.
	    if(PlayerPrefs.GetInt("lang")>0)
	      Application.LoadLevel("Main");

		if(GUI.Button(r_English , string.Empty, GUI.skin.GetStyle("main english")))
		{
			audio.clip=sond;
			audio.Play();
			PlayerPrefs.SetInt("lang", 1);
		if( PlayerPrefs.GetInt("lang")==1)  
	         Application.LoadLevel("Main");
	             
	 }  
		  if(GUI.Button(r_Arabic , string.Empty, GUI.skin.GetStyle("main arabic")))
		{    	audio.clip=sond;
		audio.Play();
		PlayerPrefs.SetInt("lang", 2);
		if( PlayerPrefs.GetInt("lang")==2) 
                  Application.LoadLevel("Main");
	             
	 } 
		  
}
}
