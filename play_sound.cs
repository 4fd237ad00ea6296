/*
 * Plays this object's audio each time something tagged Player enters its trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class play_sound : MonoBehaviour
{
	public play_sound()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player")
		{
            gameObject.audio.Play();
		}
	}
}
