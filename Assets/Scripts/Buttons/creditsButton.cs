/*
 * A click sends Credits to menucam, which menu handles with a camera animation.
 */
using UnityEngine;
 
[System.Serializable]
public class creditsButton : MonoBehaviour {
	public GameObject menucam;

	public virtual void OnMouseDown (){
		menucam.SendMessage("Credits"); 
	}
	
	public virtual void Update (){
		
	}
}
