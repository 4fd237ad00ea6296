using System;
using UnityEngine;
using Xunit;

// The engine stand-in is one scene for the whole process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds objects as a scene would and plays the player's part.</summary>
public abstract class Scene
{
	protected Scene() => Engine.Reset();

	/// <summary>An object switched off, given the script, its fields set, then switched on.</summary>
	protected static T Script<T>(Action<T> set = null, params Type[] with) where T : MonoBehaviour
	{
		var go = new GameObject(typeof(T).Name) { active = false };
		foreach (var type in with) go.AddComponent(type);
		var script = go.AddComponent<T>();
		set?.Invoke(script);
		go.SetActive(true);
		return script;
	}

	protected static GameObject Obj(bool on = false) => new GameObject { active = on };

	protected static Camera Cam(bool on = true)
	{
		var cam = new GameObject().AddComponent<Camera>();
		cam.active = on;
		return cam;
	}

	protected static GameObject Sound() => new GameObject().AddComponent<AudioSource>().gameObject;

	protected static void Enter(Component trigger, string tag = "Player")
	{
		var col = new GameObject { tag = tag }.AddComponent<Collider>();
		trigger.gameObject.SendMessage("OnTriggerEnter", col);
	}

	protected static void Fire()
	{
		Engine.Press("Fire1");
		Engine.Step();
	}
}
