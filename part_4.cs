/*
 * When the Player enters the trigger, cuts from the main camera to the zombie camera, shows the
 * talk object and then destroys this trigger object.
 */
using System;
using UnityEngine;

[Serializable]
public class part_4 : MonoBehaviour
{
	private float startTime;

	public Camera maincam;

	public Camera zombiecam;

	public GameObject talk;

	public part_4()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
            this.maincam.active = false;
            this.zombiecam.active = true;
            this.talk.active = true;
            UnityEngine.Object.Destroy(this.gameObject);
		}
	}
}
