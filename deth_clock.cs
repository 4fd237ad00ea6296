/*
 * After being enabled, waits 0.9 seconds, then hides the canvas, shows the death camera and the
 * death text, and deactivates its own object.
 */
using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class deth_clock : MonoBehaviour
{
	public GameObject deathcam;

	public GameObject deathtxt;

	public GameObject canvo;

	public virtual void OnEnable()
	{
		StartCoroutine("death");
	}

	public virtual IEnumerator death()
	{
		yield return new WaitForSeconds(0.9f);
		canvo.SetActive(false);
		deathcam.active = true;
		deathtxt.SetActive(true);
		gameObject.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
