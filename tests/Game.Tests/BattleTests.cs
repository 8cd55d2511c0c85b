using Xunit;

namespace Game.Tests;

// Issue 10: the battle (Battle01), reached by an encounter in the Dungeon, and its end, each played
// from the title as a user would.
public class BattleTests {
	// Return, as a user reads the messages, until `until` shows on the screen (at most n keys).
	internal static string ReturnUntil(Play p, string until, int n = 80) {
		string s = p.Screen();
		for (int i = 0; i < n && !s.Contains(until); i++) { p.Do("key Return"); s = p.Screen(); }
		return s;
	}

	// From the title: a party into the Dungeon, then north to the hub and east to G101, the fixed
	// group of the Ancient Lord (monster 582), and into the battle.
	internal static string ToLordBattle(Play p) {
		p.BootToMenu();
		p.PartyToCamp();
		p.CampToDungeon();
		p.Do("key Up", "key Right", "key Up", "key Up", "wait 60", "key Return", "wait 60");
		return p.Screen();
	}

	// From the title: into the Dungeon and turning on the spot until the wandering encounter (on
	// these frames two lines: Giant Rats and a Kobold), and into the battle.
	internal static string ToRandomBattle(Play p) {
		p.BootToMenu();
		p.PartyToCamp();
		p.CampToDungeon();
		for (int i = 0; i < 20; i++) p.Do("key Left", "screen");
		p.Do("key Return", "wait 60");
		return p.Screen();
	}

	// The Lord beaten by auto battle, on to the Treasure scene's first screen.
	internal static string LordBeaten(Play p) {
		ToLordBattle(p);
		p.PressNo(11);
		return ReturnUntil(p, "scene Treasure");
	}

	[Fact]
	public void EncounterLeadsToTheBattleMenu() {
		using var p = new Play();
		string s = ToLordBattle(p);
		Assert.Contains("scene Battle01 ", s);
		Assert.Contains("Ａｎｃｉｅｎｔ Ｌｏｒｄ", s);
		Assert.Contains("戦う", s);
		Assert.Contains("逃げる", s);
		Assert.Contains("自動戦闘", s);
		Assert.Contains("隊列変更", s);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void EachMemberTakesACommandWithBackAndRedoThenTheTurnRuns() {
		using var p = new Play();
		ToRandomBattle(p);
		p.PressNo(9);                                 // fight
		p.PressNo(9);                                 // ボルテア: attack ...
		Assert.Contains("命中率", p.Screen());        // ... a row: the rows with the hit rates
		p.PressNo(9);                                 // row 1, the Giant Rats
		p.PressNo(10);                                // アラン: defend
		p.PressNo(11);                                // ナルニース: spell, holy, Holy Bolt ...
		p.PressNo(10);
		p.PressNo(10);
		string area = p.Screen();                     // ... its target row
		Assert.Contains("Ｇｉａｎｔ Ｒａｔ", area);
		p.PressNo(10);                                // row 2, the Kobold
		p.PressNo(13);                                // ミルン: items, and back out of the list
		p.PressNo(20);
		p.PressNo(14);                                // back to ナルニース
		Assert.Contains("ナルニース", p.Screen());
		p.PressNo(10);                                // she defends instead
		p.PressNo(10);                                // ミルン defends
		p.PressNo(12);                                // フレイア: dispel, the row of the Giant Rats
		p.PressNo(9);
		p.PressNo(10);                                // ライルト defends
		string all = p.Screen();
		Assert.Contains("行動開始", all);
		Assert.Contains("通常攻撃", all);
		Assert.Contains("身を守る", all);
		p.PressNo(10);                                // redo: back to the last member
		Assert.Contains("ライルト", p.Screen());
		p.PressNo(10);
		p.PressNo(9);                                 // run the turn
		string turn = ReturnUntil(p, "を倒した", 12);
		Assert.Contains("を倒した", turn);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void RunningAwayGoesBackToTheDungeon() {
		using var p = new Play();
		string s = ToRandomBattle(p);
		Assert.Contains("逃亡成功率", s);
		p.PressNo(10);
		Assert.Contains("逃亡に成功した", p.Screen());
		p.Do("key Return");
		Assert.Contains("scene Dungeon ", p.Screen());
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void RankChangeSwapsTwoMembersAndTheMonstersAct() {
		using var p = new Play();
		ToLordBattle(p);
		p.PressNo(12);
		Assert.Contains("隊列変更", p.Screen());
		p.PressNo(9);                                 // rank 1 ...
		p.PressNo(10);                                // ... with rank 2
		p.Do("wait 60");
		p.PressNo(21);                                // decide
		string s = p.Screen();
		Assert.Matches("PNmLn1 [^\n]*アラン", s);
		Assert.Matches("PNmLn2 [^\n]*ボルテア", s);
		Assert.Contains("Ancient Lordは", s);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void AutoBattleWinsAndTheVictoryGivesExpThenGoldBackInTheDungeon() {
		using var p = new Play();
		string won = LordBeaten(p);
		Assert.Contains("第１探索隊は", won);
		Assert.Contains("生き残ったメンバーは 100EP を得た", won);
		Assert.Contains("＊宝箱を見つけた＊", ReturnUntil(p, "宝箱"));
		p.PressNo(13);                                // leave the chest
		Assert.Matches("生き残ったメンバーは [0-9]+Ｇ を得た", p.Screen());
		Assert.Contains("scene Dungeon ", ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		for (short id = 1; id <= 6; id++) {
			int ix = Array.IndexOf(CDB.CDB01PC.ID, id);
			Assert.Equal(100, CDB.CDB01PC.EP[ix]);
		}
		Assert.True(Enumerable.Range(0, 6).Sum(i => CDB.CDB01PC.GP[i]) > 0);
	}

	[Fact]
	public void DispellingALivingMonsterGetsItsRefusal() {
		using var p = new Play();
		ToLordBattle(p);
		p.PressNo(9);
		for (int i = 0; i < 4; i++) p.PressNo(10);   // four members defend
		p.PressNo(12);                                // フレイア dispels the Ancient Lord
		p.PressNo(10);
		p.PressNo(9);
		string s = ReturnUntil(p, "浄化を拒んだ", 6);
		Assert.Contains("フレイアは天に祈りを捧げた", s);
		Assert.Contains("Ancient Lordは浄化を拒んだ！", s);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void BeatingTheLordAndGoingHomeShowsTheEndingThenTown() {
		using var p = new Play();
		LordBeaten(p);
		ReturnUntil(p, "宝箱");
		p.PressNo(13);
		ReturnUntil(p, "scene Dungeon");
		// back west along the hub, south to the entrance, west to the exit
		p.Do("wait 60", "key Left", "key Left", "key Up", "key Up", "key Left", "key Up", "key Right", "key Up", "wait 60");
		Assert.Contains("から出ますか？", p.Screen());
		p.PressNo(10);
		p.Do("wait 400");
		string ending = p.Screen();
		Assert.Contains("scene Ending ", ending);
		Assert.Contains("冒険者達は地上へと戻ってきた。", ending);
		p.Do("wait 600");
		Assert.Contains("しかし今までと何も変わった様子は無い", p.Screen());
		p.Do("key Return", "wait 60");
		Assert.Contains("scene Town01 ", p.Screen());
		Assert.Equal(0, p.Session.Exceptions);
	}
}
