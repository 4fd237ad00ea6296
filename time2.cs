/*
 * A tenth of a second after start, halves the game clock by setting timeScale to 0.5.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class time2 : MonoBehaviour
{
	public time2()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.5f;
	}

	public virtual void Update()
	{
	}
}
