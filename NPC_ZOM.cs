using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class NPC_ZOM : MonoBehaviour
{	
	public GUIText talkTextGUI;	
	public string[] talkLines;	
	public int textScrollSpeed;
	private bool talking;	
	private bool textIsScrolling;	
	private int currentLine;	
	public GameObject zombie;
	public GameObject attack;
	public GameObject canvass;
	public GameObject dethclock;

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
				// Showing the whole line and clearing the flag makes the running coroutine quit at
				// its next letter.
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
				dethclock.active = true;
				zombie.animation.Play ("attck01");
				attack.active = true;
			
				canvass.SetActive(true);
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
		for (int i=0;i<talkLines [currentLine].Length;i++ ) {  			
			// The line check stops an older coroutine once a tap has moved on to the next line.
			if (textIsScrolling && currentLine==startLine ) {				
				displayText+=talkLines [currentLine] 				[i];				
				talkTextGUI.text=displayText;
				// textScrollSpeed must be above zero; at 20 each letter waits 0.05 s.
				yield return new WaitForSeconds(1f/ textScrollSpeed  );
			}
			else  {  
				
				yield break ;	
			}
		}
		
		textIsScrolling =false;
	}
}
