/*
 * Drives the dialogue scripts through the stub engine. A trigger from the player starts a
 * conversation, and each Fire1 press either finishes the line being typed or moves on to the next
 * line. The press after the last line sets off the script's outcome. The first test follows one
 * conversation letter by letter; the second talks each other NPC through a single line and checks
 * what it switched on, off or destroyed.
 */
using System;
using UnityEngine;
using Xunit;

public class DialogueTests : Scene
{
	[Fact]
	public void DialogueTypesSkipsAndEndsInTheFight()
	{
		var npc = Script<NPCscript>(s =>
		{
			s.talkTextGUI = new GameObject().AddComponent<GUIText>();
			s.talkLines = new[] { "Hello", "Run" };
			s.textScrollSpeed = 10;
			s.attack_1 = Obj();
			s.checkcam = Obj(true);
			s.maincam = Cam();
			s.mancam = Cam(false);
		});
		var text = npc.talkTextGUI;

		Fire();
		Assert.Null(text.text);
		// A collider not tagged as the player must not start the talk.
		Enter(npc, "Untagged");
		Assert.Null(text.text);

		Enter(npc);
		Assert.Equal("H", text.text);
		Assert.False(npc.checkcam.activeSelf);
		Assert.False(npc.maincam.active);
		Assert.True(npc.mancam.active);
		// At speed 10 the first letter shows on entering and the second by 0.14 s, seven frames
		// later.
		Engine.Run(0.14f);
		Assert.Equal("He", text.text);

		// A press while a line types shows it whole; the next press starts the following line.
		Fire();
		Assert.Equal("Hello", text.text);
		Fire();
		Assert.Equal("R", text.text);
		Engine.Run(0.5f);
		Assert.Equal("Run", text.text);
		Assert.False(npc.attack_1.activeSelf);

		Fire();
		Assert.Equal(string.Empty, text.text);
		Assert.True(npc.attack_1.activeSelf);
	}

	static T Npc<T>(Action<T> set) where T : MonoBehaviour => Script<T>(s =>
	{
		// The NPC scripts share these field names but no common type, so the fields are set by
		// reflection.
		typeof(T).GetField("talkTextGUI").SetValue(s, new GameObject().AddComponent<GUIText>());
		typeof(T).GetField("talkLines").SetValue(s, new[] { "ok" });
		typeof(T).GetField("textScrollSpeed").SetValue(s, 20);
		set(s);
	});

	/// <summary>
	/// The one-word line has typed out within 0.2 s, so the single press ends the talk.
	/// </summary>
	static void Talk(Component npc)
	{
		Enter(npc);
		Engine.Run(0.2f);
		Fire();
	}

	[Fact]
	public void EachDialogueSetsOffItsOutcome()
	{
		var n1 = Npc<NPCscript1>(s => { s.maincam = Cam(false); s.mancam = Cam(); s.guy1 = Obj(true); s.guy2 = Obj(); s.attack = Obj(); });
		Talk(n1);
		Assert.True(n1.maincam.active && !n1.mancam.active && !n1.guy1.activeSelf && n1.guy2.activeSelf && n1.attack.activeSelf);

		var n2 = Npc<NPCscript2>(s =>
		{
			s.mancam = Cam(); s.mancam2 = Cam(false); s.guy1 = Obj(true); s.guy2 = Obj();
			s.guy3 = Obj(); s.gun = Obj(); s.flare = Obj(); s.attack = Obj();
		});
		Enter(n2);
		Assert.True(!n2.guy1.activeSelf && n2.guy2.activeSelf);
		Engine.Run(0.2f);
		Fire();
		Assert.True(n2.guy1 == null && n2.guy2 == null);
		Assert.True(!n2.mancam.active && n2.mancam2.active && n2.guy3.activeSelf && n2.gun.activeSelf && n2.flare.activeSelf && n2.attack.activeSelf);

		var n3 = Npc<NPCscript3_girl>(s => { s.talksphere = Obj(true); s.girlcam = Cam(); s.keycam = Cam(false); });
		Talk(n3);
		Assert.True(!n3.talksphere.activeSelf && !n3.girlcam.active && n3.keycam.active);

		var n4 = Npc<NPCscript4_girl1>(s => { s.zombie = Obj(); s.p2a = Obj(); });
		Talk(n4);
		Assert.True(n4.zombie.activeSelf && n4.p2a.activeSelf);

		var zom = Npc<NPC_ZOM>(s =>
		{
			s.zombie = new GameObject().AddComponent<Animation>().gameObject;
			s.attack = Obj(); s.canvass = Obj(); s.dethclock = Obj();
		});
		Talk(zom);
		Assert.True(zom.zombie.animation.IsPlaying("attck01"));
		Assert.True(zom.attack.activeSelf && zom.canvass.activeSelf && zom.dethclock.activeSelf);

		var scare = Npc<NPC_scare>(s => { s.horrorsound = Obj(); s.last_part = Obj(); });
		Talk(scare);
		Assert.True(scare.horrorsound.activeSelf && scare.last_part.activeSelf);
	}
}
