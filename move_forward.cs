using System;
using UnityEngine;

[Serializable]
public class move_forward : MonoBehaviour
{
	public move_forward()
	{
	}

	/// <summary>
	/// Moves the chair 0.009 units forward per frame once last_part enables it.
	/// </summary>
	public virtual void Update()
	{
		transform.Translate(Vector3.forward * 0.009f);
	}
}
