using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Girl dialogue; after the last line talksphere is hidden and the view switches from girlcam to
/// keycam.
/// </summary>
[Serializable]
public class NPCscript3_girl : MonoBehaviour
{	
	public GUIText talkTextGUI  ;
	
	public string[] talkLines  ;
	
	public int textScrollSpeed  ;
	
	private bool talking  ;
	
	private bool textIsScrolling  ;
	
	private int  currentLine  ;
	public GameObject talksphere;
	public Camera girlcam;
	public Camera keycam;

	
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") 			{
			Handheld.Vibrate ();
			talking = true;
			// Each Player entry restarts at the first line.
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
					// The coroutine sees this flag cleared and stops, leaving the full line on
					// screen.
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
					talksphere.active = false;
					keycam.active = true;
					girlcam.active = false;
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
		
		for (int i  = 0  ; i < talkLines [currentLine]  .Length ; i ++)
		{
			if (textIsScrolling && currentLine == startLine)
			{
				displayText += talkLines [currentLine]  [i]  ;
				talkTextGUI.text = displayText  ;
				
				// Scaled time: with textScrollSpeed 20 and timeScale 1, each letter takes 0.05 s.
				yield return new WaitForSeconds(1f/ textScrollSpeed  )  ;
			}
			
			else
				yield break  ;
		}
		
		textIsScrolling = false  ;
	}
}
