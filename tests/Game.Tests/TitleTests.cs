using Xunit;

namespace Game.Tests;

// Issue 3: the start of the game and the title menu, each run from the start as a user would.
public class TitleTests {
	[Fact]
	public void FirstStartAsksPrivacyThenShowsTheMenu() {
		using var p = new Play();
		string prompt = p.Screen();
		Assert.Contains("＊利用者情報の送信を許可しますか？＊", prompt);
		foreach (string file in new[] { "KDB.dat", "LDB.dat", "CDB.dat" }) Assert.True(File.Exists(Path.Combine(p.Documents, file)), file);
		Assert.True(UDB.UDB01Szk.ID[0] > 0);

		string menu = p.BootToMenu();
		Assert.Contains("Press [Z]key to Start", menu);
		Assert.Contains("CONFIG", menu);
		Assert.Contains("LIBRARY", menu);
		Assert.DoesNotContain("＊利用者情報", menu);
		KDBInput.LDBInputSect();
		Assert.Equal(1, KDB.LDBData15);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void SecondStartReadsTheSaveBack() {
		using var p = new Play();
		p.BootToMenu();
		CDBInput.CDBInputSect();
		int firstLaunch = CDB.CDB51ETC.SW[2];

		p.Start();
		string welcome = p.Screen();
		Assert.Contains("Press [Z]key to Next", welcome);
		Assert.DoesNotContain("セーブデータが破損しています", welcome);
		Assert.DoesNotContain("＊利用者情報", welcome);
		Assert.Contains("Press [Z]key to Start", p.ToMenu());
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(0, KDB.CDBBreakSW);
		Assert.True(firstLaunch > 20000000);
		Assert.Equal(firstLaunch, CDB.CDB51ETC.SW[0]);
	}

	[Fact]
	public void TitleMenuLeadsToTownConfigLibraryAndTheWebsite() {
		using var p = new Play();
		p.BootToMenu();
		Assert.Contains("scene Town01 ", p.Do("key Return", "screen"));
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
		Assert.Equal(1, KDB.LDBData03);

		p.Start();
		Assert.Contains("(1152x768", p.Screen());
	}
}
