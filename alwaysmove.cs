/*
 * Adds a zero vector to the position every frame, leaving it unchanged.
 */
using UnityEngine;

[System.Serializable]
public class alwaysmove : MonoBehaviour
{
	public virtual void Update()
	{
		transform.position += Vector3.zero;
	}
	
	public virtual void Main()
	{
	}
}
