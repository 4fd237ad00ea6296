/*
 * Plays the timed cutscene and trigger scripts on the stub engine. Each test fills a script's
 * fields through the helpers inherited from Scene, then advances game time with Engine.Step (one
 * 0.02 s frame scaled by Time.timeScale) or Engine.Run. It then asserts which cameras, objects and
 * sounds are on at chosen moments, most of them on both sides of a script's wait. Where one test
 * plays several scenes, Engine.Reset comes between them so that objects, pending destroys, time,
 * scale and prefs from one scene do not carry into the next.
 */
using System;
using UnityEngine;
using Xunit;

public class CutsceneTests : Scene
{
	[Fact]
	public void LastPartMovesTheChairAndEnds()
	{
		Time.timeScale = 0.1f;
		var chair = Sound();
		chair.AddComponent<move_forward>().enabled = false;
		var end = Script<last_part>(s =>
		{
			s.girl_cam1 = Cam(false); s.girl_cam2 = Cam(false); s.norm_girl = Obj(true); s.neck_girl = Obj(); s.shoot_cam = Obj();
			s.txt = Obj(); s.flare = Obj(); s.gunshot = Sound(); s.emptysound = Sound(); s.chair = chair; s.endcam = Cam(false); s.endtxt = Obj();
		});
		// The first Step runs at the 0.1 scale set above, so Time.time is 0.02 × 0.1 = 0.002
		// afterwards; the test expects last_part to have put the scale back to 1 in that frame.
		Engine.Step();
		Assert.Equal(1f, Time.timeScale);
		Assert.True(end.girl_cam1.active && end.txt.activeSelf && !end.norm_girl.activeSelf && end.neck_girl.activeSelf);
		// Run(5.1f) is 255 frames, 5.102 s in all; the chair has not moved yet, so move_forward is
		// still off.
		Engine.Run(5.1f);
		Assert.True(!end.girl_cam1.active && end.girl_cam2.active);
		Assert.Equal(0f, chair.transform.position.z);
		Engine.Run(6f);
		Assert.True(chair.audio.isPlaying && end.shoot_cam.activeSelf);
		float z = chair.transform.position.z;
		Assert.True(z > 0f);
		// By 14.402 s the end shots have fired, and endtxt must still be off; it shows by 14.902
		// s.
		Engine.Run(3.3f);
		Assert.True(chair.transform.position.z > z);
		Assert.True(end.emptysound.audio.isPlaying && end.gunshot.audio.isPlaying && end.flare.activeSelf && end.endcam.active);
		Assert.False(end.endtxt.activeSelf);
		Engine.Run(0.5f);
		Assert.True(end.endtxt.activeSelf);
	}

	/// <summary>
	/// An object with an Animation, so a test can ask which clip a script played.
	/// </summary>
	static GameObject Actor() => new GameObject().AddComponent<Animation>().gameObject;

	[Fact]
	public void TimedCutscenesRunToTheirEnds()
	{
		var gate = Script<Part_2>(s =>
		{
			s.girlcam = Cam(); s.noisecam = Cam(false); s.maincam = Cam(false); s.zombie = Actor(); s.girl = Actor();
			s.gate_closed = Obj(true); s.gate_open = Obj(); s.txt = Obj();
		});
		Engine.Run(1.1f);
		Assert.True(gate.zombie.animation.IsPlaying("attck02"));
		Engine.Run(8.7f);
		Assert.True(gate.gate_closed.activeSelf && gate.girl.animation.IsPlaying("f02_thrown_20"));
		Engine.Run(0.6f);
		// Destroyed objects compare equal to null in the stub engine, so this checks that the girl
		// and the zombie were destroyed.
		Assert.True(gate.girl == null && gate.zombie == null && gate.txt.activeSelf && gate.maincam.active && !gate.noisecam.active);
		Assert.True(!gate.gate_closed.activeSelf && gate.gate_open.activeSelf);

		Engine.Reset();
		var attack = Script<time1>(s =>
		{
			s.maincam = Cam(); s.realmaincam = Cam(false); s.static_cam = Cam(false); s.blood = Obj(); s.zombie = Actor(); s.txt = Obj();
			s.level_1 = Obj(true); s.level_1_ob = Obj(true); s.basement = Obj(true); s.basement_ob = Obj(true); s.wake_cam = Cam(false); s.fire = Obj();
		});
		Engine.Step();
		Assert.True(attack.zombie.animation.IsPlaying("attck01") && attack.static_cam.active && !attack.maincam.active);
		Engine.Run(9.5f);
		Assert.True(attack.blood.activeSelf && attack.wake_cam.active && attack.fire.activeSelf && attack.txt.activeSelf);
		Assert.True(attack.level_1 == null && attack.basement_ob == null && attack.zombie == null);
		Engine.Run(0.7f);
		Assert.True(!attack.wake_cam.active && attack.realmaincam.active && !attack.gameObject.activeSelf);
		Assert.Equal(120f, attack.realmaincam.fieldOfView);

		Engine.Reset();
		var last = Script<last_10>(s => { s.mancam = Cam(); s.maincam = Obj(); s.revolver = Obj(true); s.spirits = Obj(); s.txt = Obj(); });
		var wake = Script<wake>(s => { s.fm = Cam(); s.main = Obj(); });
		Engine.Run(0.9f);
		Assert.True(last.maincam.activeSelf && !last.revolver.activeSelf && last.spirits.activeSelf && last.mancam.active && !last.txt.activeSelf);
		Engine.Run(0.1f);
		Assert.True(last.txt.activeSelf && !last.mancam.active);
		Engine.Run(9.1f);
		Assert.True(!wake.fm.active && wake.main.activeSelf);

		Engine.Reset();
		var plane = Script<flyplane>().transform;
		Engine.Run(1f);
		Assert.Equal(0.7f, Time.timeScale);
		Assert.Equal(50f, plane.position.z, 3);
		// The rotated up vector's angle from y, turned to degrees with the sign flipped, is the
		// roll about z; after one second the plane must be tilted 50 degrees.
		Assert.Equal(50f, (float)(Math.Atan2((plane.rotation * Vector3.up).x, (plane.rotation * Vector3.up).y) * -180 / Math.PI), 2);
		Engine.Run(5f);
		// The z taken after six seconds must match the z one second later, so the plane has
		// stopped by then.
		float z = plane.position.z;
		Engine.Run(1f);
		Assert.Equal(z, plane.position.z);
	}

	[Fact]
	public void TriggersSwitchCamerasAndObjectsForThePlayerOnly()
	{
		var talk = Script<Talk_girl>(s => { s.maincam = Cam(); s.girlcam = Cam(false); s.talk = Obj(); s.key = Obj(); });
		var part3 = Script<part_3>(s => { s.old_girl = Obj(true); s.new_girl = Obj(); s.maincam = Cam(); s.girlcam = Cam(false); s.txt = Obj(); });
		var part4 = Script<part_4>(s => { s.maincam = Cam(); s.zombiecam = Cam(false); s.talk = Obj(); });
		var wave = Script<first_wave1>(s => { s.gun = Obj(); s.wolf = Obj(); s.chatchat = Obj(true); s.canvo = Obj(); s.door = Obj(); });
		var other = Script<activate_other>(s => s.other_object = Obj());
		var sound = Script<play_sound>(null, typeof(AudioSource));
		var door = Script<door>();
		var scare = Script<scare_spot>(s => { s.maincam = Cam(); s.noisecam = Cam(false); s.scarecam = Cam(false); s.scare_sound = Sound(); });
		var scare1 = Script<scare_spot1>(s => { s.maincam = Cam(); s.noisecam = Cam(); s.scarecam = Cam(false); s.scare_sound = Sound(); });
		var triggers = new Component[] { talk, part3, part4, wave, other, sound, door, scare, scare1 };

		// Triggered by an object not tagged Player, every script must leave its scene as it was,
		// even after 20 s.
		foreach (var t in triggers) Enter(t, "Untagged");
		Engine.Run(20f);
		Assert.True(talk.maincam.active && part3.old_girl.activeSelf && part4 != null && !wave.door.activeSelf && !other.other_object.activeSelf);
		Assert.True(!sound.gameObject.audio.isPlaying && Application.loadedLevelName == null && !scare.scare_sound.audio.isPlaying && scare1.gameObject.activeSelf);

		foreach (var t in triggers) Enter(t);
		Assert.True(!part4.maincam.active && part4.zombiecam.active && part4.talk.activeSelf);
		Assert.True(wave.door.activeSelf && !wave.chatchat.activeSelf && wave.wolf.activeSelf && wave.canvo.activeSelf && wave.gun.activeSelf);
		Assert.True(other.other_object.activeSelf && sound.gameObject.audio.isPlaying);
		Assert.Equal("load_level_2", Application.loadedLevelName);
		Engine.Step();
		// part_4 is gone only after a Step, because Destroy takes effect at the end of a frame.
		Assert.True(part4 == null);
		Assert.True(talk.maincam.active && !part3.new_girl.activeSelf);
		Engine.Run(1f);
		Assert.True(!talk.maincam.active && talk.girlcam.active && talk.talk.activeSelf && talk.key.activeSelf && !talk.gameObject.activeSelf);
		Assert.True(!part3.old_girl.activeSelf && part3.new_girl.activeSelf && !part3.maincam.active && part3.girlcam.active && part3.txt.activeSelf);
		Assert.True(scare.maincam.active && scare1.maincam.active);
		Engine.Run(19.5f);
		// dynamic reads the same-named fields of the two unrelated scare scripts in one loop.
		foreach (var s in new dynamic[] { scare, scare1 })
		{
			Assert.True(s.maincam.active && !s.noisecam.active && !s.scarecam.active && s.scare_sound.audio.isPlaying);
			Assert.False(s.gameObject.activeSelf);
		}
	}

	[Fact]
	public void SwitchedOnEventsWaitForTheTimeScale()
	{
		// At scale 0 each frame's deltaTime is 0, so Time.time stays at 0 through the Run below
		// and change_cam's timed step cannot come.
		Time.timeScale = 0f;
		var change = Script<change_cam>(s => { s.maincam = Cam(false); s.keycam = Cam(); s.txt = Obj(); });
		Engine.Run(3f);
		Assert.True(change.keycam.active && !change.txt.activeSelf);

		var wave = Script<first_wave>(s =>
		{
			s.playercam = Obj(); s.playercamcam = Cam(false); s.playercam_og = Obj(true); s.mancam = Cam(); s.wolfcam2 = Cam();
			s.gun = Obj(); s.wolf = Obj(); s.chatchat = Obj(true); s.gunob = Obj(true); s.canvo = Obj();
		});
		// Switching first_wave on must restore the time scale to 1 at once, before any Step.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(!wave.chatchat.activeSelf && wave.wolf.activeSelf && !wave.playercam_og.activeSelf && !wave.mancam.active && wave.canvo.activeSelf);
		Assert.True(!wave.wolfcam2.active && wave.playercam.activeSelf && wave.playercamcam.active && wave.gun.activeSelf);
		Engine.Step();
		Assert.True(wave.gunob == null);
		// From here game time advances: txt is still off at 1.92 s and on by 2.12 s.
		Engine.Run(1.9f);
		Assert.False(change.txt.activeSelf);
		Engine.Run(0.2f);
		Assert.True(change.maincam.active && !change.keycam.active && change.txt.activeSelf);
	}

	[Fact]
	public void SeenTubeZoomsTheCamera()
	{
		var camera = new GameObject().AddComponent<Camera>();
		var fov = camera.gameObject.AddComponent<FOV>();
		fov.zoom = 20f;
		fov.speed = 5f;
		// While disabled, FOV gets no Update until the tube's visibility enables it.
		fov.enabled = false;
		var tube = Script<view_tube>(s => { s.scare_sound1 = Sound(); s.cam = camera.gameObject; });
		Engine.Run(0.5f);
		Assert.Equal(60f, camera.fieldOfView);

		tube.gameObject.SendMessage("OnBecameVisible");
		Assert.True(tube.scare_sound1.audio.isPlaying && fov.enabled);
		// Each frame closes 5 × 0.02 = 0.1 of the gap, so after five frames the view is 20 + 40 ×
		// 0.9⁵ ≈ 43.6 degrees.
		Engine.Run(0.1f);
		Assert.InRange(camera.fieldOfView, 21f, 59f);
		Engine.Run(3f);
		// After 155 frames the gap is 40 × 0.9¹⁵⁵, far below 0.05, so the view reads 20 to one
		// decimal.
		Assert.Equal(20f, camera.fieldOfView, 1);
	}
}
