/*
 * Each time this object is enabled, it resets time scale to 1, switches timetime off and back on,
 * and then deactivates itself.
 */
using System;
using UnityEngine;

[Serializable]
public class onoff : MonoBehaviour
{
	public GameObject timetime;

	public onoff()
	{
	}

	public virtual void OnEnable()
	{
		Time.timeScale = 1f;
		this.timetime.active = false;
		this.timetime.active = true;
		this.gameObject.active = false;
	}

	public virtual void Update()
	{
	}
}
