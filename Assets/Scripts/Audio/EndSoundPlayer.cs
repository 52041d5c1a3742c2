/*
 * Plays a victory or defeat clip through the required AudioSource, stopping any clip already
 * playing first; resetGame only stops playback.
 */
using UnityEngine;
using System;
 
[RequireComponent(typeof(AudioSource))]
[System.Serializable]
public class EndSoundPlayer : MonoBehaviour {
	public AudioClip audioVictory;
	public AudioClip audioDefeat;
	
	public float volumeVictory;
	public float volumeDefeat;
	public EndSoundPlayer(){
		volumeVictory=2.0f;
		volumeDefeat=2.0f;
	}

	public virtual void playSoundOfVictory(bool isVictory){
		if(audio.isPlaying)
		audio.Stop();
		// The one bool picks both the clip and its volume.
		audio.clip=isVictory?audioVictory:audioDefeat;
		audio.volume=isVictory?volumeVictory:volumeDefeat;
		audio.Play();
	}
	public virtual void resetGame(){
		if(audio.isPlaying)
		audio.Stop();
	}
}
