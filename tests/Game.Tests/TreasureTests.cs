using Xunit;

namespace Game.Tests;

// Treasure: the chest after a won battle, each played from the title as a user would.
// On these frames the wandering Giant Rat, Kobold and Fire Lizard leave a chest of the Giant Rat,
// whose trap is Trap 1 (a blow to one member), holding a Potion.
public class TreasureTests {
	// The wandering group beaten by auto battle, on to the chest menu.
	static string RatsChest(Play p) {
		BattleTests.ToRandomBattle(p);
		p.PressNo(11);
		BattleTests.ReturnUntil(p, "scene Treasure");
		return BattleTests.ReturnUntil(p, "宝箱");
	}

	static int Pc(short id) { return Array.IndexOf(CDB.CDB01PC.ID, id); }

	// A lone Giant Rat's chest (Trap 1, a Potion), met after a start on a changed save.
	static string LoneRatsChest(Play p, Action save) {
		BattleTests.Saved(p, save);
		BattleTests.MetFromMenu(p, 9, 22);
		p.PressNo(11);
		BattleTests.ReturnUntil(p, "scene Treasure");
		return BattleTests.ReturnUntil(p, "宝箱");
	}

	static bool Holds(short pcId, short itemId) {
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (CDB.CDB02SyojiItem.ID[i] == pcId && CDB.CDB02SyojiItem.ItemID[i] == itemId) return true;
		}
		return false;
	}

	[Fact]
	public void InspectingThenDisarmingTheTrapTakesWhatTheChestHolds() {
		using var p = new Play();
		Assert.Contains("＊宝箱を見つけた＊", RatsChest(p));
		p.PressNo(9);                                 // inspect, by ミルン the thief
		p.PressNo(12);
		Assert.Contains("ミルンは罠を調べた", p.Screen());
		p.Do("key Escape");
		p.PressNo(10);                                // disarm, by ミルン, as Trap 1
		p.PressNo(12);
		Assert.Contains("Trap 20", p.Screen());
		p.PressNo(9);
		string s = p.Screen();
		Assert.Contains("＊罠は無事に解除された＊", s);
		Assert.Contains("アラン は Potionを手に入れた", s);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.True(Holds(2, 6002));
	}

	[Fact]
	public void OpeningATrappedChestSetsTheTrapOff() {
		using var p = new Play();
		RatsChest(p);
		p.PressNo(11);                                // open, by ボルテア
		p.PressNo(9);
		string s = p.Screen();
		Assert.Contains("【Trap 1】", s);
		Assert.Contains("ボルテアは26のダメージを受けた", s);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		int ix = Array.IndexOf(CDB.CDB01PC.ID, (short)1);
		Assert.Equal(CDB.CDB01PC.MaxHP[ix] - 2 - 26, CDB.CDB01PC.NowHP[ix]);    // the breath's 2, the trap's 26
	}

	[Fact]
	public void OpeningTheLordsChestTakesTheTowerKey() {
		using var p = new Play();
		BattleTests.LordBeaten(p);
		BattleTests.ReturnUntil(p, "宝箱");
		p.PressNo(11);
		p.PressNo(9);
		string s = p.Screen();
		Assert.Contains("＊罠は仕掛けられていなかった＊", s);
		Assert.Contains("Tower Keyを手に入れた", s);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));

		CDBInput.CDBInputSect();
		Assert.Contains((short)6018, CDB.CDB02SyojiItem.ItemID);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The chest's spells (CTreasure1.MgcInTreasureMain): ナルニース senses the trap with Holy Sense
	// (action 128), then removes it with Ki Disarm (action 192), each for its MP, and the party
	// takes what the chest holds. Save: both spells recorded as learned by the game's own
	// CDBSort.CDB03Insert, as the tavern records a spell book's lesson: the shop stocks their books
	// (5088, 5152), but Ki Disarm is a Monk's and a Ninja's spell, which no default member is, and a
	// trip to the shop and the tavern would move the frames this chest's encounter is fixed by.
	[Fact]
	public void TrapSpellsSenseTheTrapThenRemoveIt() {
		using var p = new Play();
		LoneRatsChest(p, () => {
			CDBSort.CDB03Insert(3, 128);
			CDBSort.CDB03Insert(3, 192);
		});
		p.PressNo(12);                                // spell, by ナルニース
		p.PressNo(11);
		string list = p.Screen();
		Assert.Contains("［神聖魔法］Holy Sense", list);
		Assert.Matches(@"Ki Sense\s*\n\s+───未修得───", list);
		p.PressNo(9);                                 // Holy Sense
		string sensed = p.Screen();
		Assert.Contains("＊魔法は正しく発動しました＊", sensed);
		Assert.Contains("【Trap 1】", sensed);
		Assert.Contains("MP:  28 →   26/  28", sensed);
		p.Do("key Return");
		p.PressNo(12);
		p.PressNo(11);
		p.PressNo(11);                                // Ki Disarm
		Assert.Contains("MP:  26 →   23/  28", p.Screen());
		p.Do("key Return");
		string taken = p.Screen();
		Assert.Contains("＊罠は無事に解除された＊", taken);
		string taker = System.Text.RegularExpressions.Regex.Match(taken, @"(\S+) は Potionを手に入れた").Groups[1].Value;
		Assert.NotEqual("", taker);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(23, CDB.CDB01PC.NowMP[Pc(3)]);
		Assert.True(Holds(CDB.CDB01PC.ID[Array.IndexOf(CDB.CDB01PC.Name, taker)], 6002));
	}

	// A harmless mistake the code checks: a spell cast without its MP gets the game's refusal,
	// nothing is spent and the spell list stays open. Save: Holy Sense learned (as above), 1 MP.
	[Fact]
	public void ASpellWithoutItsMpIsRefused() {
		using var p = new Play();
		LoneRatsChest(p, () => {
			CDBSort.CDB03Insert(3, 128);
			CDB.CDB01PC.NowMP[Pc(3)] = 1;
		});
		p.PressNo(12);
		p.PressNo(11);
		p.PressNo(9);
		Assert.Contains("＊ＭＰが足りません＊", p.Screen());
		p.Do("key Return");
		Assert.Contains("Holy Sense", p.Screen());
		p.PressNo(12);                                // back, back, and leave the chest
		p.PressNo(15);
		p.PressNo(13);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(1, CDB.CDB01PC.NowMP[Pc(3)]);
	}

	// ---- the rules these jobs rest on ----

	// Disarming with the wrong trap named sets the real one off on the member who tried (Trap 1: a
	// blow of the trap's power + 2d10 + 1d6 less their toughness, at least 1); a blow that takes
	// the last HP kills them. `hurt` is what the battle took from them before.
	[Theory]
	[InlineData(9, (short)1, 2, false)]           // ボルテア, first in the list
	[InlineData(12, (short)4, 0, true)]           // ミルン, fourth, 19 HP
	public void NamingTheWrongTrapSetsItOffOnTheOneWhoTried(int row, short id, int hurt, bool dies) {
		using var p = new Play();
		RatsChest(p);
		p.PressNo(10);                                // disarm, by the member on `row`, as Trap 2
		p.PressNo(row);
		p.PressNo(10);
		string s = p.Screen();
		Assert.Contains("【Trap 1】", s);
		string name = CDB.CDB01PC.Name[Pc(id)];
		int blow = int.Parse(System.Text.RegularExpressions.Regex.Match(s, name + "は([0-9]+)のダメージを受けた").Groups[1].Value);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		int left = Math.Max(0, CDB.CDB01PC.MaxHP[Pc(id)] - hurt - blow);
		Assert.Equal(left, CDB.CDB01PC.NowHP[Pc(id)]);
		Assert.Equal(dies, left == 0);
		Assert.Equal(dies, s.Contains(name + "は死亡した"));
		Assert.Equal(left == 0 ? 1 : 0, CDB.CDB01PC.Jty07[Pc(id)]);
	}
}
