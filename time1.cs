/*
 * Runs a death and wake-up sequence once on start. The zombie plays its attack animation while the
 * view flickers between maincam and static_cam, with blood shown and time slowed to 0.6.
 * Afterwards it restores normal time, destroys the level, basement and zombie objects, and shows
 * the text and fire through wake_cam. Four seconds later it hands over to realmaincam with a
 * 120-degree field of view and switches itself off.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class time1 : MonoBehaviour
{
	public Camera maincam;

	public Camera realmaincam;

	public Camera static_cam;

	public GameObject blood;

	public GameObject zombie;

	public GameObject txt;

	public GameObject level_1;

	public GameObject level_1_ob;

	public GameObject basement;

	public GameObject basement_ob;

	public Camera wake_cam;

	public GameObject fire;

	public time1()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		this.zombie.animation.CrossFade("attck01");
		// Each flicker step turns one of static_cam and maincam on and the other off, so only one
		// of them is active between waits.
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		// From here the waits run at scale 0.6, so each 0.1-second wait lasts about 0.17 real
		// seconds.
		Time.timeScale = 0.6f;
		yield return new WaitForSeconds(0.3f);
		this.blood.active = true;
		this.static_cam.active = true;
		this.maincam.active = false;
		// A 0.01-second wait is shorter than most frames, so this flash usually lasts about one
		// frame.
		yield return new WaitForSeconds(0.01f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.3f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.5f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = false;
		this.maincam.active = true;
		yield return new WaitForSeconds(0.1f);
		this.static_cam.active = true;
		this.maincam.active = false;
		// The flicker ends on static_cam, held for one scaled second, or about 1.7 real seconds,
		// before the scene is torn down.
		yield return new WaitForSeconds(1);
        // Normal speed is restored before the wake-up part, so the final four-second wait takes
        // four real seconds.
        Time.timeScale = 1f;
		UnityEngine.Object.Destroy(this.basement);
		UnityEngine.Object.Destroy(this.basement_ob);
		UnityEngine.Object.Destroy(this.level_1);
		UnityEngine.Object.Destroy(this.level_1_ob);
		UnityEngine.Object.Destroy(this.zombie);
		this.txt.active = true;
		this.maincam.active = false;
		this.static_cam.active = false;
		this.wake_cam.active = true;
		this.fire.active = true;
		yield return new WaitForSeconds(4);
		this.realmaincam.fieldOfView = 120f;
		this.wake_cam.active = false;
		this.realmaincam.active = true;
		this.gameObject.active = false;
	}

	public virtual void Update()
	{
	}
}
