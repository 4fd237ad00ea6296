/*
 * Checks the small per-object scripts by running simulated time and reading back time scale, saved
 * prefs, light intensity, transforms and which objects still exist. Each test builds its scripts
 * with the Scene helpers and then samples state at chosen times, so one timing lies between two
 * Run calls. Footsteps and splashes are found by the name of the object they create.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SmallScriptTests : Scene
{
	[Fact]
	public void TimeScaleScripts()
	{
		Script<time>();
		Engine.Step();
		// time sets the scale to 0.1 within one frame. time2 raises it to 0.5 somewhere between
		// 0.9 s and 1.1 s after it starts.
		Assert.Equal(0.1f, Time.timeScale);
		Script<time2>();
		Engine.Run(0.9f);
		Assert.Equal(0.1f, Time.timeScale);
		Engine.Run(0.2f);
		Assert.Equal(0.5f, Time.timeScale);

		var slow = Script<time3>();
		Engine.Run(0.1f);
		// onoff gets time3's object. Once it exists, the scale is 1 and onoff's own object is off.
		// The scale stays 1 at 0.18 s and is 0.05 by 0.22 s.
		var onoff = Script<onoff>(s => s.timetime = slow.gameObject);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(onoff.gameObject.activeSelf);
		Engine.Run(0.08f);
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(0.04f);
		Assert.Equal(0.05f, Time.timeScale);
	}

	[Fact]
	public void CheckpointSettings()
	{
		// ads starts at 1 so the test can see the checkpoint scripts write 0 to it. set_check
		// writes 666 to checkpoint_hotel, and the later pair writes 0.
		PlayerPrefs.SetInt("ads", 1);
		Script<set_check>();
		Engine.Step();
		Assert.Equal(666, PlayerPrefs.GetInt("checkpoint_hotel"));
		Script<set_check1>();
		Script<set_check2>();
		Engine.Step();
		Assert.Equal(0, PlayerPrefs.GetInt("checkpoint_hotel", -1));
		Assert.Equal(0, PlayerPrefs.GetInt("ads"));
	}

	[Fact]
	public void LightsFlicker()
	{
		var light = Script<flicker>(null, typeof(Light)).light;
		var changes = new List<(float time, float intensity)>();
		// Each frame in which the intensity changed is recorded. The asserts then need at least 11
		// changes, alternating 0 and 3.79 and starting with 0, and each change must come 0.1 to
		// 0.54 s after the one before. The first change is measured from time 0.
		for (int i = 0; i < 500; i++)
		{
			float before = light.intensity;
			Engine.Step();
			if (light.intensity != before) changes.Add((Time.time, light.intensity));
		}
		Assert.True(changes.Count > 10);
		for (int i = 0; i < changes.Count; i++)
		{
			Assert.Equal(i % 2 == 0 ? 0f : 3.79f, changes[i].intensity);
			Assert.InRange(changes[i].time - (i == 0 ? 0f : changes[i - 1].time), 0.1f, 0.54f);
		}

		var light1 = Script<flicker1>(null, typeof(Light)).light;
		// flicker1 keeps 2 until 1.7 s and sets 10 by 1.8 s. It then reads 0 at 3.5 s and 8 at 5.2
		// s.
		light1.intensity = 2f;
		Engine.Run(1.7f);
		Assert.Equal(2f, light1.intensity);
		Engine.Run(0.1f);
		Assert.Equal(10f, light1.intensity);
		Engine.Run(1.7f);
		Assert.Equal(0f, light1.intensity);
		Engine.Run(1.7f);
		Assert.Equal(8f, light1.intensity);
	}

	[Fact]
	public void Movers()
	{
		var down = Script<move_down>().transform;
		var still = Script<alwaysmove>().transform;
		still.position = new Vector3(1f, 2f, 3f);
		// The target lies along +x, which is 90 degrees of yaw from +z. After one frame the facing
		// has turned 9 degrees, and after about 2.9 s it has turned the full 90.
		var look = Script<lookat>(s => { s.myTransform = s.transform; s.target = new GameObject().transform; });
		look.target.position = new Vector3(10f, 0f, 0f);
		var body = Script<rigid>(null, typeof(Rigidbody)).rigidbody;
		// Set kinematic by the test. rigid must leave it kinematic for about 2.9 s and clear it by
		// about 3.1 s.
		body.isKinematic = true;

		Engine.Step();
		var facing = look.myTransform.rotation * Vector3.forward;
		Assert.Equal(9.0, Math.Atan2(facing.x, facing.z) * 180 / Math.PI, 2);
		Engine.Run(0.98f);
		Assert.Equal(-0.45f, down.position.y, 4);
		Assert.Equal("(1.00, 2.00, 3.00)", still.position.ToString());
		Engine.Run(1.9f);
		facing = look.myTransform.rotation * Vector3.forward;
		Assert.Equal(90.0, Math.Atan2(facing.x, facing.z) * 180 / Math.PI, 1);
		Assert.True(body.isKinematic);
		Engine.Run(0.2f);
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void ObjectsRemoveThemselvesUnlessSwitchedOff()
	{
		var self = Script<destroy_self>().gameObject;
		var self1 = Script<destroy_self1>(s => s.other_Object = Obj(true));
		var self2 = Script<destroy_self2>().gameObject;
		var self3 = Script<destroy_self3>().gameObject;
		var self3off = Script<destroy_self3>().gameObject;
		var self4 = Script<destroy_self4>(s => s.other_Object = Obj(true));
		var self5 = Script<destroy_self5>().gameObject;
		var self6 = Script<destroy_self6>().gameObject;

		// Elapsed times are checked in turn: self and self5 go between 0.5 and 0.7 s, and self4
		// and its other object by 1.1 s. self6 is switched off, not destroyed, by 2.1 s, and self2
		// is gone by 4.1 s.
		Engine.Run(0.5f);
		Assert.True(self != null && self5 != null);
		Engine.Run(0.2f);
		Assert.True(self == null && self5 == null && self4 != null);
		Engine.Run(0.4f);
		Assert.True(self4 == null && self4.other_Object == null);
		Engine.Run(1f);
		Assert.True(self6 != null && !self6.activeSelf);
		Engine.Run(2f);
		Assert.True(self2 == null && self1 != null);
		// Switched off at 4.1 s. It outlives the active self3, which is gone by 16.1 s, so an
		// object that is off is not removed.
		self3off.SetActive(false);
		Engine.Run(6f);
		Assert.True(self1 == null && self1.other_Object == null && self3 != null);
		Engine.Run(6f);
		Assert.True(self3 == null && self3off != null);
	}

	[Fact]
	public void FootstepsSoundOnTheGroundWhileWalking()
	{
		var clips = new[] { new AudioClip(), new AudioClip() };
		var walker = Script<fooooot>(s => s.Steps = clips, typeof(CharacterController));
		var controller = walker.gameObject.GetComponent<CharacterController>();
		walker.transform.position = new Vector3(0f, 2f, 0f);
		var ground = new GameObject { tag = "ground" }.AddComponent<Collider>().transform;
		ground.localScale = new Vector3(100f, 1f, 100f);
		// fooooot sets the listener volume to 0.5 as soon as it starts.
		Assert.Equal(0.5f, AudioListener.volume);

		controller.velocity = new Vector3(1f, 0f, 0f);
		// At speed 1 the first step sound appears between 0.98 s and 1.02 s. It plays one of the
		// given clips at the walker's position.
		Engine.Run(0.98f);
		Assert.Null(GameObject.Find("One shot audio"));
		Engine.Run(0.04f);
		var step = GameObject.Find("One shot audio");
		Assert.Contains(step.audio.clip, clips);
		Assert.Equal("(0.00, 2.00, 0.00)", step.transform.position.ToString());

		UnityEngine.Object.Destroy(step);
		// At speed 0.3 no step sounds within 0.6 s.
		controller.velocity = new Vector3(0.3f, 0f, 0f);
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("One shot audio"));

		controller.velocity = new Vector3(1f, 0f, 0f);
		// An untagged collider placed between the walker and the "ground" collider blocks the
		// step. Once it is switched off, steps sound again.
		var rug = new GameObject().AddComponent<Collider>().transform;
		rug.position = new Vector3(0f, 1f, 0f);
		Engine.Run(0.6f);
		Assert.Null(GameObject.Find("One shot audio"));
		rug.gameObject.SetActive(false);
		Engine.Run(0.6f);
		Assert.NotNull(GameObject.Find("One shot audio"));
	}

	[Fact]
	public void HotParticlesSplash()
	{
		var splash = new GameObject("splash").transform;
		var emitter = Script<SplashScript_Legacy>(s => s.splash = splash, typeof(ParticleEmitter)).particleEmitter;
		emitter.maxEnergy = 1f;
		emitter.particles = new[] { new Particle { energy = 0.5f }, new Particle { energy = 2f, position = new Vector3(1f, 2f, 3f) } };
		// A particle whose energy, 2, is above maxEnergy, 1, gets a splash clone at its position
		// and has its energy set to 0. The particle at 0.5 is left alone. The clone still exists
		// at 0.46 s and is gone by 0.52 s.
		Engine.Step();
		var copy = GameObject.Find("splash(Clone)");
		Assert.Equal("(1.00, 2.00, 3.00)", copy.transform.position.ToString());
		Assert.Equal(new[] { 0.5f, 0f }, Array.ConvertAll(emitter.particles, p => p.energy));
		Engine.Run(0.46f);
		Assert.True(copy != null);
		Engine.Run(0.06f);
		Assert.True(copy == null);
	}
}
