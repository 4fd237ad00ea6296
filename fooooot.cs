/*
 * Plays a random footstep clip while the character controller moves over ground tagged "ground".
 * Update sets isWalking from the controller's speed, and Main schedules Walking every 0.6 seconds
 * after a 1-second delay.
 */
using System;
using UnityEngine;

[Serializable]
public class fooooot : MonoBehaviour
{
	public AudioClip[] Steps;

	private bool isWalking;

	private CharacterController controller;

	public fooooot()
	{
	}

	public virtual void Awake()
	{
		AudioListener.volume = 0.5f;
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}

	public virtual void Update()
	{
		// A squared speed above 0.15, about 0.39 units per second, counts as walking.
		if (!(controller.velocity.sqrMagnitude <= 0.15f))
		{
			isWalking = true;
		}
		else
		{
			isWalking = false;
		}
	}

	public virtual void Walking()
	{
		if (isWalking)
		{
			RaycastHit raycastHit;
			if (Physics.Raycast(transform.position, Vector3.down, out raycastHit))
			{
				if (raycastHit.collider.gameObject.tag == "ground")
				{
					// Integer Random.Range excludes its upper bound, so any index from 0 to
					// Steps.Length - 1 can be picked.
					AudioSource.PlayClipAtPoint(Steps[UnityEngine.Random.Range(0, Steps.Length)], gameObject.transform.position);
				}
			}
		}
	}

	public virtual void Main()
	{
		InvokeRepeating("Walking", 1f, 0.6f);
	}
}
