/*
 * Plays a scripted scene once, when the object starts: the zombie attacks, the view flickers
 * between the girl camera and the noise camera, and the girl is thrown. Then the girl and zombie
 * are destroyed, the main camera returns and the closed gate is swapped for the open one.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Part_2 : MonoBehaviour
{	
	public Camera girlcam;
	public Camera noisecam;
	public Camera maincam;
	public GameObject zombie;
	public GameObject girl;
	public GameObject gate_closed;
	public GameObject gate_open ;
	public GameObject txt;
	
	public virtual IEnumerator Start (){  
		// WaitForSeconds runs on scaled time, so at half speed each wait below lasts twice as long
		// in real time, for example 0.04 becomes about 0.08 seconds.
		Time.timeScale = 0.5f;
		yield return new WaitForSeconds(0.5f);
		
		zombie.animation .CrossFade("attck02");
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = false;
		noisecam.active = true;
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = true;
		noisecam.active = false;
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = false;
		noisecam.active = true;
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = true;
		noisecam.active = false;
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = false;
		noisecam.active = true;
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = true;
		noisecam.active = false;
		
		yield return new WaitForSeconds(0.8f);
		girl.animation .CrossFade("f02_thrown_20");
		yield return new WaitForSeconds(0.04f);
		
		girlcam.active = false;
		noisecam.active = true;
		yield return new WaitForSeconds(0.1f);
		girlcam.active = true;
		noisecam.active = false;
		
		yield return new WaitForSeconds(0.3f);
		girlcam.active = false;
		noisecam.active = true;
        yield return new WaitForSeconds(3);
		txt.active = true;
		Destroy(girl);
		Destroy(zombie);
		maincam.active = true;
		noisecam.active = false;
		gate_closed.active = false;
		gate_open.active = true; 
	}
}
