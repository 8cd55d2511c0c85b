using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests;

// The Dungeon scene (CDungeon with CDungeon1-3 and CZenmetu) and the AutoMapping
// scene, each played from the start as a user: the tavern's party goes out through the camp into
// floor 1 of the tower, entering at (19,1) facing north (a step is 2 map units; 0 north, 1 south,
// 2 east, 3 west). Floor 1 (UDB30Map): (19,3) hub with (21,3) and (23,3) G101 east of it, (19,5)
// event N001, a door north of it, the hall Y 7 from (15,7) ladder up to (25,7), (23,7) lever N012,
// north of it the key door to (23,9), north of (21,7) a door to the elevator (21,9), south of it
// the room (21,5) with event N022, north of (17,7) a door sealed by item 6018; (21,1) a pit; (17,1)
// the exit. Floor 2 has a chute at (17,7).
// Places are read from the save, which the dungeon writes on entry (auto save), so a test goes to
// the camp and back before it reads the save.
public class DungeonTests {
	const string Up = "key Up", Down = "key Down", Left = "key Left", Right = "key Right", Ok = "key Return";
	const string SideLeft = "key Keypad7", SideRight = "key Keypad9";
	// From the entrance to (19,7) facing north: the event at (19,5) shown and closed, its door opened.
	static readonly string[] ThroughTheDoor = { Up, Up, Ok, Ok };
	// ... then east to the lever (23,7), its question answered "no".
	static readonly string[] ToTheLever = { Up, Up, Ok, Ok, Right, Up, Up, Ok };

	static Play Dungeon() {
		var p = new Play();
		p.BootToMenu();
		p.PartyToCamp();
		Assert.Contains("scene Dungeon ", p.CampToDungeon());
		return p;
	}

	// To the camp and back into the dungeon, whose start saves; then the save read back.
	static short SaveAndRead(Play p) {
		Assert.Contains("scene Camp ", p.Do("key Escape", "screen"));
		Assert.Contains("scene Dungeon ", p.CampToDungeon());
		CDBInput.CDBInputSect();
		return (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
	}

	static (short F, short X, short Y, short Mk) Place(short pt) {
		return (CDB.CDB05Syozoku.FloorID[pt], CDB.CDB05Syozoku.FloorX[pt], CDB.CDB05Syozoku.FloorY[pt], CDB.CDB05Syozoku.FloorMk[pt]);
	}

	// A row (CDB20MapWrt.Ynn) of the party's map record of floor 1, as fields (x + 2 is cell x).
	static string[] Walked(string[] row) {
		int f = Array.IndexOf(CDB.CDB20MapWrt.FlrID, (short)1);
		Assert.True(f >= 0, "no map record of floor 1");
		return row[f].Split(',');
	}

	static short DoorState(short kind, short no) {
		int i = Enumerable.Range(0, CDB.CDB22Door.Sybt.Length).FirstOrDefault(j => CDB.CDB22Door.Sybt[j] == kind && CDB.CDB22Door.ID[j] == no, -1);
		return i < 0 ? (short)-1 : CDB.CDB22Door.SW[i];
	}

	static short Pc(short pt, int n) {
		short id = new[] { CDB.CDB05Syozoku.PC01, CDB.CDB05Syozoku.PC02, CDB.CDB05Syozoku.PC03, CDB.CDB05Syozoku.PC04, CDB.CDB05Syozoku.PC05, CDB.CDB05Syozoku.PC06 }[n][pt];
		return (short)Array.IndexOf(CDB.CDB01PC.ID, id);
	}

	// The monsters of a group (UDB21Syudan), or of every group whose floors hold `floor`, as the
	// battle's name lines write them.
	static string[] GroupMonsters(short group, short floor) {
		return Enumerable.Range(0, UDB.UDB21Syudan.ID.Length)
			.Where(i => group > 0 ? UDB.UDB21Syudan.ID[i] == group : UDB.UDB21Syudan.ID[i] > 0 && UDB.UDB21Syudan.FlrIDLw[i] <= floor && UDB.UDB21Syudan.FlrIDHg[i] >= floor)
			.SelectMany(i => new[] { UDB.UDB21Syudan.L1MnID[i], UDB.UDB21Syudan.L2MnID[i], UDB.UDB21Syudan.L3MnID[i], UDB.UDB21Syudan.L4MnID[i] })
			.Where(id => id > 0).Select(id => CMoji.HenMoji(UDB.UDB20Monster.FName[Array.IndexOf(UDB.UDB20Monster.ID, id)])).ToArray();
	}

	// The names on the battle's monster lines ("［2］Ｇｉａｎｔ Ｒａｔ　…（2）").
	static string[] MonstersMet(string battle) {
		return Regex.Matches(battle, @"MonsNameLine\d [^:]*: ［\d］(\S+( \S+)*)　").Select(m => m.Groups[1].Value).ToArray();
	}

	// The sum of the maxima and stats of character row r, which the death penalty lowers.
	static int Stats(short r) {
		return CDB.CDB01PC.MaxHP[r] + CDB.CDB01PC.MaxMP[r] + CDB.CDB01PC.Pow[r] + CDB.CDB01PC.Dex[r] + CDB.CDB01PC.Qui[r] + CDB.CDB01PC.Dur[r] + CDB.CDB01PC.Vit[r]
			+ CDB.CDB01PC.Int[r] + CDB.CDB01PC.Map[r] + CDB.CDB01PC.Fai[r] + CDB.CDB01PC.Spp[r] + CDB.CDB01PC.Men[r] + CDB.CDB01PC.Luc[r];
	}

	// Turns on the spot until something is met (turns count the encounter steps down).
	static string TurnUntilMet(Play p) {
		for (int i = 0; i < 300; i++) {
			string s = p.Do(Right, "screen");
			if (s.Contains("GtEncount")) return s;
		}
		throw new Xunit.Sdk.XunitException("nothing met in 300 turns");
	}

	// ---- exploring ----

	[Fact]
	public void StepsTurnsAndSideStepsMoveThePartyAndGrowTheSavedMapRecord() {
		using var p = Dungeon();
		p.Do(Up, SideRight, SideLeft, Right, Up);
		short pt = SaveAndRead(p);
		Assert.Equal(((short)1, (short)21, (short)3, (short)2), Place(pt));
		string[] row3 = Walked(CDB.CDB20MapWrt.Y03);
		Assert.Equal("0,1,1,1,1,1,0", string.Join(",", row3[19..26]));
		Assert.All(Walked(CDB.CDB20MapWrt.Y05), c => Assert.Equal("0", c));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void ARandomEncounterTakesThePartyToBattleWithTheFloorsMonsters() {
		using var p = Dungeon();
		Assert.Contains("何者かと遭遇した", TurnUntilMet(p));
		string battle = p.Do(Ok, "screen");
		Assert.Contains("scene Battle01 ", battle);
		string[] met = MonstersMet(battle);
		Assert.NotEmpty(met);
		Assert.All(met, name => Assert.Contains(name, GroupMonsters(0, 1)));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void ADoorIsOpenedAndTheKeyDoorLeftShut() {
		using var p = Dungeon();
		Assert.Contains("以前、予見の塔で研究をしていた魔術師の机だ。", p.Do(Up, Up, "screen"));
		p.Do(Ok, Ok, Right, Up, Up);
		Assert.Contains("＊ レバーを動かしますか？ ＊", p.Screen());
		p.Do(Ok);
		Assert.Contains("扉には鍵が掛かっている。", p.Do(Left, "screen"));
		// "No"; walking into the door asks again.
		Assert.Contains("扉には鍵が掛かっている。", p.Do(Ok, Up, "screen"));
		p.Do(Ok, Left, Up);
		short pt = SaveAndRead(p);
		Assert.Equal(((short)1, (short)21, (short)7, (short)3), Place(pt));
		Assert.Equal(0, DoorState(2, 1));
		Assert.Equal(0, CDB.CDB50ETC.SW[10]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void AThiefPicksTheKeyDoorAndAHiddenDoorBehindItIsFound() {
		using var p = Dungeon();
		p.Do(ToTheLever);
		p.Do(Left, Left, Ok);
		Assert.Contains("鍵穴がある。どうしますか？", p.Screen());
		// Nobody knows the unlock spell (190): a member of the caster list cannot be chosen.
		Assert.Contains("誰が魔法を唱えますか？", p.Do(Down, Ok, "screen"));
		Assert.Contains("誰が魔法を唱えますか？", p.Do(Ok, "screen"));
		Assert.Contains("鍵穴がある。どうしますか？", p.Do("key Escape", "screen"));
		string who = p.Do(Ok, "screen");
		Assert.Contains("誰が鍵を開けますか？", who);
		Assert.Matches(@"GPcM04 [^:]*: ミルン\s+Lv1-N-LIL-THI", who);
		p.Do(Down, Down, Down, Ok, "wait 300");
		Assert.Contains("鍵の解除に成功しました", p.Screen());
		// The lever's question is asked again where the party stands; "no" closes it.
		Assert.Contains("＊ レバーを動かしますか？ ＊", p.Do(Ok, "screen"));
		Assert.DoesNotContain("レバーを動かしますか", p.Do(Ok, "screen"));
		p.Do(Ok);
		// Through it, the hidden door east of (23,9) is searched for and found, and opened.
		string hidden = p.Do(Right, "screen");
		Assert.Contains("隠し扉のようだ。", hidden);
		Assert.Contains("隠し扉を見つけた", hidden);
		p.Do(Left, Ok, Ok);
		short pt = SaveAndRead(p);
		Assert.Equal(((short)1, (short)25, (short)9, (short)2), Place(pt));
		Assert.Equal(1, DoorState(2, 1));
		Assert.Equal(1, DoorState(1, 2));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void AFriendlyGroupIsMetAndPaysForTheDeal() {
		using var p = Dungeon();
		// The wait puts the wandering group's roll where runs (which repeat exactly) make it friendly.
		p.Do("wait 600");
		Assert.Contains("何者かと遭遇した", TurnUntilMet(p));
		Assert.Matches(@"GYk001 [^:]*: 友好的な(Giant Rat|Kobold)の一団に出会った", p.Do(Ok, "screen"));
		Assert.Contains("誰が交渉しますか？", p.Do(Down, Down, Ok, "screen"));
		string deal = p.Do(Down, Ok, "screen");
		Match m = Regex.Match(deal, @"アランは交渉を持ちかけた\s+交渉は成立した\s+(\d+)ゴールドを受け取った");
		Assert.True(m.Success, deal);
		Assert.DoesNotContain("GYk001", p.Do(Ok, "screen"));
		short pt = SaveAndRead(p);
		Assert.Equal(int.Parse(m.Groups[1].Value), CDB.CDB01PC.GP[Pc(pt, 1)]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void APartyWipedOutInThePitIsCarriedToTownAndStaysLostInTheTower() {
		using var p = Dungeon();
		CDBInput.CDBInputSect();
		short entered = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		var before = Enumerable.Range(0, 6).ToDictionary(n => CDB.CDB01PC.ID[Pc(entered, n)], n => Stats(Pc(entered, n)));
		string s = "";
		for (int i = 0; i < 20 && !s.Contains("ZenParty"); i++) s = p.Do(SideRight, "screen", SideLeft);
		Assert.Matches(@"ZenParty [^:]*: 第１探索隊", s);
		string town = p.Do(Ok, "wait 120", "screen");
		Assert.Contains("scene Town01 ", town);
		Assert.Contains("＊「冒険を再開する」でパーティを選択できます＊", town);
		// The town's first-adventure trophy closed, then the outskirts' manual save.
		Assert.Contains("scene Matihazure01 ", p.Do(Ok, "key Escape", "wait 60", "screen"));
		Assert.Contains("手動セーブ", p.PressNo(11) + p.Screen());
		p.PressNo(9);
		CDBInput.CDBInputSect();
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal(1, CDB.CDB50ETC.SW[0]);
		short pt = (short)Array.IndexOf(CDB.CDB05Syozoku.PTName, "第１探索隊");
		Assert.True(pt >= 0);
		Assert.Equal(1, CDB.CDB05Syozoku.FloorID[pt]);
		for (int n = 0; n < 6; n++) {
			Assert.Equal(0, CDB.CDB01PC.NowHP[Pc(pt, n)]);
			Assert.Equal(1, CDB.CDB01PC.Jty07[Pc(pt, n)]);
			// Each one who died in the fall took the death penalty (CKansu2.DeathPenalty).
			Assert.True(Stats(Pc(pt, n)) < before[CDB.CDB01PC.ID[Pc(pt, n)]], CDB.CDB01PC.Name[Pc(pt, n)]);
		}
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void TheLeverStartsTheElevatorToTheChosenFloor() {
		using var p = Dungeon();
		p.Do(Up, Up, Ok, Ok, Right, Up, Up, Left);
		Assert.Contains("忙しなく一定の動作を繰り返している。", p.Do(Ok, "screen"));
		string menu = p.Do(Ok, Down, Left, Ok, "wait 60", "screen");
		Assert.Contains("GEvt00 (480,28): エレベーター", menu);
		Assert.Contains("地上０６階", menu);
		p.Do(Right, Ok, "wait 240", Ok);
		short pt = SaveAndRead(p);
		Assert.Equal(((short)2, (short)21, (short)7, (short)1), Place(pt));
		Assert.Equal(1, CDB.CDB50ETC.SW[10]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void TheLadderLeadsUpAndTheChuteDropsBackDown() {
		using var p = Dungeon();
		p.Do(ThroughTheDoor);
		Assert.Contains("＊ハシゴを使いますか？＊", p.Do(Left, Up, Up, "screen"));
		p.Do(Left, Ok, "wait 300");
		Assert.Contains("GtTrap (480,202): シュート", p.Do(Down, "screen"));
		p.Do("wait 240");
		short pt = SaveAndRead(p);
		Assert.Equal(((short)1, (short)17, (short)7, (short)3), Place(pt));
		Assert.Contains((short)2, CDB.CDB20MapWrt.FlrID);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void TheSealedDoorWithoutItsKeyGetsTheGamesMessage() {
		using var p = Dungeon();
		p.Do(ThroughTheDoor);
		string s = p.Do(Left, Up, Right, Ok, "screen");
		Assert.Contains("扉が開く気配は無い", s);
		Assert.Contains("封印されているようだ。", s);
		Assert.DoesNotContain("扉が開く気配は無い", p.Do(Ok, "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the ruins unlocked ----

	// The note in the room south of (21,7) (event 22) unlocks the ruins (CDB50ETC.SW[5]), which the
	// saves keep. Back in town by the exit, the outskirts' "go adventuring" offers the tower or the
	// ruins; the free edition refuses the ruins, and the tower still leads to the camp.
	[Fact]
	public void TheNoteInTheTowerUnlocksTheRuinsWhichTheFreeEditionRefuses() {
		using var p = Dungeon();
		// Through the door to the hall, east to (21,7), turn south, into the room.
		p.Do(ThroughTheDoor);
		Assert.Contains("＊ リル・マズアの遺跡が解放されました ＊", p.Do(Right, Up, Right, Up, "screen"));
		// Closed; a step back, west to (19,7), south through the door (the event at (19,5) shown
		// and closed), south to the entrance, west to the exit.
		Assert.Contains("＊「予見の塔」から出ますか？＊", p.Do(Ok, Down, Right, Up, Left, Ok, Ok, Up, Up, Right, Up, "screen"));
		// "Yes": the walk out to the town.
		Assert.Contains("scene Town01 ", p.Do(Left, Ok, "wait 400", "screen"));
		// The trophy closed, the outskirts, "go adventuring": the choice, not the tower's entrance.
		Assert.Contains("scene Matihazure01 ", p.Do(Ok, "key Escape", "wait 60", "screen"));
		Assert.DoesNotContain("Entering The Tower", p.Do(Ok, "wait 60", "screen"));
		// Down to the ruins: refused.
		Assert.Contains("＊Free版では探索できません＊", p.Do(Down, Ok, "screen"));
		// The message closed, up to the tower: its entrance, then the camp.
		Assert.Contains("Entering The Tower of Foreseen", p.Do(Ok, Up, Ok, "wait 60", "screen"));
		Assert.Contains("scene Camp ", p.Do(Ok, "wait 300", "screen"));
		// The switch is in the save, which the tower's entrance wrote.
		CDBInput.CDBInputSect();
		Assert.Equal(1, CDB.CDB50ETC.SW[5]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the map ----

	// Where the map marks the party on room (x,y): rooms 28 apart, room (1,1) at -266
	// (CAutoMapping.AmItiGet).
	static string MapMark(int x, int y) {
		return "AmParty (" + ((x / 2) * 28 - 266) + "," + ((y / 2) * 28 - 266) + ",";
	}

	// The drawn map after Up, Right, Up: walls seen, rooms never walked (EzFumei; walked rooms are
	// not drawn over), and the party's mark at cell (21,3).
	static void ShowsTheWalk(string map) {
		Assert.Contains(MapMark(21, 3), map);
		Assert.Contains("AmY1900 (-14,-280,-102) EzWall2", map);
		Assert.Contains("AmY2102 (14,-252,-102) EzWall2", map);
		Assert.Contains("AmE2303 (42,-238,-100) EzFumei", map);
		Assert.DoesNotContain("AmE1903", map);
		Assert.DoesNotContain("AmE2103", map);
	}

	[Fact]
	public void TheMapShowsTheWalkFromTheDungeonTheCampAndAMapSpell() {
		using var p = Dungeon();
		p.Do(Up, Right, Up);
		// The small map dragged down and left (CDungeon's map slide).
		Assert.Contains("scene AutoMapping ", p.Do("drag 730 145 680 200", "screen"));
		ShowsTheWalk(p.Do("objects Am"));
		Assert.Contains("scene Dungeon ", p.Do("key Escape", "screen"));
		Assert.Contains("scene Camp ", p.Do("key Escape", "screen"));
		Assert.Contains("scene AutoMapping ", p.PressNo(13) + p.Screen());
		ShowsTheWalk(p.Do("objects Am"));
		Assert.Contains("scene Camp ", p.Do("key Escape", "screen"));
		// The mage's status from the camp's formation screen, its mana spells, Map, use.
		p.PressNo(9);
		Assert.Contains("scene PcStatus01 ", p.PressNo(26) + p.Screen());
		p.PressNo(14);
		p.PressNo(13);
		p.PressNo(11);
		Assert.Contains("地図が表示されます", p.PressNo(9) + p.Screen());
		Assert.Contains("scene AutoMapping ", p.Do(Ok, "screen"));
		ShowsTheWalk(p.Do("objects Am"));
		string back = p.Do("key Escape", "screen");
		Assert.Contains("scene PcStatus01 ", back);
		Assert.Contains("MP:29／32", back);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the rules these rest on ----

	[Theory]
	[InlineData("behind", new[] { Down }, 19, 1)]
	[InlineData("beside", new[] { Up, Right, Up, SideLeft }, 21, 3)]
	[InlineData("a closed door", new[] { Up, Up, Ok, Up, Ok }, 19, 5)]
	[InlineData("open", new[] { Up, SideRight, Up }, 21, 3)]
	public void WallsAndClosedDoorsStopAStep(string wall, string[] keys, int x, int y) {
		using var p = Dungeon();
		p.Do(keys);
		Assert.Contains("scene AutoMapping ", p.Do("drag 730 145 680 200", "screen"));
		Assert.True(p.Do("objects AmParty").Contains(MapMark(x, y)), wall);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Theory]
	[InlineData("the group of its cell, G101", new[] { Up, Right, Up, Up }, 101, 1)]
	[InlineData("a group of floor 2", new[] { Up, Up, Ok, Ok, Left, Up, Up, Left, Ok, "wait 300" }, 0, 2)]
	public void AnEncounterBringsTheGroupOfItsCellOrOfItsFloor(string which, string[] keys, short group, short floor) {
		using var p = Dungeon();
		p.Do(keys);
		if (!p.Screen().Contains("GtEncount")) TurnUntilMet(p);
		string battle = p.Do(Ok, "screen");
		Assert.Contains("scene Battle01 ", battle);
		string[] met = MonstersMet(battle);
		Assert.NotEmpty(met);
		Assert.All(met, name => Assert.True(GroupMonsters(group, floor).Contains(name), which + ": " + name));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void ARefusedDealLeavesOnlyFightingOrLeaving() {
		using var p = Dungeon();
		p.Do("wait 600");
		TurnUntilMet(p);
		p.Do(Ok, Down, Down, Ok);
		Assert.Contains("ボルテアは交渉を持ちかけた", p.Do(Ok, "screen"));
		Assert.Contains("交渉は決裂した", p.Screen());
		Assert.Contains("友好的な", p.Do(Ok, "screen"));
		// Negotiating again is not taken; leaving is.
		string again = p.Do(Down, Ok, "screen");
		Assert.Contains("友好的な", again);
		Assert.DoesNotContain("誰が交渉しますか？", again);
		Assert.DoesNotContain("GYk001", p.Do("key Escape", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}
}
