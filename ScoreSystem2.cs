/*
 * Shows a shared static score out of 10 and hides the canvas two seconds after it reaches 10.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[Serializable]
public class ScoreSystem2 : MonoBehaviour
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
	public GameObject unad;
	public GameObject talk;
	private bool wonStarted;
	public virtual void OnGUI ()
	{
	txt.text = score.ToString() + "/10";
	}
	public virtual void Start (){  
		score = 0;
	}
	public virtual void Update (){  
		// wonStarted is set before won starts, so the coroutine runs only once even though Update
		// keeps seeing a score of 10 or more.
		if (score >= 10 && !wonStarted)
	{
	wonStarted = true;
	StartCoroutine("won");   
	}
	}
	public virtual IEnumerator won (){  
		yield return new WaitForSeconds(2);
	canvo.SetActive(false);
	}


}
