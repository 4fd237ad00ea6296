using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Switches from maincam and checkcam to mancam for the talk; finishing turns on attack_1.
/// </summary>
[Serializable]
public class NPCscript : MonoBehaviour
{	
	public GUIText talkTextGUI  ;
	
	public string[] talkLines  ;
	
	public int textScrollSpeed  ;
	public GameObject attack_1;
	private bool talking  ;
	
	private bool textIsScrolling  ;
	
	private int  currentLine  ;
	public GameObject checkcam;
	public Camera maincam;
	public Camera mancam;

	
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") 			{
			Handheld.Vibrate ();
			checkcam.active = false;
			maincam.active = false;
			mancam.active = true;
			talking = true;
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
					// Clearing the flag marks the line as done and makes the scrolling coroutine
					// stop, so it cannot overwrite the full text.
					textIsScrolling = false  ;
				}
			
			//const. + set the next line of text to play.
			else if (currentLine < talkLines.Length - 1)
				{
					currentLine ++  ;
					StartCoroutine (startScrolling ())  ;
				}
			
			//no more dialog, reset UI element to blank and clear dialog text.
			else
				{
					attack_1.active = true;
					currentLine = 0  ;
					talkTextGUI.text = string.Empty  ;
					talking = false  ;
				}
		}
	}

	//scroll this dialog text onto the screen text scrolls per letter based on the timer.
	public virtual IEnumerator startScrolling (){  
		//FUNCTION when scrolling text
		textIsScrolling = true  ;
		
		// Remembered so a coroutine left over from a skipped line ends instead of typing into the
		// next one.
		int startLine = currentLine  ;
		
		string displayText = string.Empty  ;
		
		for (int i  = 0  ; i < talkLines [currentLine]  .Length ; i ++)
		{
			if (textIsScrolling && currentLine == startLine)
			{
				displayText += talkLines [currentLine]  [i]  ;
				talkTextGUI.text = displayText  ;
				
				// With textScrollSpeed 25, a 50-letter line takes 2 s; zero would divide to
				// infinity.
				yield return new WaitForSeconds(1f/ textScrollSpeed  )  ;
			}
			
			else
				yield break  ;
		}
		
		textIsScrolling = false  ;
	}
}
