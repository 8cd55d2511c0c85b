using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests;

// The shop (Bukiya01), each job run from the start as a user would: the default party of
// Bolteia, Alan, Narnies and Freia is formed at the tavern, then the shop is entered from the town.
// Where a job needs what only the dungeon gives (gold, materials, an unidentified find), the save
// is first written with it by the game's own code, as a return from the dungeon would leave it.
public class BukiyaTests {
	const short Bolteia = 1, Alan = 2, Narnies = 3, Freia = 5;
	const short LongSword = 2192, Knife = 2001, LeatherArmour = 3041, StuddedLeather = 3045, Elixir = 6005;
	const short IronOre = 4001, IronIngot = 4002, RawHide = 4021, Leather = 4022;
	const short ReturnBook = 5143, ReturnSpell = 183;

	// Clicks where the screen has no text: the town's doors, the dialog's "yes", a message box,
	// the tavern's first two menus (their labels show only later), the member screen's way out,
	// and the material kinds (ore, hide, back).
	const string TownTavern = "click 390 100", TownShop = "click 390 260", Yes = "click 360 345", Ok = "click 480 320";
	const string PartyMenu = "click 375 100", NewParty = "click 375 180";	// パーティを編成する, パーティを作る
	const string LeaveShop = "click 480 575", KindOre = "click 330 140", KindHide = "click 630 140", KindsBack = "click 630 300";

	// The start, the party at the tavern, and the shop's first screen ("who goes in?").
	static Play Shop(Action dungeonReturn = null) {
		var p = new Play();
		p.BootToMenu();
		if (dungeonReturn != null) p.ChangeSave(dungeonReturn);
		p.Do("key Return", TownTavern, PartyMenu, NewParty);
		p.ClickText("I011a");		// ボルテア
		p.ClickText("I011a");		// アラン
		p.ClickText("I011a");		// ナルニース
		p.ClickText("I021a");		// フレイア (ミルン is neutral and stays)
		p.ClickText("IRe1a");		// 決定
		p.ClickText("GuiPt7R");		// 確認終了
		p.ClickText("Gui08B");		// ひとつ戻る
		p.ClickText("Gui08B");		// 街へ戻る
		p.Do("wait 60", TownShop, "wait 60");
		Assert.Contains("誰が入りますか？", p.Screen());
		return p;
	}

	// What the party brought back: gold, Iron Ore 7, Iron Ingot 3, Leather 2, and an unidentified
	// Elixir ("Murky Flask") in Bolteia's pack.
	static void Loot() { Loot(new[] { 500, 120, 30, 50 }, 7, 3); }

	static void Loot(int[] gold, short ore, short ingot) {
		short[] party = { Bolteia, Alan, Narnies, Freia };
		for (int i = 0; i < party.Length; i++) CDB.CDB01PC.GP[Array.IndexOf(CDB.CDB01PC.ID, party[i])] = gold[i];
		CDBSort.CDB02Insert(Bolteia, Elixir, 0, 0);
		AddMaterial(IronOre, ore);
		AddMaterial(IronIngot, ingot);
		AddMaterial(Leather, 2);
	}

	static void AddMaterial(short id, short count) {
		if (count <= 0) return;
		int i = Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)0);
		CDB.CDB06Sozai.SozaiID[i] = id;
		CDB.CDB06Sozai.Bunrui[i] = (short)UDB.UDB08Sozai.Bunrui[Array.IndexOf(UDB.UDB08Sozai.ID, (int)id)];
		CDB.CDB06Sozai.Kosu[i] = count;
	}

	// Out of the member's menu and the shop (the game saves on the way to the town), then the save
	// read back.
	static void LeaveAndReadSave(Play p) {
		p.ClickText("GuiC09B");		// ひとつ戻る
		Assert.Contains("scene Town01 ", p.Do(LeaveShop, "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
		CDBInput.CDBInputSect();
	}

	// A pack slot (GSeB01..10) or a list row (I011a..): the text sits at the left of its button,
	// where the on-screen pad keys also lie, so the click goes to the middle of the row.
	static void Slot(Play p, string name) { ClickRight(p, name, 135); }
	static void Row(Play p, string name) { ClickRight(p, name, 265); }

	static void ClickRight(Play p, string name, int dx) {
		Match m = Regex.Match(p.Screen(), @"^\s+" + name + @" \(([-\d.]+),([-\d.]+)\):", RegexOptions.Multiline);
		Assert.True(m.Success, "no text " + name + " on the screen");
		p.Do("click " + (float.Parse(m.Groups[1].Value) + dx) + " " + m.Groups[2].Value);
	}

	static int Gold(short pc) { return CDB.CDB01PC.GP[Array.IndexOf(CDB.CDB01PC.ID, pc)]; }

	// The row of the first item `id` that `pc` carries, or -1.
	static int Owned(short pc, short id) {
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (CDB.CDB02SyojiItem.ID[i] == pc && CDB.CDB02SyojiItem.ItemID[i] == id) return i;
		}
		return -1;
	}

	static int Material(short id) {
		int i = Array.IndexOf(CDB.CDB06Sozai.SozaiID, id);
		return i < 0 ? 0 : CDB.CDB06Sozai.Kosu[i];
	}

	static int Stock(short id) { return CDB.CDB10Zaiko.Zai[Array.IndexOf(CDB.CDB10Zaiko.ItemID, id)]; }

	static int FirstStock(short id) { return UDB.UDB06Buki.InFirst[Array.IndexOf(UDB.UDB06Buki.ID, (int)id)]; }

	// ---- the jobs ----

	[Fact]
	public void PickWhoShops() {
		using var p = Shop();
		string absent = p.ClickText("Gui05B") + p.Screen();
		Assert.Contains("誰が入りますか？", absent);

		p.ClickText("Gui02B");
		string menu = p.Screen();
		Assert.Contains("武器屋ゴルドラ", menu);
		Assert.Matches(@"GuiC00T \([\d.,]+\): アラン", menu);
		Assert.Contains("所持品を売る", menu);

		p.ClickText("GuiC09B");
		p.ClickText("Gui04B");
		Assert.Matches(@"GuiC00T \([\d.,]+\): フレイア", p.Screen());
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void SellTheEquippedSword() {
		using var p = Shop();
		p.ClickText("Gui01B");
		p.ClickText("GuiC04B");		// 所持品を売る
		Slot(p, "GSeB01");		// ＥＬｏｎｇ Ｓｗｏｒｄ
		string quote = p.Screen();
		Assert.Contains("Ｌｏｎｇ Ｓｗｏｒｄ　 買取価格:75Ｇ", quote);
		Assert.Contains("装備を解除し売却しますか？", quote);
		string sold = p.Do(Yes, "screen");
		Assert.Contains("＊売却しました＊", sold);
		Assert.Contains("所持金： 75Ｇ", sold);
		p.Do(Ok);
		p.ClickText("GSeC02");
		LeaveAndReadSave(p);

		Assert.Equal(75, Gold(Bolteia));
		Assert.Equal(-1, Owned(Bolteia, LongSword));
		Assert.Equal(FirstStock(LongSword) + 1, Stock(LongSword));
	}

	[Fact]
	public void BuyAKnifeWithTheSwordsPrice() {
		using var p = Shop();
		p.ClickText("Gui01B");
		p.ClickText("GuiC04B");
		Slot(p, "GSeB01");
		p.Do(Yes, Ok);
		p.ClickText("GSeC02");
		p.ClickText("GuiC01B");		// 武器を買う
		p.ClickText("GuiC01B");		// 短刀･短剣
		Row(p, "I011a");		// Knife     20Ｇ
		Assert.Contains("【Knife】", p.Screen());
		p.ClickText("IEda03");		// 買う
		Assert.Contains("＊購入しました＊", p.Screen());
		Assert.Contains("所持金：      55Ｇ", p.Do(Ok, "screen"));
		p.ClickText("IRe3a");
		p.ClickText("GuiC10B");
		LeaveAndReadSave(p);

		Assert.Equal(55, Gold(Bolteia));
		int knife = Owned(Bolteia, Knife);
		Assert.True(knife >= 0);
		Assert.Equal(1, CDB.CDB02SyojiItem.Siki[knife]);
		Assert.Equal(FirstStock(Knife) - 1, Stock(Knife));
	}

	// The harmless mistake: a fresh party has no gold, and the shopkeeper says so.
	[Fact]
	public void BuyingWithoutGoldIsRefused() {
		using var p = Shop();
		p.ClickText("Gui01B");
		p.ClickText("GuiC01B");
		p.ClickText("GuiC01B");
		Row(p, "I011a");
		p.ClickText("IEda03");
		string refused = p.Screen();
		Assert.Contains("＊お金が足りません＊", refused);
		Assert.Contains("「冒険者なら稼ぎ方くらい知っているだろ？」", refused);
		p.Do(Ok);
		p.ClickText("IRe3a");
		p.ClickText("GuiC10B");
		LeaveAndReadSave(p);

		Assert.Equal(0, Gold(Bolteia));
		Assert.Equal(-1, Owned(Bolteia, Knife));
		Assert.Equal(FirstStock(Knife), Stock(Knife));
	}

	[Fact]
	public void AppraiseTheDungeonFind() {
		using var p = Shop(Loot);
		p.ClickText("Gui01B");
		p.ClickText("GuiC06B");		// 鑑定･呪いを解く
		Assert.Contains("Ｍｕｒｋｙ Ｆｌａｓｋ", p.Screen());
		Slot(p, "GSeB04");
		string quote = p.Screen();
		Assert.Contains("Murky Flask　 鑑定価格:100Ｇ", quote);
		Assert.Contains("鑑定を依頼しますか？", quote);
		string done = p.Do(Yes, "screen");
		Assert.Contains("＊鑑定しました＊", done);
		Assert.Contains("Ｅｌｉｘｉｒ", done);
		p.Do(Ok);
		p.ClickText("GSeC02");
		LeaveAndReadSave(p);

		Assert.Equal(400, Gold(Bolteia));
		Assert.Equal(1, CDB.CDB02SyojiItem.Siki[Owned(Bolteia, Elixir)]);
	}

	[Fact]
	public void EnhanceTheSword() {
		using var p = Shop(Loot);
		p.ClickText("Gui01B");
		p.ClickText("GuiC07B");		// 強化･生成
		p.ClickText("GuiC01B");		// 所持品を強化する
		Slot(p, "GSeB01");		// the Long Sword
		Row(p, "I011a");		// Attackの強化, Iron Ingot 1 (3)
		Assert.Contains("･Attack [75Ｇ]", p.Screen());
		p.ClickText("IEda03");		// 強化する
		string done = p.Screen();
		Assert.Contains("【Long Sword】はAttackが 1点強化されました。", done);
		Assert.Contains("【Ｌｏｎｇ Ｓｗｏｒｄ＋１】", done);
		p.Do(Ok);
		p.ClickText("IEda05");		// ひとつ戻る
		p.ClickText("IRe3a");
		p.ClickText("GSeC02");
		p.ClickText("GuiC05B");
		LeaveAndReadSave(p);

		int sword = Owned(Bolteia, LongSword);
		Assert.Equal(1, CDB.CDB02SyojiItem.SeiNow[sword]);
		Assert.Equal(1, CDB.CDB02SyojiItem.Dageki[sword]);
		Assert.Equal(425, Gold(Bolteia));
		Assert.Equal(2, Material(IronIngot));
	}

	[Fact]
	public void MakeStuddedLeatherFromTheLeatherArmour() {
		using var p = Shop(Loot);
		p.ClickText("Gui01B");
		p.ClickText("GuiC07B");
		p.ClickText("GuiC02B");		// 生成する
		Slot(p, "GSeB02");		// ＥＬｅａｔｈｅｒ Ａｒｍｏｕ
		Row(p, "I011a");		// Studded Leather: Leather 2 (2), Iron Ingot 1 (3)
		Assert.Contains("[　価格: 200Ｇ]", p.Screen());
		p.ClickText("IEda03");		// 生成する
		Assert.Contains("装備を解除し生成しますか？", p.Screen());
		string made = p.Do(Yes, "screen");
		Assert.Contains("＊生成に成功しました＊", made);
		Assert.Contains("【Leather Armour】は", made);
		Assert.Contains("【Studded Leather】になりました！", made);
		Assert.Contains("【Ｓｔｕｄｄｅｄ Ｌｅａｔｈｅｒ】", p.Do(Ok, "screen"));	// the new piece's status
		p.Do(Ok);
		p.ClickText("GSeC02");
		p.ClickText("GuiC05B");
		LeaveAndReadSave(p);

		Assert.Equal(-1, Owned(Bolteia, LeatherArmour));
		Assert.True(Owned(Bolteia, StuddedLeather) >= 0);
		Assert.Equal(300, Gold(Bolteia));
		Assert.Equal(0, Material(Leather));
		Assert.Equal(2, Material(IronIngot));
	}

	[Fact]
	public void ProcessOreAndBreakDownLeather() {
		using var p = Shop(Loot);
		p.ClickText("Gui01B");
		p.ClickText("GuiC07B");
		p.ClickText("GuiC03B");		// 素材を合成する
		p.Do(KindOre);
		Row(p, "I011a");		// Iron Ore (3/7) >> Iron Ingot (+1/3), 40G
		string processed = p.Screen();
		Assert.Contains("＊合成しました＊", processed);
		Assert.Matches(@"【Iron Ore】は\s+【Iron Ingot】になりました", processed);
		p.Do(Ok);
		p.ClickText("IRe3a");
		p.Do(KindsBack);
		p.ClickText("GuiC04B");		// 素材を分解する
		p.Do(KindHide);
		Row(p, "I011a");		// Leather (-1/2) >> Raw Hide (+2/---), 30G
		string broken = p.Screen();
		Assert.Contains("＊分解しました＊", broken);
		Assert.Matches(@"【Leather】は\s+【Raw Hide】になりました", broken);
		p.Do(Ok);
		p.ClickText("IRe3a");
		p.Do(KindsBack);
		p.ClickText("GuiC05B");
		LeaveAndReadSave(p);

		Assert.Equal(4, Material(IronOre));
		Assert.Equal(4, Material(IronIngot));
		Assert.Equal(1, Material(Leather));
		Assert.Equal(2, Material(RawHide));
		Assert.Equal(500 - 40 - 30, Gold(Bolteia));
	}

	[Fact]
	public void CollectThePartysGold() {
		using var p = Shop(Loot);
		p.ClickText("Gui02B");
		p.ClickText("GuiC08B");		// 集金
		Assert.Matches(@"GuiC00T \([\d.,]+\): アラン　+所持金： +700Ｇ", p.Screen());
		LeaveAndReadSave(p);

		Assert.Equal(700, Gold(Alan));
		Assert.Equal(0, Gold(Bolteia) + Gold(Narnies) + Gold(Freia));
	}

	// The return spell's book (Book of Spell 183), in the shop's first stock: アラン, a Samurai
	// (spirit magic), buys it with what the dungeon paid him, learns it at the tavern, and casts it
	// from his status page in the Camp: the party is back in the town.
	[Fact]
	public void BuyLearnAndCastTheReturnSpell() {
		using var p = Shop(() => CDB.CDB01PC.GP[Array.IndexOf(CDB.CDB01PC.ID, Alan)] = 815);
		p.ClickText("Gui02B");		// アラン
		p.ClickText("GuiC03B");		// 道具･呪文書を買う
		p.ClickText("GuiC03B");		// 精霊魔法の呪文書
		Row(p, "I021a");		// Book of Spell 183   815Ｇ
		Assert.Contains("【Book of Spell 183】", p.Screen());
		p.ClickText("IEda03");		// 買う
		Assert.Contains("＊購入しました＊", p.Screen());
		p.Do(Ok);
		p.ClickText("IRe3a");
		p.ClickText("GuiC08B");		// ひとつ戻る
		p.ClickText("GuiC09B");
		Assert.Contains("scene Town01 ", p.Do(LeaveShop, "wait 60", "screen"));

		p.Do(TownTavern, "click 585 100", "click 375 220");	// 呪文の修得, 全て
		p.ClickText("I003b");		// the book
		p.ClickText("GJum02");		// アラン
		Assert.Contains("＊Spell 183を修得しました＊", p.Screen());
		Assert.Contains("scene Town01 ", p.Do("key Return", "click 585 300", "click 585 340", "wait 60", "screen"));	// back, 街へ戻る

		p.PressNo(14);			// the outskirts
		p.Do("wait 60");
		p.PressNo(9);			// go adventuring
		p.Do("wait 30");
		p.PressNo(9);
		Assert.Contains("scene Camp ", p.Do("wait 400", "screen"));
		Assert.Contains("scene PcStatus01 ", p.Do("key Return", "key Right", "key Right", "key Down", "key Return", "wait 30", "screen"));	// アラン's status
		p.Do("key Right", "key Return");	// 魔法
		p.ClickText("Gui03B");		// Spirit
		Assert.Contains("＊Spell 183を本当に使用しますか？＊", p.Do("key Return", "key Return", "screen"));	// the spell, 使用する
		string cast = p.Do("key Left", "key Return", "wait 60", "screen");	// yes
		Assert.Contains("マズアルの街へ帰還します", cast);
		Assert.Contains("MP:  22 →   19/  22", cast);
		Assert.Contains("scene Town01 ", p.Do("key Return", "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(1, CKansu.UseMagicCheck(Alan, ReturnSpell));
		Assert.Equal(-1, Owned(Alan, ReturnBook));
		Assert.Equal(UDB.UDB09Jumonsyo.InFirst[Array.IndexOf(UDB.UDB09Jumonsyo.ID, (int)ReturnBook)] - 1, Stock(ReturnBook));
		Assert.Equal(-1, CDB.CDB05Syozoku.FloorID[Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1)]);
	}

	// ---- the rules under the jobs ----

	// The shop's learn verdict follows the tavern, which teaches a Samurai spirit magic and not ki:
	// アラン sees 修得可 on a spirit book and 修得不可 on a ki book.
	[Fact]
	public void TheShopsLearnVerdictFollowsTheTavern() {
		using var p = Shop();
		p.ClickText("Gui02B");		// アラン
		p.ClickText("GuiC03B");		// 道具･呪文書を買う
		p.ClickText("GuiC03B");		// 精霊魔法の呪文書
		Row(p, "I021a");		// Book of Spell 183
		Assert.Contains("[修得可]", p.Screen());
		p.ClickText("IEda05");		// ひとつ戻る
		p.ClickText("IRe3a");
		p.ClickText("GuiC06B");		// 練気術の呪文書
		Row(p, "I021a");
		string ki = p.Screen();
		Assert.Contains("【Book of Ki Disarm】", ki);
		Assert.Contains("[修得不可]", ki);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// One price table for five counters: buy (0) the list price, sell (1), appraise (2) and
	// enhance (3) half of it rounded down, make (4) the product's list price; for every kind of
	// goods.
	[Theory]
	[InlineData(LongSword, 0, 150)]
	[InlineData(LongSword, 1, 75)]
	[InlineData(LongSword, 2, 75)]
	[InlineData(LongSword, 3, 75)]
	[InlineData(LongSword, 4, 150)]
	[InlineData(3060, 3, 150)]			// Chain Mail 300
	[InlineData(StuddedLeather, 4, 200)]
	[InlineData(IronIngot, 1, 20)]
	[InlineData(Elixir, 2, 100)]
	[InlineData(6001, 1, 0)]			// Junk 1: half rounds down to nothing
	public void PricesComeFromTheListPrice(int item, int counter, int expected) {
		using var p = new Play();
		p.BootToMenu();
		Assert.Contains("scene Bukiya01 ", p.Do("key Return", TownShop, "wait 60", "screen"));
		UnityEngine.GameObject.Find("Script_BukiHojo").SendMessage("ItemPrice", item + "," + counter);
		Assert.Equal(expected, UDB.wkArea.wkAreaInt[0]);
	}

	// A recipe that can't be carried out is refused with the shopkeeper's reason and changes
	// nothing: too little of the source to process, nothing made from it (Iron Ingot), too little
	// gold, a raw material that breaks down into nothing (Iron Ore), a result past 999.
	[Theory]
	[InlineData("process", 2, 3, 500, "I011a", "「合成元の素材が足りないな」")]
	[InlineData("process", 7, 3, 500, "I021a", "「オレはこいつ以上の素材を見たことがねぇ」")]
	[InlineData("process", 7, 3, 30, "I011a", "＊お金が足りません＊")]
	[InlineData("break down", 7, 3, 500, "I011a", "「こいつはガラクタになっちまうぞ」")]
	[InlineData("break down", 997, 3, 500, "I021a", "「おい、それ以上は持てないだろ？」")]
	public void MaterialRecipesRefuseWhatCantBeDone(string job, short ore, short ingot, int gold, string row, string reason) {
		using var p = Shop(() => Loot(new[] { gold, 0, 0, 0 }, ore, ingot));
		p.ClickText("Gui01B");
		p.ClickText("GuiC07B");
		p.ClickText(job == "process" ? "GuiC03B" : "GuiC04B");
		p.Do(KindOre);
		Row(p, row);
		Assert.Contains(reason, p.Screen());
		p.Do(Ok);
		p.ClickText("IRe3a");
		p.Do(KindsBack);
		p.ClickText("GuiC05B");
		LeaveAndReadSave(p);

		Assert.Equal(ore, Material(IronOre));
		Assert.Equal(ingot, Material(IronIngot));
		Assert.Equal(gold, Gold(Bolteia));
	}

	// Collecting pools the party's gold into the collector's purse, but a purse holds 99999999 at
	// most: what is left over goes to the first member, in party order, whose purse is empty.
	[Theory]
	[InlineData(new[] { 99999999, 100, 0, 0 }, "Gui02B", new[] { 100, 99999999, 0, 0 })]
	[InlineData(new[] { 99999999, 99999999, 5, 0 }, "Gui03B", new[] { 99999999, 5, 99999999, 0 })]
	public void CollectingPoolsTheGold(int[] gold, string collector, int[] expected) {
		using var p = Shop(() => Loot(gold, 0, 0));
		p.ClickText(collector);
		p.ClickText("GuiC08B");
		LeaveAndReadSave(p);

		Assert.Equal(expected, new[] { Gold(Bolteia), Gold(Alan), Gold(Narnies), Gold(Freia) });
	}
}
