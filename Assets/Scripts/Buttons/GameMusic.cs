/*
 * Starts or stops this object's AudioSource; MouseOrbit sends GameMusicOn on start.
 */
using UnityEngine;
 
[System.Serializable]
public class GameMusic : MonoBehaviour {
	
	public virtual void GameMusicOn(){	
		audio.Play();
	}
	
	public virtual void GameMusicOff(){		
		audio.Stop();
	}
}
