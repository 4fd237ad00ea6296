/*
 * Plays the wolf hunt and the key doors through tap messages sent straight to the objects. Each
 * wolf carries a collider, a foolllow that chases the player, and a Gesture that OnTap receives.
 * The two score systems count the shot wolves, and the test times when each one hands over to the
 * next scene.
 */
using System;
using TouchScript.Gestures;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WolfAndKeyTests : Scene
{
	/// <summary>
	/// dynamic lets one builder fill pickax and pickax1, which use the same field names. The extra
	/// components are added before the script, so they exist when it starts.
	/// </summary>
	static GameObject Wolf<T>(Transform player) where T : MonoBehaviour
	{
		return Script<T>(s =>
		{
			dynamic shot = s;
			shot.wolf_alive = Obj(true); shot.wolf_dead = Obj(); shot.flare = Obj(); shot.gunshot = Sound(); shot.maincam = Cam();
			var follow = s.gameObject.GetComponent<foolllow>();
			follow.target = player;
			follow.speed = 2f;
		}, typeof(Collider), typeof(foolllow), typeof(Gesture)).gameObject;
	}

	static void Tap(GameObject target) => target.SendMessage("OnTap", target.GetComponent<Gesture>());

	[Fact]
	public void ShotWolfStopsDiesAndScores()
	{
		var score = Script<ScoreSystem1>(s => s.txt = new GameObject().AddComponent<Text>());
		var player = new GameObject().transform;
		player.position = new Vector3(0f, 0f, 10f);
		var wolf = Wolf<pickax>(player);
		var shot = wolf.GetComponent<pickax>();
		Engine.Run(0.5f);
		// The player is 10 units away on z and speed is 2, so after 0.5 s the wolf has moved 2 ×
		// 0.5 = 1 to z = 1.
		Assert.Equal(1f, wolf.transform.position.z, 3);
		Assert.Equal("0/5", score.txt.text);

		// A tap switches the collider off and shows the flare with the gunshot. The flare lasts
		// past 0.06 s and is gone by 0.12 s, and at that point the live wolf swaps for the dead
		// one.
		Tap(wolf);
		Assert.False(wolf.collider.enabled);
		Assert.True(shot.flare.activeSelf && shot.gunshot.audio.isPlaying);
		Engine.Run(0.06f);
		Assert.True(shot.flare.activeSelf && shot.wolf_alive.activeSelf);
		Engine.Run(0.06f);
		Assert.True(!shot.flare.activeSelf && !shot.wolf_alive.activeSelf && shot.wolf_dead.activeSelf);
		float z = wolf.transform.position.z;
		Engine.Run(1f);
		// A shot wolf stops chasing and adds one to the count. It is destroyed within the next 7
		// s.
		Assert.Equal(z, wolf.transform.position.z);
		Assert.Equal("1/5", score.txt.text);
		Assert.True(wolf != null);
		Engine.Run(7f);
		Assert.True(wolf == null);
	}

	[Fact]
	public void ScoreMarksEndTheWolfHunts()
	{
		var first = Script<ScoreSystem1>(s =>
		{
			s.txt = new GameObject().AddComponent<Text>(); s.revolver = Obj(true); s.maincam = Cam(); s.mancam = Cam(false);
			s.canvo = Obj(true); s.talk = Obj(); s.guy1 = Obj(true); s.guy2 = Obj();
		});
		var second = Script<ScoreSystem2>(s => { s.txt = new GameObject().AddComponent<Text>(); s.canvo = Obj(true); });
		var player = new GameObject().transform;
		Engine.Step();
		// 5 pickax wolves fill ScoreSystem1's 5/5, and 10 pickax1 wolves fill ScoreSystem2's
		// 10/10.
		for (int i = 0; i < 5; i++) Tap(Wolf<pickax>(player));
		for (int i = 0; i < 10; i++) Tap(Wolf<pickax1>(player));
		Engine.Run(1.9f);
		Assert.Equal("5/5", first.txt.text);
		Assert.Equal("10/10", second.txt.text);
		Assert.True(first.maincam.active && first.canvo.activeSelf && second.canvo.activeSelf);
		// The handover happens between 1.9 s and 2.1 s. It swaps cameras, shows the talk, hides
		// the revolver and both canvo objects, and swaps guy1 for guy2.
		Engine.Run(0.2f);
		Assert.True(!first.maincam.active && first.mancam.active && first.talk.activeSelf && !first.revolver.activeSelf);
		Assert.True(!first.canvo.activeSelf && !first.guy1.activeSelf && first.guy2.activeSelf);
		Assert.False(second.canvo.activeSelf);

		// Each won runs once: the camera that the talk gives back, and a canvo shown again, stay.
		first.mancam.active = false; first.maincam.active = true; second.canvo.SetActive(true);
		Engine.Run(0.1f);
		Assert.True(first.maincam.active && !first.mancam.active && second.canvo.activeSelf);
	}

	[Fact]
	public void KeysOpenTheDoors()
	{
		var key1 = Script<key_1>(s => { s.door_closed = Obj(true); s.door_open = Obj(); s.zombie = Obj(); }, typeof(Renderer), typeof(Gesture));
		Tap(key1.gameObject);
		// The door is destroyed on the next frame, not during the tap.
		Assert.True(key1.door_closed != null);
		Engine.Step();
		Assert.True(key1.door_closed == null && key1.door_open.activeSelf && key1.zombie.activeSelf);
		Assert.False(key1.gameObject.renderer.enabled);

		var key2 = Script<key_2>(s => { s.door_closed = Obj(true); s.door_open = Obj(); s.zombie = Obj(); s.rulzombie = Obj(); }, typeof(Renderer), typeof(Gesture));
		Tap(key2.gameObject);
		// key_2 hides its renderer and shows rulzombie at once. It keeps the door until between
		// 0.9 s and 1.1 s, then opens the door, shows the zombie and switches its own object off.
		Engine.Run(0.9f);
		Assert.True(!key2.gameObject.renderer.enabled && key2.rulzombie.activeSelf);
		Assert.True(key2.door_closed != null && !key2.door_open.activeSelf && !key2.zombie.activeSelf);
		Engine.Run(0.2f);
		Assert.True(key2.door_closed == null && key2.door_open.activeSelf && key2.zombie.activeSelf);
		Assert.False(key2.gameObject.activeSelf);
	}
}
