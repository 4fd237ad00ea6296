/*
 * Every time this object is enabled, it starts slow by name, which drops timeScale to 0.05 after
 * 0.1 seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class time3 : MonoBehaviour
{
	public time3()
	{
	}

	public virtual void OnEnable()
	{
		this.StartCoroutine("slow");
	}

	public virtual System.Collections.IEnumerator slow()
	{
		yield return new WaitForSeconds(0.1f);
		Time.timeScale = 0.05f;
	}

	public virtual void Update()
	{
	}
}
