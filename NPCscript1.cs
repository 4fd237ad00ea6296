using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Dialogue seen through mancam; the last tap returns to maincam, swaps guy1 for guy2 and enables
/// attack.
/// </summary>
[Serializable]
public class NPCscript1 : MonoBehaviour
{	
	public GUIText talkTextGUI  ;
	
	public string[] talkLines  ;
	
	public int textScrollSpeed  ;
	
	private bool talking  ;
	
	private bool textIsScrolling  ;
	
	private int  currentLine  ;
	public Camera maincam;
	public Camera mancam;
	public GameObject guy1;
	public GameObject guy2;
	public GameObject attack;

	
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") 			{
			Handheld.Vibrate ();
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
					textIsScrolling = false  ;
				}
			
			//const. + set the next line of text to play.
			else if (currentLine < talkLines.Length - 1)
				{
					// A tap after a finished line moves on; the Length - 1 bound keeps currentLine
					// inside talkLines.
					currentLine ++  ;
					StartCoroutine (startScrolling ())  ;
				}
			
			//no more dialog, reset UI element to blank and clear dialog text.
			else
				{
					mancam.active = false;
					maincam.active = true;
					guy1.active = false;
					guy2.active = true;
					attack.active = true;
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
		
		int startLine = currentLine  ;
		
		string displayText = string.Empty  ;
		
		// Each pass adds one character; an empty line ends scrolling without a wait.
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
