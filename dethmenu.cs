/*
 * Death-screen buttons: the checkpoint button swaps canvo for canvo2, turns on deth and turns off
 * the death camera; the buy button shows buyinfo.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dethmenu : MonoBehaviour
{
	public Camera deathcam;

	public GameObject buyinfo;

	public GameObject checkpoint;

	public GameObject canvo;

	public GameObject canvo2;

	public GameObject deth;

	public virtual void checkpoint_butt()
	{
		// Turning it off and then on makes its scripts receive OnDisable and OnEnable again, even
		// if it was already active.
		checkpoint.active = false;
		checkpoint.active = true;
		canvo.SetActive(false);
		canvo2.SetActive(true);
		deth.active = true;
		deathcam.active = false;
	}

	public virtual void Buy_butt()
	{
		buyinfo.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
