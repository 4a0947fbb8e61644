/*
 * Draws the title menu as one full-screen GUI window whose button styles depend on the saved
 * language: 1 uses the plain style names, 2 the AR names, and any other value draws no buttons.
 * The main view offers continue, new game, quit, credits and options. Options sets OptionWindow to
 * show a language picker, and picking a language saves it to PlayerPrefs and returns to the main
 * view.
 */
using UnityEngine;

public class main : MonoBehaviour {

		///////////////////window
	int y= Screen.height;
	int x= Screen.width;
	
	/////////////////////////////sound
	public bool OptionWindow;
	public AudioClip sond;
	public GUISkin customSkin;
	
	Rect r_window ;
	Rect r_continue;
	Rect r_start;
	Rect r_options;
	Rect r_quit;
	Rect r_credits;
	Rect r_English;
	Rect r_Arabic;
	
	 
	
	
	public main(){
r_window= new Rect(0, 0, x, y);
		// Rects use the screen size read when the component was created, so at 1920x1080 r_continue is
		// (640, 108, 640, 180) and never follows later resolution changes.
		r_continue=new Rect(x/3,y/10,x/3,y/6);
	r_start=new Rect(x/3,y/4.3f,x/3,y/6);
	r_options =new Rect(x/3,y/2.5f,x/3,y/6);
	r_quit =new Rect(x/3,y/1.9f,x/3,y/6);
	  r_credits =new Rect(x/1.3f,y/1.2f,x/6,y/10);
		r_English=new Rect(x/10,y/3,x/3,y/6);
		r_Arabic=new Rect(x/2,y/3,x/3,y/6);
	
	}
	
	void OnGUI () {
	GUI.skin=customSkin;
	
	// GUI.Window returns the possibly moved rect, so it is stored back for the next call; the
	// lambda ignores the window id.
	r_window = GUI.Window(0, r_window, id => DoMyWindow(), string.Empty ); 
	}
	void DoMyWindow() 
	{
	if(PlayerPrefs.GetInt("lang")==1){
 if(!OptionWindow){
       // Continue only appears once the saved level is above 1, and it loads the mission scene
       // without touching level or score.
       if(PlayerPrefs.GetInt("level")>1)
	if(GUI.Button(r_continue , string.Empty, GUI.skin.GetStyle("continue")))
	{audio.Play(); 
	 Application.LoadLevel("start mission");
	             
	 }
	 
	if(GUI.Button(r_start, string.Empty, GUI.skin.GetStyle("start")))
	{audio.clip=sond;
		audio.Play(); 
	
	// New game writes level 1 and score 0 before loading, so the check below reads back the value
	// just written.
	PlayerPrefs.SetInt("level", 1);
	PlayerPrefs.SetInt("score", 0);

	if(PlayerPrefs.GetInt("level")==1)
	  Application.LoadLevel("start mission");
	             
	 } 

	 if(GUI.Button(r_quit, string.Empty, GUI.skin.GetStyle("quit")))
	{audio.Play(); 
	Application.Quit();              
	 } 
		 if(GUI.Button(r_credits , string.Empty, GUI.skin.GetStyle("credits")))
	{audio.Play(); 
	 Application.LoadLevel("end");             
	 }
		if(GUI.Button(r_options, string.Empty, GUI.skin.GetStyle("Options")))
		   	
	           OptionWindow=true;
		 
 }else{
	 
	 if(GUI.Button(r_English , string.Empty, GUI.skin.GetStyle("english")))
	{
		audio.Play();
		PlayerPrefs.SetInt("lang", 1);
		if( PlayerPrefs.GetInt("lang")==1)  
	           OptionWindow=false;
	             
	 }        
	 
	if(GUI.Button(r_Arabic, string.Empty, GUI.skin.GetStyle("arabic")))
	{     
		audio.Play();
	PlayerPrefs.SetInt("lang", 2);
	if( PlayerPrefs.GetInt("lang")==2) 
              OptionWindow=false;
	             
	 } 
	 
	 }
      
      }else if(PlayerPrefs.GetInt("lang")==2){
 if(!OptionWindow){
            if(PlayerPrefs.GetInt("level")>1)
	if(GUI.Button(r_continue , string.Empty, GUI.skin.GetStyle("continueAR")))
	{audio.Play(); 
	 Application.LoadLevel("start mission");
	             
	 }
	 
	if(GUI.Button(r_start, string.Empty, GUI.skin.GetStyle("startAR")))
	{
		audio.Play(); 
	PlayerPrefs.SetInt("level", 1);
	PlayerPrefs.SetInt("score", 0);

	if(PlayerPrefs.GetInt("level")==1)
	  Application.LoadLevel("start mission");
	             
	 } 

	 if(GUI.Button(r_quit, string.Empty, GUI.skin.GetStyle("quitAR")))
	{
		audio.Play(); 
	Application.Quit();              
	 } 
		 if(GUI.Button(r_credits , string.Empty, GUI.skin.GetStyle("credits AR")))
	{
		audio.Play(); 
	 Application.LoadLevel("end");             
	 }
		if(GUI.Button(r_options, string.Empty, GUI.skin.GetStyle("Options AR")))
		   
	          OptionWindow=true;
		 
 }else{
	 
	 if(GUI.Button(r_English , string.Empty, GUI.skin.GetStyle("english")))
	{
		audio.Play();
		PlayerPrefs.SetInt("lang", 1);
		if(PlayerPrefs.GetInt("lang")==1)  
	           OptionWindow=false;
	             
	 }        
	 
	if(GUI.Button(r_Arabic, string.Empty, GUI.skin.GetStyle("arabic")))
	{    
		audio.Play();
	PlayerPrefs.SetInt("lang", 2);
	if( PlayerPrefs.GetInt("lang")==2) 
              OptionWindow=false;
	             
	 } 
	 
	 }
      
	} 

	} 
}
