/*
 * Handles the main menu buttons: play loads the load_intro scene, check hides the menu canvas and
 * shows the check object, and more opens a fixed external URL.
 */
using System;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
	public GameObject menu_canvas;

	public GameObject check;

	public menu()
	{
	}

	public virtual void play_butt()
	{
		Application.LoadLevel("load_intro");
	}

	public virtual void check_butt()
	{
		this.menu_canvas.SetActive(false);
		this.check.SetActive(true);
	}

	public virtual void more_butt()
	{
		Application.OpenURL("https://itunes.apple.com/us/developer/sample-developer/id000000000");
	}
}
