/*
 * Three scaled seconds after start, hands the rigidbody over to physics by clearing isKinematic.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class rigid : MonoBehaviour
{
	public rigid()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(3);
		rigidbody.isKinematic = false;
	}
}
