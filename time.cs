/*
 * Slows the game clock to one tenth of normal speed on start.
 */
using System;
using UnityEngine;

[Serializable]
public class time : MonoBehaviour
{
	public time()
	{
	}

	public virtual void Start()
	{
		Time.timeScale = 0.1f;
	}

	public virtual void Update()
	{
	}
}
