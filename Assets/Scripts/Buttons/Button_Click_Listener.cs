/*
 * One script serves many on-screen buttons, each set up in the inspector with a btn_type string
 * that buttonAction matches to load scenes, open store pages, toggle pause or switch the camera
 * view. Touches and mouse hover swap level_guitexture between a normal texture at index 0 and a
 * pressed one at index 1, while the action itself fires from OnMouseUp. Static flags carry player
 * mode, pause, music and zoom state across instances and scene loads.
 */
using UnityEngine;
 
[System.Serializable]
public class Button_Click_Listener : MonoBehaviour {
	public string btn_type;
	public GUITexture level_guitexture;
	public GUITexture splash;
	public Texture2D[] level_tex2d;
	public AudioClip click_BtnSound;
	public whiteball whiteballforce;
	public GameObject onpause_guiwindow;
	public GameObject gameover_guiwindow;
	/// <summary>
	/// Static, so the mode chosen on the menu survives Application.LoadLevel.
	/// </summary>
	public static bool is_Oneplayer=true;
	public static bool ispause;
	public static bool isMusicOn=true;
	public static bool isZoom;

	
	public virtual void Start (){
		// Only the pause button clears the shared flag, so a new scene starts unpaused.
		if(btn_type=="pause")
		ispause=false;
	}

	public virtual void  Update (){
		
 		if(Input.touchCount>0){
			foreach(Touch touch in Input.touches){ 				  
 				// Needs level_tex2d to hold at least two textures; index 1 is the pressed look.
 				if(touch.phase==TouchPhase.Began && level_guitexture.HitTest(touch.position)){
					audio.PlayOneShot(click_BtnSound);
					level_guitexture.texture=level_tex2d[1];
				}
				
				// Any ended touch resets the button, even one that ended elsewhere on screen.
				if(touch.phase==TouchPhase.Ended){
					level_guitexture.texture=level_tex2d[0];	
				}
				
			}
	  	}

	}
	
	public virtual void  OnMouseEnter (){
		level_guitexture.texture=level_tex2d[1];
	}						
			
	public virtual void  OnMouseExit (){
		level_guitexture.texture=level_tex2d[0];
	}
	
	public virtual void  OnMouseUp (){
		buttonAction();
	}
	
	public virtual void buttonAction(){
		if(btn_type=="restart"){
			Application.LoadLevel("game");
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			// timeScale is global and outlives scene loads, so a restart from the pause menu would
			// otherwise stay frozen.
			Time.timeScale=1;
		}
	
		else if (btn_type =="practice"){
			is_Oneplayer=true;
			splash.active=true;

			Application.LoadLevel("game");
			
		}
		
		else if (btn_type =="2player"){
			is_Oneplayer=false;
			splash.active=true;
	
			Application.LoadLevel("game");
		}
		
		else if(btn_type=="more"){
			splash.active=true;
			
			if(Application.platform==RuntimePlatform.Android)
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			else
			Application.OpenURL("https://itunes.apple.com/us/artist/example-studio/id000000000");
		}
		
		else if(btn_type=="credits"){	

			if(Application.platform==RuntimePlatform.Android)
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
			else
			Application.OpenURL("https://itunes.apple.com/us/artist/example-studio/id000000000");

		}
		
		else if(btn_type=="rating"){
			if(Application.platform==RuntimePlatform.Android)
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.angrypool");
			else
			Application.OpenURL("https://itunes.apple.com/us/app/angry-pool-3d/id000000000?ls=1&mt=8");
		}
		
		else if(btn_type=="arcade"){
			return;
		}

		else if(btn_type=="retry"){
			Time.timeScale=1;
			onpause_guiwindow.SetActiveRecursively(false);
			gameover_guiwindow.SetActiveRecursively(false);
			Application.LoadLevel("game");
		}
		else if(btn_type=="pause"){
			if(ispause){
				Time.timeScale=1;
				onpause_guiwindow.SetActiveRecursively(false);
				ispause=false;
			}
			else{
AdsManager.SharedObject().ShowInterstitialAd();
				ispause=true;
				// Zero timeScale halts physics and time-scaled updates, but input and Update still
				// run, so this toggle and resume can undo it.
				Time.timeScale=0;
				onpause_guiwindow.SetActiveRecursively(true);
				// Needs a "pause dialog/mainmenu" object active in the scene.
				GameObject.Find("pause dialog/mainmenu").SendMessage("PlayAnimation");
				
			}
		}

		else if(btn_type=="resume"){
			Time.timeScale=1;
			onpause_guiwindow.SetActiveRecursively(false);
			ispause=false;
		}
		
		else if(btn_type=="mainmenu"){
			splash.active=true;
			Time.timeScale=1;
			Application.LoadLevel("MainMenu");
			onpause_guiwindow.SetActiveRecursively(false);
		}
	
		else if (btn_type =="camtop"){
			// Both branches play the same slide animation and start the same coroutine; only the
			// isZoom value differs.
			if (isZoom){
				isZoom=false;
				animation.Play("camviewslide");
				StartCoroutine(whiteballforce.ZoomCamera());
			}
			else{
				isZoom=true;
				animation.Play("camviewslide");
				StartCoroutine(whiteballforce.ZoomCamera());
			}
		}
	}
	
	 
	/// <summary>
	/// True on Android or iPhone players.
	/// </summary>
	public virtual bool IsMobile (){
		bool mobile= Application.platform==RuntimePlatform.Android;
		if(!mobile){
		mobile=Application.platform==RuntimePlatform.IPhonePlayer;}
		return mobile;
	}
}
