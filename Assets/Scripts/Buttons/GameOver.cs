/*
 * Shows or hides the game-over window; showing first calls ShowInterstitialAd on
 * AdsManager.SharedObject(). Start and Update are empty.
 */
using UnityEngine;
 
[System.Serializable]
public class GameOver : MonoBehaviour {
	public GameObject gameover_guiwindow;

	public virtual void Start () {
	

	}
	
	public virtual void Update () {
	}

	public virtual void GameOverShow(){
AdsManager.SharedObject().ShowInterstitialAd();
		gameover_guiwindow.SetActiveRecursively(true);
	}
	
	public virtual void GameOverHide(){
		gameover_guiwindow.SetActiveRecursively(false);
	}	
}
