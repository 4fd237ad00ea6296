/*
 * On enable, destroys gunob and runs attack, which hides the chat, turns on the wolf, switches
 * from mancam and wolfcam2 to the player camera, and shows the canvas and the gun.
 */
using System;
using UnityEngine;

[System.Serializable]
public class first_wave : MonoBehaviour
{
	public GameObject playercam;

	public Camera playercamcam;

	public GameObject playercam_og;

	public Camera mancam;

	public Camera wolfcam1;

	public Camera wolfcam2;

	public GameObject gun;

	public GameObject wolf;

	public GameObject chatchat;

	public GameObject gunob;

	public GameObject canvo;

	public virtual void OnEnable()
	{
		UnityEngine.Object.Destroy(gunob);
		StartCoroutine("attack");
	}

	public virtual void attack()
	{
		chatchat.active = false;
		wolf.active = true;
		playercam_og.active = false;
		mancam.active = false;
		// Puts game speed back to normal, so movement and scaled-time waits run at full rate.
		Time.timeScale = 1f;
		canvo.SetActive(true);
		wolfcam2.active = false;
		playercam.active = true;
		playercamcam.active = true;
		gun.active = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
