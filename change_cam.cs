/*
 * Each time it is enabled, waits two seconds, then switches from the key camera back to the main
 * camera and shows the text object.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class change_cam : MonoBehaviour
{
	public Camera maincam;

	public Camera keycam;

	public GameObject txt;

	public virtual void OnEnable()
	{
		StartCoroutine("backToMaincam");
	}

	public virtual IEnumerator backToMaincam()
	{
		// This wait counts scaled time, so a lower Time.timeScale makes it last longer.
		yield return new WaitForSeconds(2f);
		maincam.active = true;
		keycam.active = false;
		txt.active = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
