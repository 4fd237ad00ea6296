// Stand-in for UnityScript.Lang (not served by any registry): only what the scripts call.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static readonly IEnumerator EmptyEnumerator = Array.Empty<object>().GetEnumerator();
	}
}
