/*
 * Controls the cue ball in a pool game. Aim arms a shot, Force charges the strength in cuestr and
 * shrinks the on-screen bar, and CueAdjust moves the cue tip to set where the ball is struck. The
 * shot then fires from FixedUpdate on a desktop click, or from FixedUpdateShoot on mobile. The
 * shot arms checkhitballfirst, so OnCollisionEnter can judge only the first ball hit, pass the
 * turn and start the WhiteReset ball-in-hand coroutine on a foul. Static flags such as
 * is_firstplayer and the sound guards are shared with scripts like otherBalls and menubtns, and
 * Restart rebuilds the rack and resets that shared state.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class whiteball : MonoBehaviour
{
	/**
	 *have a number of static variables
	 */
	public static bool touchondevice = true;
	/// <summary>
	/// Whose turn it is. OnCollisionEnter passes the turn on the first contact of each shot, and
	/// Restart sets it back to player one.
	/// </summary>
	public static bool is_firstplayer = true;
	/// <summary>
	/// Cleared in Awake and when a desktop shot fires. Set true when the cue ball touches any
	/// solid, strip or 8 ball in two-player mode.
	/// </summary>
	public static bool iscollided = true;
	/**
	 * Relative to game components
	 * have some public variables and two parameter to decide
	 * play sound and the whiteball positon
	 */
	
	#region GameObjects
	public Transform CameraTransform;
	public GameObject camtop;
	public GameObject gameover_guiwindow;
	public GameObject CueObject;
	public Transform cuehelp;
	public GameObject trigono;
	public Transform whitereset;
	public  GUITexture guibar;
	#endregion
	#region AudioClip
	public AudioClip impact;
	public AudioClip cuesound;
	public AudioClip pocket;
	public AudioClip border;
	public AudioClip foul;
	public AudioClip goodshoot;
	public AudioClip ballCueCollision;
	#endregion
	/**
	 * Some parameter to judge whether high light cueball.
	 * Whether hit balls first
	 * which player have the current container
	 */
	#region GuiTextures
	public static bool isfoulsound = false;
	/// <summary>
	/// These two flags are always set together when the foul sound plays, so one shot plays at most
	/// one foul sound. Start and FixedUpdateShoot clear both.
	/// </summary>
	public static bool isgoodshootsound = false;
	/// <summary>
	/// Height of the strength bar. It starts at 0.4, Force takes 0.02 per step, and it returns to
	/// 0.4 after a shot. Twenty steps bring it from 0.4 to 0.
	/// </summary>
	public float strpos = 0.4f;
	/// <summary>
	/// Set by FixedUpdateShoot. While it is true, Aim asks currentposition for a shooting position
	/// first.
	/// </summary>
	public bool cueballhide = false;
	public MouseOrbit currentposition;
	/// <summary>
	/// Set only by the mobile path of WhiteReset.
	/// </summary>
	public bool resetball = false;
	public GUITexture cueballposition;
	public otherBalls changeplayer;
	public GUITexture player1;
	public GUITexture player2;
	public GUITexture strip;
	public GUITexture solid;
	public GUITexture ball8;
	public GUITexture ballinhand;
	public GUITexture foultexture;
	#endregion
	/// <summary>
	/// Armed by each shot and cleared by the first ball contact, so only that contact decides the
	/// turn and any foul.
	/// </summary>
	public bool checkhitballfirst = false;
	public Button_Click_Listener button_click;
	public menubtns button;
	#region VariestForCueAngle
	/// <summary>
	/// cuex and cuey hold the cue tip offset at the moment of the shot. camx and camz hold the
	/// camera's horizontal forward direction, used to turn that offset into world space.
	/// </summary>
	float cuex=0;
	float cuey=0;
	float camx=0;
	float camz=0;
	float torquex=0;
	float torquez=0;
	/// <summary>
	/// Shot force. Force adds 100 per step up to 2000, and it drops back to 0 once the shot is
	/// applied.
	/// </summary>
	int cuestr=0;
	int cuestr1=0;
	// VariableForSetCueDirection
	float maxx=0;
	float maxy=0;
	
	// Variablesetfortriganometr
	 LineRenderer lineRender ;
	 /// <summary>
	 /// Set by Aim. A desktop shot requires it, and both shot paths clear it.
	 /// </summary>
	 bool enable=false;
    #endregion

	/**
	 *do some init opartion.
	 **/
	#region Start
	public void  Start (){
		
		cuestr=0;
		maxx = 0;// Variablesetfortriganometr
		maxy = 0;
		isfoulsound=false;
		isgoodshootsound = false;
		// If is one player model , the player structures will be hidden.
		if (Button_Click_Listener.is_Oneplayer){
			player1.active = false;
			player2.active=false;
			strip.active =false;
			solid.active =false;
		}
		// Needs a LineRenderer on the same object; the line stays hidden until something else
		// enables it.
		lineRender = (LineRenderer) GetComponent (typeof(LineRenderer));
		lineRender.enabled = false;
		enable=false;
		whitereset.renderer.enabled=false;
		cueballhide=false;
		Debug.Log("Start  :"+is_firstplayer);
	}
	/// <summary>
	/// The static iscollided would otherwise keep its value from a previous scene load, so Awake
	/// clears it.
	/// </summary>
	public void  Awake (){
		iscollided=false;
		Debug.Log("Awake  :");
	}
	#endregion
	/**
	 *telll the program to record the shooting action
	 **/
	#region FixedUpdateShoot
	public void  FixedUpdateShoot (){
		// Fires the shot without checking enable or cuestr. It uses the camx and camz last stored
		// by FixedUpdate's mobile branch.
		otherBalls.istriger=false;
		checkhitballfirst=true;
		Debug.Log("	changeplayer.istriger="+otherBalls.istriger);
		isfoulsound=false;
		isgoodshootsound=false;
		enable=false;
		lineRender.enabled = false;
		CueObject.renderer.enabled=false;
		cuehelp.renderer.enabled=false;
		// Slides the cue back to its rest position, undoing the backward steps made by Force.
		CueObject.transform.localPosition=new Vector3(0, 0, 11.2F);
		cueballhide=true;
		cuex=cuehelp.transform.localPosition.x;
		cuey=cuehelp.transform.localPosition.y;
				
		Button_Click_Listener.isZoom=true;
		StartCoroutine ( ZoomCamera ());
				
		// Pushes along cuehelp's right axis with strength cuestr, off the ball centre. The x
		// offset is turned perpendicular to the camera's forward direction, which gives side spin,
		// and the y offset is scaled by 1.5. For example, with camx=0, camz=1, cuex=0.2 and
		// cuey=-0.1 the offset is (0.2, -0.15, 0).
		rigidbody.AddForceAtPosition(cuehelp.transform.right*cuestr,transform.position + new Vector3(cuex*camz, cuey*1.5F , -cuex*camx));

		cuestr=0;
		strpos=0.4F;
        audio.PlayOneShot (cuesound);
        maxx = 0;// Variablesetfortriganometr
		maxy = 0;
		// Restores the bar's scale and puts its y at 0.534, the height Force steps down from by
		// 0.009 each time.
		GameObject.Find("GUI_strbar").transform.localScale=new Vector3(0.04F , strpos,  1);
		((GUITexture)GameObject.Find("GUI_strbar").GetComponent (typeof(GUITexture))).enabled=true;
        Vector3 strbarpos=GameObject.Find("GUI_strbar").transform.position;
        strbarpos.y=0.534f;
        GameObject.Find("GUI_strbar").transform.position=strbarpos;
		// Aim sets this flag true; clearing it here ends the armed state after the shot.
		menubtns.shootdeactive=false;
	}
	#endregion
	/**
	 *Set white ball's parameter.
	 **/
	#region FixedUpdate
	public void  FixedUpdate (){
	
		// Tells whether the operation is on mobile device or not.
		if (!IsMobile()){
		      // A desktop shot needs a fresh Fire1 press, a prior Aim and at least one Force step,
		      // since cuestr must be above 0.
		      if (Input.GetButtonDown ("Fire1")&&enable &&cuestr>0)
		      {
				otherBalls.istriger=false;
				iscollided=false;
				checkhitballfirst=true;
				enable=false;
				lineRender.enabled = false;
				CueObject.renderer.enabled=false;
				cuehelp.renderer.enabled=false;
				CueObject.transform.localPosition=new Vector3(0, 0, 11.2F);
				cuex=cuehelp.transform.localPosition.x;
				cuey=cuehelp.transform.localPosition.y;
				// On desktop the camera direction is read at the moment of the shot.
				camx=CameraTransform.forward.x;
				camz=CameraTransform.forward.z;
				Button_Click_Listener.isZoom=true;
				StartCoroutine ( ZoomCamera ());
				rigidbody.AddForceAtPosition(cuehelp.transform.right*cuestr,transform.position + new Vector3(cuex*camz, cuey*1.5F , -cuex*camx));
			
				cuestr=0;
				audio.PlayOneShot (cuesound);
				maxx = 0;// Variablesetfortriganometr
				maxy = 0;

		      }
		}else{
			// On mobile the camera direction is only recorded each physics step, for
			// FixedUpdateShoot to use later.
			camx=CameraTransform.forward.x;
			camz=CameraTransform.forward.z;
		}
	}
	#endregion
	/**
	 * From here ,Judge the collision detection
	 */
	#region OnCollisionEnter
	public void OnCollisionEnter(Collision other) {
		// Uses the larger signed x or z velocity as the volume source. For velocity (5,0,-8) it
		// picks 5, so the volume is 5×0.2 = 1.0; motion only in negative directions gives a value
		// below zero.
		float hitpower = Mathf.Max(rigidbody.velocity.x, rigidbody.velocity.z);
		if (other.gameObject.tag=="ball_solid"||other.gameObject.tag =="ball_strip"||other.gameObject.tag=="8ball")  audio.PlayOneShot (impact,hitpower*0.2F);
		if (other.gameObject.name=="borders")  audio.PlayOneShot (border,hitpower*0.2F);
		// Only in two player mode.
		if (!Button_Click_Listener.is_Oneplayer)
		{
		
			if (other.gameObject.tag=="ball_solid" ||other.gameObject.tag =="ball_strip" || other.gameObject.tag=="8ball")
				iscollided=true;

			// Until otherBalls reports its first pocketed ball, the first contact only passes the
			// turn, with no foul check.
			if (!otherBalls.first_time_ball_inpocket && checkhitballfirst){
				checkhitballfirst = false;
				if (is_firstplayer)
				{
					is_firstplayer = false;
					Debug.Log("On Collision is_firstplayer = "+is_firstplayer);
				}
				else 
				{
					is_firstplayer = true;
					Debug.Log("On Collision is_firstplayer = "+is_firstplayer);
				}
				
			}
			else if (is_firstplayer)
			{
				// If is_firstplayer round contain the call_solid.
			 	if (otherBalls.is_solid)
			 	{				
					if (other.gameObject.tag=="ball_solid" && checkhitballfirst)
					{
						checkhitballfirst = false;
                        // In every first-contact branch the turn passes to the other player, legal
                        // hit or not.
                        is_firstplayer = false;
						Debug.Log("player 1 OK ball"+is_firstplayer);
                        Debug.Log("ball_solid");
                    }
                           
					if (other.gameObject.tag=="ball_strip" && checkhitballfirst)
					{
                        Debug.Log("ball_strip");
						checkhitballfirst = false;
                        is_firstplayer = false;
						// Plays the foul sound only if neither guard flag is set yet during this
						// shot.
						if (!isgoodshootsound && !isfoulsound)
						{
							audio.PlayOneShot (foul);
							
							isgoodshootsound = true;
							isfoulsound = true;
							
						}
						Debug.Log("player 1 foul"+is_firstplayer);
						// A foul gives the opponent ball in hand through the placement coroutine.
						StartCoroutine(WhiteReset());
	
					}
					if (other.gameObject.tag=="8ball" && checkhitballfirst)
					{
                        Debug.Log("8ball");
						checkhitballfirst = false;
                        is_firstplayer = false;
						// Hitting the 8 ball first is a foul for player one unless
						// otherBalls.counter1 has reached exactly 7.
						if (otherBalls.counter1!=7)
						{
							if (!isgoodshootsound && !isfoulsound)
							{
								audio.PlayOneShot (foul);									
								isgoodshootsound = true;
								isfoulsound = true;						
							}
							Debug.Log("player 1 foul"+is_firstplayer);
							StartCoroutine(WhiteReset());
						}
					}
				}
				else
				{
					if (other.gameObject.tag=="ball_solid" && checkhitballfirst)
					{
						checkhitballfirst = false;
                        is_firstplayer = false;
						Debug.Log("player 1 Foul"+is_firstplayer);
						if (!isgoodshootsound && !isfoulsound)
						{
							audio.PlayOneShot (foul);							
							isgoodshootsound = true;
							isfoulsound = true;
						}
                        Debug.Log("ball_solid");
						StartCoroutine(WhiteReset());

					}
					if (other.gameObject.tag=="ball_strip" && checkhitballfirst)
					{
                        Debug.Log("ball_strip");
                        is_firstplayer = false;
						checkhitballfirst = false;
						Debug.Log("player 1 OK ball"+is_firstplayer);
						
					}
					if (other.gameObject.tag=="8ball" && checkhitballfirst)
					{
						Debug.Log("8ball");
						checkhitballfirst = false;
                        is_firstplayer = false;
						if (otherBalls.counter1!=7)
						{
							if (!isgoodshootsound && !isfoulsound)
							{
								audio.PlayOneShot (foul);
									
								isgoodshootsound = true;
								isfoulsound = true;						
							}
							Debug.Log("player 1 foul"+is_firstplayer);
							StartCoroutine(WhiteReset());
						}
					}
				}
			}
			else if (!otherBalls.is_solid){
				if (other.gameObject.tag=="ball_solid" && checkhitballfirst)
				{
					checkhitballfirst = false;
					is_firstplayer = true;
					Debug.Log("player 2 OK ball"+is_firstplayer);
					Debug.Log("ball_solid");
				}
				if (other.gameObject.tag=="ball_strip" && checkhitballfirst)
				{
					Debug.Log("ball_strip");
					checkhitballfirst = false;
					is_firstplayer = true;
					if (!isgoodshootsound && !isfoulsound)
					{
						audio.PlayOneShot (foul);							
						isgoodshootsound = true;
						isfoulsound = true;						
					}
					Debug.Log("player 2 foul"+is_firstplayer);
					StartCoroutine(WhiteReset());
				}
				if (other.gameObject.tag=="8ball" && checkhitballfirst)
				{
					Debug.Log("8ball");
					checkhitballfirst = false;
					is_firstplayer = true;
					// Player two's 8 ball test checks otherBalls.counter2 instead.
					if (otherBalls.counter2!=7)
					{
						if (!isgoodshootsound && !isfoulsound)
						{
							audio.PlayOneShot (foul);
								
							isgoodshootsound = true;
							isfoulsound = true;						
						}
						Debug.Log("player 2 foul"+is_firstplayer);
						StartCoroutine(WhiteReset());
					}
				}
			}
			else
			{
				if (other.gameObject.tag=="ball_solid" && checkhitballfirst)
				{
					checkhitballfirst = false;
					is_firstplayer = true;
					if (!isgoodshootsound && !isfoulsound)
					{
						audio.PlayOneShot (foul);						
						isgoodshootsound = true;
						isfoulsound = true;
					}
					Debug.Log("player 2 foul "+is_firstplayer);
					Debug.Log("ball_solid");
					StartCoroutine(WhiteReset());
				}
				if (other.gameObject.tag=="ball_strip" && checkhitballfirst)
				{
					Debug.Log("ball_strip");
					checkhitballfirst = false;
					is_firstplayer = true;
					Debug.Log("player 2 OK ball"+is_firstplayer);
				}
				if (other.gameObject.tag=="8ball" && checkhitballfirst)
				{
					Debug.Log("8ball");
					checkhitballfirst = false;
					is_firstplayer = true;
						if (otherBalls.counter2!=7)
						{
							if (!isgoodshootsound && !isfoulsound)
							{
								audio.PlayOneShot (foul);
								
								isgoodshootsound = true;
								isfoulsound = true;						
							}
							Debug.Log("player 2 foul"+is_firstplayer);
							StartCoroutine(WhiteReset());
						}
				}
			}
		}
	}
	#endregion
	/**
	 * if the ball was trigger by abyss
	 * Or the player pushes off the board.
	 **/
	#region OnTriggerEnter
	public void  OnTriggerEnter ( Collider other  ){
		// Falling into the "abyss" or "room" trigger starts ball in hand.
		if ( other.gameObject.name=="abyss")  {
			StartCoroutine(WhiteReset());
			Debug.Log("white ball");
		}
		if ( other.gameObject.name=="room") {		
			
			StartCoroutine(WhiteReset());
			Debug.Log("white ball");
		}
		// Applies a downward push of 100 on entering any trigger, whatever its name.
		rigidbody.AddForce (new Vector3 (0, -100, 0));
	}
	#endregion
	/**
	 * Used to Set Camera z axis min distence and max distence
	 */
	#region ZoomCamera
	public IEnumerator ZoomCamera ()
	{
		// Moves the top camera out at 8 units per second until its local z passes 10, then back
		// until it drops below 2. Starting from z=2, each leg takes about one second.
		while(camtop.camera.transform.localPosition.z<=10)
		{
			Vector3 zoompos = camtop.camera.transform.localPosition;
			zoompos.z+=8*Time.deltaTime;
			camtop.camera.transform.localPosition = zoompos;
			yield return null;
		}
		
		while(camtop.camera.transform.localPosition.z>=2)
		{
			Vector3 zoompos = camtop.camera.transform.localPosition;
			zoompos.z-=8*Time.deltaTime;
			camtop.camera.transform.localPosition = zoompos;
			yield return null;
		}
	}
	#endregion 
	/**
	 * Once Cue ball into the pocket , do some oparation
	 * Like sound effect.
	 **/
	#region WhiteReset
	public IEnumerator WhiteReset (){
		
		// Desktop ball in hand. Each frame the mouse moves the marker, its x is clamped to
		// [-11.6,17] and its z to [-16.2,-2.4], and the cue ball follows it until Fire1 is
		// pressed.
		if (!IsMobile()){
		
			audio.PlayOneShot (pocket);
			rigidbody.angularVelocity = new Vector3(0,0,0);
			whitereset.renderer.enabled=true ;
			CueObject.renderer.enabled=false;
			cuehelp.renderer.enabled=false;
			while(!Input.GetButtonDown("Fire1"))
			{
				// Forces the top camera to fill the whole screen for as long as placement lasts.
				camtop.camera.rect=new Rect(0,0,1,1);	
				whitereset.position =whitereset.position+
					new Vector3(Input.GetAxis("Mouse X"),0,
					            Input.GetAxis("Mouse Y"));
				Vector3 clamped = whitereset.position;
				clamped.x = Mathf.Clamp( clamped.x,-11.6F,17);
				clamped.z = Mathf.Clamp( clamped.z,-16.2F,-2.4F);
				whitereset.position = clamped;
				transform.position =whitereset.position;	
				ballinhand.active=true; 
				foultexture.active=true; 
				yield return null;
			}
			ballinhand.active=false;
			foultexture.active=false;
			// Clears any motion picked up during placement so the ball rests where it was placed.
			rigidbody.velocity = new Vector3(0,0,0);
			rigidbody.angularVelocity = new Vector3(0,0,0);
			whitereset.renderer.enabled=false ;
			
			// The cue reappears one second after placement ends.
			yield return new WaitForSeconds (1);
			CueObject.renderer.enabled=true;
			cuehelp.renderer.enabled=true;

		}else{

			// The mobile placement works the same way, but it ends when any touch reaches its
			// Ended phase instead of on a button press.
			resetball=true;
			audio.PlayOneShot (pocket);
			rigidbody.angularVelocity = new Vector3(0,0,0);
			whitereset.renderer.enabled=true ;
			CueObject.renderer.enabled=false;
			cuehelp.renderer.enabled=false;

			touchondevice = true;
			while(touchondevice)
			{
				camtop.camera.rect=new Rect(0,0,1,1);	
				whitereset.position =whitereset.position+
					new Vector3(Input.GetAxis("Mouse X"),0,
					            Input.GetAxis("Mouse Y"));
				Vector3 clamped = whitereset.position;
				clamped.x = Mathf.Clamp( clamped.x,-11.6F,17);
				clamped.z = Mathf.Clamp( clamped.z,-16.2F,-2.4F);
				whitereset.position = clamped;
				transform.position =whitereset.position;	
				ballinhand.active=true; 
				foultexture.active=true; 
				foreach (Touch touch in Input.touches)
					if (touch.phase==TouchPhase.Ended)
						touchondevice=false;
				yield return null;
			}
			ballinhand.active=false;
			foultexture.active=false;
			rigidbody.velocity = new Vector3(0,0,0);
			rigidbody.angularVelocity = new Vector3(0,0,0);
			whitereset.renderer.enabled=false ;
			
			yield return new WaitForSeconds (1);
			CueObject.renderer.enabled=true;
			cuehelp.renderer.enabled=true;
		}
		
		


	}
	#endregion	
	 
	/**
	 * do some calculations for high light play
	 * change cueball position	
	 */
	#region CueAdjust
	public void  CueAdjust (){
				
		// Adds this frame's mouse movement to the tip offset, keeping x within ±0.4 and y within
		// -0.4 to 0.2. The cue and its helper both take the offset, so the shot later strikes at
		// the same spot.
		maxx = Mathf.Clamp(maxx+Input.GetAxis("Mouse X"),-0.4F,0.4F);
		maxy = Mathf.Clamp(maxy+Input.GetAxis("Mouse Y"),-0.4F,0.2F);
		
		Vector3 cuepos = CueObject.transform.localPosition;
		cuepos.x = maxx;
		cuepos.y = maxy;
		CueObject.transform.localPosition = cuepos;
		
		Vector3 helppos = cuehelp.localPosition;
		helppos.x = maxx;
		helppos.y = maxy;
		cuehelp.localPosition = helppos;
		
		Quaternion helprot = cuehelp.localRotation;
		// Writes the quaternion's y component directly rather than an angle. For example, maxx=0.4
		// gives 0.708+0.2 = 0.908.
		helprot.y = 0.708F+maxx*0.5F;
		cuehelp.localRotation = helprot;
		
	}
	#endregion
	
	/**
	 * After into menubtn, the program will do some operation
	 */
	#region Aim
	public void  Aim (){
		// currentposition will judge which position for you to shoot.
		if (cueballhide)
			currentposition.BallPosition();
		// Turns the cue ball to the camera's yaw so the cue pieces parented to it face the view
		// direction.
		transform.eulerAngles=new Vector3(0, CameraTransform.eulerAngles.y, 0);	
		CueObject.renderer.enabled = true;
		cuehelp.renderer.enabled=true;
		// Puts the helper back to centre and yaw 270, but maxx and maxy keep their values. The
		// next CueAdjust therefore carries on from the earlier offset.
		cuehelp.localPosition=new Vector3(0, 0, 11.2F);
		cuehelp.localEulerAngles =new Vector3(0, 270, 0);
		enable = true;
		menubtns.shootdeactive = true;
	}
	#endregion
	
	/**
	 * After a round , press restart button 
	 * do some params reset operation.
	 **/
	#region  Restart
	public IEnumerator Restart (){
		// Resets the shared rule state. Group ownership, turn and both pocket counters go back to
		// their starting values.
		otherBalls.first_time_ball_inpocket = false;
		solid.active = false;
        strip.active = false;
		is_firstplayer = true;
        otherBalls.is_solid = true;
		otherBalls.counter1 = 0;
		otherBalls.counter2 = 0;
		CueObject.renderer.enabled = false;
		cuehelp.renderer.enabled = false;
		
		// Set ball positions by hard codes
		GameObject.Find("1").transform.position = new Vector3 (6.5F ,1.7F,-9.2F);
		GameObject.Find("2").transform.position = new Vector3 (7.3F ,1.7F, -9.7F);
		GameObject.Find("3").transform.position = new Vector3 (7.3F,1.7F,-8.7F);
		GameObject.Find("4").transform.position = new Vector3 (8.2F,1.7F,-10.2F);
		GameObject.Find("5").transform.position = new Vector3 (8.2F,1.7F,-9.2F);
		GameObject.Find("6").transform.position = new Vector3 (8.2F,1.7F,-8.2F);
		GameObject.Find("7").transform.position = new Vector3 (9.1F , 1.7F ,-10.7F);
		GameObject.Find("8").transform.position = new Vector3 (9.1F , 1.7F, -9.7F);
		GameObject.Find("9").transform.position = new Vector3 (9.1F , 1.7F , -8.7F);
		GameObject.Find("10").transform.position = new Vector3 (9F,1.7F , -7.7F);
		GameObject.Find("11").transform.position = new Vector3 (10F,1.7F,-11.2F);
		GameObject.Find("12").transform.position = new Vector3 (10F,1.7F,-10.2F);
		GameObject.Find("13").transform.position = new Vector3 (10F,1.7F,-9.2F);
		GameObject.Find("14").transform.position = new Vector3 (10F,1.7F,-8.2F);
		GameObject.Find("15").transform.position = new Vector3 (10F,1.7F,-7.2F);
		
		trigono.animation.Play();
		
		rigidbody.velocity = new Vector3(0,0,0);
		rigidbody.angularVelocity = new Vector3(0,0,0);
		// Stops the cue ball and sets it back at its starting spot.
		transform.position = new Vector3(-7.9F,4.5F,-9.2F);
		float xpos = 0.225F;
		// Lines up the ball icons along the top of the screen. xpos starts at 0.225 and grows by
		// 0.038 per icon, so icon 1 sits at 0.263 and icon 15 at 0.795.
		for( int i=1; i<=15; i++){
			xpos = xpos+0.038F;
			GameObject.Find(i+"_icon").transform.localScale=new Vector3(0.04F , 0.055F, 1);
			((GUITexture)GameObject.Find(i+"_icon").GetComponent (typeof(GUITexture))).enabled=true;
			Vector3 iconpos = GameObject.Find(i+"_icon").transform.position;
			iconpos.x = xpos;
			iconpos.y = 0.95F;
			GameObject.Find(i+"_icon").transform.position = iconpos;
		}
		// The cue is shown again one second after the re-rack.
		yield return new WaitForSeconds (1);
		CueObject.renderer.enabled = true;
		cuehelp.renderer.enabled = true;
	}
	#endregion
	/**
	 * When have draged first, render the GUIStrBar.
	 */
	#region StrBar
	public void Force ()
	{
		// Each call adds 100 to cuestr up to the 2000 cap, so a shot charges in at most 20 steps.
		// Each step also pulls the cue back 0.1 and shrinks and lowers the bar. After 20 steps
		// strpos is 0 and the bar's y has moved from 0.534 to 0.354.
		if (cuestr<2000)
		{	
			Debug.Log("strpos1"+strpos);
			strpos=strpos-0.02F;
			cuestr=cuestr+100;	
			CueObject.transform.Translate(-0.1F,0 ,0);
			((GUITexture)GameObject.Find("GUI_strbar").GetComponent (typeof(GUITexture))).enabled=true;
			GameObject.Find("GUI_strbar").transform.localScale=new Vector3(0.04F , strpos,  0);
			Vector3 strbarpos=GameObject.Find("GUI_strbar").transform.position;
			strbarpos.y-=0.009F;
			GameObject.Find("GUI_strbar").transform.position=strbarpos;
		}	
	}
	#endregion
	/**
	 * To judge phone or system.
	 */
	#region IsMobile

	public bool IsMobile ()
	{
		// Counts only iPhone and Android players as mobile. Every other platform takes the desktop
		// input paths.
		bool mobile = Application.platform ==RuntimePlatform.IPhonePlayer;
		if (!mobile)
		{
			mobile = Application.platform ==RuntimePlatform.Android;
		}
		return mobile;
	}
	#endregion
	/**
	 * Used to show gameover window that contains menu, restart, resume.
	 */
	#region GameOverShow
	public void GameOverShow ()
	{
		// A time scale of zero freezes physics, and it also stalls any coroutine waiting on
		// WaitForSeconds, such as WhiteReset or Restart. It then hides the pause button, shows the
		// game-over window and requests an interstitial ad.
		Time.timeScale=0.0F;
		GameObject.Find("pause").guiTexture.enabled =false;
		gameover_guiwindow.SetActiveRecursively(true);
		AdsManager.SharedObject().ShowInterstitialAd();
	}
	#endregion
}
