/*
 * Sets the ads player preference to 0 when this object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class set_check2 : MonoBehaviour
{
	public set_check2()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("ads", 0);
	}

	public virtual void Update()
	{
	}
}
