using Xunit;

namespace Game.Tests;

// The battle (Battle01), reached by an encounter in the Dungeon, and its end, each played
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
		return LordFromMenu(p);
	}

	// From the title menu: the party, the Dungeon, the walk to G101 and into the Lord's battle.
	static string LordFromMenu(Play p) {
		p.PartyToCamp();
		p.CampToDungeon();
		p.Do("key Up", "key Right", "key Up", "key Up", "wait 60", "key Return", "wait 60");
		return p.Screen();
	}

	// The first start, then its save changed by `save` and written by the game's own
	// CDBOutput.CDBOutputSect (as a return from the dungeon would leave it), and the program
	// started again on it, at the title menu.
	internal static void Saved(Play p, Action save) {
		p.BootToMenu();
		save();
		CDBOutput.CDBOutputSect();
		p.Start();
		p.ToMenu();
	}

	// From the title menu: `before` frames, the party into the Dungeon, `after` frames, then
	// turning on the spot until something is met, and into the battle. The game's random is
	// seeded from the frame count, so the two waits fix the encounter's countdown and its group.
	internal static string MetFromMenu(Play p, int before, int after) {
		p.Do("wait " + before);
		p.PartyToCamp();
		p.CampToDungeon();
		p.Do("wait " + after);
		for (int i = 0; i < 60; i++) {
			if (p.Do("key Left", "screen").Contains("GtEncount")) break;
		}
		p.Do("key Return", "wait 60");
		return p.Screen();
	}

	// From the title: into the Dungeon and turning on the spot until the wandering encounter (on
	// these frames three lines: a Giant Rat, a Kobold and a Fire Lizard), and into the battle.
	internal static string ToRandomBattle(Play p) {
		p.BootToMenu();
		p.PartyToCamp();
		p.CampToDungeon();
		p.Do("wait 14");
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

	// The Lord beaten, the chest left, back along the hub to the exit and home: the Ending, then
	// the town, where the two achievements the clear earned are each closed with a key.
	static string HomeAfterTheLord(Play p) {
		LordBeaten(p);
		ReturnUntil(p, "宝箱");
		p.PressNo(13);
		ReturnUntil(p, "scene Dungeon");
		p.Do("wait 60", "key Left", "key Left", "key Up", "key Up", "key Left", "key Up", "key Right", "key Up", "wait 60");
		p.PressNo(10);
		p.Do("wait 400", "key Return", "wait 60", "key Return", "wait 120", "key Return", "wait 120");
		return p.Screen();
	}

	static int Pc(short id) { return Array.IndexOf(CDB.CDB01PC.ID, id); }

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

	// The Lord's 600 EP, 100 for each of the six, are a level for every class of the party; the
	// inn raises it on a night's stay (CLevelUp, with the skills a level teaches).
	[Fact]
	public void TheLordsExperienceRaisesEveryMemberALevelAtTheInn() {
		using var p = new Play();
		Assert.Contains("scene Town01 ", HomeAfterTheLord(p));
		p.Do("click 390 180", "wait 60", "click 395 130", "click 375 180");     // the inn, 泊まる, 馬小屋
		string first = p.Screen();
		Assert.Matches(@"GuiSte \([\d.,]+\): ボルテア", first);
		Assert.Contains("レベルアップしました！", first);
		Assert.Contains("あと 300EP が必要です。", first);
		string all = first;
		for (int i = 0; i < 6; i++) all += p.Do("key Return", "wait 30", "screen");
		Assert.Contains("スキル『", all);
		Assert.Contains("宿屋ねむり猫", p.Screen());
		Assert.Contains("scene Town01 ", p.Do("key X", "screen"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		for (short id = 1; id <= 6; id++) {
			Assert.Equal(2, CDB.CDB01PC.Lv[Pc(id)]);
			Assert.Equal(0, CDB.CDB01PC.EP[Pc(id)]);
		}
	}

	// The clear unlocks the Library's "watch the ending" (achievement 5); it plays the Ending
	// again, which ends in the town.
	[Fact]
	public void TheLibraryPlaysTheEndingOnceTheGameIsCleared() {
		using var p = new Play();
		HomeAfterTheLord(p);
		p.Do("key Escape", "wait 60");                                          // to the outskirts
		string library = p.Do("click 570 105", "screen");                      // ライブラリ
		Assert.Contains("scene Library ", library);
		Assert.Contains("エンディングを見る", library);
		p.PressNo(12);
		string ending = p.Screen();
		Assert.Contains("scene Ending ", ending);
		Assert.Contains("冒険者達は地上へと戻ってきた。", ending);
		Assert.Contains("scene Town01 ", p.Do("key Return", "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// A party of six at 1 HP meets the Fire Lizard's group; its breath reaches every member and the
	// party is wiped out (CZenmetu): the grave screen, then the town, the party's members dead, the
	// party no longer the active one and the wipe-out's tune unlocked for the Library (SW[0]).
	// Save: HP 1 for all six (there is no wipe-out of a whole level-1 party on floor 1 otherwise).
	[Fact]
	public void AWipedOutPartyIsBuriedAndTheGameGoesOnInTown() {
		using var p = new Play();
		Saved(p, () => { for (short id = 1; id <= 6; id++) CDB.CDB01PC.NowHP[Pc(id)] = 1; });
		Assert.Contains("Ｆｉｒｅ Ｌｉｚａｒｄ", MetFromMenu(p, 33, 12));
		p.PressNo(11);
		string all = p.Screen();
		for (int i = 0; i < 20 && !all.Contains("ZenParty"); i++) all += p.Do("key Return", "screen");
		Assert.Contains("Breath 3を使用した", all);
		string grave = all.Substring(all.LastIndexOf("scene Battle01"));
		Assert.Matches(@"ZenParty \([\d.,]+\): 第１探索隊", grave);
		Assert.Matches(@"ZenMember [^\n]*\n\s+ボルテア\n\s+アラン\n\s+ナルニース\n\s+ミルン\n\s+フレイア\n\s+ライルト", grave);
		Assert.Contains("scene Town01 ", p.Do("key Return", "screen"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		for (short id = 1; id <= 6; id++) {
			Assert.Equal(0, CDB.CDB01PC.NowHP[Pc(id)]);
			Assert.Equal(1, CDB.CDB01PC.Jty07[Pc(id)]);
		}
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal(1, CDB.CDB50ETC.SW[0]);
	}

	// The Fire Lizard (monster 542) acts by its table: its breath (action 3) reaches every member,
	// its spell (Mana Bolt, action 41) one, and the rest of the fight goes on to the victory.
	[Fact]
	public void TheMonstersBreatheAndCastSpells() {
		using var p = new Play();
		ToRandomBattle(p);
		p.PressNo(11);
		string all = p.Screen();
		for (int i = 0; i < 60 && !all.Contains("scene Treasure"); i++) all += p.Do("key Return", "screen");
		Assert.Contains("Fire Lizardは", all);
		Assert.Contains("Breath 3を使用した", all);
		foreach (string name in new[] { "ボルテア", "アラン", "ナルニース", "ミルン", "フレイア", "ライルト" }) {
			Assert.Matches(name + "は([12]のダメージ！|無事だった)", all);
		}
		Assert.Contains("Mana Boltを使用した", all);
		Assert.Contains("scene Treasure ", all);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// A Potion (action 83, heal) used by one member on another in the Lord's battle: the list of
	// what アラン carries, 道具として使用する, the wounded ボルテア; the Potion is used up. Save: an
	// identified Potion, as a chest and an appraisal would leave it, and ボルテア at 20 HP.
	[Fact]
	public void APotionUsedInBattleHealsAMember() {
		using var p = new Play();
		Saved(p, () => {
			CDBSort.CDB02Insert(2, 6002, 0, 1);
			CDB.CDB01PC.NowHP[Pc(1)] = 20;
		});
		LordFromMenu(p);
		p.PressNo(9);                                 // fight
		p.PressNo(10);                                // ボルテア defends
		p.PressNo(13);                                // アラン: items ...
		Assert.Matches(@"GIt03 \([\d.,]+\): 　Ｐｏｔｉｏｎ", p.Screen());
		p.PressNo(11);                                // ... the Potion ...
		p.PressNo(10);                                // ... used as a tool ...
		Assert.Matches(@"BPc01 \([\d.,]+\): ボルテア[^\n]*\n[^\n]*\n\s+HP:20/69", p.Screen());
		p.PressNo(9);                                 // ... on ボルテア
		for (int i = 0; i < 4; i++) p.PressNo(10);    // the others defend
		p.PressNo(9);
		string used = ReturnUntil(p, "アランはPotionを使用した", 6);
		Assert.Matches("ボルテアはＨＰが[0-9]+回復した！", used);
		int healed = int.Parse(System.Text.RegularExpressions.Regex.Match(used, "ＨＰが([0-9]+)回復").Groups[1].Value);
		Assert.Matches(@"PNmLn1 [^\n]*ボルテア[^\n]*\s" + (20 + healed) + @"\s", used);
		p.PressNo(11);                                // auto battle to the end, the chest left
		ReturnUntil(p, "宝箱");
		p.PressNo(13);
		Assert.Contains("scene Dungeon ", ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			Assert.False(CDB.CDB02SyojiItem.ID[i] == 2 && CDB.CDB02SyojiItem.ItemID[i] == 6002, "the Potion is used up");
		}
	}

	// ---- the rules these jobs rest on ----

	// The flee chance shown on the battle menu: 75 plus the best able member's speed and luck (each
	// counted 1.1 times, rounded down, for a good-natured member in the year's first 50 days) less
	// the first monster's (the Ancient Lord: 6 + 3), kept within 70 and 98, shown in the game's bands
	// of a d100 roll. Save: speed and luck of all six, and of ミルン (neutral) apart.
	[Theory]
	[InlineData(1, 1, "70％？？")]       // 1+1 = 2: 68, raised to 70
	[InlineData(10, 1, "80％？？")]      // 11+11 = 22: 88
	[InlineData(12, 1, "90％？？")]      // 13+13 = 26: 92
	[InlineData(20, 1, "95％以上")]      // 22+22 = 44: 110, kept at 98
	[InlineData(1, 11, "80％？？")]      // ミルン's 11+11 = 22, without the bonus: 88
	public void FleeChanceComesFromTheBestMembersSpeedAndLuck(short all, short milun, string shown) {
		using var p = new Play();
		Saved(p, () => {
			for (short id = 1; id <= 6; id++) {
				CDB.CDB01PC.Qui[Pc(id)] = id == 4 ? milun : all;
				CDB.CDB01PC.Luc[Pc(id)] = id == 4 ? milun : all;
			}
		});
		Assert.Contains("逃亡成功率:　　" + shown, LordFromMenu(p));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The victory's experience and the chest's gold go in equal shares, rounded down, to the members
	// still alive; the fallen get none. The experience is the sum of the table's EP of the monsters
	// met. Save: all six at 1 HP, so the monsters' blows decide who is left (fixed by the frames).
	[Theory]
	[InlineData(9, 2, 5)]
	[InlineData(9, 13, 4)]
	[InlineData(9, 37, 3)]
	public void ExperienceAndGoldAreSharedByTheSurvivors(int before, int after, int survivors) {
		using var p = new Play();
		Saved(p, () => { for (short id = 1; id <= 6; id++) CDB.CDB01PC.NowHP[Pc(id)] = 1; });
		string battle = MetFromMenu(p, before, after);
		int ep = 0;
		foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(battle, @"MonsNameLine\d [^:]*: ［([０-９])］(\S+( \S+)*)　")) {
			int row = Enumerable.Range(0, UDB.UDB20Monster.ID.Length).First(i => CMoji.HenMoji(UDB.UDB20Monster.FName[i]) == m.Groups[2].Value);
			ep += (m.Groups[1].Value[0] - '０') * UDB.UDB20Monster.EPGet[row];
		}
		p.PressNo(11);
		Assert.Contains("生き残ったメンバーは " + ep / survivors + "EP を得た", ReturnUntil(p, "scene Treasure"));
		ReturnUntil(p, "宝箱");
		p.PressNo(13);                                // leave the chest
		string gold = System.Text.RegularExpressions.Regex.Match(p.Screen(), "生き残ったメンバーは ([0-9]+)Ｇ を得た").Groups[1].Value;
		Assert.NotEqual("", gold);
		Assert.Contains("scene Dungeon ", ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		int alive = 0;
		for (short id = 1; id <= 6; id++) {
			bool dead = CDB.CDB01PC.Jty07[Pc(id)] >= 1;
			if (!dead) alive++;
			Assert.Equal(dead ? 0 : ep / survivors, CDB.CDB01PC.EP[Pc(id)]);
			Assert.Equal(dead ? 0 : int.Parse(gold), CDB.CDB01PC.GP[Pc(id)]);
		}
		Assert.Equal(survivors, alive);
	}

	// A spirit spell on every group (action 152) draws its damage, as it draws its contest, from the
	// caster's spirit power: Int / 1.5 + spirit / 0.75 + 5 to 20 + 140 on a won contest. Save: アラン,
	// a Samurai, has learned it as the tavern records a book's lesson, with spirit 60 beside his magic
	// power of 8; good-natured in the year's first 50 days, he counts each 1.1 times (Int 13, spirit
	// 66): 241 to 256 (with magic power in its place, 164 to 179).
	[Fact]
	public void ASpiritSpellOnEveryGroupHitsByTheCastersSpiritPower() {
		using var p = new Play();
		Saved(p, () => {
			CDB.CDB01PC.Spp[Pc(2)] = 60;
			CDBSort.CDB03Insert(2, 152);
			CDBSort.CDB08Insert(2, 152);
		});
		LordFromMenu(p);
		p.PressNo(9);                                 // fight
		p.PressNo(10);                                // ボルテア defends
		p.PressNo(11);                                // アラン: spell, spirit, Spell 152
		p.PressNo(11);
		p.PressNo(9);
		for (int i = 0; i < 4; i++) p.PressNo(10);   // the others defend
		p.PressNo(9);
		string s = ReturnUntil(p, "のダメージ！", 6);
		Assert.Contains("アランはSpell 152を使用した", s);
		Assert.InRange(int.Parse(System.Text.RegularExpressions.Regex.Match(s, "([0-9]+)のダメージ！").Groups[1].Value), 241, 256);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// A breath (CMagicInBattleMns.BreathInBattleMainMns, called as the battle calls it for the
	// acting monster) reaches every member: the Fire Lizard's own breath 3 does 1 or 2, breath 4
	// does its Vit / 2 + 4d8 + 30 (Vit 5: 36 to 64), and a member who defends takes half, rounded
	// down. The HP left is what the battle then writes (never below 0).
	[Theory]
	[InlineData(3, false, 1, 2)]
	[InlineData(3, true, 0, 1)]
	[InlineData(4, false, 36, 64)]
	[InlineData(4, true, 18, 32)]
	public void BreathReachesEveryMemberAndDefendingHalvesIt(short breath, bool defend, int least, int most) {
		using var p = new Play();
		ToRandomBattle(p);                            // the Fire Lizard is the third line: slot 21
		Btl.BtlSpIx = 0;
		Btl.BtlSpNo[0] = 21;
		Btl.MnActID[21] = breath;
		for (int i = 0; i < 6; i++) Btl.PcActID[i] = (short)(defend ? 197 : 1);
		int[] before = Enumerable.Range(1, 6).Select(id => (int)CDB.CDB01PC.NowHP[Pc((short)id)]).ToArray();
		UnityEngine.GameObject.Find("Script_Assist4").SendMessage("BreathInBattleMainMns");
		Assert.StartsWith("Fire Lizardは,Breath " + breath + "を使用した", UDB.wkArea.wkAreaStr[0]);
		int[] after = UDB.Matagi.ItemString[2].Split(',').Skip(1).Select(int.Parse).ToArray();
		for (int i = 0; i < 6; i++) {
			int lost = before[i] - after[i];
			if (after[i] > 0) Assert.InRange(lost, least, most);
			else Assert.True(before[i] <= most, "member " + (i + 1) + " fell to a blow of at most " + most);
		}
		Assert.Equal(0, p.Session.Exceptions);
	}
}
