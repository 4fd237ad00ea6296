/*
 * Drives the fight, mini-game and death-screen scripts the way a player would and checks what each
 * one switches on, off or destroys. Taps go in through the scripts' TapButt methods, and
 * Engine.Step or Engine.Run then lets the per-frame code react. The fight and the mini games share
 * the GameObjects set on them, so the fight sees a mini game's object go off or be destroyed.
 * Scores are static fields, so each test sets them before it builds any scripts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests : Scene
{
	/// <summary>
	/// Gives each mini game a Text to write its "count/mark" string into, which the asserts then
	/// read back.
	/// </summary>
	static Text Label() => new GameObject().AddComponent<Text>();

	/// <summary>
	/// All taps land inside one frame, and the single Step after them lets the scripts' per-frame
	/// checks see the total at once.
	/// </summary>
	static void Tap(Action tapButt, int taps)
	{
		for (int i = 0; i < taps; i++) tapButt();
		Engine.Step();
	}

	[Fact]
	public void TwoMiniGameWinsHandTheFightOver()
	{
		// These scores are static and outlive a test. They are set here, and the test then follows
		// attack_1.score after each mini-game win, at 39 and 44.
		attack_1.score = 2;
		attack_mini.score = attack_mini1.score = 0;
		var fight = Script<attack_1>(s =>
		{
			// Only thisattack_a and thisattack_b start active. The mini games get these same two
			// objects below, so switching off a mini game's object also shows on the fight.
			s.thisattack_a = Obj(true); s.thisattack_b = Obj(true); s.attack_2a = Obj(); s.attack_2b = Obj();
			s.thiscam = Cam(); s.nextattack = Cam(false);
		});
		var mini = Script<attack_mini>(s => { s.thisattack_a = fight.thisattack_a; s.txt = Label(); });
		var mini1 = Script<attack_mini1>(s => { s.thisattack_a = fight.thisattack_b; s.txt = Label(); });
		var button = Script<attack_minus>(s => s.button_sound = Sound());
		var button1 = Script<attack_minus1>(s => s.button_sound = Sound());

		// After 24 taps the text reads 24/25 and the object stays on. The 25th tap reaches the
		// mark, which switches the object off and resets the text to 0/25.
		Tap(button.TapButt, 24);
		Assert.Equal("24/25", mini.txt.text);
		Assert.True(button.button_sound.audio.isPlaying);
		Assert.True(fight.thisattack_a.activeSelf);
		Tap(button.TapButt, 1);
		Assert.False(fight.thisattack_a.activeSelf);
		Assert.Equal("0/25", mini.txt.text);
		Assert.Equal(1, attack_1.score);
		Assert.True(fight.thiscam.active);

		Tap(button1.TapButt, 25);
		// The extra frame lets the fight notice the second win. It then turns its own camera off,
		// turns nextattack and both attack_2 objects on, and switches itself off.
		Engine.Step();
		Assert.Equal(2, attack_1.score);
		Assert.False(fight.thisattack_b.activeSelf);
		Assert.True(!fight.thiscam.active && fight.nextattack.active && fight.attack_2a.activeSelf && fight.attack_2b.activeSelf);
		Assert.False(fight.gameObject.activeSelf);
	}

	[Fact]
	public void SecondFightDestroysItsMiniGames()
	{
		attack_2.score = 2;
		attack_mini2.score = attack_mini3.score = 0;
		var fight = Script<attack_2>(s => { s.attack_2a = Obj(); s.attack_2b = Obj(); s.thiscam = Cam(); s.nextattack = Cam(false); });
		var mini2 = Script<attack_mini2>(s => { s.thisattack_a = Obj(true); s.txt = Label(); });
		var mini3 = Script<attack_mini3>(s => { s.thisattack_a = Obj(true); s.txt = Label(); });

		// For the second fight a win destroys the mini game's object rather than hiding it, which
		// the == null checks test through Unity's destroyed-object equality. mini2 needs 30 taps
		// and mini3 needs 31.
		Tap(Script<attack_minus2>(s => s.button_sound = Sound()).TapButt, 30);
		Assert.True(mini2.thisattack_a == null);
		Tap(Script<attack_minus3>(s => s.button_sound = Sound()).TapButt, 31);
		Assert.True(mini3.thisattack_a == null);
		Engine.Step();
		Assert.True(!fight.thiscam.active && fight.nextattack.active && fight.attack_2a.activeSelf && fight.attack_2b.activeSelf);
		Assert.False(fight.gameObject.activeSelf);
	}

	[Fact]
	public void ExactMarkMiniGameMissesAnOvershoot()
	{
		attack_2.score = 2;
		attack_mini2.score = 0;
		var exact = Script<attack_mini2>(s => { s.thisattack_a = Obj(true); s.txt = Label(); });
		// 31 taps in one frame skip past mark 30. The text shows 31/30, the object survives and
		// the score stays 2, so only an exact hit wins.
		Tap(Script<attack_minus2>(s => s.button_sound = Sound()).TapButt, 31);
		Assert.Equal("31/30", exact.txt.text);
		Assert.True(exact.thisattack_a != null);
		Assert.Equal(2, attack_2.score);
	}

	[Fact]
	public void FinalFightBurnsTheZombie()
	{
		attack_3.score = 2;
		attack_mini4.score = attack_mini5.score = 0;
		var fight = Script<attack_3>(s =>
		{
			s.thiscam = Cam(); s.nextattack = Cam(false); s.burning_zombie = Obj(); s.talk = Obj();
			// The zombie needs an Animation component so the test can ask whether "death" is
			// playing.
			s.dethclock = Obj(true); s.zombie = new GameObject().AddComponent<Animation>().gameObject;
		});
		var mini4 = Script<attack_mini4>(s => { s.thisattack_a = Obj(true); s.txt = Label(); });
		var mini5 = Script<attack_mini5>(s => { s.thisattack_a = Obj(true); s.txt = Label(); });
		var button4 = Script<attack_minus4>(s => s.button_sound = Sound());
		Tap(button4.TapButt, 34);
		Assert.Equal("34/35", mini4.txt.text);
		Tap(button4.TapButt, 1);
		Tap(Script<attack_minus5>(s => s.button_sound = Sound()).TapButt, 35);
		Engine.Step();
		Assert.True(mini4.thisattack_a == null && mini5.thisattack_a == null);
		Assert.True(fight.zombie.animation.IsPlaying("death"));
		Assert.True(!fight.dethclock.activeSelf && !fight.thiscam.active && fight.nextattack.active);
		Assert.True(fight.burning_zombie.activeSelf && fight.talk.activeSelf && !fight.gameObject.activeSelf);
	}

	/// <summary>
	/// Each clock starts with canvo on and deathcam and deathtxt off, so any change to them comes
	/// from the clock.
	/// </summary>
	static deth_clock Clock() => Script<deth_clock>(s => { s.deathcam = Obj(); s.deathtxt = Obj(); s.canvo = Obj(true); });

	[Fact]
	public void DeathClockShowsDeathUnlessSwitchedOffSooner()
	{
		var clock = Clock();
		var stopped = Clock();
		Engine.Run(0.5f);
		// At 0.5 s the second clock is switched off. Even at 2.0 s in total its objects are
		// unchanged, so a clock that is off never fires.
		stopped.gameObject.SetActive(false);
		Engine.Run(0.3f);
		// The running clock is still idle at 0.8 s. It has fired by 1.0 s: canvo off, death camera
		// and text on, and the clock's own object off.
		Assert.True(clock.canvo.activeSelf && !clock.deathcam.activeSelf);
		Engine.Run(0.2f);
		Assert.True(!clock.canvo.activeSelf && clock.deathcam.activeSelf && clock.deathtxt.activeSelf);
		Assert.False(clock.gameObject.activeSelf);
		Engine.Run(1f);
		Assert.True(stopped.canvo.activeSelf && !stopped.deathcam.activeSelf && !stopped.deathtxt.activeSelf);
	}

	[Fact]
	public void DeathMenus()
	{
		var clock = Clock();
		var menu = Script<dethmenu>(s =>
		{
			// The clock's object is the menu's checkpoint, so pressing the checkpoint button acts
			// on this clock.
			s.deathcam = Cam(); s.buyinfo = Obj(); s.checkpoint = clock.gameObject;
			s.canvo = Obj(true); s.canvo2 = Obj(); s.deth = Obj();
		});
		Engine.Run(0.5f);
		// The button is pressed at 0.5 s. deathtxt is still off at 1.1 s, after the 1.0 s when an
		// untouched clock fires, and on by 1.5 s. So the press restarts the clock's one-second
		// countdown.
		menu.checkpoint_butt();
		Assert.True(!menu.canvo.activeSelf && menu.canvo2.activeSelf && menu.deth.activeSelf && !menu.deathcam.active);
		Engine.Run(0.6f);
		Assert.False(clock.deathtxt.activeSelf);
		Engine.Run(0.4f);
		Assert.True(clock.deathtxt.activeSelf);
		menu.Buy_butt();
		Assert.True(menu.buyinfo.activeSelf);

		var links = Script<dethmenu1>();
		links.part_2_butt();
		// The two buttons must open different URLs, so the first one is kept before more_butt
		// replaces it.
		var first = Application.openedURL;
		links.more_butt();
		Assert.NotNull(first);
		Assert.NotEqual(first, Application.openedURL);

		var menu2 = Script<dethmenu2>(s => s.buyinfo = Obj());
		menu2.checkpoint_butt();
		Assert.Equal("load_level_1b", Application.loadedLevelName);
		menu2.Buy_butt();
		Assert.True(menu2.buyinfo.activeSelf);
	}
}
