/*
 * Makes the attached light blink at random: a coroutine started once in Start switches it off and
 * back to 3.79, with random waits of 0.1 to 0.5 seconds between steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class flicker : MonoBehaviour
{
	public bool flickering;

	public flicker()
	{
		this.flickering = true;
	}

	public virtual void Start()
	{
		this.StartCoroutine(this.flickerLight());
	}

	public virtual void Update()
	{
	}

	public virtual System.Collections.IEnumerator flickerLight()
	{
		// The condition is checked only once per off-on cycle, so clearing flickering ends the
		// loop with the light on.
		while (this.flickering)
		{
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.5f));
			this.light.intensity = 0f;
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.1f, 0.5f));
			this.light.intensity = 3.79f;
		}
	}
}
