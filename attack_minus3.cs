/*
 * Button handler: each TapButt call adds one to attack_mini3.score and plays the button sound.
 */
using System;
using UnityEngine;

[System.Serializable]
public class attack_minus3 : MonoBehaviour
{
	public GameObject button_sound;

	public virtual void TapButt()
	{
		attack_mini3.score++;
		button_sound.audio.Play();
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
