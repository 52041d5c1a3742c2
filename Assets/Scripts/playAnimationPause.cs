/*
 * Plays the clip named mainmenuslide on this object's Animation component whenever PlayAnimation
 * is called.
 */
using UnityEngine;
using System;

[System.Serializable]
public class playAnimationPause : MonoBehaviour
{
	public AnimationClip btn_animation;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void PlayAnimation()
	{
		Debug.Log("play animation s");
		GetComponent<Animation>().Play("mainmenuslide");
	}
}
