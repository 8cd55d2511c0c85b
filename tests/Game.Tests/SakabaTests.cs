using Xunit;

namespace Game.Tests;

// The tavern (Sakaba01), each job run from the start as a user would: the town, the
// tavern's door, then its menus by clicks and keys. The first save holds six adventurers and no
// party. Where a job needs what only the dungeon gives (gold, a spell book, materials), the save is
// first written with it by the game's own code, as a return from the dungeon would leave it.
public class SakabaTests {
	const short Bolteia = 1, Alan = 2, Narnies = 3, Milun = 4, Freia = 5, Lairuto = 6;
	const short LongSword = 2192, Mace = 2223, BookOfMap = 5036, ActMap = 76, IronOre = 4001;

	// Clicks on the tavern's menus (the middle of the rectangles the tavern draws; most of its menu
	// labels are authored in the scene and not here). The same rectangles serve the top menu and
	// the party formation menu.
	const string TownTavern = "click 390 100";
	const string Formation = "click 375 100", ActiveList = "click 375 180", WaitingList = "click 375 260";
	const string Spells = "click 585 100", Storage = "click 585 180", Materials = "click 585 260", ToTown = "click 585 340";
	const string ChooseParty = "click 375 100", CreateParty = "click 375 180", Disband = "click 375 260";
	const string AddMember = "click 585 100", RemoveMember = "click 585 180", NameParty = "click 585 260";
	const string SetWaiting = "click 375 340", FormationBack = "click 585 340";
	const string ListDecide = "click 290 587", ListBack = "click 475 587";
	const string Deposit = "click 480 140", Withdraw = "click 480 220";
	const string PadMax = "click 480 255", PadOk = "click 620 575";

	// The number pad's digit keys.
	static string Digit(int d) {
		if (d == 0) return "click 340 575";
		return "click " + (340 + (d - 1) % 3 * 140) + " " + (495 - (d - 1) / 3 * 80);
	}

	// The start, the town, and the tavern's menu. `dungeonReturn` changes the first save first.
	static Play Tavern(Action dungeonReturn = null) {
		var p = new Play();
		p.BootToMenu();
		if (dungeonReturn != null) p.ChangeSave(dungeonReturn);
		Assert.Contains("scene Sakaba01 ", p.Do("key Return", TownTavern, "screen"));
		return p;
	}

	// Party formation: a new party of the adventurers at these rows of the free list (each pick
	// leaves the list, so the rows are counted anew), decided and confirmed; back at the formation
	// menu it is the active party when none was.
	static void MakeParty(Play p, params string[] rows) {
		p.Do(CreateParty);
		foreach (string row in rows) p.ClickText(row);
		p.Do(ListDecide);
		p.ClickText("GuiPt7R");		// 確認終了
	}

	// Back to the town (the game saves on the way), and the save read back.
	static void LeaveAndReadSave(Play p, params string[] backs) {
		p.Do(backs);
		Assert.Contains("scene Town01 ", p.Do(ToTown, "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
		CDBInput.CDBInputSect();
	}

	static int Pc(short id) { return Array.IndexOf(CDB.CDB01PC.ID, id); }

	static int Party(short id) { return Array.IndexOf(CDB.CDB05Syozoku.PTID, id); }

	static short[] Members(short party) {
		int i = Party(party);
		return new[] { CDB.CDB05Syozoku.PC01[i], CDB.CDB05Syozoku.PC02[i], CDB.CDB05Syozoku.PC03[i], CDB.CDB05Syozoku.PC04[i], CDB.CDB05Syozoku.PC05[i], CDB.CDB05Syozoku.PC06[i] };
	}

	// ---- the jobs ----

	// By the keys alone: the cursor starts on パーティを編成する; パーティを作る is below it.
	[Fact]
	public void MakeAParty() {
		using var p = Tavern();
		string free = p.Do("key Return", "key Down", "key Return", "screen");
		Assert.Contains("Gui00 (480,27): パーティを作る", free);
		Assert.Contains("I011a (480,68): ボルテア", free);
		Assert.Contains("I061a (480,468): ライルト", free);
		p.Do("key Return", "key Return");		// ボルテア, then アラン (now first)
		string ranks = p.Do("key Up", "key Return", "screen");		// 決定
		Assert.Contains("【第１探索隊】", ranks);
		Assert.Matches(@"GuiPt1N \([\d.,]+\): ボルテア", ranks);
		Assert.Matches(@"GuiPt2N \([\d.,]+\): アラン", ranks);
		Assert.Contains("PNmLn2 (484,488): Ｆ　アラン", p.Do("key Up", "key Return", "screen"));		// 確認終了
		Assert.Contains("scene Town01 ", p.Do("key Escape", "key Escape", "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
		CDBInput.CDBInputSect();

		short party = CDB.CDB50ETC.SW[3];
		Assert.Equal(1, party);
		Assert.Equal("第１探索隊", CDB.CDB05Syozoku.PTName[Party(party)]);
		Assert.Equal(new short[] { Bolteia, Alan, 0, 0, 0, 0 }, Members(party));
		Assert.Equal(party, CDB.CDB01PC.SzkSW[Pc(Alan)]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[Pc(Narnies)]);
	}

	[Fact]
	public void NameTheParty() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(NameParty);
		p.ClickText("I011a");		// 第１探索隊
		Assert.Contains("TextField wkName \"第１探索隊\"", p.Screen());

		// The mistake the game checks for: the name wiped out, then decided.
		p.Do("type \b\b\b\b\b");
		string refused = p.Press("wkKetei") + p.Screen();
		Assert.Contains("＊パーティ名を空白には出来ません＊", refused);
		Assert.Contains("「もう一度お名前をお聞かせください。」", refused);

		p.Do("key Return", "type Wolves");
		p.Press("wkKetei");
		Assert.Contains("I011a (480,68): Ｗｏｌｖｅｓ（所在：ルイの酒場）", p.Screen());
		LeaveAndReadSave(p, ListBack, FormationBack);

		Assert.Equal("Ｗｏｌｖｅｓ", CDB.CDB05Syozoku.PTName[Party(CDB.CDB50ETC.SW[3])]);
	}

	[Fact]
	public void AddAMember() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(AddMember);
		Assert.Contains("I021a (480,148): ナルニース", p.Screen());
		p.ClickText("I021a");		// ナルニース
		p.Do(ListDecide);
		Assert.Matches(@"GuiPt2N \([\d.,]+\): ナルニース", p.Screen());
		p.ClickText("GuiPt7R");		// 確認終了
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(new short[] { Bolteia, Narnies, 0, 0, 0, 0 }, Members(CDB.CDB50ETC.SW[3]));
		Assert.Equal(CDB.CDB50ETC.SW[3], CDB.CDB01PC.SzkSW[Pc(Narnies)]);
	}

	[Fact]
	public void RemoveAMember() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a", "I011a");
		p.Do(RemoveMember);
		p.ClickText("GuiPt2N");		// アラン
		string left = p.Screen();
		Assert.Matches(@"GuiPt1N \([\d.,]+\): ボルテア", left);
		Assert.Matches(@"GuiPt2N \([\d.,]+\): \n\s+─── 不在 ───", left);
		p.ClickText("GuiPt7R");		// 編成終了
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(new short[] { Bolteia, 0, 0, 0, 0, 0 }, Members(CDB.CDB50ETC.SW[3]));
		Assert.Equal(0, CDB.CDB01PC.SzkSW[Pc(Alan)]);
	}

	[Fact]
	public void SetThePartyWaiting() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		string told = p.Do(SetWaiting, "screen");
		Assert.Contains("＊操作中のパーティは酒場で待機します＊", told);
		LeaveAndReadSave(p, "key Return", FormationBack);

		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal(new short[] { Bolteia, 0, 0, 0, 0, 0 }, Members(1));
	}

	[Fact]
	public void ChooseAParty() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(SetWaiting, "key Return");
		MakeParty(p, "I011a");
		p.Do(ChooseParty);
		string parties = p.Screen();
		Assert.Contains("I011a (480,68): 第２探索隊（所在：ルイの酒場）", parties);
		Assert.Contains("I021a (480,148): 第１探索隊（所在：ルイの酒場）", parties);
		p.ClickText("I021a");
		Assert.Contains("【第１探索隊】", p.Screen());
		p.ClickText("GuiPt7R");		// 確認終了
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(1, CDB.CDB50ETC.SW[3]);
	}

	[Fact]
	public void DisbandAParty() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a", "I011a");
		p.Do(Disband);
		p.ClickText("I011a");		// 第１探索隊
		Assert.Contains("＊パーティを解散しました＊", p.Screen());
		LeaveAndReadSave(p, "key Return", FormationBack);

		Assert.Equal(-1, Party(1));
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[Pc(Bolteia)]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[Pc(Alan)]);
	}

	// The ranks of a party: chosen from the formation menu, the party's six places.
	static Play Ranks(params string[] rows) {
		var p = Tavern();
		p.Do(Formation);
		MakeParty(p, rows);
		p.Do(ChooseParty);
		p.ClickText("I011a");
		return p;
	}

	static short[] Rows(short party) {
		int i = Party(party);
		return new[] { CDB.CDB05Syozoku.PC01FB[i], CDB.CDB05Syozoku.PC02FB[i], CDB.CDB05Syozoku.PC03FB[i], CDB.CDB05Syozoku.PC04FB[i], CDB.CDB05Syozoku.PC05FB[i], CDB.CDB05Syozoku.PC06FB[i] };
	}

	// The rank column at the left of place n (1-6).
	static string Rank(int n) { return "click 225 " + (25 + 80 * n); }

	[Fact]
	public void SwapTwoRanks() {
		using var p = Ranks("I011a", "I011a", "I011a");
		p.Do(Rank(1), Rank(3), "wait 30");
		string ranks = p.Screen();
		Assert.Matches(@"GuiPt1N \([\d.,]+\): ナルニース", ranks);
		Assert.Matches(@"GuiPt3N \([\d.,]+\): ボルテア", ranks);
		p.ClickText("GuiPt7R");
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(new short[] { Narnies, Alan, Bolteia, 0, 0, 0 }, Members(1));
	}

	[Fact]
	public void MoveAMemberToTheBackRow() {
		using var p = Ranks("I011a", "I011a", "I011a");
		Assert.Matches(@"GuiPt3M \([\d.,]+\): （Ｆ）", p.Screen());
		p.ClickText("GuiPt3M");
		Assert.Matches(@"GuiPt3M \([\d.,]+\): （Ｂ）", p.Screen());
		p.ClickText("GuiPt7R");
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(new short[] { 1, 1, 2, 0, 0, 0 }, Rows(1));
	}

	[Fact]
	public void GiveAMemberARole() {
		using var p = Ranks("I011a", "I011a");
		string before = p.Screen();
		Assert.Matches(@"GuiPt1T \([\d.,]+\): 識別担当", before);
		Assert.Matches(@"GuiPt2T \([\d.,]+\): 罠担当", before);
		p.ClickText("GuiPt1T");		// ボルテア's role
		p.Do("click 395 220");		// the trap role
		string after = p.Screen();
		Assert.Matches(@"GuiPt1T \([\d.,]+\): 罠担当", after);
		Assert.Matches(@"GuiPt2T \([\d.,]+\): ───", after);
		p.ClickText("GuiPt7R");
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(Bolteia, CDB.CDB05Syozoku.Tanto1[Party(1)]);
		Assert.Equal(0, CDB.CDB05Syozoku.Tanto2[Party(1)]);
	}

	[Fact]
	public void OpenAMembersStatusFromTheRanks() {
		using var p = Ranks("I011a", "I011a");
		p.ClickText("GuiPt2N");		// アラン
		string status = p.Screen();
		Assert.Contains("scene PcStatus01 ", status);
		Assert.Contains("名前：アラン", status);
		string back = p.Do("key Escape", "screen");
		Assert.Contains("scene Sakaba01 ", back);
		Assert.Contains("【第１探索隊】", back);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void ActiveAdventurersInPartyAndDisplayOrder() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I021a", "I011a");		// アラン, then ボルテア
		p.Do(FormationBack, ActiveList);
		string party = p.Screen();
		Assert.Contains("Gui00 (480,27): 稼働中の冒険者を見る", party);
		Assert.Contains("I011a (480,68): アラン", party);
		Assert.Contains("I021a (480,148): ボルテア", party);
		Assert.Matches(@"I013a \([\d.,]+\): \s+所属：第１探索隊\s+所在：操作中", party);
		Assert.DoesNotContain("ナルニース", party);

		p.ClickText("IRe2a");		// 冒険者表示順
		string shown = p.Screen();
		Assert.Contains("I011a (480,68): ボルテア", shown);
		Assert.Contains("I021a (480,148): アラン", shown);

		p.ClickText("I021a");
		Assert.Contains("名前：アラン", p.Screen());
		Assert.Contains("I011a (480,68): アラン", p.Do("key Escape", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void WaitingAdventurersAndTheirStatus() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a", "I011a");
		p.Do(FormationBack, WaitingList);
		string free = p.Screen();
		Assert.Contains("Gui00 (480,27): 待機中の冒険者を見る", free);
		Assert.Contains("I011a (480,68): ナルニース", free);
		Assert.Contains("I021a (480,148): ミルン", free);
		Assert.Contains("所在：ルイの酒場（フリー）", free);
		Assert.DoesNotMatch(@"I0\d1a \([\d.,]+\): (アラン|ボルテア)", free);

		p.ClickText("I021a");
		string status = p.Screen();
		Assert.Contains("scene PcStatus01 ", status);
		Assert.Contains("名前：ミルン", status);
		Assert.Contains("I021a (480,148): ミルン", p.Do("key Escape", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The row of the first item `id` that `pc` carries, or -1.
	static int Owned(short pc, short id) {
		for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
			if (CDB.CDB02SyojiItem.ID[i] == pc && CDB.CDB02SyojiItem.ItemID[i] == id) return i;
		}
		return -1;
	}

	[Fact]
	public void LearnASpellFromABook() {
		using var p = Tavern(() => CDBSort.CDB02Insert(Freia, BookOfMap, 0, 1));
		p.Do(Formation);
		MakeParty(p, "I051a", "I051a");		// フレイア, ライルト
		p.Do(FormationBack, Spells, "click 375 220");		// 呪文の修得, 全て
		string books = p.Screen();
		Assert.Contains("呪文書：全て　　魔法系統：全て", books);
		Assert.Contains("Book of Map", books);
		p.ClickText("I003b");
		string who = p.Screen();
		Assert.Matches(@"GJum01 \([\d.,]+\): フレイア", who);
		Assert.Matches(@"GJum02 \([\d.,]+\): ライルト\s+\n.*\n\s+＊＊＊修得済み＊＊＊", who);
		p.ClickText("GJum01");
		Assert.Contains("＊Mapを修得しました＊", p.Screen());
		LeaveAndReadSave(p, "key Return", "click 585 300");

		Assert.Equal(1, Learned(Freia, ActMap));
		Assert.Equal(-1, Owned(Freia, BookOfMap));
	}

	// Out of the storage: the member's menu, the member list, the storage menu.
	static readonly string[] StorageOut = { "click 480 575", "click 480 575", "click 480 300" };

	static void Gold(short pc, int gp) { CDB.CDB01PC.GP[Pc(pc)] = gp; }

	static int Gold(short pc) { return CDB.CDB01PC.GP[Pc(pc)]; }

	[Fact]
	public void PutAnItemInStorage() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(FormationBack, Storage, Deposit);
		p.ClickText("SukMn01");		// ボルテア
		Assert.Contains("道具を預ける（0／100）", p.Screen());
		p.ClickText("SukAc02");
		Assert.Contains("scene PcStatus01 ", p.Screen());
		p.ClickText("GuiItem01");		// ＥＬｏｎｇ Ｓｗｏｒｄ
		p.ClickText("Gui12B");		// 預ける
		Assert.Contains("＊装備している道具です＊", p.Screen());
		p.Do("click 360 345", "key Return");		// はい: taken off and put in
		Assert.DoesNotContain("Ｌｏｎｇ Ｓｗｏｒｄ", p.Screen());
		string back = p.Do("key Escape", "screen");
		Assert.Contains("scene Sakaba01 ", back);
		Assert.Contains("道具を預ける（1／100）", back);
		LeaveAndReadSave(p, StorageOut);

		Assert.Equal(LongSword, CDB.CDB12Souko.sItID[0]);
		Assert.Equal(-1, Owned(Bolteia, LongSword));
	}

	[Fact]
	public void TakeAnItemOutOfStorage() {
		// Put in on an earlier visit (by the game's own storing): ボルテア's sword.
		using var p = Tavern(() => CDBSort.CDB12Insert(Bolteia, CDB.CDB02SyojiItem.Pos[Owned(Bolteia, LongSword)]));
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(FormationBack, Storage, Withdraw);
		p.ClickText("SukMn01");		// ボルテア
		p.ClickText("SukAc02");		// 道具を引き出す
		p.ClickText("SukAc02");		// 全て
		string stored = p.Screen();
		Assert.Contains("【預入順】引き出す（全て）", stored);
		Assert.Contains("I003b (330,168): Ｌｏｎｇ Ｓｗｏｒｄ", stored);
		p.ClickText("I003b");
		Assert.Contains("IEda05 (610,475): 装備可", p.Screen());
		string details = p.Do("click 610 325", "screen");		// its details (Script_ItemStatus)
		Assert.Contains("【Ｌｏｎｇ Ｓｗｏｒｄ】（武器・Ｌｏｎｇ Ｓｗｏｒｄ）", details);
		Assert.Contains("打撃力　：2～8", details);
		p.Do("key Return", "click 610 245");		// closed; 引き出す
		Assert.Contains("所持品：3個", p.Screen());
		LeaveAndReadSave(p, "click 585 415", "click 480 575", "click 480 575", "click 480 300");

		Assert.Equal(0, CDB.CDB12Souko.sID[0]);
		Assert.True(Owned(Bolteia, LongSword) >= 0);
	}

	[Fact]
	public void PutGoldInStorage() {
		using var p = Tavern(() => Gold(Bolteia, 500));
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(FormationBack, Storage, Deposit);
		p.ClickText("SukMn01");		// ボルテア
		p.ClickText("SukAc03");		// お金を預ける
		p.Do(Digit(1), Digit(2), Digit(3));
		string pad = p.Screen();
		Assert.Contains("倉庫に預けている金額：　       0Ｇ", pad);
		Assert.Contains("預け入れ金：　     123Ｇ", pad);
		p.Do(PadOk);
		Assert.Contains("所持金：377Ｇ", p.Screen());
		LeaveAndReadSave(p, StorageOut);

		Assert.Equal(377, Gold(Bolteia));
		Assert.Equal(123, CDB.CDB12Souko.sGP);
	}

	[Fact]
	public void TakeGoldOutOfStorage() {
		using var p = Tavern(() => CDB.CDB12Souko.sGP = 300);
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(FormationBack, Storage, Withdraw);
		p.ClickText("SukMn01");		// ボルテア
		p.ClickText("SukAc03");		// お金を引き出す
		p.Do(Digit(2), Digit(5), Digit(0));
		Assert.Contains("引き出し金：　     250Ｇ", p.Screen());
		p.Do(PadOk);
		Assert.Contains("所持金：250Ｇ", p.Screen());
		LeaveAndReadSave(p, StorageOut);

		Assert.Equal(250, Gold(Bolteia));
		Assert.Equal(50, CDB.CDB12Souko.sGP);
	}

	static void AddMaterial(short id, short count) {
		int i = Array.IndexOf(CDB.CDB06Sozai.SozaiID, (short)0);
		CDB.CDB06Sozai.SozaiID[i] = id;
		CDB.CDB06Sozai.Bunrui[i] = (short)UDB.UDB08Sozai.Bunrui[Array.IndexOf(UDB.UDB08Sozai.ID, (int)id)];
		CDB.CDB06Sozai.Kosu[i] = count;
	}

	[Fact]
	public void TheMaterialsList() {
		using var p = Tavern(() => AddMaterial(IronOre, 7));
		p.Do(Materials, "click 330 140");		// 素材一覧, the ores
		string ores = p.Screen();
		Assert.Contains("【　Ore　】", ores);
		Assert.Matches(@"Iron Ore\s+7個", ores);
		p.Do("key Return", "click 480 140");		// the woods
		Assert.Contains("＊該当素材はありません＊", p.Screen());
		Assert.Contains("scene Town01 ", p.Do("key Return", "key Escape", ToTown, "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the rules these jobs rest on ----

	// Party gold at the storage: "集金" gives the chosen member all the party's gold (a purse
	// holds at most 99,999,999; the rest goes to the first empty purse), "配分" shares it equally,
	// the remainder one each from the first place on.
	[Theory]
	[InlineData(false, 1, new[] { 100, 0, 0 }, new[] { 34, 33, 33 })]
	[InlineData(false, 3, new[] { 10, 4, 0, 0 }, new[] { 4, 4, 3, 3 })]
	[InlineData(true, 2, new[] { 10, 20, 30 }, new[] { 0, 60, 0 })]
	[InlineData(true, 2, new[] { 99999999, 5, 0 }, new[] { 5, 99999999, 0 })]
	public void CollectingAndSharingThePartysGold(bool collect, int member, int[] before, int[] after) {
		short[] party = { Bolteia, Alan, Narnies, Milun };
		using var p = Tavern(() => { for (int i = 0; i < before.Length; i++) Gold(party[i], before[i]); });
		p.Do(Formation);
		MakeParty(p, Enumerable.Repeat("I011a", before.Length).ToArray());
		p.Do(FormationBack, Storage, Deposit);
		p.ClickText("SukMn0" + member);
		p.ClickText(collect ? "SukAc04" : "SukAc05");
		LeaveAndReadSave(p, StorageOut);

		Assert.Equal(after, party.Take(after.Length).Select(Gold).ToArray());
	}

	// The number pad: an amount over what the giving side holds snaps to it, and neither the purse
	// nor the storage goes over 99,999,999; a leading 0 is not typed. OK then moves the amount.
	[Theory]
	[InlineData(true, 500, 0, "999", 500)]
	[InlineData(false, 0, 50, "70", 50)]
	[InlineData(true, 1000, 99999500, "999", 499)]
	[InlineData(false, 99999000, 5000, "max", 999)]
	[InlineData(true, 500, 0, "05", 5)]
	[InlineData(true, 500, 0, "max", 500)]
	public void TheNumberPadKeepsTheAmountInBounds(bool deposit, int carried, int stored, string keys, int amount) {
		using var p = Tavern(() => { Gold(Bolteia, carried); CDB.CDB12Souko.sGP = stored; });
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(FormationBack, Storage, deposit ? Deposit : Withdraw);
		p.ClickText("SukMn01");
		p.ClickText("SukAc03");		// お金を預ける / お金を引き出す
		if (keys == "max") p.Do(PadMax);
		else p.Do(keys.Select(k => Digit(k - '0')).ToArray());
		Assert.Matches((deposit ? "預け入れ金" : "引き出し金") + @"：\s+" + amount + "Ｇ", p.Screen());
		p.Do(PadOk);
		LeaveAndReadSave(p, StorageOut);

		int moved = deposit ? amount : -amount;
		Assert.Equal(carried - moved, Gold(Bolteia));
		Assert.Equal(stored + moved, CDB.CDB12Souko.sGP);
	}

	// Six at most: the sixth pick closes the list by itself (places 1-3 in front, 4-6 behind), and
	// a full party takes no one more.
	[Fact]
	public void APartyHoldsSixAtMost() {
		using var p = Tavern();
		p.Do(Formation, CreateParty);
		for (int i = 0; i < 6; i++) p.ClickText("I011a");
		string ranks = p.Do("wait 60", "screen");
		Assert.Matches(@"GuiPt6N \([\d.,]+\): ライルト", ranks);
		Assert.Matches(@"GuiPt3M \([\d.,]+\): （Ｆ）", ranks);
		Assert.Matches(@"GuiPt4M \([\d.,]+\): （Ｂ）", ranks);
		p.ClickText("GuiPt7R");
		string full = p.Do(AddMember, "screen");
		Assert.Contains("＊パーティは６人までです＊", full);
		Assert.Contains("「定員オーバーですよ？」", full);
		LeaveAndReadSave(p, "key Return", FormationBack);

		Assert.Equal(new short[] { Bolteia, Alan, Narnies, Milun, Freia, Lairuto }, Members(1));
		Assert.Equal(new short[] { 1, 1, 1, 2, 2, 2 }, Rows(1));
	}

	// A new party takes the lowest number no party has: after 第２探索隊 is disbanded, the next
	// party is 第２探索隊 again.
	[Fact]
	public void ANewPartyTakesTheLowestFreeNumber() {
		using var p = Tavern();
		p.Do(Formation);
		for (int i = 0; i < 3; i++) {
			MakeParty(p, "I011a");
			p.Do(SetWaiting, "key Return");
		}
		p.Do(Disband);
		string parties = p.Screen();
		Assert.Contains("I021a (480,148): 第２探索隊", parties);
		p.ClickText("I021a");
		p.Do("key Return", ListBack);
		MakeParty(p, "I011a");
		LeaveAndReadSave(p, FormationBack);

		Assert.Equal(2, CDB.CDB50ETC.SW[3]);
		Assert.Equal("第２探索隊", CDB.CDB05Syozoku.PTName[Party(2)]);
		Assert.Equal(new short[] { Alan, 0, 0, 0, 0, 0 }, Members(2));
		Assert.Equal(new short[] { Bolteia, 0, 0, 0, 0, 0 }, Members(1));
		Assert.Equal(new short[] { Narnies, 0, 0, 0, 0, 0 }, Members(3));
	}

	// Taking out the last member disbands the party.
	[Fact]
	public void RemovingTheLastMemberDisbandsTheParty() {
		using var p = Tavern();
		p.Do(Formation);
		MakeParty(p, "I011a");
		p.Do(RemoveMember);
		p.ClickText("GuiPt1N");
		Assert.Contains("＊操作中のパーティを解散しました＊", p.Screen());
		LeaveAndReadSave(p, "key Return", FormationBack);

		Assert.Equal(-1, Party(1));
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[Pc(Bolteia)]);
	}

	static short Learned(short pc, short act) {
		int row = Array.IndexOf(CDB.CDB03Action.ActID, act);
		return row < 0 ? (short)0 : ((short[])typeof(CDB.CDB03Action).GetField("PC" + pc.ToString("00")).GetValue(null))[row];
	}

	// Who may learn from a book at the tavern: a class that goes with the book's kind of magic
	// (mana: Mage, Bishop, Sage, Fencer; divine: Priest, Bishop, Paladin; spirit: Shaman, Sage,
	// Samurai; ki: Monk, Ninja), and not when the spell is known already. The others' places
	// cannot be picked.
	[Theory]
	[InlineData(Narnies, (short)5044, (short)84, true)]		// Heal More
	[InlineData(Alan, (short)5089, (short)129, true)]		// Spirit Heal
	[InlineData(Bolteia, BookOfMap, ActMap, false)]			// a Warrior
	[InlineData(Milun, BookOfMap, ActMap, false)]			// a Thief
	[InlineData(Lairuto, BookOfMap, ActMap, false)]			// knows Map already
	public void WhoMayLearnFromABook(short learner, short book, short act, bool learns) {
		using var p = Tavern(() => CDBSort.CDB02Insert(learner, book, 0, 1));
		short known = Learned(learner, act);
		p.Do(Formation);
		MakeParty(p, "I0" + learner + "1a");
		p.Do(FormationBack, Spells, "click 375 220");
		p.ClickText("I003b");
		p.ClickText("GJum01");
		string after = p.Screen();
		if (learns) {
			Assert.Contains("を修得しました＊", after);
			LeaveAndReadSave(p, "key Return", "click 585 300");
		} else {
			Assert.DoesNotContain("ErrText", after);
			Assert.Contains("GJum07", after);
			LeaveAndReadSave(p, "click 630 575", "click 670 587", "click 585 300");
		}

		Assert.Equal(learns ? 1 : known, Learned(learner, act));
		Assert.Equal(learns, Owned(learner, book) < 0);
	}

	// Learning records the spell as usable (1) when Int and the book's kind of power, counting
	// what the learner has equipped, reach the spell's needs (Map: Int 5, magic power 8), and as
	// not yet usable (-1) when they do not; a known spell is refused (1) and left as it was.
	[Theory]
	[InlineData(Freia, 5, 8, 0, true, 0, 1)]
	[InlineData(Freia, 4, 16, 0, true, 0, -1)]
	[InlineData(Freia, 12, 7, 0, true, 0, -1)]
	[InlineData(Freia, 12, 6, 2, true, 0, 1)]		// her mace's +2 makes 8
	[InlineData(Freia, 12, 6, 2, false, 0, -1)]		// not when the mace is not equipped
	[InlineData(Lairuto, 16, 16, 0, true, 1, 1)]
	public void LearningASpellWeighsTheLearnersPowers(short pc, short intel, short map, short maceMap, bool equipped, short result, short recorded) {
		using var p = new Play();
		CDB.CDB01PC.Int[Pc(pc)] = intel;
		CDB.CDB01PC.Map[Pc(pc)] = map;
		int mace = Owned(Freia, Mace);
		CDB.CDB02SyojiItem.AdMap[mace] = maceMap;
		CDB.CDB02SyojiItem.Soubi[mace] = (short)(equipped ? 1 : 0);

		Assert.Equal(result, CDBSort.CDB03Insert(pc, ActMap));
		Assert.Equal(recorded, Learned(pc, ActMap));
	}
}
