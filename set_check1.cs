/*
 * Resets the checkpoint_hotel player preference to 0 when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class set_check1 : MonoBehaviour
{
	public set_check1()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("checkpoint_hotel", 0);
	}

	public virtual void Update()
	{
	}
}
