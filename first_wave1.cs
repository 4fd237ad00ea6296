/*
 * When a collider tagged Player enters this trigger, the door object turns on and attack hides the
 * chat, then shows the wolf, the canvas and the gun.
 */
using System;
using UnityEngine;

[System.Serializable]
public class first_wave1 : MonoBehaviour
{
	public GameObject playercam;

	public GameObject gun;

	public GameObject wolf;

	public GameObject chatchat;

	public GameObject canvo;

	public GameObject door;

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			door.active = true;
			StartCoroutine("attack");
		}
	}

	public virtual void attack()
	{
		chatchat.active = false;
		wolf.active = true;
		canvo.SetActive(true);
		gun.active = true;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
