/*
 * Orbits the camera around target at a fixed distance, turning mouse or touch drag into yaw x and
 * pitch y. Awake places the camera once and Start copies the starting angles from the transform,
 * so target must be assigned before the scene starts. FixedUpdate applies drags that move over
 * level_guitexture on touch screens, and on other platforms re-reads the mouse axes every physics
 * step through BallPosition.
 */
using UnityEngine;
 
 [System.Serializable]
[AddComponentMenu("Camera-Control/Mouse Orbit")]
public class MouseOrbit : MonoBehaviour {
	public Transform target;
	public float distance;
	public float xSpeed;
	public float ySpeed;
	public int yMinLimit;
	public int yMaxLimit;
	private  float x;
	private	 float y;
	
	public GUITexture level_guitexture;
	public whiteball cueadust;
	
	public int ScreenHeight;
	public int ScreenSixthWidth;
	
	public GUITexture splash;
	
	public MouseOrbit (){
		distance=100.0f;
		xSpeed=250.0f;
		ySpeed=120.0f;
		yMinLimit=-20;
		yMaxLimit=80;
		
		ScreenHeight=Screen.height;
		ScreenSixthWidth=Screen.width/6;
	}
	
	public virtual void  Start (){
		Vector3 angles = transform.eulerAngles;
	    x = angles.y;
	    y = angles.x;
	    
		GameObject.Find("GameMusic").SendMessage("GameMusicOn");
	    // Make the rigid body not change rotation
    	if (rigidbody)
      	rigidbody.freezeRotation = true;
	}
	
	public virtual void Awake (){
		BallPosition();	
	}
	
	
	public virtual void  Update (){
		if (Application.platform==RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)){
			splash.active=true;			
			Application.LoadLevel("MainMenu");
		}
	}
	 
	public virtual void  FixedUpdate (){
		 if (target) {
			if(Input.touchCount>0){
			foreach(Touch touch in Input.touches){ 				  
					if(touch.phase==TouchPhase.Moved && level_guitexture.HitTest(touch.position)){
					
					// Each axis unit turns 250 * 0.02 = 5 degrees of yaw at the default xSpeed;
					// pitch uses 120 * 0.02 = 2.4.
					x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
				    y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
				    
				    
				    
				    Debug.Log("x :"+x+", y :"+y);
				    
				    y = ClampAngle(y, yMinLimit, yMaxLimit);
				
				    var rotation = Quaternion.Euler(y, x, 0);
				    // Rotating (0, 0, -distance) puts the camera distance units behind the target
				    // along its own view direction, so it always faces the target.
				    var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
				
				    transform.rotation = rotation;
				    transform.position = position;
					}
					
				}
	  		}	
	  		// Desktop builds follow the mouse every physics step, with no button held.
	  		if (!IsMobile())
	  		BallPosition();	
		}
	} 
	
	/// <summary>
	/// Wraps once by 360, then clamps: 370 becomes 10 and stays 10 in [-20, 80], while -400 becomes
	/// -40 and clamps to -20.
	/// </summary>
	public static float ClampAngle(float angle,float min,float max) {
		if (angle < -360)
			angle += 360;
		if (angle > 360)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}
	
	
	
	
	public virtual bool IsMobile (){
		bool mobile= Application.platform==RuntimePlatform.Android;
		if(!mobile){
		mobile=Application.platform==RuntimePlatform.IPhonePlayer;}
		return mobile;
	}	
	
	
	
	public virtual void BallPosition (){
		x += Input.GetAxis("Mouse X") * xSpeed * 0.02f;
		y -= Input.GetAxis("Mouse Y") * ySpeed * 0.02f;
		
		    y = ClampAngle(y, yMinLimit, yMaxLimit);
		
		    var rotation = Quaternion.Euler(y, x, 0);
		    var position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;
		
		    transform.rotation = rotation;
		    transform.position = position;	
	} 

}
