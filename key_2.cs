/*
 * On tap, hides this object and shows rulzombie; one second later it opens the door, activates the
 * zombie and deactivates itself.
 */
using System;
using System.Collections.Generic;
using TouchScript.Gestures;
using UnityEngine;

[Serializable]
public class key_2 : MonoBehaviour
{
	public GameObject door_closed;

	public GameObject door_open;

	public GameObject zombie;

	public GameObject rulzombie;

	public key_2()
	{
	}

	public virtual System.Collections.IEnumerator OnTap(Gesture sender)
	{
		gameObject.renderer.enabled = false;
		rulzombie.active = true;
		// This wait runs in scaled time, so any timeScale left in effect stretches or shortens it.
		yield return new WaitForSeconds(1);
		UnityEngine.Object.Destroy(door_closed);
		door_open.active = true;
		zombie.active = true;
		gameObject.active = false;
	}
}
