/*
 * Runs the in-game pause menu and weapon selector. A pause button shown while unpaused, or the
 * Menu or Escape key, sets the static pause flag. While paused, FPScontrol is disabled, myCamera
 * is enabled and a full-screen window is drawn; unpausing reverses the swap. The window shows the
 * score and language-styled exit, main menu, resume and weapon buttons. The weapon view steps
 * weaponsNO through previews and equips weapons, with index 1 gated at a score of 100 and index 2
 * at 300.
 */
using UnityEngine;


public class menu : MonoBehaviour {

		///////////////////window
	int y= Screen.height;
	int x= Screen.width;
	
	//pause///////
	[System.NonSerialized]
	  public static bool pause ;
	//GameObject 
	public GameObject FPScontrol;
	/// <summary>
	/// Inactive during play; OnGUI turns it on only while paused, as FPScontrol is turned off.
	/// </summary>
	public GameObject myCamera;
///////////////////////weapons////
	public GameObject[] ShoWeapons;
	/// <summary>
	/// weapons and ShoWeapons are both indexed by weaponsNO, and every loop walks 0 through
	/// MaxWeapon inclusive, so each needs at least MaxWeapon + 1 elements.
	/// </summary>
	public GameObject[] weapons;
	/// <summary>
	/// Index of the previewed weapon, kept within 0..MaxWeapon by the arrow buttons and not reset
	/// when the menu closes.
	/// </summary>
	public int weaponsNO;
	public int MaxWeapon;

	bool WeaponMenu ;
	/// <summary>
	/// Index of the last equipped weapon, set to 0, 1 or 2 by the equip buttons.
	/// </summary>
	[System.NonSerialized]
	public static int EquibedGun;
	/////////////////score
	[System.NonSerialized]
	  public static int score;
	public GUISkin customSkin;
	
	public  Texture pauseBT;
	/// <summary>
	/// In the English weapon view, Lock and Lock2 cover index 1 or 2 when the score is below its
	/// threshold.
	/// </summary>
	public  Texture Lock;
	public  Texture Lock2;
	Rect r_window ;
	Rect r_closeBtn;
	Rect r_mainBtn;
	Rect r_resumeBtn ;
	Rect r_left;
	Rect r_right;
	Rect r_equibBtn;
	Rect r_weapon;
	Rect r_score ;
	Rect r_comment;
	
	
	
	public menu(){
// At 1920x1080, r_resumeBtn becomes (1600, 36, 240, 135), in the right-hand column at x/1.2.
r_window= new Rect(0, 0, x, y);
r_closeBtn=new Rect(x/1.2f,y/1.5f,x/8,y/8);
r_mainBtn=new Rect(x/1.2f,y/2.1f,x/8,y/8);
r_resumeBtn =new Rect(x/1.2f,y/30,x/8,y/8);
r_left =new Rect(0,y/3,x/8,y/8);
r_right =new Rect(x/1.2f,y/3,x/8,y/8);
r_equibBtn =new Rect(x/1.2f,y/1.2f,x/8,y/8);
r_weapon =new Rect(x/1.2f,y/4.6f,x/8,y/8);
r_score =new Rect(x/2.5f,y/30,x/5,y/5);
r_comment=new Rect(x/5,y/2,x/1.5f,y/2);
}
	
	void   Start () {
	
		// Each scene load starts unpaused with the pause camera off and reloads score from
		// PlayerPrefs.
		pause=false;
		myCamera.SetActive(false);
		
	score=PlayerPrefs.GetInt("score");
	
	}
	
	void OnGUI () {

	GUI.skin=customSkin;
		
		if(!pause)
		 	if(	GUI.Button(new Rect(0,0,x/9,y/7),pauseBT))                      
			pause=true;
	   		
	if(pause){ 
		// Both objects are toggled on every OnGUI call, not only on changes, so they keep matching
		// pause.
		FPScontrol.SetActive(false);
		myCamera.SetActive(true);
	r_window = GUI.Window(0, r_window, id => DoMyWindow(), string.Empty ); 
	}else{
		myCamera.SetActive(false);
		FPScontrol.SetActive(true);
	}
	}
	
	void Update()
	{
	
		
		// GetKey is true on every frame the key is held; inside the weapon view, the same keys
		// also close that view.
		if (Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape))
    	pause=true;
       		
		
	}
	void DoMyWindow() 
	{
	    GUI.Label(r_score, "Score "+ score);
	//language eng	 
	if(PlayerPrefs.GetInt("lang")==1){
 if(!WeaponMenu){	        

		if(GUI.Button(r_closeBtn, string.Empty, GUI.skin.GetStyle("Exit Button")))
		{	audio.Play();
		 Application.Quit();
	             	
	 }     
			if(GUI.Button(r_mainBtn, string.Empty, GUI.skin.GetStyle("main menu")))
		{	audio.Play();           	
		
	 Application.LoadLevel("Main");
		 
		 }
		      if(GUI.Button(r_resumeBtn, string.Empty, GUI.skin.GetStyle("resume")))
		{
			audio.Play();
		 pause=false;
	 }
		 
			  if(GUI.Button(r_weapon, string.Empty, GUI.skin.GetStyle("weapon")))
		{
			audio.Play();
		 WeaponMenu=true;
	 } 
 }else{
	 
		  
		  // Equipping weapon 1 sets EquibedGun to 1 but shoot_advanced.GUN to 0.
		  if(weaponsNO==1 &&score>=100  ){
			  if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip")))
		{audio.Play();
	
			  	  EquibedGun=1;

			  shoot_advanced.GUN=0;

			  for(int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 	
		    WeaponMenu=false;
	 }
		  }else if(weaponsNO==1)
			 GUI.DrawTexture(new Rect(x/4, y/4, x/2,y/2),Lock);
		  // Weapon 2 needs at least 300 and sets both EquibedGun and shoot_advanced.GUN to 2.
		  if(weaponsNO==2 &&score>=300  ){
			  if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip")))
		{audio.Play();
			     EquibedGun=2;

					shoot_advanced.GUN=2;

			  	  for( int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 

		    WeaponMenu=false;
	 }
		  }else if(weaponsNO==2)
			 GUI.DrawTexture(new Rect(x/4, y/4, x/2,y/2),Lock2);
		  else if(weaponsNO==0) {	 
					// Weapon 0 has no score requirement and leaves shoot_advanced.GUN unchanged.
					if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip")))
		{audio.Play();
			     EquibedGun=0;
			 	  for( int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 
		    WeaponMenu=false;

		  }}

		      if(GUI.Button(r_left, string.Empty, GUI.skin.GetStyle("left")))
		{audio.Play();
		// Left stops at 0 and right at MaxWeapon; with MaxWeapon 2 and weaponsNO 2, right keeps 2
		// and just redraws that preview.
		if(weaponsNO>0)
		weaponsNO-=1;
		  for( int i=0 ; i <= MaxWeapon ; i++){
				  ShoWeapons[i].SetActive(false);
			  }
		  			  ShoWeapons[weaponsNO].SetActive(true); 
		 
	 }
		      if(GUI.Button(r_right, string.Empty, GUI.skin.GetStyle("right")))
		{audio.Play();
		if(weaponsNO<MaxWeapon)
		weaponsNO+=1;
		  for(int i=0 ; i <= MaxWeapon ; i++){
				  ShoWeapons[i].SetActive(false);
			  }
		  		ShoWeapons[weaponsNO].SetActive(true); 
		 
	 }
		
		// leave the weapon menu when pressing back button( yellow button in xperia play controller)
	 if (Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape) )
        {	WeaponMenu=false;}
	       
	  

		      // Here resume only returns to the pause buttons; pause stays set.
		      if(GUI.Button(r_resumeBtn, string.Empty, GUI.skin.GetStyle("resume")))
		{
			audio.Play();
		 WeaponMenu=false;
	 }
		 }
	
	}else   if(PlayerPrefs.GetInt("lang")==2){
	//language arabic
 if(!WeaponMenu){	        

		// This branch mirrors the English one with Arabic style names; in place of the lock
		// textures, it shows comment buttons whose clicks do nothing.
		if(GUI.Button(r_closeBtn, string.Empty, GUI.skin.GetStyle("Exit Arabic")))
		{	audio.Play();
		 Application.Quit();
	             	
	 }     
			if(GUI.Button(r_mainBtn, string.Empty, GUI.skin.GetStyle("main Arabic")))
		{	audio.Play();           	
		
	 Application.LoadLevel("Main");
		 
		 }
		      if(GUI.Button(r_resumeBtn, string.Empty, GUI.skin.GetStyle("resume Arabic")))
		{
			audio.Play();
		 pause=false;
	 }
		 
			  if(GUI.Button(r_weapon, string.Empty, GUI.skin.GetStyle("weapon Arabic")))
		{
			audio.Play();
		 WeaponMenu=true;
	 } 
 }else{
	 
		  
		  if(weaponsNO==1 &&score>=100  ){
			  if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip Arabic")))
		{audio.Play();
	
			  	  EquibedGun=1;

			  shoot_advanced.GUN=0;

			  for(int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 	
		    WeaponMenu=false;
	 }
		  }else if(weaponsNO==1)
			   	if(GUI.Button(r_comment, string.Empty, GUI.skin.GetStyle("comment Arabic")))
		 		{}
		  if(weaponsNO==2 &&score>=300  ){
			  if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip Arabic")))
		{audio.Play();
			     EquibedGun=2;

					shoot_advanced.GUN=2;

			  	  for( int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 

		    WeaponMenu=false;
	 }
		  }else if(weaponsNO==2) {
			 if(GUI.Button(r_comment, string.Empty, GUI.skin.GetStyle("comment Arabic2")))
		 		{}}
		  else 
		  if(weaponsNO==0 )	 {
					if(GUI.Button(r_equibBtn, string.Empty, GUI.skin.GetStyle("equip Arabic")))
		{audio.Play();
			     EquibedGun=0;
			 	  for( int i=0 ; i <= MaxWeapon ; i++){
				  weapons[i].SetActive(false);
			  }
			  weapons[weaponsNO].SetActive(true); 
		    WeaponMenu=false;

		  }}

		      if(GUI.Button(r_left, string.Empty, GUI.skin.GetStyle("left")))
		{audio.Play();
		if(weaponsNO>0)
		weaponsNO-=1;
		  for( int i=0 ; i <= MaxWeapon ; i++){
				  ShoWeapons[i].SetActive(false);
			  }
		  			  ShoWeapons[weaponsNO].SetActive(true); 
		 
	 }
		      if(GUI.Button(r_right, string.Empty, GUI.skin.GetStyle("right")))
		{audio.Play();
		if(weaponsNO<MaxWeapon)
		weaponsNO+=1;
		  for( int i=0 ; i <= MaxWeapon ; i++){
				  ShoWeapons[i].SetActive(false);
			  }
		  		ShoWeapons[weaponsNO].SetActive(true); 
		 
	 }
		
		// leave the weapon menu when pressing back button( yellow button in xperia play controller)
	 if (Input.GetKey(KeyCode.Menu) || Input.GetKey(KeyCode.Escape) )
        {	WeaponMenu=false;}
	       
	  

		      // As with resume in English, back only leaves the weapon view.
		      if(GUI.Button(r_resumeBtn, string.Empty, GUI.skin.GetStyle("back Arabic")))
		{
			audio.Play();
		 WeaponMenu=false;
	 }
		 }
	}
}
}
