/*
 * Counts taps from attack_minus3 and shows them as count/30. At 30 or more it lowers
 * attack_2.score by one, destroys its panel object and zeroes the count.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class attack_mini3 : MonoBehaviour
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
		txt.text = score.ToString() + "/30";
	}

	public virtual void Update()
	{
		if (score >= 30)
		{
			StartCoroutine("won");
			score = 0;
		}
	}

	public virtual void won()
	{
		attack_2.score--;
		UnityEngine.Object.Destroy(thisattack_a);
	}

	public virtual void Main()
	{
	}
}
