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

	public void Dispose() {
		try { Directory.Delete(SaveDir, true); } catch (IOException) { }
	}
}
