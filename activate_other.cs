/*
 * Turns on the assigned object when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class activate_other : MonoBehaviour
{
	private float startTime;
	
	public GameObject other_object;
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
			other_object.active=true;
		}
	}
	
	public virtual void Main()
	{
	}
}
