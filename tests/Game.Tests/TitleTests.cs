/*
 * Drives the game from its first start through the `Play` helper and `Player.Session`, feeding
 * scripted commands ("key", "click", "wait", "press", "screen") and checking the text dump each
 * returns. After the actions, the tests reload the saved tables (`KDBInput.LDBInputSect`,
 * `CDBInputSect`) and assert on their static fields. Each test makes its own `Play`, and `Start`
 * relaunches the game on the same save. Every test except the touch-mode one ends by requiring
 * zero exceptions from the session.
 */
using Player;
using Xunit;

namespace Game.Tests;

// The start of the game and the title menu, each run from the start as a user would.
public class TitleTests {
	[Fact]
	public void FirstStartAsksPrivacyThenShowsTheMenu() {
		using var p = new Play();
		string prompt = p.Screen();
		Assert.Contains("＊利用者情報の送信を許可しますか？＊", prompt);
		// The three save files already exist while the consent prompt is still up, so the first
		// start writes them before any choice is made.
		foreach (string file in new[] { "KDB.dat", "LDB.dat", "CDB.dat" }) Assert.True(File.Exists(Path.Combine(p.Documents, file)), file);
		Assert.True(UDB.UDB01Szk.ID[0] > 0);

		string menu = p.BootToMenu();
		Assert.Contains("Press [Z]key to Start", menu);
		Assert.Contains("CONFIG", menu);
		Assert.Contains("LIBRARY", menu);
		Assert.DoesNotContain("＊利用者情報", menu);
		KDBInput.LDBInputSect();
		// `BootToMenu` gives consent, so the reloaded LDB value 15 must be 1.
		Assert.Equal(1, KDB.LDBData15);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void SecondStartReadsTheSaveBack() {
		using var p = new Play();
		p.BootToMenu();
		CDBInput.CDBInputSect();
		// The value read after the first start must reappear in `SW[0]` once the second start has
		// read the save back.
		int firstLaunch = CDB.CDB51ETC.SW[2];

		p.Start();
		string welcome = p.Screen();
		Assert.Contains("Press [Z]key to Next", welcome);
		Assert.DoesNotContain("セーブデータが破損しています", welcome);
		Assert.DoesNotContain("＊利用者情報", welcome);
		Assert.Contains("Press [Z]key to Start", p.ToMenu());
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		// A reload that found breakage would set `CDBBreakSW` and show the damaged-save message
		// checked above.
		Assert.Equal(0, KDB.CDBBreakSW);
		Assert.True(firstLaunch > 20000000);
		Assert.Equal(firstLaunch, CDB.CDB51ETC.SW[0]);
	}

	[Fact]
	public void TitleMenuLeadsToTownConfigLibraryAndTheWebsite() {
		using var p = new Play();
		p.BootToMenu();
		Assert.Contains("scene Town01 ", p.Do("key Return", "screen"));
		// F12 in the town resets to the title, and the 60 frames give the scene change time to
		// finish.
		string reset = p.Do("key F12", "wait 60", "screen");
		Assert.Contains("scene Title01 ", reset);
		Assert.Contains("Press [Z]key to Start", reset);

		p.Start();
		p.ToMenu();
		Assert.Contains("scene Config ", p.Do("key Left", "screen"));

		p.Start();
		p.ToMenu();
		Assert.Contains("scene Library ", p.Do("key Down", "screen"));

		p.Start();
		p.ToMenu();
		string site = p.Do("key Right");
		// Right on the title menu opens the official site and ends the session, so nothing can
		// follow it in this `Play`.
		Assert.Contains("OpenURL " + UDB.WebAccess.OfficialWebSite, site);
		Assert.True(p.Session.Ended);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void WindowSizeButtonsChangeTheScreenAndAreKept() {
		using var p = new Play();
		p.BootToMenu();
		p.ClickText("GUIPCKai2");
		Assert.Contains("scene Town01  (1152x768", p.Do("key Return", "screen"));
		KDBInput.LDBInputSect();
		// The size button's choice is stored as LDB value 3, and the relaunch below must start at
		// the same 1152x768.
		Assert.Equal(1, KDB.LDBData03);

		p.Start();
		Assert.Contains("(1152x768", p.Screen());
	}

	// A phone (touch mode) with no finger on the screen, frame after frame, in each place. The
	// consent screen takes only touches, so the save is made on the desktop and put where the phone
	// keeps it (the save folder itself).
	[Fact]
	public void TouchModeWithNoTouchPlaysTheTownTheOutskirtsTheCampAndABattle() {
		using var p = new Play();
		p.BootToMenu();
		// Desktop saves live in `Documents`, and the phone run reads them from `SaveDir`.
		foreach (string f in Directory.GetFiles(p.Documents)) File.Copy(f, Path.Combine(p.SaveDir, Path.GetFileName(f)));
		Session s = Session.Start(p.SaveDir, "Title01", "IPhonePlayer");
		// `PressNo` dumps the screen before pressing button n, so each press acts on an updated
		// layout.
		string Do(params string[] c) { return string.Concat(c.Select(s.Do)); }
		string PressNo(int n) { return Do("screen", "press " + n); }
		Do("key Return", "wait 100", "key Return");
		string[] places = { "click 390 180", "click 390 260", "click 570 100", "click 570 180" };
		string[] scenes = { "Yadoya01", "Bukiya01", "Jiin01", "Guild01" };
		for (int i = 0; i < places.Length; i++) {
			Assert.Contains("scene " + scenes[i] + " ", Do(places[i], "wait 60", "screen"));
			Do("key X");
		}
		Assert.Contains("scene Library ", Do("click 570 260", "wait 60", "key Right", "key Return", "wait 30", "screen"));
		Assert.Contains("scene Config ", Do("key X", "wait 30", "key Right", "key Down", "key Return", "wait 30", "screen"));
		Assert.Contains("HGui01Theme", Do("key A", "wait 30", "screen"));
		Do("key Escape", "wait 30", "key X", "wait 30", "key X", "wait 30");	// the tavern's party, as PartyToCamp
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
		Assert.Contains("scene Camp ", Do("wait 400", "screen"));
		Assert.Contains("scene PcStatus01 ", Do("key Return", "key Right", "key Right", "key Return", "wait 30", "screen"));
		Do("key X", "wait 30", "key X", "wait 30");
		PressNo(16);
		Assert.Contains("scene Dungeon ", Do("wait 30", "screen"));
		// The body is empty because the condition does the work: step left up to 120 times until
		// an encounter marker shows.
		for (int i = 0; i < 120 && !Do("key Left", "screen").Contains("GtEncount"); i++) { }
		Assert.Contains("scene Battle", Do("key Return", "wait 60", "screen"));
		PressNo(11);
		string chest = Do("screen");
		// Return is pressed up to 80 times to play the battle through until the treasure scene
		// appears.
		for (int i = 0; i < 80 && !chest.Contains("scene Treasure"); i++) chest = Do("key Return", "screen");
		Assert.Contains("scene Treasure", Do("wait 60", "screen"));
		Assert.Equal(0, s.Exceptions);
	}
}
