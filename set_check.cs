/*
 * Stores 666 under the checkpoint_hotel player preference when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class set_check : MonoBehaviour
{
	public set_check()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("checkpoint_hotel", 666);
	}

	public virtual void Update()
	{
	}
}
