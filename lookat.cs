/*
 * Turns myTransform a little toward target every frame. The Slerp fraction is rotationSpeed times
 * frame time, so 5 at 60 fps closes about 8% of the remaining angle per frame.
 */
using System;
using UnityEngine;

[Serializable]
public class lookat : MonoBehaviour
{
	public Transform myTransform;

	public Transform target;

	public float rotationSpeed;

	public lookat()
	{
		this.rotationSpeed = 5f;
	}

	public virtual void Update()
	{
		this.myTransform.rotation = Quaternion.Slerp(this.myTransform.rotation, Quaternion.LookRotation(this.target.position - this.myTransform.position), this.rotationSpeed * Time.deltaTime);
	}
}
