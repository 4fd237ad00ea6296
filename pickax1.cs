/*
 * On tap, kills the wolf. It disables its collider, adds one to ScoreSystem2.score, shows the
 * flare and plays the gunshot. After 0.1 seconds it stops foolllow, swaps the alive wolf for the
 * dead one and vibrates the device, then destroys this object eight seconds later.
 */
using System;
using System.Collections.Generic;
using TouchScript.Gestures;
using UnityEngine;

[Serializable]
public class pickax1 : MonoBehaviour
{
	public GameObject wolf_alive;

	public GameObject wolf_dead;

	public GameObject flare;

	public GameObject gunshot;

	public Camera maincam;

	public pickax1()
	{
	}

	public virtual System.Collections.IEnumerator OnTap(Gesture sender)
	{
		this.gameObject.collider.enabled = false;
		ScoreSystem2.score++;
		this.flare.active = true;
        this.gunshot.audio.Play();
		yield return new WaitForSeconds(0.1f);
		((Behaviour)this.gameObject.GetComponent(typeof(foolllow))).enabled = false;
		this.flare.active = false;
		this.wolf_alive.active = false;
		this.wolf_dead.active = true;
		Handheld.Vibrate();
		yield return new WaitForSeconds(8);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
