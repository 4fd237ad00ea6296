/*
 * When the Player enters the trigger, waits one second and then swaps the old girl for the new
 * one, cuts from the main camera to the girl camera and shows the text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class part_3 : MonoBehaviour
{
	private float startTime;

	public GameObject old_girl;

	public GameObject new_girl;

	public Camera maincam;

	public Camera girlcam;

	public GameObject txt;

	public part_3()
	{
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			// The trigger handler runs as a coroutine, so each entry by the Player starts its own
			// one-second countdown.
			yield return new WaitForSeconds(1);
			this.old_girl.active = false;
			this.new_girl.active = true;
			this.maincam.active = false;
			this.girlcam.active = true;
			this.txt.active = true;
			this.gameObject.active = true;
		}
	}
}
