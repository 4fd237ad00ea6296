/*
 * Ten seconds after start, in scaled time, switches off the fm camera and activates the main
 * object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class wake : MonoBehaviour
{
	public Camera fm;

	public GameObject main;

	public wake()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(10);
		this.fm.active = false;
		this.main.active = true;
	}

	public virtual void Update()
	{
	}
}
