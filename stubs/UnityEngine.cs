// Stand-in for the Unity engine, which is not rebuilt: objects, components, the scripts' life cycle,
// coroutines and scaled time, driven by a host through Engine.Step. Parts that Unity renders, plays
// or simulates (cameras, lights, sound, animation, physics) keep only the state the scripts set and read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	/// <summary>The host's part: steps frames, presses buttons, starts a scene anew.</summary>
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<(Object obj, float time)> destroys = new List<(Object, float)>();
		internal static List<AsyncOperation> loading = new List<AsyncOperation>();
		internal static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>();
		internal static int frame;

		public static void Reset()
		{
			objects.Clear(); destroys.Clear(); loading.Clear(); pressed.Clear(); down.Clear();
			Time.time = Time.deltaTime = 0f; Time.timeScale = 1f;
			Application.loadedLevelName = Application.openedURL = null;
			PlayerPrefs.ints.Clear();
		}

		/// <summary>Fire1 and the like: down during the next frame.</summary>
		public static void Press(string button) => pressed.Add(button);

		/// <summary>One frame of that many real seconds.</summary>
		public static void Step(float seconds = 0.02f)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			(down, pressed) = (pressed, down);
			pressed.Clear();
			foreach (var b in Live().Where(b => !b.started)) { b.started = true; b.Call("Start"); }
			foreach (var b in Live()) b.Call("Update");
			foreach (var b in Live()) b.Tick();
			foreach (var b in Live()) b.Call("LateUpdate");
			foreach (var b in Live()) b.Call("OnGUI");
			// An async load finishes at the end of the Step after it starts and only records the
			// level name; Unity loads over several frames and replaces the scene.
			foreach (var op in loading) { op.isDone = true; Application.loadedLevelName = op.level; }
			loading.Clear();
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToList()) { destroys.Remove(d); d.obj.Remove(); }
		}

		/// <summary>Frames of 0.02 real seconds for that long.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / 0.02f); i > 0; i--) Step();
		}

		static IEnumerable<MonoBehaviour> Live() => objects.ToList()
			.SelectMany(o => o.components.OfType<MonoBehaviour>().ToList())
			.Where(b => b.enabled && b.gameObject.activeSelf && !b.gameObject.destroyed);
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj, float t = 0f)
		{
			if (obj is object) Engine.destroys.Add((obj, Time.time + t));
		}

		internal virtual void Remove() => destroyed = true;

		/// <summary>A copy of the object with copies of its components, at the place given.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = original as GameObject ?? ((Component)original).gameObject;
			var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.components = source.components.Select(c => c.CopyTo(copy)).ToList();
			copy.transform = (Transform)copy.components[0];
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var b in copy.components.OfType<MonoBehaviour>().ToList()) b.Wake();
			return original is GameObject ? copy : copy.components[source.components.IndexOf((Component)original)];
		}

		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b) =>
			a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => o is Object other && this == other;

		public override int GetHashCode() => base.GetHashCode();
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeSelf);

		public bool active { get => activeSelf; set => SetActive(value); }

		public void SetActive(bool value)
		{
			if (activeSelf == value || destroyed) return;
			activeSelf = value;
			// Deactivating stops the scripts' coroutines but sends no OnDisable, which Unity
			// calls; this stub never sends OnDisable at all.
			foreach (var b in components.OfType<MonoBehaviour>().ToList())
				if (value) b.Wake(); else b.Stop();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (activeSelf) (c as MonoBehaviour)?.Wake();
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		/// <summary>Calls that method on each script of the object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			// A method that no script has is skipped silently, whereas Unity's SendMessage by
			// default logs an error when nothing receives it.
			foreach (var b in components.OfType<MonoBehaviour>().ToList()) b.Call(methodName, value);
		}

		internal override void Remove()
		{
			base.Remove();
			Engine.objects.Remove(this);
			foreach (var c in components)
			{
				c.destroyed = true;
				(c as MonoBehaviour)?.Stop();
			}
		}

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Light light => GetComponent<Light>();
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public bool active { get => gameObject.active; set => gameObject.active = value; }

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public Light light => gameObject.light;
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public ParticleEmitter particleEmitter => gameObject.GetComponent<ParticleEmitter>();

		internal virtual Component CopyTo(GameObject copy)
		{
			var c = (Component)MemberwiseClone();
			c.gameObject = copy;
			return c;
		}

		internal override void Remove()
		{
			base.Remove();
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			set
			{
				if (on == value) return;
				on = value;
				if (value && gameObject.activeSelf) (this as MonoBehaviour)?.Wake();
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		class Routine { public IEnumerator steps; public object wait; public int frame; }
		class Repeat { public string method; public float time, rate; }

		bool awake;
		internal bool started;
		List<Routine> routines = new List<Routine>();
		List<Repeat> repeats = new List<Repeat>();

		/// <summary>Awake and Main the first time, then OnEnable, as the object or script is switched on.</summary>
		internal void Wake()
		{
			if (!awake) { awake = true; Call("Awake"); Call("Main"); }
			if (enabled) Call("OnEnable");
		}

		internal void Stop() => routines.Clear();

		internal void Call(string method, object value = null)
		{
			var m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var result = m?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { value }, null);
			if (result is IEnumerator steps) StartCoroutine(steps);
		}

		public void StartCoroutine(IEnumerator routine)
		{
			var r = new Routine { steps = routine };
			routines.Add(r);
			Resume(r);
		}

		/// <summary>By name: a method that returns no IEnumerator is simply called.</summary>
		public void StartCoroutine(string methodName) => Call(methodName);

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			repeats.Add(new Repeat { method = methodName, time = Time.time + time, rate = repeatRate });

		void Resume(Routine r)
		{
			if (r.steps.MoveNext()) { r.wait = r.steps.Current; r.frame = Engine.frame; }
			else routines.Remove(r);
		}

		/// <summary>Resumes the coroutines and invokes that are due.</summary>
		internal void Tick()
		{
			foreach (var r in routines.ToList())
			{
				// A WaitForSeconds fixes its end time when it is made, so yielding the same
				// instance again does not wait anew, unlike Unity, which counts from each yield.
				bool due = r.wait is WaitForSeconds w ? Time.time >= w.time : !(r.wait is AsyncOperation op) || op.isDone;
				if (routines.Contains(r) && r.frame < Engine.frame && due) Resume(r);
			}
			foreach (var i in repeats.Where(i => Time.time >= i.time).ToList())
			{
				i.time += i.rate;
				Call(i.method);
			}
		}

		internal override Component CopyTo(GameObject copy)
		{
			var b = (MonoBehaviour)base.CopyTo(copy);
			b.awake = b.started = false;
			b.routines = new List<Routine>();
			b.repeats = new List<Repeat>();
			return b;
		}
	}

	public class WaitForSeconds
	{
		internal float time;

		public WaitForSeconds(float seconds) => time = Time.time + seconds;
	}

	public class AsyncOperation
	{
		internal string level;
		public bool isDone;
	}

	public static class Time
	{
		public static float timeScale = 1f, deltaTime, time;
	}

	public static class Input
	{
		public static bool GetButtonDown(string buttonName) => Engine.down.Contains(buttonName);
	}

	/// <summary>No scenes are written: loading a level records its name.</summary>
	public static class Application
	{
		public static string loadedLevelName, openedURL;

		/// <summary>
		/// Only the name is recorded and no objects are removed, while Unity unloads the current
		/// scene's objects and loads the new scene.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { level = name };
			Engine.loading.Add(op);
			return op;
		}

		public static void OpenURL(string url)
		{
			// Opening a link here only records and prints it; Unity hands it to the system.
			openedURL = url;
			Console.WriteLine("OpenURL " + url);
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints, kept in memory and cleared by Engine.Reset; Unity stores its prefs on the
		/// device across runs.
		/// </summary>
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => ints[key] = value;

		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>The device: vibrating does nothing here.</summary>
	public static class Handheld
	{
		public static void Vibrate() { }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);

		/// <summary>
		/// The float range excludes max here; Unity's float Random.Range includes it.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public class Transform : Component
	{
		public Vector3 position, localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation = Quaternion.identity;

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulerAngles) => rotation = rotation * Quaternion.Euler(eulerAngles);
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Light : Behaviour
	{
		public float intensity = 1f;
	}

	public class Animation : Behaviour
	{
		string clip;

		/// <summary>
		/// A played clip counts as playing until another is played, since nothing here ends it;
		/// Unity's clips stop at their length unless they loop.
		/// </summary>
		public void Play(string animation) => clip = animation;

		public void CrossFade(string animation) => clip = animation;

		public bool IsPlaying(string name) => clip == name;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true once set; Unity clears it when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;

		/// <summary>Leaves a "One shot audio" object with the clip at that place.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			var source = new GameObject("One shot audio").AddComponent<AudioSource>();
			source.transform.position = position;
			source.clip = clip;
			source.Play();
		}
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUIStyle
	{
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	/// <summary>A box of the object's scale around its position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class CharacterController : Collider
	{
		public Vector3 velocity;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider along the ray; one that holds the origin is passed over.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			// Every enabled collider, whatever its type, is tested as an axis-aligned box from
			// position and localScale, with rotation ignored and no distance limit; Unity uses
			// each collider's own shape and rotation.
			foreach (var c in Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled))
			{
				N.Vector3 o = origin, d = direction, half = (N.Vector3)c.transform.localScale / 2, p = c.transform.position;
				N.Vector3 a = (p - half - o) / d, b = (p + half - o) / d;
				float near = Math.Max(Math.Max(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y)), Math.Min(a.Z, b.Z));
				float far = Math.Min(Math.Min(Math.Max(a.X, b.X), Math.Max(a.Y, b.Y)), Math.Max(a.Z, b.Z));
				if (near > 0 && near <= far && near < nearest) { nearest = near; hitInfo.collider = c; }
			}
			return hitInfo.collider is object;
		}
	}

	public struct Particle
	{
		public float energy;
		public Vector3 position;
	}

	public class ParticleEmitter : Component
	{
		Particle[] list = new Particle[0];
		public float maxEnergy;

		/// <summary>A copy: changes count once the array is written back.</summary>
		public Particle[] particles { get => (Particle[])list.Clone(); set => list = value; }

		public int particleCount => list.Length;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 down => new Vector3(0f, -1f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);

		public float sqrMagnitude => x * x + y * y + z * z;

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var step = target - current;
			float distance = (float)Math.Sqrt(step.sqrMagnitude);
			return distance <= maxDistanceDelta ? target : current + step * (maxDistanceDelta / distance);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	/// <summary>Rotations, done with System.Numerics (the same numbers as Unity's left-handed axes).</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		Quaternion(N.Quaternion q) { x = q.X; y = q.Y; z = q.Z; w = q.W; }

		N.Quaternion Numerics => new N.Quaternion(x, y, z, w);

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		/// <summary>Turns z toward forward, with x to the right of up.</summary>
		public static Quaternion LookRotation(Vector3 forward) =>
			new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -(N.Vector3)forward, N.Vector3.UnitY)));

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
			new Quaternion(N.Quaternion.Slerp(a.Numerics, b.Numerics, Math.Clamp(t, 0f, 1f)));

		/// <summary>Degrees about z, then x, then y.</summary>
		public static Quaternion Euler(Vector3 euler) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(euler.y * MathF.PI / 180f, euler.x * MathF.PI / 180f, euler.z * MathF.PI / 180f));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.Numerics * b.Numerics);

		public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.Numerics);
	}
}
