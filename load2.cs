/*
 * Loads the level_2 scene asynchronously on start and logs a message only after loading has
 * finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class load2 : MonoBehaviour
{
	public load2()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		AsyncOperation asyncOperation = Application.LoadLevelAsync("level_2");
		yield return asyncOperation;
		Debug.Log("Loading complete");
	}
}
