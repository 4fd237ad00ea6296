/*
 * One second after a Player-tagged collider enters the trigger, switches from the main camera to
 * the girl camera, shows talk and key, and hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Talk_girl : MonoBehaviour
{
	private float startTime;
	
	public Camera maincam;
	
	public Camera girlcam;
	
	public GameObject talk;
	
	public GameObject key;
	
	public IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			yield return new WaitForSeconds(1);
			maincam.active=false;
			girlcam.active=true;
			talk.active=true;
			key.active=true;
			gameObject.active=false;
		}
	}
	
	public virtual void Main()
	{
	}
}
