/*
 * A sound toggle button that keeps the on/off choice in PlayerPrefs under "sound" and mirrors it
 * in the static is_Sound_On. Start seeds the preferences on first run, then sends PlayMusic or
 * StopMusic to the object named "Music", whose Music script sets the global AudioListener volume.
 * Touches are handled in Update and mouse clicks in OnMouseUp, which skips mobile platforms; both
 * flip the flag, save it and message "Music". Textures at index 0 are the normal look and index 1
 * the highlighted look.
 */
using UnityEngine;
 

[System.Serializable]
public class MenuSound1 : MonoBehaviour {

	public GUITexture menuSound;
	public Texture2D[] Sound_tex_on;
	public Texture2D[] Sound_tex_off;
	public static bool is_Sound_On;
	public AudioClip click;
	public static bool is_touch_on_btn;
	
	
	
	public virtual void Start (){
		// GetInt returns 0 for a missing key, so this branch runs only on the first launch and
		// turns sound on by default.
		if(PlayerPrefs.GetInt("is_first time game install ")==0){
			PlayerPrefs.SetInt("is_first time game install ",1);
			PlayerPrefs.SetInt("sound",1);
			is_Sound_On=true;
			PlayerPrefs.SetInt ("currentCar",1);
		}
		
		
		// Any stored value other than 1 counts as off.
		if(PlayerPrefs.GetInt("sound")==1){
			is_Sound_On=true;
			GameObject.Find("Music").SendMessage("PlayMusic");
		}
		
		else{
			is_Sound_On=false;
			GameObject.Find("Music").SendMessage("StopMusic");
		}
		
		if(is_Sound_On){
			Debug.Log("sound on ");
			menuSound.texture=Sound_tex_on[0];
					
		}
		
		else{
			Debug.Log("sound on ");
			menuSound.texture=Sound_tex_off[0];
		
		}
	}
	
	public virtual void  Update (){
		
 		if(Input.touchCount>0){
			foreach(Touch touch in Input.touches){ 				  
					// A toggle fires once per touch, on its Began phase, and only within the
					// button.
					if(touch.phase==TouchPhase.Began && menuSound.HitTest(touch.position)){
			
							if(is_Sound_On){
								is_Sound_On=false;
								GameObject.Find("Music").SendMessage("StopMusic");
								
								
								if(is_Sound_On){
									Debug.Log("sound on selector");
									menuSound.texture=Sound_tex_on[1];
								
								}
								
								else{
									Debug.Log("sound off selector");
									menuSound.texture=Sound_tex_off[1];
								
								}
								
								audio.PlayOneShot(click);
								
								
							
								// Saved immediately so the choice survives a restart.
								PlayerPrefs.SetInt("sound",0);
								
							
								
							
							}
							
							
							else{
								is_Sound_On=true;
								
								if(is_Sound_On)
								menuSound.texture=Sound_tex_on[0];
								else
								menuSound.texture=Sound_tex_off[0];
							
								
								PlayerPrefs.SetInt("sound",1);
							
								GameObject.Find("Music").SendMessage("PlayMusic");
							
							}
					}
				}
	  	}
 
 
	}
	
	
	public virtual void  OnMouseEnter (){
							if(is_Sound_On){
								Debug.Log("sound on selector");
									menuSound.texture=Sound_tex_on[1];
								
								}
								
								else{
									Debug.Log("sound off selector");
									menuSound.texture=Sound_tex_off[1];
								
								}
							audio.PlayOneShot(click);
			}
			
			
	public virtual void  OnMouseExit (){
							if(is_Sound_On){
								Debug.Log("sound on selector");
									menuSound.texture=Sound_tex_on[0];
								
								}
								
								else{
									Debug.Log("sound off selector");
									menuSound.texture=Sound_tex_off[0];
								
								}	
			}
			
			
			
			
			
	public virtual void  OnMouseUp (){
			// On mobile the touch path in Update already toggles, so the mouse path is left to
			// other platforms.
			if(!IsMobile()){
						if (is_Sound_On){
								is_Sound_On=false;
								GameObject.Find("Music").SendMessage("StopMusic");
								menuSound.texture=Sound_tex_off[1];
								audio.PlayOneShot(click);
			
								PlayerPrefs.SetInt("sound",0);
							}
							
							else{
								is_Sound_On=true;
								menuSound.texture=Sound_tex_on[1];
							
								
								PlayerPrefs.SetInt("sound",1);
							
								GameObject.Find("Music").SendMessage("PlayMusic");
							
							}
			}
			
			
			
			
	}	
		
	
	public virtual bool IsMobile (){
		bool mobile= Application.platform==RuntimePlatform.Android;
		if(!mobile){
		mobile=Application.platform==RuntimePlatform.IPhonePlayer;}
		return mobile;
	}
}
