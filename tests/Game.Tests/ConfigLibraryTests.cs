using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests;

// Config, Library, help, the key layout and quick status keys, and the data editor CheckIt,
// each run from the start as a user plays them. Config's buttons have no labels of their own (the
// scene's texts are not here), so they are clicked at the middle of the game's own button
// rectangles (CConfig.cs B..Ps), which the 960x640 screen shows unscaled.
public class ConfigLibraryTests {
	const string Defaults = "click 290 580", LeaveWithoutSaving = "click 480 580", SaveAndLeave = "click 670 580";
	const string Tab2 = "click 395 40", Tab3 = "click 545 40", Tab4 = "click 695 40";
	const string Backup = "click 465 420", Restore = "click 655 420", FullReset = "click 570 380", Yes = "click 360 345";
	// The volume sliders' tracks start at x 405 and are 300 long (B1C03Ps, B1C04Ps).
	const string BgmTo75 = "drag 420 220 630 220", SeTo25 = "drag 420 300 480 300";

	static string TitleToConfig(Play p) {
		p.BootToMenu();
		return p.Do("key Left", "screen");
	}

	// A monster beaten, recorded as a battle records it (CDBSort.CDB11Update) and written with the
	// game's own save code: battles are another part of the game.
	static void RecordKill(short monster, short count) {
		CDBInput.CDBInputSect();
		CDBSort.CDB11Update(monster, count);
		CDBOutput.CDBOutputSect();
	}

	static int Kills(short monster) {
		CDBInput.CDBInputSect();
		int i = Array.IndexOf(CDB.CDB11Toubatu.BatID, monster);
		return i < 0 ? 0 : CDB.CDB11Toubatu.BatSU[i];
	}

	static AudioSource Bgm { get { return GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>(); } }

	// ---- Config ----

	[Fact]
	public void EveryOptionOfTheFourTabsIsKeptAfterSaveAndLeave() {
		using var p = new Play();
		TitleToConfig(p);
		p.Do("click 655 140");                                              // manual save (32)
		p.Do(Tab2, "click 740 140", "click 665 345", "click 665 425");      // response x1.0 (45), B button (49), key images (47)
		p.Do(Tab3, "click 665 140", "click 740 220", "click 740 300", "click 665 380", "click 665 460"); // 52, 57, 62, 64, 66
		p.Do(Tab4, "click 665 140", "click 665 220", "click 665 300");      // 72, 75, 77
		Assert.Contains("scene Title01 ", p.Do(SaveAndLeave, "screen"));

		p.Start();      // a new start reads the settings back from KDB.dat and LDB.dat
		Assert.Equal(new int[] { 1, 10, 1, 1 }, new int[] { KDB.SaveAuto, KDB.KeyResponse, KDB.LDBData02, KDB.LDBData01 });
		Assert.Equal(new int[] { 1, 10, 10, 1, 1 }, new int[] { KDB.WireFrameSW, KDB.DgnMoveSW, KDB.DgnSenkSW, KDB.DgnSikaiSW, KDB.LDBData00 });
		Assert.Equal(new int[] { 1, 1, 0 }, new int[] { KDB.DayStepSW, KDB.SozaiAuto, KDB.KDBRateSW });
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void DraggingTheVolumeSlidersSetsTheVolumesAndKeepsThem() {
		using var p = new Play();
		TitleToConfig(p);
		string s = p.Do(BgmTo75, SeTo25, "screen");
		Assert.Matches(@"G01C23 \([^)]*\): 75%", s);
		Assert.Matches(@"G01C33 \([^)]*\): 25%", s);
		Assert.Equal(0.75f, Bgm.volume);
		Assert.Equal(0.25f, GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume);
		p.Do(SaveAndLeave);

		p.Start();
		Assert.Equal(0.75f, KDB.VolumeBGM);
		Assert.Equal(0.25f, KDB.VolumeSE);
		Assert.Equal(0.75f, Bgm.volume);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void LeaveWithoutSavingKeepsNothing() {
		using var p = new Play();
		TitleToConfig(p);
		p.Do("click 655 140", BgmTo75, Tab3, "click 740 220");
		Assert.Contains("scene Title01 ", p.Do(LeaveWithoutSaving, "screen"));

		p.Start();
		Assert.Equal(0, KDB.SaveAuto);
		Assert.Equal(0.5f, KDB.VolumeBGM);
		Assert.Equal(4, KDB.DgnMoveSW);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void DefaultsPutTheSavedOptionsBack() {
		using var p = new Play();
		TitleToConfig(p);
		p.Do("click 655 140", BgmTo75, Tab2, "click 740 140", Tab3, "click 740 300", SaveAndLeave);
		p.Start();
		p.ToMenu();
		Assert.Contains("75%", p.Do("key Left", "screen"));

		string s = p.Do(Defaults, "screen");
		Assert.Matches(@"G01C23 \([^)]*\): 50%", s);
		p.Do(SaveAndLeave);
		p.Start();
		Assert.Equal(new float[] { 0, 0.5f, 40, 4 }, new float[] { KDB.SaveAuto, KDB.VolumeBGM, KDB.KeyResponse, KDB.DgnSenkSW });
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The reset's message says all the game's data goes back to its first state: the options too.
	[Fact]
	public void FullResetPutsTheSaveAndTheOptionsBack() {
		using var p = new Play();
		p.BootToMenu();
		RecordKill(1, 2);
		p.Start();
		p.ToMenu();
		p.Do("key Left", BgmTo75, SaveAndLeave);     // back on the title menu
		p.Do("key Left", Tab4, FullReset);
		Assert.Contains("ゲームデータを全て初期状態に戻します", p.Screen());
		Assert.Contains("ゲームデータを初期状態に戻しました。", p.Do(Yes, "screen"));
		Assert.Contains("scene Title01 ", p.Do("key Return", "screen"));

		Assert.Equal(0, Kills(1));
		p.Start();
		Assert.Equal(0.5f, KDB.VolumeBGM);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void RestoreBringsBackTheBackedUpSave() {
		using var p = new Play();
		p.BootToMenu();
		RecordKill(1, 2);
		p.Start();
		p.ToMenu();
		p.Do("key Left", Backup);
		Assert.Contains("現在のデータをローカルバックアップします", p.Screen());
		Assert.Contains("退避しました", p.Do(Yes, "screen"));
		Assert.True(File.Exists(Path.Combine(p.Documents, "CDBbk.dat")));
		p.Do("key Return");

		p.ToMenu();
		p.Do("key Left", Tab4, FullReset, Yes, "key Return");
		Assert.Equal(0, Kills(1));

		p.ToMenu();
		p.Do("key Left");
		Assert.Contains("バックアップされているデータを復元します", p.Do(Restore, "screen"));
		Assert.Contains("復元しました", p.Do(Yes, "screen"));
		Assert.Contains("scene Title01 ", p.Do("key Return", "screen"));
		Assert.Equal(2, Kills(1));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void RestoreWithNoBackupGetsTheGamesMessage() {
		using var p = new Play();
		TitleToConfig(p);
		Assert.Contains("（更新日時：バックアップはありません）", p.Screen());
		Assert.Contains("バックアップされているデータはありません", p.Do(Restore, "screen"));
		Assert.Contains("scene Config ", p.Do("key Return", "screen"));
		Assert.False(File.Exists(Path.Combine(p.Documents, "CDBbk.dat")));
		// The notice is closed: the menu takes a choice again.
		Assert.Contains("現在のデータをローカルバックアップします", p.Do(Backup, "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void ConfigFromTheOutskirtsReturnsThere() {
		using var p = new Play();
		p.BootToMenu();
		p.Do("key Return", "key Escape");
		Assert.Contains("scene Matihazure01 ", p.Screen());
		Assert.Contains("scene Config ", p.Do("click 570 185", "screen"));
		p.Do("click 655 140");
		Assert.Contains("scene Matihazure01 ", p.Do(SaveAndLeave, "screen"));
		p.Start();
		Assert.Equal(1, KDB.SaveAuto);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The Camp opens Config on its third tab (Matagi ID 103) and is where it returns.
	[Fact]
	public void ConfigFromTheCampReturnsThere() {
		using var p = new Play();
		p.BootToMenu();
		Assert.Contains("scene Camp ", p.PartyToCamp());
		Assert.Contains("scene Config ", p.Do("click 395 340", "screen"));       // the Camp's fourth item
		p.Do("click 740 220");                                                    // on the third tab: move speed 10
		Assert.Contains("scene Camp ", p.Do(SaveAndLeave, "screen"));
		p.Start();
		Assert.Equal(10, KDB.DgnMoveSW);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- rules of the options ----

	// Each choice of the five-way rows stores its own step: the key response (tab 2) as a wait in
	// frames, the dungeon's move and turn speeds (tab 3) as 1, 2, 4, 5 or 10.
	[Theory]
	[InlineData(Tab2, 140, 420, 80)]
	[InlineData(Tab2, 140, 500, 60)]
	[InlineData(Tab2, 140, 660, 20)]
	[InlineData(Tab3, 220, 420, 1)]
	[InlineData(Tab3, 220, 500, 2)]
	[InlineData(Tab3, 220, 660, 5)]
	[InlineData(Tab3, 300, 500, 2)]
	[InlineData(Tab3, 300, 580, 4)]
	public void FiveWayChoicesStoreTheirSteps(string tab, int y, int x, int step) {
		using var p = new Play();
		TitleToConfig(p);
		p.Do(tab, "click " + x + " " + y, "wait 40", SaveAndLeave, "wait 40");     // a slower response waits longer
		p.Start();
		int stored = tab == Tab2 ? KDB.KeyResponse : y == 220 ? KDB.DgnMoveSW : KDB.DgnSenkSW;
		Assert.Equal(step, stored);
	}

	// Turning the view spec on (66) raises move and turn speeds slower than 5 to 5.
	[Fact]
	public void TheViewSpecRaisesSlowSpeedsToFive() {
		using var p = new Play();
		TitleToConfig(p);
		p.Do(Tab3, "click 420 220", "click 580 300", "click 665 460", SaveAndLeave);
		p.Start();
		Assert.Equal(new int[] { 1, 5, 5 }, new int[] { KDB.LDBData00, KDB.DgnMoveSW, KDB.DgnSenkSW });
	}

	// A drag past either end of a track stops at 100% or 0%; the label shows the floor of the percent.
	[Theory]
	[InlineData("drag 420 220 900 220", "G01C23", "100%", 1f)]
	[InlineData("drag 420 220 300 220", "G01C23", "0%", 0f)]
	[InlineData("drag 420 300 404 300", "G01C33", "0%", 0f)]
	[InlineData("drag 420 300 706 300", "G01C33", "100%", 1f)]
	[InlineData("drag 420 300 704 300", "G01C33", "99%", 0.99666667f)]
	public void SlidersStopAtTheirEnds(string drag, string label, string shown, float volume) {
		using var p = new Play();
		TitleToConfig(p);
		Assert.Contains(label + " (560," + (label == "G01C23" ? "245" : "325") + "): " + shown + "\n", p.Do(drag, "screen"));
		p.Do(SaveAndLeave);
		p.Start();
		Assert.Equal(volume, label == "G01C23" ? KDB.VolumeBGM : KDB.VolumeSE, 5);
	}

	// ---- Help, key layout, quick status ----

	// A opens the help at the page the scene names (Config 1021, Library 1701); Keypad 9 and 7, or
	// the arrows to the "next" button and Return, turn the pages; Escape closes it.
	[Theory]
	[InlineData("key Left", "Config", 1021)]
	[InlineData("key Down", "Library", 1701)]
	public void HelpOpensOnTheScenesPageTurnsAndCloses(string fromTitle, string scene, int helpId) {
		using var p = new Play();
		p.BootToMenu();
		p.Do(fromTitle);
		int page = Array.IndexOf(UDB.UDB50Help.HelpID, helpId) + 1;
		string open = p.Do("key A", "screen");
		Assert.True(KDB.HelpDispSW);
		Assert.Contains("HGui01Theme (480,65): " + UDB.UDB50Help.HelpTheme[page - 1], open);
		Assert.Contains(Page(page), open);
		Assert.Contains(Page(page + 1), p.Do("key Keypad9", "screen"));
		Assert.Contains(Page(page), p.Do("key Keypad7", "screen"));
		Assert.Contains(Page(page + 1), p.Do("key Right", "key Return", "screen"));   // cursor on "next"
		string closed = p.Do("key Escape", "screen");
		Assert.False(KDB.HelpDispSW);
		Assert.DoesNotContain("HGui03Page", closed);
		Assert.Contains("scene " + scene + " ", closed);
		Assert.Equal(0, p.Session.Exceptions);
	}

	static string Page(int n) {
		return "Ｐａｇｅ：" + Wide(n) + "／";
	}

	static string Wide(int n) { return string.Concat(n.ToString().Select(c => (char)(c - '0' + '０'))); }

	[Fact]
	public void KeyLayoutAndQuickStatusKeysInTheTemple() {
		using var p = new Play();
		p.BootToMenu();
		string temple = p.Do("key Return", "click 570 100", "screen");
		Assert.Contains("scene Jiin01 ", temple);
		Assert.Contains("CLASS", Line(temple, "PNmLbl"));
		string status = p.Do("key C", "screen");
		Assert.Contains("MAXHP", Line(status, "PNmLbl"));
		Assert.Contains("CLASS", Line(p.Do("key C", "screen"), "PNmLbl"));

		int layout = KDB.KDB01CtrlImg.SW;
		string moved = p.Do("key S", "screen");
		Assert.NotEqual(layout, KDB.KDB01CtrlImg.SW);
		Assert.NotEqual(Buttons(temple), Buttons(moved));
		Assert.Equal(0, p.Session.Exceptions);
	}

	static string Line(string screen, string name) {
		return Regex.Match(screen, "^  " + name + " .*$", RegexOptions.Multiline).Value;
	}

	static string Buttons(string screen) { return screen.Substring(screen.IndexOf("buttons:")); }

	// ---- Library ----

	[Fact]
	public void ATrackChosenInTheMusicListPlays() {
		using var p = new Play();
		p.BootToMenu();
		string list = p.Do("key Down", "key Return", "screen");
		Assert.Contains("ＢＧＭ観賞", list);
		string played = p.Do("click 620 168", "screen");      // the second track
		Assert.Contains("【再生中】： ～運命を変える街～", played);
		Assert.Same(KDB.BGM02, Bgm.clip);
		Assert.True(Bgm.isPlaying);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void TheEncyclopediaShowsTheMonstersBeaten() {
		using var p = new Play();
		p.BootToMenu();
		RecordKill(1, 3);
		p.Start();
		p.ToMenu();
		string list = p.Do("key Down", "key Down", "key Return", "screen");
		Assert.Contains("モンスター図鑑", list);
		Assert.Contains("Ｇｉａｎｔ Ｒａｔ", list);
		Assert.DoesNotContain("Ｋｏｂｏｌｄ", list);
		string page = p.Do("key Return", "screen");
		Assert.Contains("名称：Giant Rat", page);
		Assert.Contains("討伐数：3体", page);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void AchievementsShowTheTrophyEarnedAndTheLibraryReturnsToTheOutskirts() {
		using var p = new Play();
		p.BootToMenu();
		RecordKill(581, 1);     // the tower's guardian: trophy 4, given on the next visit to the town
		p.Start();
		p.ToMenu();
		Assert.Contains("実績解放：【狂賢者討伐】", p.Do("key Return", "wait 90", "screen"));
		p.Do("key Return", "wait 30", "key Escape");
		Assert.Contains("scene Library ", p.Do("click 570 105", "screen"));
		string trophies = p.Do("key Down", "key Down", "key Return", "screen");
		Assert.Contains("実績", trophies);
		Assert.Contains("【狂賢者討伐】", trophies);
		Assert.Contains("条件：キャラクターを作った", trophies);
		p.Do("key Escape");
		Assert.Contains("scene Matihazure01 ", p.Do("key Escape", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The help with a fault (不具合調査のご協力): consent, a keyword, send. With no save file (as on a
	// start after the broken-save screen deleted it) there is nothing to send; the game says it
	// failed and a tap goes back to the title.
	[Fact]
	public void SendingForTheFaultHelpWithNoSaveEndsWithTheErrorMessage() {
		using var p = new Play();
		p.BootToMenu();
		File.Delete(Path.Combine(p.Documents, "CDB.dat"));
		p.Do("key Down");
		p.ClickText("GBtn05");		// 不具合調査のご協力
		p.Press("PPBtn4");
		p.Press("PPBtn5");
		p.Press("PPBtn1");
		p.Do("type ABCDEFGH", "key Return", "wait 60");
		Assert.Contains("エラーが発生しました", p.Screen());
		Assert.Contains("scene Title01 ", p.Do("key Return", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- CheckIt ----

	// F1 opens the editor only while UDB.DebugSW is on, and nothing turns it on.
	[Theory]
	[InlineData("key Left", "Config")]
	[InlineData("key Down", "Library")]
	public void F1OpensNoEditorInThePlayersGame(string fromTitle, string scene) {
		using var p = new Play();
		p.BootToMenu();
		p.Do(fromTitle);
		Assert.Contains("scene " + scene + " ", p.Do("key F1", "screen"));
	}

	[Fact]
	public void CheckItEditsATableAndTheSaveKeepsIt() {
		using var p = new Play();
		p.BootToMenu();
		var s = Player.Session.Start(p.SaveDir, "CheckIt");
		string first = s.Do("screen");
		Assert.Contains("CDB01 冒険者DB", first);
		s.Do("press 4");                                       // 前のDB: table 17, then 16, 15
		s.Do("press 4");
		s.Do("press 4");
		Assert.Contains("CDB50 その他データ", s.Do("screen"));
		s.Do("click 880 305");
		s.Do("type 95");
		s.Do("press 7");                                       // 移動: record 95
		Assert.Contains("データ番号: 95", s.Do("screen"));
		s.Do("click 880 445");
		s.Do("type 7");
		s.Do("press 8");                                       // 変更
		Assert.Matches(@"DBItem01d \([^)]*\): 7\r?\n", s.Do("screen"));
		Assert.Equal(0, s.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(7, CDB.CDB50ETC.SW[95]);
	}
}
