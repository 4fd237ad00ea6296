/*
 * After the Player enters, waits a random 3 to 19 whole seconds, cuts straight from the main
 * camera to the scare camera and plays the sound, then restores the main camera and deactivates
 * itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class scare_spot1 : MonoBehaviour
{
	public Camera maincam;

	public Camera noisecam;

	public Camera scarecam;

	public GameObject scare_sound;

	public scare_spot1()
	{
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(3, 20));
			this.maincam.active = false;
			this.scarecam.active = true;
			this.scare_sound.audio.Play();
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.3f));
			this.maincam.active = true;
			this.noisecam.active = false;
			this.scarecam.active = false;
			this.gameObject.active = false;
		}
	}
}
