using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Swaps guy1 for guy2 on entry; the last tap moves to mancam2, removes both and shows guy3, gun,
/// flare and attack.
/// </summary>
[Serializable]
public class NPCscript2 : MonoBehaviour
{	
	public GUIText talkTextGUI  ;
	
	public string[] talkLines  ;
	
	public int textScrollSpeed  ;
	
	private bool talking  ;
	
	private bool textIsScrolling  ;
	
	private int  currentLine  ;
	public Camera maincam;
	public Camera mancam;
	public Camera mancam2;
	public GameObject guy1;
	public GameObject guy2;
	public GameObject guy3;
	public GameObject attack;
	public GameObject flare;
	public GameObject gun;

	
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") 			{
			guy1.active = false;
			guy2.active = true;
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
					// A tap during typing only completes the line; a second tap is needed to
					// advance.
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
					mancam.active = false;
					mancam2.active = true;
					gun.active = true;
					// Destroy takes effect at the end of the frame, after the activations below.
					Destroy(guy1);
					Destroy(guy2);
					guy3.active = true;
					flare.active = true;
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
		
		for (int i  = 0  ; i < talkLines [currentLine]  .Length ; i ++)
		{
			// Exits once a tap has finished this line or currentLine has moved on, so a stale
			// coroutine stops typing.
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
