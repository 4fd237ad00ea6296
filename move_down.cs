/*
 * Moves the object down 0.009 units every frame, so its speed depends on frame rate.
 */
using System;
using UnityEngine;

[Serializable]
public class move_down : MonoBehaviour
{
	public move_down()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(Vector3.down * 0.009f);
	}
}
