/*
 * Plays a timed ending sequence on start. It swaps the girl models, cuts between the two girl
 * cameras, starts the chair moving, then plays two empty clicks, a gunshot with a flare, and
 * finally shows the end camera and end text. About 14.7 seconds pass in total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class last_part : MonoBehaviour
{
	public Camera girl_cam1;

	public Camera girl_cam2;

	public GameObject norm_girl;

	public GameObject neck_girl;

	public GameObject shoot_cam;

	public GameObject txt;

	public GameObject flare;

	public GameObject gunshot;

	public GameObject emptysound;

	public GameObject chair;

	public Camera endcam;

	public GameObject endtxt;

	public last_part()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.girl_cam1.active = true;
		// The scale is reset to 1 before any wait, so the waits below run at real speed whatever
		// scale an earlier script left behind.
		Time.timeScale = 1f;
		this.txt.active = true;
		this.norm_girl.active = false;
		this.neck_girl.active = true;
		yield return new WaitForSeconds(5);
		this.girl_cam1.active = false;
		this.girl_cam2.active = true;
		yield return new WaitForSeconds(6);
		// The chair's sound and its move_forward component start on the same frame.
		this.chair.audio.Play();
		((Behaviour)this.chair.GetComponent(typeof(move_forward))).enabled = true;
		this.shoot_cam.active = true;
		yield return new WaitForSeconds(1);
		this.emptysound.audio.Play();
		yield return new WaitForSeconds(1);
		this.emptysound.audio.Play();
		yield return new WaitForSeconds(1);
		// The gunshot follows two empty clicks a second apart and fires on the same frame the
		// flare appears.
		this.gunshot.audio.Play();
		this.flare.active = true;
		yield return new WaitForSeconds(0.2f);
		this.endcam.active = true;
		yield return new WaitForSeconds(0.5f);
		this.endtxt.SetActive(true);
	}

	public virtual void Update()
	{
	}
}
