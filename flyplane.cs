/*
 * Moves the object forward one unit and rolls it one degree every frame, with the game clock
 * slowed to 0.7.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class flyplane : MonoBehaviour
{
	public flyplane()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		Time.timeScale = 0.7f;
		// WaitForSeconds uses scaled time, so at 0.7 this lasts about 5.7 real seconds before the
		// component disables itself and Update stops.
		yield return new WaitForSeconds(4);
		((Behaviour)gameObject.GetComponent(typeof(flyplane))).enabled = false;
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.forward * 1);
		transform.Rotate(Vector3.forward * 1);
	}
}
