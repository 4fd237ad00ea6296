/*
 * On tap, swaps the closed door for the open one, hides the tapped object's renderer and activates
 * the zombie, all in one step.
 */
using System;
using System.Collections.Generic;
using TouchScript.Gestures;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class key_1 : MonoBehaviour
{
	public GameObject door_closed;

	public GameObject door_open;

	public GameObject zombie;

	public key_1()
	{
	}

	public virtual System.Collections.IEnumerator OnTap(Gesture sender)
	{
		UnityEngine.Object.Destroy(door_closed);
		door_open.active = true;
		gameObject.renderer.enabled = false;
		zombie.active = true;
		// Nothing is waited on, so an empty enumerator satisfies the IEnumerator return type.
		return UnityRuntimeServices.EmptyEnumerator;
	}
}
