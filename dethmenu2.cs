/*
 * The checkpoint button reloads the load_level_1b scene; the buy button shows the buyinfo object.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dethmenu2 : MonoBehaviour
{
	public GameObject buyinfo;

	public virtual void checkpoint_butt()
	{
		Application.LoadLevel("load_level_1b");
	}

	public virtual void Buy_butt()
	{
		buyinfo.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
