/*
 * Switches from the second attack stage to the next: once the static score reaches zero, won moves
 * the view to the next camera and turns on the next two attack objects.
 */
using System;
using UnityEngine;

[System.Serializable]
public class attack_2 : MonoBehaviour
{
	public GUIStyle customGuiStyle;

	public int DelayTime = 10;

	public GameObject thisattack_a;

	public GameObject thisattack_b;

	public GameObject attack_2a;

	public GameObject attack_2b;

	public Camera thiscam;

	public Camera nextattack;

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
		// Set back to 2 so that attack_mini2 and attack_mini3 can each take one point off again.
		score = 2;
		thiscam.active = false;
		nextattack.active = true;
		attack_2a.active = true;
		attack_2b.active = true;
		gameObject.active = false;
	}

	public virtual void Main()
	{
	}
}
