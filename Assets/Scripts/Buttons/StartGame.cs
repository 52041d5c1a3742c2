/*
 * On start, enables the game camera and its MouseOrbit, looks up the whiteball on the object named
 * "white", starts its Restart coroutine and plays its ballCueCollision clip.
 */
using UnityEngine;
 
[System.Serializable]
public class StartGame : MonoBehaviour {
	public GameObject cam;
	public GameObject menucam;
	public whiteball Ball;
	public GameObject cue;
	public whiteball cueadust1;
	public virtual void Start (){
		cam.camera.enabled=true;
		
		Ball=(whiteball)GameObject.Find("white").GetComponent(typeof(whiteball));
	    ((MouseOrbit)cam.GetComponent(typeof(MouseOrbit))).enabled = true;
			
			StartCoroutine(Ball.Restart());
			Ball.audio.PlayOneShot(Ball.ballCueCollision);
			
	}
	
	public virtual void Update (){
		
	}
}
