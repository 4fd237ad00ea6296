using System;
using UnityEngine;

[Serializable]
public class foolllow : MonoBehaviour
{
	public Transform target;

	public float speed;

	public foolllow()
	{
	}

	/// <summary>
	/// The wolf runs at the target until pickax disables this on a hit.
	/// </summary>
	public virtual void Update()
	{
		this.transform.position = Vector3.MoveTowards(this.transform.position, this.target.position, this.speed * Time.deltaTime);
	}
}
