/*
 * Pushes this object's Rigidbody downward each time it enters any trigger.
 */
using UnityEngine;
using System;

[System.Serializable]
public class players : MonoBehaviour
{
	public GUITexture player1;
	public GUITexture player2;
	public GUITexture strip;
	public GUITexture solid;
	public otherBalls ball;

	public virtual void Start()
	{
	}

	public virtual void getUpdate()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "abyss")
		{
		}
		// The default force mode makes this 100-unit push weaker on heavier Rigidbodies.
		GetComponent<Rigidbody>().AddForce(new Vector3(0, -100, 0));
	}
}
