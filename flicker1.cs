/*
 * Pulses the GameObject's light on a fixed 1.7-second rhythm through a coroutine started in Start;
 * each cycle raises the intensity by 8 and then resets it to zero.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class flicker1 : MonoBehaviour
{
	public bool flickering;

	public flicker1()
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
		while (this.flickering)
		{
			yield return new WaitForSeconds(1.7f);
			// The first cycle adds 8 to whatever intensity the light starts with; later cycles
			// start from the zero set below, so they reach exactly 8.
			this.gameObject.light.intensity = this.gameObject.light.intensity + 8;
			yield return new WaitForSeconds(1.7f);
			this.gameObject.light.intensity = 0f;
		}
	}
}
