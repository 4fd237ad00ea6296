/*
 * Main menu buttons: play loads load_intro, more opens a fixed external URL, and check activates
 * the check object without hiding the menu canvas.
 */
using System;
using UnityEngine;

[Serializable]
public class menu2 : MonoBehaviour
{
	public GameObject menu_canvas;

	public GameObject check;

	public menu2()
	{
	}

	public virtual void play_butt()
	{
		Application.LoadLevel("load_intro");
	}

	public virtual void check_butt()
	{
		this.check.active = true;
	}

	public virtual void more_butt()
	{
		Application.OpenURL("https://itunes.apple.com/us/developer/sample-developer/id000000000");
	}
}
