using System;
using UnityEngine;

[Serializable]
public class FOV : MonoBehaviour
{
	public float zoom;

	public float speed;

	public FOV()
	{
	}

	/// <summary>
	/// Once view_tube enables it, brings this camera's field of view toward zoom by speed*deltaTime
	/// of the way each frame.
	/// </summary>
	public virtual void Update()
	{
		Camera cam = (Camera)this.GetComponent(typeof(Camera));
		cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, this.zoom, this.speed * Time.deltaTime);
	}
}
