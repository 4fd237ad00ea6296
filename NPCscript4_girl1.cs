using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Dialogue whose last tap enables zombie and p2a.
/// </summary>
[Serializable]
public class NPCscript4_girl1 : MonoBehaviour
{	
	public GUIText talkTextGUI  ;
	
	public string[] talkLines  ;
	
	public int textScrollSpeed  ;
	
	private bool talking  ;
	
	private bool textIsScrolling  ;
	
	private int  currentLine  ;
	public GameObject zombie;
	public GameObject p2a;

	
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") 			{
			Handheld.Vibrate ();
			talking = true;
			// talkLines must be non-empty, because the coroutine reads talkLines[0] right away.
			currentLine = 0;
			StartCoroutine(startScrolling ());
		}
		
	}
	public virtual void Update ()
	{
		if (talking && Input.GetButtonDown("Fire1")) 			{
			// if text is scrooling and the user hits fire, instant display entire message for the current line.
			if (textIsScrolling)
				{
					talkTextGUI.text = talkLines[currentLine]  ;
					textIsScrolling = false  ;
				}
			
			//const. + set the next line of text to play.
			else if (currentLine < talkLines.Length - 1)
				{
					// Guarded by Length - 1, so with three lines currentLine reaches at most 2.
					currentLine ++  ;
					StartCoroutine (startScrolling ())  ;
				}
			
			//no more dialog, reset UI element to blank and clear dialog text.
			else
				{
					zombie.active = true;
					p2a.active = true;
					currentLine = 0  ;
					talkTextGUI.text = string.Empty  ;
					// Clearing talking makes Update ignore Fire1 until the trigger is entered
					// again.
					talking = false  ;
				}
		}
	}

	//scroll this dialog text onto the screen text scrolls per letter based on the timer.
	public virtual IEnumerator startScrolling (){  
		//FUNCTION when scrolling text


		textIsScrolling = true  ;
		
		// Captured once; a later change to currentLine makes this coroutine yield break.
		int startLine = currentLine  ;
		
		string displayText = string.Empty  ;
		
		for (int i  = 0  ; i < talkLines [currentLine]  .Length ; i ++)
		{
			if (textIsScrolling && currentLine == startLine)
			{
				displayText += talkLines [currentLine]  [i]  ;
				talkTextGUI.text = displayText  ;
				
				yield return new WaitForSeconds(1f/ textScrollSpeed  )  ;
			}
			
			else
				yield break  ;
		}
		
		textIsScrolling = false  ;
	}
}
