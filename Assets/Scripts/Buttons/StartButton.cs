/*
 * Holds camera, ball and cue references, but its Start, OnMouseDown and Update do nothing.
 */
using UnityEngine;
 
[System.Serializable]
public class StartButton : MonoBehaviour {
	public GameObject cam;
	public GameObject menucam;
	public whiteball Ball;
	public GameObject cue;
	public whiteball cueadust1;
	
	public virtual void Start (){
	}
	
	public virtual void OnMouseDown (){
	}
	
	public virtual void Update (){
		
	}
}
