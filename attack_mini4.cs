/*
 * Counts taps from attack_minus4 and shows them as count/35. When the count is exactly 35 it
 * lowers attack_3.score by one, destroys its panel object and zeroes the count.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class attack_mini4 : MonoBehaviour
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
		txt.text = score.ToString() + "/35";
	}

	public virtual void Update()
	{
		if (score == 35)
		{
			StartCoroutine("won");
			score = 0;
		}
	}

	public virtual void won()
	{
		attack_3.score--;
		UnityEngine.Object.Destroy(thisattack_a);
	}

	public virtual void Main()
	{
	}
}
