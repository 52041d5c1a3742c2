/*
 * Runs the main menu scene: it plays its music and a delayed intro clip, fades a full-screen
 * texture from opaque to clear, pushes the white ball three seconds in, and quits on the Android
 * back key. OnGUI does the fade on each GUI event, driven by fadeDir, which the coroutines set.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class menu : MonoBehaviour {
	public GameObject white;
	
	public Texture2D fadeOutTexture;
	public float fadeSpeed ;
	public float drawDepth ;
	private float alpha;
	private int fadeDir;
	
	public AudioClip animationsound;
	
	public menu (){
		fadeSpeed=0.3f;
		// A low GUI depth draws the fade on top of other GUI.
		drawDepth=-1000;
		alpha = 1.0f;
		fadeDir = -1;
	}

	public virtual void Start (){
		Debug.Log("MainMenu");
		StartCoroutine(AudioSound());
		audio.Play();
	
		alpha=1;
		StartCoroutine(fadeIn());
	}
	
	public virtual void Update (){
	if (Application.platform==RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}
	
	public virtual void OnGUI (){	
	// Steps alpha by fadeDir * fadeSpeed per second of Time.deltaTime, then clamps it to 0..1.
	alpha += fadeDir * fadeSpeed * Time.deltaTime;	
	alpha = Mathf.Clamp01(alpha);	
	
	Color color = GUI.color;
	color.a = alpha;
	GUI.color = color;
	GUI.depth = (int)drawDepth;
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	public virtual IEnumerator fadeIn (){
		fadeDir=-1;
		yield return new WaitForSeconds(3);
		white.rigidbody.AddForce(new Vector3(1000,0,0));
	}
	
	public virtual IEnumerator fadeOut (){
		fadeDir=1;
		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	}
	
	public virtual void Credits (){
		animation.CrossFade("Menu_camera_creditsRun",.2f);
	}
	
	public virtual IEnumerator AudioSound (){
		yield return new WaitForSeconds(.5f);
		audio.PlayOneShot(animationsound);
	}

}
