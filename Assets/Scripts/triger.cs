/*
 * Logs the name of each collider tagged sphere_tag that enters this object's trigger and ignores
 * all others.
 */
using UnityEngine;
using System;

[System.Serializable]
public class triger : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "sphere_tag")
			Debug.Log("other.gameObject.name  =  " + other.name);
	}
}
