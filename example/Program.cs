// The host's part in a stretch of the first level, as the scene and the engine would play it: the
// player meets the man (NPCscript), reads his lines with Fire1, then wins the first tap fight.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Obj makes objects switched off unless told otherwise, so a script added to them waits for
// SetActive(true) before its Awake, Main and OnEnable run.
GameObject Obj(string name, bool on = false) => new GameObject(name) { active = on };
Camera Cam(string name, bool on) => Obj(name, on).AddComponent<Camera>();
Text Label() => Obj("label", true).AddComponent<Text>();
GameObject Sound() => Obj("button_sound", true).AddComponent<AudioSource>().gameObject;

// The first fight: two mini-games, each with its tap button, and what comes after it.
var fightObj = Obj("attack_1");
var fight = fightObj.AddComponent<attack_1>();
fight.thisattack_a = Obj("attack_1a", true);
fight.thisattack_b = Obj("attack_1b", true);
fight.attack_2a = Obj("attack_2a");
fight.attack_2b = Obj("attack_2b");
fight.thiscam = Cam("attack_1cam", true);
fight.nextattack = Cam("attack_2cam", false);
// attack_1a is already active, so attack_mini wakes inside AddComponent, before the next two lines
// fill its fields; its Start comes only at the first Step.
var mini = fight.thisattack_a.AddComponent<attack_mini>();
mini.thisattack_a = fight.thisattack_a;
mini.txt = Label();
var button = fight.thisattack_a.AddComponent<attack_minus>();
button.button_sound = Sound();
var mini1 = fight.thisattack_b.AddComponent<attack_mini1>();
mini1.thisattack_a = fight.thisattack_b;
mini1.txt = Label();
var button1 = fight.thisattack_b.AddComponent<attack_minus1>();
button1.button_sound = Sound();

var man = Obj("man");
var npc = man.AddComponent<NPCscript>();
npc.talkTextGUI = Obj("talk", true).AddComponent<GUIText>();
npc.talkLines = new[] { "Who's there?", "They came at night.", "Take this and fight!" };
npc.textScrollSpeed = 20;
npc.attack_1 = fightObj;
npc.checkcam = Obj("checkcam", true);
npc.maincam = Cam("maincam", true);
npc.mancam = Cam("mancam", false);
// Switching the man on only after his fields are set lets NPCscript wake with its lines, cameras
// and fight already in place.
man.SetActive(true);

// The last texts printed, so Frames writes a line only when a text has changed.
string text = null, label = null, label1 = null;
void Frames(int count)
{
	for (int i = 0; i < count; i++)
	{
		Engine.Step();
		if (npc.talkTextGUI.text != text) Console.WriteLine("  talk: \"" + (text = npc.talkTextGUI.text) + "\"");
		if (mini.txt.text != label) Console.WriteLine("  attack_mini: " + (label = mini.txt.text));
		if (mini1.txt.text != label1) Console.WriteLine("  attack_mini1: " + (label1 = mini1.txt.text));
	}
}
void Fire(string what)
{
	Console.WriteLine("Fire1 (" + what + ")");
	// GetButtonDown sees a press only during the next Step, so exactly one frame follows it.
	Engine.Press("Fire1");
	Frames(1);
}
void Show(params Component[] all) =>
	Console.WriteLine("  on: " + string.Join(", ", all.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name)));

Console.WriteLine("The player walks into the man's trigger");
// The trigger goes straight to the man's scripts, with a collider whose object is tagged Player.
man.SendMessage("OnTriggerEnter", new GameObject("player") { tag = "Player" }.AddComponent<Collider>());
Show(npc.checkcam.transform, npc.maincam, npc.mancam);
Frames(5);
Fire("while the line types");
Frames(10);
Fire("the next line");
Frames(60);
Fire("the last line");
Frames(60);
Fire("after the last line");
Show(fight);

attack_1.score = 2;
// Each tap calls the button's TapButt directly, one frame apart, with no input involved.
foreach (var (tap, name) in new (Action, string)[] { (button.TapButt, "attack_minus"), (button1.TapButt, "attack_minus1") })
{
	Console.WriteLine("25 taps on " + name);
	for (int i = 0; i < 25; i++)
	{
		tap();
		Frames(1);
	}
	Show(fight.thisattack_a.transform, fight.thisattack_b.transform);
}
// One more frame lets the scripts update after the last tap before the end state is shown.
Frames(1);
Console.WriteLine("The fight is won");
Show(fight, fight.thisattack_a.transform, fight.thisattack_b.transform, fight.thiscam, fight.nextattack, fight.attack_2a.transform, fight.attack_2b.transform);
