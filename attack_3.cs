/*
 * Ends the third attack when its static score, lowered by attack_mini4 and attack_mini5, reaches
 * zero: won plays the zombie's death animation, turns off dethclock, swaps cameras and shows the
 * burning zombie and the talk object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class attack_3 : MonoBehaviour
{
	public GUIStyle customGuiStyle;

	public int DelayTime = 10;

	public Camera thiscam;

	public Camera nextattack;

	public GameObject burning_zombie;

	public GameObject talk;

	public GameObject dethclock;

	public GameObject zombie;

	[NonSerialized]
	public static int score = 2;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
	}

	public virtual void Update()
	{
		if (score <= 0)
		{
			StartCoroutine("won");
		}
	}

	public virtual void won()
	{
		score = 2;
		zombie.animation.Play("death");
		dethclock.active = false;
		thiscam.active = false;
		nextattack.active = true;
		burning_zombie.active = true;
		talk.active = true;
		gameObject.active = false;
	}

	public virtual void Main()
	{
	}
}
