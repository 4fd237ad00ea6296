/*
 * Loads the level_1 scene asynchronously on start and logs a message only after loading has
 * finished.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class load1 : MonoBehaviour
{
	public load1()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		AsyncOperation asyncOperation = Application.LoadLevelAsync("level_1");
		yield return asyncOperation;
		Debug.Log("Loading complete");
	}
}
