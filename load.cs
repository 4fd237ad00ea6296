/*
 * Waits 15 seconds, then loads the load_level_1 scene in the background and logs when it is done;
 * gogogopoop loads the same scene without the wait.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class load : MonoBehaviour
{
	public load()
	{
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(15);
		AsyncOperation asyncOperation = Application.LoadLevelAsync("load_level_1");
		// Yielding the operation resumes the coroutine only after loading completes.
		yield return asyncOperation;
		Debug.Log("Loading complete");
	}

	public virtual void gogogopoop()
	{
		Application.LoadLevel("load_level_1");
	}
}
