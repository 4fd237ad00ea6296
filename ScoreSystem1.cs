/*
 * Shows a shared static score out of 5. Two seconds after it reaches 5, won switches to the second
 * camera, shows the talk object, hides the revolver and canvas, and swaps guy1 for guy2.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[Serializable]
public class ScoreSystem1 : MonoBehaviour
{	
	public GUIStyle customGuiStyle  ;
	[NonSerialized]
	public static int score  	=   0;
	public int DelayTime  	=   10;
	public Text txt  ;
	public GameObject revolver;
	public Camera maincam;
	public Camera mancam;
	public GameObject canvo;
	public GameObject talk;
	public GameObject guy1;
	public GameObject guy2;
	private bool wonStarted;
	
	public virtual void OnGUI ()
	{
	txt.text = score.ToString() + "/5";
	}
	public virtual void Start (){  
		score = 0;
	}
	public virtual void Update (){  
		if (score >= 5)
	{
	// Clamped so the label stops at 5/5; won starts once.
	score = 5;
	if (!wonStarted)
	StartCoroutine("won");   
	wonStarted = true;
	}
	}
	public virtual IEnumerator won (){  
		yield return new WaitForSeconds(2);
	maincam.active = false;
	mancam.active = true;
	talk.active = true;
	revolver.active = false;
	canvo.SetActive(false);
	guy1.active = false;
	guy2.active = true;
	}

}
