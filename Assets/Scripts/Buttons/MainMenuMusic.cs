/*
 * Plays or stops the AudioSource on the same object.
 */
using UnityEngine;
 
[System.Serializable]
public class MainMenuMusic : MonoBehaviour {
	
	public virtual void MainMenuMusicOn(){
		audio.Play();	
	}
	
	public virtual void MainMenuMusicOff(){
		audio.Stop();
	}
}
