/*
 * Works like attack_mini but is fed by attack_minus1: it shows count/25, and at 25 or more it
 * lowers attack_1.score by one and hides its panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class attack_mini1 : MonoBehaviour
{
	public GUIStyle customGuiStyle;

	public int DelayTime = 10;

	public GameObject thisattack_a;

	[NonSerialized]
	public static int score;

	public Text txt;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		txt.text = score.ToString() + "/25";
	}

	public virtual void Update()
	{
		if (score >= 25)
		{
			score = 25;
			StartCoroutine("won");
			// Zeroed so the check in Update stops firing on the following frames.
			score = 0;
		}
	}

	public virtual void won()
	{
		attack_1.score--;
		thisattack_a.active = false;
	}

	public virtual void Main()
	{
	}
}
