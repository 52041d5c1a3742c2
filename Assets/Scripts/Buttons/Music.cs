/*
 * Mutes or restores all audio by setting the global AudioListener volume.
 */
using UnityEngine;
using System;

 
[System.Serializable]
public class Music : MonoBehaviour {
	
	public virtual void StopMusic(){
		AudioListener.volume=0;
	}
	
	 
	public virtual void PlayMusic(){
		AudioListener.volume=1;
	}
}
