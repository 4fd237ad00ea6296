/*
 * Loads the load_level_2 scene when a collider tagged Player enters this trigger.
 */
using System;
using UnityEngine;

[System.Serializable]
public class door : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			Application.LoadLevel("load_level_2");
		}
	}

	public virtual void Main()
	{
	}
}
