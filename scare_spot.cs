/*
 * Creates a one-time jump scare. After the Player enters, it waits a random 3 to 19 whole seconds
 * and cuts to the noise camera, briefly shows the scare camera with its sound, then restores the
 * main camera and deactivates itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class scare_spot : MonoBehaviour
{
	public Camera maincam;

	public Camera noisecam;

	public Camera scarecam;

	public GameObject scare_sound;

	public scare_spot()
	{
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			// With integer arguments Random.Range never returns 20, so the delay is between 3 and
			// 19 seconds.
			yield return new WaitForSeconds(UnityEngine.Random.Range(3, 20));
			this.maincam.active = false;
			this.noisecam.active = true;
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.5f));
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
