using Xunit;

namespace Game.Tests;

// Issue 9, Treasure: the chest after a won battle, each played from the title as a user would.
// On these frames the wandering Giant Rats and Kobold leave a chest of the Giant Rats, whose
// trap is Trap 1 (a blow to one member).
public class TreasureTests {
	// The wandering group beaten by auto battle, on to the chest menu.
	static string RatsChest(Play p) {
		BattleTests.ToRandomBattle(p);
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
		Assert.Contains("ボルテア は Potionを手に入れた", s);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.True(Holds(1, 6002));
	}

	[Fact]
	public void OpeningATrappedChestSetsTheTrapOff() {
		using var p = new Play();
		RatsChest(p);
		p.PressNo(11);                                // open, by ボルテア
		p.PressNo(9);
		string s = p.Screen();
		Assert.Contains("【Trap 1】", s);
		Assert.Contains("ボルテアは32のダメージを受けた", s);
		Assert.Contains("scene Dungeon ", BattleTests.ReturnUntil(p, "scene Dungeon"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		int ix = Array.IndexOf(CDB.CDB01PC.ID, (short)1);
		Assert.Equal(CDB.CDB01PC.MaxHP[ix] - 32, CDB.CDB01PC.NowHP[ix]);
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
}
