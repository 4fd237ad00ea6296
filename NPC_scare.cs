using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Typed dialogue whose last tap turns on horrorsound and last_part. Taps only count while talking
/// is true.
/// </summary>
[Serializable]
public class NPC_scare : MonoBehaviour
{	
	public GUIText talkTextGUI;	
	public string[] talkLines;	
	public int textScrollSpeed;	
	public GameObject horrorsound;
	private bool talking;	
	private bool textIsScrolling;	
	private int currentLine;	
	public GameObject last_part;
	//call this function when the player enters the NPC trigger
	public virtual void OnTriggerEnter ( Collider col  ){  		
		if ( col .tag=="Player" ) {
			Handheld .Vibrate ();
			talking =true;  			currentLine=0;  			
			StartCoroutine (startScrolling ());
        }
    }
    public virtual void Update ()	{
		if (talking &&Input .GetButtonDown ("Fire1") ) {			
			// if text is scrooling and the user hits fire, instant display entire message for the current line. 			
			if (textIsScrolling ) {				
				talkTextGUI.text=talkLines[currentLine];				
				textIsScrolling =false;	
			}
			//const. + set the next line of text to play. 			
			else if (currentLine <talkLines .Length-1) {				
				currentLine++;	
				StartCoroutine( startScrolling() );	
			}
			//no more dialog, reset UI element to blank and clear dialog text. 			
			else {				
				horrorsound.active = true;
				last_part.active = true;
				currentLine =0;
				talkTextGUI.text =string.Empty ;
				talking =false;
			}		
		}
	}
	//scroll this dialog text onto the screen text scrolls per letter based on the timer. 	
	public virtual IEnumerator startScrolling (){  
		//FUNCTION when scrolling text 
		textIsScrolling=true;		
		int startLine=currentLine;
		string displayText=string.Empty ;		
		// An empty string in talkLines skips the loop and ends scrolling at once.
		for (int i=0;i<talkLines [currentLine].Length;i++ ) {  			
			if (textIsScrolling && currentLine==startLine ) {				
				displayText+=talkLines [currentLine] 				[i];				
				talkTextGUI.text=displayText;
				// Delay per letter is 1/textScrollSpeed seconds, so 10 gives 0.1 s.
				yield return new WaitForSeconds(1f/ textScrollSpeed  );
			}
			else  {  
				
				yield break ;	
			}
		}
		
		textIsScrolling =false;
	}
}
