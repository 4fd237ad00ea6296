/*
 * Loads the intro scene asynchronously on start and logs a message only after loading has
 * finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class load3 : MonoBehaviour
{
	public load3()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		AsyncOperation asyncOperation = Application.LoadLevelAsync("intro");
		yield return asyncOperation;
		Debug.Log("Loading complete");
	}
}
