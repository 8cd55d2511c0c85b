using System.Text;
using GameServer;
using Xunit;

namespace Game.Tests;

// What the game asks of its web server, each run from the start with the server stand-in
// running on the address the engine uses by default (GAME_SERVER unset: http://127.0.0.1:8765).
public sealed class ServerTests : IDisposable {
	readonly string data = Path.Combine(Path.GetTempPath(), "game-server-" + Guid.NewGuid().ToString("N"));
	readonly string settings;
	readonly Server server;

	public ServerTests() {
		Directory.CreateDirectory(data);
		settings = Path.Combine(data, "server.json");
		File.WriteAllText(settings, "{\"port\":8765,\"news\":{\"show\":true,\"lines\":[\"【お知らせ】\",\"テスト用のお知らせです\"]},"
			+ "\"versions\":{\"Windows-Free\":\"1.052\",\"Windows-Full\":\"1.052\"}}");
		server = Server.Start(8765, data, settings);
	}

	public void Dispose() {
		server.Dispose();
		try { Directory.Delete(data, true); } catch (IOException) { }
	}

	string CrashReports {
		get { string f = Path.Combine(data, "crash-reports.txt"); return File.Exists(f) ? File.ReadAllText(f) : ""; }
	}

	[Fact]
	public void TheTitleShowsTheServersNewsAndVersion() {
		using var p = new Play();
		string menu = p.BootToMenu();
		Assert.Contains("【お知らせ】\n      テスト用のお知らせです", menu);
		Assert.Contains("Ver.1.052 が公開されています", menu);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The free edition closes the transfer entries of Config's fourth tab (UDB.FreeMode, CConfig.3
	// turns their choice into nothing): nothing is sent and no transfer code is given.
	[Fact]
	public void TheFreeEditionOffersNoSaveTransfer() {
		using var p = new Play();
		p.BootToMenu();
		string tab = p.Do("key Left", "click 695 40", "screen");
		Assert.Matches(@"G04C51 \([^)]*\): 【────】", tab);
		Assert.Matches(@"G04C52 \([^)]*\): 【────】", tab);
		string s = p.Do("click 475 460", "click 665 460", "key Return", "screen");
		Assert.Contains("scene Config ", s);
		Assert.DoesNotContain("PPText01", s);
		Assert.DoesNotContain("TextField", s);
		Assert.DoesNotContain("パスワード", s);
		Assert.False(Directory.Exists(Path.Combine(data, "transfer")));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// From the title: the Library (Down on the title menu), its fifth entry, the data send, and its
	// consent given, to the keyword form.
	static void ToRescueForm(Play p) {
		p.BootToMenu();
		string prompt = p.Do("key Down", "key Down", "key Down", "key Down", "key Down", "key Return", "screen");
		Assert.Contains("この機能は、不具合発生時", prompt);
		p.Press("PPBtn4");
		p.Press("PPBtn5");
		string form = p.Press("PPBtn1") + p.Screen();
		Assert.Contains("データ送信", form);
	}

	[Fact]
	public void TheRescueUploadIsHeldByTheServer() {
		using var p = new Play();
		ToRescueForm(p);
		p.Press("TextField wkName");
		p.Do("type ABCDEFGH");
		string sent = p.Press("wkKetei") + p.Screen();
		Assert.Contains("正常に送信されました", sent);
		Assert.Contains("keyword:ABCDEFGH", sent);

		string[] held = Directory.GetFiles(Path.Combine(data, "rescue"), "*.dat");
		Assert.Single(held);
		Assert.Equal(File.ReadAllBytes(Path.Combine(p.Documents, "CDB.dat")), File.ReadAllBytes(held[0]));
		Assert.Equal("ABCDEFGH", File.ReadAllText(Path.ChangeExtension(held[0], ".keyword")));
		KDBInput.LDBInputSect();
		Assert.Equal(1, KDB.LDBData14);
		Assert.Contains("scene Title01 ", p.Do("key Return", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Return in the empty keyword field sends an empty keyword; the server refuses it, as it does
	// any that is not eight half-width capitals, and the game shows its refusal.
	[Fact]
	public void TheRescueServerRefusesAKeywordThatBreaksTheGamesRule() {
		using var p = new Play();
		ToRescueForm(p);
		string sent = p.Do("key Return", "screen");
		Assert.Contains("送信に失敗しました", sent);
		Assert.Contains("パスワードは半角大文字８桁です", sent);
		Assert.False(Directory.Exists(Path.Combine(data, "rescue")));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The Ending played on its own (the editor's way, --scene Ending) does not mark the save as
	// checked; leaving it for the town trips the town's guard (memoryCrash 1014), which sends the
	// player to the title, and the title reports the code.
	[Fact]
	public void AMemoryCrashIsReportedOnTheNextTitleStart() {
		using var p = new Play();
		p.BootToMenu();
		var s = Player.Session.Start(p.SaveDir, "Ending");
		Assert.Contains("scene Title01 ", s.Do("key Return") + s.Do("screen"));
		Assert.Contains("sid=1014", CrashReports);
		string menu = s.Do("key Return") + s.Do("wait 100") + s.Do("screen");
		Assert.Contains("[データ保護の為、タイトル画面に戻りました]", menu);
		Assert.Equal(0, s.Exceptions);
	}

	// Privacy consent (LDB value 15) gates the requests that carry the player's ID or a crash code:
	// refused, the title shows no version notice, a memory crash is not reported, and the next
	// start asks again. The news carries nothing of the player's and is fetched either way.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void WithoutConsentTheTitleAsksTheServerNothing(bool consent) {
		using var p = new Play();
		p.Press("PPBtn4");
		p.Press("PPBtn5");
		p.Press(consent ? "PPBtn1" : "PPBtn3");
		string menu = p.ToMenu();
		Assert.Contains("テスト用のお知らせです", menu);
		Assert.Equal(consent, menu.Contains("Ver.1.052"));

		var s = Player.Session.Start(p.SaveDir, "Ending");
		s.Do("key Return");
		Assert.Equal(consent, CrashReports.Contains("sid=1014"));

		p.Start();
		Assert.Equal(!consent, p.Screen().Contains("＊利用者情報の送信を許可しますか？＊"));
	}

	// The rescue upload asks its own consent (LDB value 14); refused, it sends nothing and asks again
	// the next time it is chosen.
	[Fact]
	public void TheRescueUploadAsksAgainWhenRefusedAndSendsNothing() {
		using var p = new Play();
		p.BootToMenu();
		p.Do("key Down", "key Down", "key Down", "key Down", "key Down", "key Return");
		Assert.Contains("この機能は、不具合発生時", p.Screen());
		p.Press("PPBtn3");
		string menu = p.Screen();
		Assert.Contains("ライブラリ", menu);
		Assert.DoesNotContain("PPText01", menu);
		Assert.Contains("この機能は、不具合発生時", p.Do("key Return", "screen"));
		Assert.False(Directory.Exists(Path.Combine(data, "rescue")));
		KDBInput.LDBInputSect();
		Assert.Equal(0, KDB.LDBData14);
		Assert.Equal(0, p.Session.Exceptions);
	}
}
