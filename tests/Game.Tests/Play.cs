using System.Text.RegularExpressions;
using Player;
using Xunit;

// The game keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests;

// One player of the game: a fresh save folder, the Player started at Title01 in it, and the
// Player's commands. Start() again is a new start of the program on the same folder.
public sealed class Play : IDisposable {
	public readonly string SaveDir = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
	public Session Session { get; private set; }

	public Play() { Start(); }

	public string Documents { get { return Path.Combine(SaveDir, "Documents"); } }

	public string Start() {
		Session = Session.Start(SaveDir);
		return Session.Flush();
	}

	public string Do(params string[] commands) {
		return string.Concat(commands.Select(c => Session.Do(c)));
	}

	public string Screen() { return Session.Do("screen"); }

	// Finds the button called `name` on the screen and presses it.
	public string Press(string name) {
		Match m = Regex.Match(Screen(), @"^\s+(\d+) \[[^\]]*\] " + Regex.Escape(name) + @"\r?$", RegexOptions.Multiline);
		Assert.True(m.Success, "no button " + name + " on the screen");
		return Session.Do("press " + m.Groups[1].Value);
	}

	// Clicks where the text object `name` shows on the screen.
	public string ClickText(string name) {
		Match m = Regex.Match(Screen(), @"^\s+" + Regex.Escape(name) + @" \(([-\d.]+),([-\d.]+)\):", RegexOptions.Multiline);
		Assert.True(m.Success, "no text " + name + " on the screen");
		return Session.Do("click " + m.Groups[1].Value + " " + m.Groups[2].Value);
	}

	// The first start's privacy prompt: tick both boxes and consent; then on to the title menu.
	public string BootToMenu() {
		Press("PPBtn4");
		Press("PPBtn5");
		Press("PPBtn1");
		return ToMenu();
	}

	// From the welcome line ("Press [Z]key to Next") to the title menu.
	public string ToMenu() {
		Do("key Return", "wait 100");
		return Screen();
	}

	// The first save changed through the game's statics by `change` (what a trip to the dungeon
	// would have left), written by the game's own CDBOutput.CDBOutputSect; then a new start on it.
	public void ChangeSave(Action change) {
		change();
		CDBOutput.CDBOutputSect();
		Start();
		ToMenu();
	}

	// Presses button n of the screen as it is now.
	public string PressNo(int n) { return Do("screen", "press " + n); }

	// From the title menu, as a user plays it: the tavern makes a party of the six default
	// adventurers, back to town, the outskirts' "go adventuring", and on to the Camp.
	public string PartyToCamp() {
		Do("key Return");
		PressNo(9);
		PressNo(9);
		PressNo(10);
		for (int i = 0; i < 6; i++) PressNo(9);
		Do("wait 60");
		PressNo(33);
		Do("wait 30", "key Escape", "wait 60");
		PressNo(16);
		PressNo(14);
		Do("wait 60");
		PressNo(9);
		Do("wait 30");
		PressNo(9);
		return Do("wait 400", "screen");
	}

	// From the Camp's menu: leave the camp into the Dungeon.
	public string CampToDungeon() {
		PressNo(16);
		return Do("wait 30", "screen");
	}

	public void Dispose() {
		try { Directory.Delete(SaveDir, true); } catch (IOException) { }
	}
}
