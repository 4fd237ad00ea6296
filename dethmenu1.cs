/*
 * Menu buttons, each of which opens a fixed web page in the system browser through
 * Application.OpenURL.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dethmenu1 : MonoBehaviour
{
	public virtual void part_2_butt()
	{
		Application.OpenURL("https://apps.example/app/horror-sequel");
	}

	public virtual void more_butt()
	{
		Application.OpenURL("https://apps.example/developer/more-games");
	}

	public virtual void Main()
	{
	}
}
