/*
 * Presses the menu buttons and runs the loading scripts, then checks which canvases change, which
 * URL opens and which level name gets loaded. While the loading scripts run, console output is
 * captured to check their "Loading complete" message.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void MainMenuButtons()
	{
		var m = Script<menu>(s => { s.menu_canvas = Obj(true); s.check = Obj(); });
		m.check_butt();
		Assert.False(m.menu_canvas.activeSelf);
		Assert.True(m.check.activeSelf);
		m.more_butt();
		Assert.StartsWith("https://", Application.openedURL);
		m.play_butt();
		Assert.Equal("load_intro", Application.loadedLevelName);

		var m2 = Script<menu2>(s => { s.menu_canvas = Obj(true); s.check = Obj(); });
		m2.check_butt();
		// Unlike menu, menu2's check button leaves the menu canvas on.
		Assert.True(m2.menu_canvas.activeSelf);
		Assert.True(m2.check.activeSelf);
	}

	[Fact]
	public void LevelSelect()
	{
		var m = Script<menu1>(s => { s.menu_canvas = Obj(true); s.check = Obj(); });
		m.back_butt();
		Assert.False(m.menu_canvas.activeSelf);
		Assert.True(m.check.activeSelf);
		foreach (var (button, level) in new (Action, string)[] { (m.plane, "load_level_1"), (m.wolf, "load_level_1b"), (m.hotel, "load_level_2") })
		{
			button();
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void LoadingScreens()
	{
		var log = new StringWriter();
		var console = Console.Out;
		// Redirected so the loaders' printed message can be checked. The finally block puts the
		// old writer back even when an assert fails.
		Console.SetOut(log);
		try
		{
			Script<load>();
			Engine.Run(14.9f);
			// load must not load anything before 14.9 s and must load by 15.1 s.
			Assert.Null(Application.loadedLevelName);
			Engine.Run(0.2f);
			Assert.Equal("load_level_1", Application.loadedLevelName);
			Assert.Contains("Loading complete", log.ToString());

			foreach (var (type, level) in new[] { (typeof(load1), "level_1"), (typeof(load2), "level_2"), (typeof(load3), "intro") })
			{
				// Cleared so each Contains checks only the component added in this pass.
				log.GetStringBuilder().Clear();
				// AddComponent(Type) is used because the script type is only a value here. Each of
				// these loads its level within 0.1 s.
				new GameObject().AddComponent(type);
				Engine.Run(0.1f);
				Assert.Equal(level, Application.loadedLevelName);
				Assert.Contains("Loading complete", log.ToString());
			}
		}
		finally
		{
			Console.SetOut(console);
		}

		// Cleared so the assertion proves the direct gogogopoop call loaded the level, not the
		// earlier timed load.
		Application.loadedLevelName = null;
		Script<load>().gogogopoop();
		Assert.Equal("load_level_1", Application.loadedLevelName);
	}
}
