using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests;

// The town, the adventurers' guild and the outskirts, each job run from the
// start as a user plays it. Menu items whose labels live in the missing scenes are clicked at the
// centres of the game's own button rectangles (CTown tw01Ps.., CGuild Btn..Pos, CStatus Btp0..,
// CCamp Top06B), which the 960x640 screen shows unscaled; items with a text are clicked on it.
public class TownGuildTests {
	static readonly string[] Places = { "click 390 100", "click 390 180", "click 390 260", "click 570 100", "click 570 180", "click 570 260" };
	static readonly string[] PlaceScenes = { "Sakaba01", "Yadoya01", "Bukiya01", "Jiin01", "Guild01", "Matihazure01" };
	const string Tavern = "click 390 100", Guild = "click 570 180", Outskirts = "click 570 260";
	const string Register = "click 390 100", View = "click 390 180", Delete = "click 390 260";
	const string Order = "click 570 100", Rename = "click 570 180", ClassChange = "click 570 260";
	const string Male = "click 480 185", BackToAge = "click 415 575", Yes = "click 360 345";
	const string StatusBack = "click 720 587", StatusConfirm = "click 480 587";
	// The age bands' texts on the age choice: 15-18, 19-22, 23-26, 27-32, 33-50.
	static readonly string[] AgeBands = { "GUIText27", "GUIText28", "GUIText29", "GUIText30", "GUIText31" };

	static Play ToTown() {
		var p = new Play();
		p.BootToMenu();
		Assert.Contains("scene Town01 ", p.Do("key Return", "screen"));
		return p;
	}

	// The guild's registration up to the age choice: the name typed, the race (Human unless
	// given), male, good, and the family's wealth (GUIText27 wealthy, 28 middling, 29 poor).
	static void ToAgeChoice(Play p, string name, string family = "GUIText27", string race = "GUIText11HMN") {
		p.Do(Guild, Register, "type " + name);
		p.Press("wkKetei");
		ChooseRace(p, race, family);
	}

	// From the race choice: the race, male, good, the family's wealth.
	static void ChooseRace(Play p, string race, string family = "GUIText27") {
		p.ClickText(race);
		p.Do(Male);
		p.ClickText("GUIText27");
		p.ClickText(family);
	}

	// Puts every bonus point into strength, until the bonus label turns to 決定.
	static string SpendBonus(Play p) {
		string s = p.Screen();
		for (int n = 0; n < 100 && !Regex.IsMatch(s, @"GUIText37Bonus \S+: 決定"); n++) {
			p.ClickText("GUIText38Pow");
			s = p.Screen();
		}
		return s;
	}

	// The first number in the text of object `obj` on the screen (full-width digits read too).
	static int Number(string screen, string obj) {
		string s = new string(screen.Select(c => c >= '０' && c <= '９' ? (char)('0' + c - '０') : c).ToArray());
		Match m = Regex.Match(s, @"^\s+" + obj + @" \([-\d.]+,[-\d.]+\): \D*(\d+)", RegexOptions.Multiline);
		Assert.True(m.Success, "no number in " + obj);
		return int.Parse(m.Groups[1].Value);
	}

	// The adventurer's name on a list row (I011a, I021a...).
	static string RowName(string screen, string row) {
		Match m = Regex.Match(screen, @"^\s+" + row + @" \([-\d.]+,[-\d.]+\): ([^　\r\n]+)", RegexOptions.Multiline);
		Assert.True(m.Success, "no row " + row);
		return m.Groups[1].Value;
	}

	// Leaves the guild's lists and menu for the town; leaving saves (autosave).
	static void LeaveGuild(Play p) {
		string s = p.Screen();
		for (int n = 0; n < 3 && s.Contains("scene Guild01 "); n++) s = p.Do("key X", "screen");
		Assert.Contains("scene Town01 ", s);
	}

	// Closes the town's achievement pop-ups. Each fades in and out over 80 frames; a key pressed
	// while one fades in is kept for it, so each key is given the time of both fades. Gives the
	// screens shown on the way.
	static string CloseTrophies(Play p) {
		string seen = p.Screen();
		for (int n = 0; n < 5 && p.Screen().Contains("実績解放"); n++) seen += p.Do("key Return", "wait 100", "screen");
		return seen;
	}

	// The tavern (another part's scene) makes a party of the first two adventurers listed; it
	// stays the party in use. Back in the town after; gives the first member's name.
	static string FormParty(Play p) {
		string leader = RowName(p.Do(Tavern, "click 375 100", "click 375 180", "screen"), "I011a");  // party formation, make a party
		p.ClickText("I012a");
		p.ClickText("I022a");
		p.ClickText("IRe1a");
		p.ClickText("GuiPt7R");
		Assert.Contains("scene Town01 ", p.Do("key X", "key X", "screen"));
		return leader;
	}

	// ---- Town01 ----

	[Fact]
	public void TownEntersEachOfTheSixPlacesAndComesBack() {
		using var p = ToTown();
		for (int i = 0; i < Places.Length; i++) {
			Assert.Contains("scene " + PlaceScenes[i] + " ", p.Do(Places[i], "screen"));
			Assert.Contains("scene Town01 ", p.Do("key X", "screen"));
		}
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void TownQuickStatusSwitchesBetweenClassAndHitPoints() {
		using var p = ToTown();
		string leader = FormParty(p);
		string s = p.Screen();
		Assert.Matches(@"PNmLbl .*CLASS.*HR.*AR.*HITS", s);
		string line = Regex.Match(s, "PNmLn1 .*").Value;
		s = p.Do("key C", "screen");
		Assert.Matches(@"PNmLbl .*HP.*MAXHP.*MP.*MAXMP", s);
		Assert.Matches("PNmLn1 .*" + leader, s);
		Assert.NotEqual(line, Regex.Match(s, "PNmLn1 .*").Value);
		Assert.Matches(@"PNmLbl .*CLASS.*HR.*AR.*HITS", p.Do("key C", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- Guild01 ----

	[Fact]
	public void GuildRegistersACharacterAndTheSaveKeepsIt() {
		using var p = ToTown();
		ToAgeChoice(p, "Alice");
		p.ClickText(AgeBands[0]);
		string s = SpendBonus(p);
		int age = Number(s, "GUIText35Age"), gold = Number(s, "GUIText36Okane"), pow = Number(s, "GUIText38Pow");
		p.ClickText("GUIText37Bonus");
		p.ClickText("GUIText51War");
		Assert.Contains("scene PcStatus01 ", p.Screen());
		Assert.Contains("＊冒険者を登録しました＊", p.Do(StatusConfirm, "screen"));
		Assert.Contains("scene Guild01 ", p.Do("key Return", "screen"));
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		int i = Array.IndexOf(CDB.CDB01PC.Name, "Ａｌｉｃｅ");
		Assert.True(i >= 0);
		Assert.Equal(1, CDB.CDB01PC.SzkCD[i]);
		Assert.Equal(1, CDB.CDB01PC.Seikak[i]);
		Assert.Equal(1, CDB.CDB01PC.ClsCD[i]);
		Assert.Equal(1, CDB.CDB01PC.Lv[i]);
		Assert.Equal(age, CDB.CDB01PC.Age[i]);
		Assert.Equal(gold, CDB.CDB01PC.GP[i]);
		Assert.Equal(pow, CDB.CDB01PC.Pow[i]);
		Assert.True(CDB.CDB01PC.MaxHP[i] >= 3 && CDB.CDB01PC.NowHP[i] == CDB.CDB01PC.MaxHP[i]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Max MP is the race and class rows' MP over 6 times the best of the five magic stats halved;
	// only above 12 are dice taken off. A Human Warrior with every point in strength gets
	// (10 + 4) / 6 * (6 / 2) = 6, whatever the dice rolled for his HP.
	[Fact]
	public void GuildGivesALowMaxMPWithoutTheHPDice() {
		using var p = ToTown();
		ToAgeChoice(p, "Hana");
		p.ClickText(AgeBands[0]);
		SpendBonus(p);
		p.ClickText("GUIText37Bonus");
		p.ClickText("GUIText51War");
		p.Do(StatusConfirm, "key Return");
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		int i = Array.IndexOf(CDB.CDB01PC.Name, "Ｈａｎａ");
		Assert.Equal(6, CDB.CDB01PC.MaxMP[i]);
		Assert.Equal(6, CDB.CDB01PC.NowMP[i]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GuildShowsAnAdventurerOnTheStatusPage() {
		using var p = ToTown();
		string name = RowName(p.Do(Guild, View, "screen"), "I011a");
		p.ClickText("I011a");
		string s = p.Screen();
		Assert.Contains("scene PcStatus01 ", s);
		Assert.Matches("Gui01Name .*名前：" + name, s);
		Assert.Contains("scene Guild01 ", p.Do(StatusBack, "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GuildDeletesAnAdventurer() {
		using var p = ToTown();
		string name = RowName(p.Do(Guild, Delete, "screen"), "I011a");
		p.ClickText("I011a");
		Assert.Contains("＊この冒険者を削除します＊", p.Do(StatusConfirm, "screen"));
		Assert.Contains("＊冒険者を削除しました＊", p.Do(Yes, "screen"));
		string list = p.Do("key Return", "screen");
		Assert.Contains("scene Guild01 ", list);
		Assert.DoesNotContain(name, list);
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		Assert.DoesNotContain(name, CDB.CDB01PC.Name);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GuildRenamesAnAdventurer() {
		using var p = ToTown();
		string name = RowName(p.Do(Guild, Rename, "screen"), "I011a");
		p.ClickText("I011a");
		p.Do("type " + new string('\b', name.Length) + "Bob");
		p.Press("wkKetei");
		Assert.Equal("Ｂｏｂ", RowName(p.Screen(), "I011a"));
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		Assert.Contains("Ｂｏｂ", CDB.CDB01PC.Name);
		Assert.DoesNotContain(name, CDB.CDB01PC.Name);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GuildChangesAnAdventurersClass() {
		using var p = ToTown();
		string name = RowName(p.Do(Guild, ClassChange, "screen"), "I011a");
		p.ClickText("I011a");
		Assert.Contains("＊クラスを選んでください＊", p.Do(StatusConfirm, "screen"));
		p.ClickText("GUIText57Mon");
		Assert.Contains("＊転職しました＊", p.Do(StatusConfirm, "screen"));
		p.Do("key Return");
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		Assert.Equal(7, CDB.CDB01PC.ClsCD[Array.IndexOf(CDB.CDB01PC.Name, name)]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GuildSwapsTwoAdventurersInTheDisplayOrder() {
		using var p = ToTown();
		string list = p.Do(Guild, Order, "screen");
		string first = RowName(list, "I011a"), second = RowName(list, "I021a");
		p.ClickText("I011a");
		Assert.Contains("＊順番を入れ替える冒険者を選んで下さい＊", p.Screen());
		p.Do("key Return");
		p.ClickText("I021a");
		list = p.Screen();
		Assert.Contains("＊順番を入れ替えました＊", list);
		Assert.Equal(second, RowName(list, "I011a"));
		Assert.Equal(first, RowName(list, "I021a"));
		p.Do("key Return");
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		short a = CDB.CDB01PC.DispNo[Array.IndexOf(CDB.CDB01PC.Name, first)], b = CDB.CDB01PC.DispNo[Array.IndexOf(CDB.CDB01PC.Name, second)];
		Assert.True(b < a);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The tenth adventurer on the roster earns 【小規模ギルド】 on the way back to the town, and
	// its reward, three of the material 4005 (steel), is kept with the next save (the guild's).
	[Fact]
	public void GuildsTenthAdventurerEarnsTheSmallGuildTrophysSteel() {
		using var p = ToTown();
		p.Do(Guild);
		foreach (string name in new[] { "Ann", "Ben", "Cid", "Dan" }) {
			p.Do(Register, "type " + name);
			p.Press("wkKetei");
			ChooseRace(p, "GUIText11HMN");
			p.ClickText(AgeBands[0]);
			SpendBonus(p);
			p.ClickText("GUIText37Bonus");
			p.ClickText("GUIText51War");
			Assert.Contains("＊冒険者を登録しました＊", p.Do(StatusConfirm, "screen"));
			p.Do("key Return");
		}
		LeaveGuild(p);
		Assert.Contains("実績解放：【小規模ギルド】", CloseTrophies(p));
		p.Do(Guild);
		LeaveGuild(p);
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(3, CDB.CDB06Sozai.Kosu[Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)4005)]);
	}

	// ---- Matihazure01 ----

	[Fact]
	public void OutskirtsSendThePartyToTheTowerAndItsCamp() {
		using var p = ToTown();
		FormParty(p);
		short party = CDB.CDB50ETC.SW[3];
		Assert.Contains("Entering The Tower of Foreseen", p.Do(Outskirts, "key Return", "key Return", "screen"));
		Assert.Contains("scene Camp ", p.Do("key Return", "wait 300", "screen"));

		CDBInput.CDBInputSect();
		int i = Array.IndexOf(CDB.CDB05Syozoku.PTID, party);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorID[i]);
		Assert.Equal(19, CDB.CDB05Syozoku.FloorX[i]);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorY[i]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void OutskirtsResumeASuspendedAdventure() {
		using var p = ToTown();
		string leader = FormParty(p);
		p.Do(Outskirts, "key Return", "key Return", "key Return", "wait 300");
		Assert.Contains("scene Town01 ", p.Do("click 565 180", "click 480 140", "screen"));  // camp: suspend, yes
		CloseTrophies(p);
		string list = p.Do(Outskirts, "key Down", "key Return", "screen");
		Assert.Contains("第１探索隊", list);
		string camp = p.Do("key Return", "wait 60", "screen");
		Assert.Contains("scene Camp ", camp);
		Assert.Matches("PNmLn1 .*" + leader, camp);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void OutskirtsSaveByHand() {
		using var p = ToTown();
		int saves = int.Parse(Regex.Match(p.Screen(), @"現在のSave回数　：\s*(\d+)回").Groups[1].Value);
		Assert.Contains("手動セーブ", p.Do(Outskirts, "key Down", "key Down", "key Return", "screen"));
		Assert.Contains("＊ゲームデータを手動セーブしました＊", p.Do("key Return", "screen"));

		CDBInput.CDBInputSect();
		Assert.Equal(saves + 1, CDB.CDB51ETC.SW[5]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void OutskirtsOpenTheLibraryAndTheConfigAndComeBack() {
		using var p = ToTown();
		Assert.Contains("scene Library ", p.Do(Outskirts, "key Right", "key Return", "wait 30", "screen"));
		Assert.Contains("scene Matihazure01 ", p.Do("key X", "wait 30", "screen"));
		Assert.Contains("scene Config ", p.Do("key Right", "key Down", "key Return", "wait 30", "screen"));
		Assert.Contains("scene Matihazure01 ", p.Do("key X", "wait 30", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the mistakes the code checks for ----

	[Fact]
	public void GuildRefusesAnEmptyName() {
		using var p = ToTown();
		p.Do(Guild, Register);
		p.Press("wkKetei");
		Assert.Contains("＊名前が入力されていません＊", p.Screen());
		string again = p.Do("key Return", "screen");
		Assert.Contains("TextField wkName", again);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void OutskirtsRefuseToSetOutWithoutAParty() {
		using var p = ToTown();
		string s = p.Do(Outskirts, "key Return", "screen");
		Assert.Contains("scene Matihazure01 ", s);
		Assert.Contains("＊操作中のパーティがありません＊", s);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the rules registering rests on ----

	// Each age band rolls the age in its range and the starting gold by the family; the 27-32 band
	// takes 0-1 and the 33-50 band 0-2 off each race value (never below 2); the bonus is the age
	// band's roll, less 1-11 (at least 5) for a wealthy family, plus 1-9 for a poor one.
	[Theory]
	[InlineData("GUIText27", 201, 300)]
	[InlineData("GUIText28", 101, 200)]
	[InlineData("GUIText29", 51, 150)]
	public void AgeBandsRollAgeStatsGoldAndBonus(string family, int goldMin, int goldMax) {
		int[][] ages = { new[] { 15, 18 }, new[] { 19, 22 }, new[] { 23, 26 }, new[] { 27, 32 }, new[] { 33, 50 } };
		int[][] bonus = { new[] { 5, 64 }, new[] { 5, 32 }, new[] { 7, 26 }, new[] { 5, 18 }, new[] { 5, 16 } };
		int[] loss = { 0, 0, 0, 1, 2 };
		string[] stats = { "GUIText38Pow", "GUIText39Dex", "GUIText40Qui", "GUIText41Dur", "GUIText42Vit", "GUIText43Int", "GUIText44Map", "GUIText45Fai", "GUIText46Spp", "GUIText47Men", "GUIText48Luc" };
		using var p = ToTown();
		int r = Array.IndexOf(UDB.UDB01Szk.ID, 1);
		int[] race = { UDB.UDB01Szk.Pow[r], UDB.UDB01Szk.Dex[r], UDB.UDB01Szk.Qui[r], UDB.UDB01Szk.Dur[r], UDB.UDB01Szk.Vit[r], UDB.UDB01Szk.Int[r], UDB.UDB01Szk.Map[r], UDB.UDB01Szk.Fai[r], UDB.UDB01Szk.Spp[r], UDB.UDB01Szk.Men[r], UDB.UDB01Szk.Luc[r] };
		ToAgeChoice(p, "Carol", family);
		for (int band = 0; band < 5; band++) {
			p.ClickText(AgeBands[band]);
			string s = p.Screen();
			Assert.InRange(Number(s, "GUIText35Age"), ages[band][0], ages[band][1]);
			Assert.InRange(Number(s, "GUIText36Okane"), goldMin, goldMax);
			for (int k = 0; k < stats.Length; k++) Assert.InRange(Number(s, stats[k]), Math.Min(race[k], Math.Max(race[k] - loss[band], 2)), Math.Max(race[k], 2));
			int lo = bonus[band][0], hi = bonus[band][1];
			if (family == "GUIText27") hi -= 1;
			if (family == "GUIText29") { lo += 1; hi += 9; }
			Assert.InRange(Number(s, "GUIText37Bonus"), lo, hi);
			p.Do(BackToAge);
		}
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Points go up only while some are left and the decide button (its rectangle Btn40Pos) is
	// there only when none are left; back (X on a stat) returns a point, but not below the race
	// value. The age band is chosen again between the two, which rolls anew.
	[Fact]
	public void BonusPointsGoUpToTheRollAndBackToTheRaceValue() {
		using var p = ToTown();
		ToAgeChoice(p, "Dave");
		p.ClickText(AgeBands[4]);
		string s = p.Screen();
		int bonus = Number(s, "GUIText37Bonus"), pow = Number(s, "GUIText38Pow");
		Assert.DoesNotContain("[600,135 170x80]", s);
		for (int n = 0; n <= bonus; n++) p.ClickText("GUIText38Pow");
		s = p.Screen();
		Assert.Equal(pow + bonus, Number(s, "GUIText38Pow"));
		Assert.Matches(@"GUIText37Bonus \S+: 決定", s);
		Assert.Contains("[600,135 170x80]", s);

		p.Do(BackToAge);
		p.ClickText(AgeBands[4]);
		s = p.Screen();
		bonus = Number(s, "GUIText37Bonus");
		pow = Number(s, "GUIText38Pow");
		p.ClickText("GUIText38Pow");
		Assert.Equal(bonus - 1, Number(p.Screen(), "GUIText37Bonus"));
		s = p.Do("key X", "key X", "screen");
		Assert.Equal(pow, Number(s, "GUIText38Pow"));
		Assert.Equal(bonus, Number(s, "GUIText37Bonus"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// A class is open when every stat reaches its minimum (a tie is enough) and the class takes
	// the character's alignment. The shipped Warrior (no minimum, every alignment taken) is open
	// to all, so each case writes its own Warrior row into the game's table
	// before the class choice; clicking a closed class leaves the choice on screen.
	[Theory]
	[InlineData(0, 1, 1, true)]
	[InlineData(1, 1, 1, false)]
	[InlineData(0, 0, 1, false)]
	[InlineData(0, 1, 0, true)]
	public void ClassIsOpenByStatMinimumsAndAlignment(int powOverMinimum, int good, int evil, bool open) {
		using var p = ToTown();
		ToAgeChoice(p, "Erin");
		p.ClickText(AgeBands[0]);
		int pow = Number(SpendBonus(p), "GUIText38Pow");
		int w = Array.IndexOf(UDB.UDB02Class.ID, 1);
		UDB.UDB02Class.Pow[w] = pow + powOverMinimum;
		UDB.UDB02Class.Zen[w] = good;
		UDB.UDB02Class.Aku[w] = evil;
		p.ClickText("GUIText37Bonus");
		p.ClickText("GUIText51War");
		string s = p.Screen();
		Assert.Contains(open ? "scene PcStatus01 " : "scene Guild01 ", s);
		if (!open) Assert.Contains("＊クラスを選んでください＊", s);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- races and classes, as the shipped tables have them ----

	// The stats start at the race's minimums (the 15-18 band takes nothing off): a Dwarf starts
	// stronger and less learned than a Human. X steps back from the stats to the race choice.
	[Fact]
	public void RaceChoiceChangesTheStartingStats() {
		using var p = ToTown();
		ToAgeChoice(p, "Fred");
		p.ClickText(AgeBands[0]);
		string human = p.Screen();
		for (int n = 0; n < 8 && !p.Screen().Contains("GUIText10SzkIn"); n++) p.Do("key X");
		ChooseRace(p, "GUIText15DWF");
		p.ClickText(AgeBands[0]);
		string dwarf = p.Screen();
		Assert.Contains("種族：Dwarf", dwarf);
		Assert.True(Number(dwarf, "GUIText38Pow") > Number(human, "GUIText38Pow"));
		Assert.True(Number(dwarf, "GUIText43Int") < Number(human, "GUIText43Int"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Monk asks strength 10, faith 7, mind 8 (besides endurance and vitality a Dwarf has): a
	// Dwarf with every point in strength is refused (the click leaves the class choice on screen);
	// back at the points, X on strength takes three off, they go to faith and mind, and the guild
	// registers him a Monk.
	[Fact]
	public void ClassIsRefusedUntilTheStatsReachItsMinimums() {
		using var p = ToTown();
		ToAgeChoice(p, "Gus", race: "GUIText15DWF");
		p.ClickText(AgeBands[0]);
		SpendBonus(p);
		p.ClickText("GUIText37Bonus");
		p.ClickText("GUIText57Mon");
		string s = p.Screen();
		Assert.Contains("scene Guild01 ", s);
		Assert.Contains("＊クラスを選んでください＊", s);
		p.Do("key X", "key X", "key X", "key X");  // back to the points, then three off strength
		p.ClickText("GUIText45Fai");
		p.ClickText("GUIText47Men");
		p.ClickText("GUIText47Men");
		p.ClickText("GUIText37Bonus");
		p.ClickText("GUIText57Mon");
		Assert.Contains("scene PcStatus01 ", p.Screen());
		Assert.Contains("＊冒険者を登録しました＊", p.Do(StatusConfirm, "screen"));
		p.Do("key Return");
		LeaveGuild(p);

		CDBInput.CDBInputSect();
		Assert.Equal(7, CDB.CDB01PC.ClsCD[Array.IndexOf(CDB.CDB01PC.Name, "Ｇｕｓ")]);
		Assert.Equal(0, p.Session.Exceptions);
	}
}
