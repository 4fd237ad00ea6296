/*
 * Handles a level menu: back hides menu_canvas and shows the check object, and plane, wolf and
 * hotel each load their own loading scene by name.
 */
using System;
using UnityEngine;

[Serializable]
public class menu1 : MonoBehaviour
{
	public GameObject menu_canvas;

	public GameObject check;

	public menu1()
	{
	}

	public virtual void back_butt()
	{
		this.menu_canvas.SetActive(false);
		this.check.SetActive(true);
	}

	public virtual void plane()
	{
		Application.LoadLevel("load_level_1");
	}

	public virtual void wolf()
	{
		Application.LoadLevel("load_level_1b");
	}

	public virtual void hotel()
	{
		Application.LoadLevel("load_level_2");
	}
}
