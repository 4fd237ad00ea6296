/*
 * Switches from the first attack stage to the next once the static score, lowered by attack_mini
 * and attack_mini1, reaches zero; Update checks it every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class attack_1 : MonoBehaviour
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
		score = 2;
		thisattack_a.active = false;
		thisattack_b.active = false;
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
