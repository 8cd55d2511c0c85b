using Xunit;

namespace Game.Tests;

// The Camp and the member status screen (PcStatus01) reached from it, each job run from
// the start as a user plays it: the tavern's party of the six default adventurers, the outskirts,
// the Camp's menu, and the keys. Where a job needs what only the dungeon gives (wounds, spent MP, a
// find), the first save is written with it by the game's own code, as a return from the dungeon
// would leave it.
public class CampStatusTests {
	const short Bolteia = 1, Alan = 2, Narnies = 3, Milun = 4, Freia = 5, Lairuto = 6;
	const short Potion = 6002, ReturnWing = 6006, HealingCharm = 3300;

	// The start, the party of six, and the Camp's menu (the cursor on its first item, formation).
	// `dungeonReturn` changes the first save first.
	static Play Camp(Action dungeonReturn = null) {
		var p = new Play();
		p.BootToMenu();
		if (dungeonReturn != null) p.ChangeSave(dungeonReturn);
		Assert.Contains("scene Camp ", p.PartyToCamp());
		return p;
	}

	static int Pc(short id) { return Array.IndexOf(CDB.CDB01PC.ID, id); }

	static int Party() { return Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]); }

	// ---- the Camp's jobs ----

	[Fact]
	public void FormationSwapsRanksRowsAndRoles() {
		using var p = Camp();
		p.Do("key Return");							// 11: the rank screen
		p.Do("key Return", "key Down", "key Return", "wait 30");	// swap places 1 and 2
		p.Do("key Right", "key Down", "key Down", "key Return");	// member 4's row: back to front
		p.Do("key Right", "key Right", "key Return", "key Return");	// member 4's role: the first one
		string rank = p.Screen();
		Assert.Contains("GuiPt1N (440,106): アラン", rank);
		Assert.Contains("GuiPt2N (440,186): ボルテア", rank);
		Assert.Contains("GuiPt4M (305,350): （Ｆ）", rank);
		Assert.Contains("GuiPt4T (730,350): 罠担当", rank);
		Assert.Contains("Gui00B (480,27): キャンプ", p.Do("key Escape", "screen"));

		int pt = Party();
		Assert.Equal(new short[] { Alan, Bolteia, Narnies, Milun }, new[] { CDB.CDB05Syozoku.PC01[pt], CDB.CDB05Syozoku.PC02[pt], CDB.CDB05Syozoku.PC03[pt], CDB.CDB05Syozoku.PC04[pt] });
		Assert.Equal(1, CDB.CDB05Syozoku.PC04FB[pt]);
		Assert.Equal(Milun, CDB.CDB05Syozoku.Tanto1[pt]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void SearchTheArea() {
		using var p = Camp();
		Assert.Contains("ErrText (480,230): ＊＊＊　何も見つからない　＊＊＊", p.Do("key Down", "key Return", "screen"));
		Assert.DoesNotContain("何も見つからない", p.Do("key Return", "screen"));
		Assert.Contains("何も見つからない", p.Do("key Return", "screen"));		// the cursor stayed on the search
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Floor 1's room (11,23), at the end of the corridor north of (23,9): a spell book, found once
	// (CCamp2.CampDgnSearch, SW[21]).
	[Fact]
	public void SearchTheRoomAtTheCorridorsEndFindsASpellBook() {
		using var p = Camp();
		Assert.Contains("scene Dungeon ", p.CampToDungeon());
		p.Do("key Up", "key Up", "key Return", "key Return");		// (19,5)'s event closed, its door: (19,7)
		p.Do("key Right", "key Up", "key Up", "key Return");		// east to the lever (23,7), "no"
		p.Do("key Left", "key Left", "key Return", "key Return");	// north: the key door, "yes", pick the lock
		p.Do("key Down", "key Down", "key Down", "key Return", "wait 300");	// Milun the thief
		Assert.Contains("鍵の解除に成功しました", p.Screen());
		p.Do("key Return", "key Return", "key Return");			// the lever's question, "no", through the door: (23,9)
		for (int i = 0; i < 7; i++) p.Do("key Up");			// north to (23,23)
		p.Do("key Left");
		for (int i = 0; i < 6; i++) p.Do("key Up");			// west to (11,23)
		Assert.Contains("scene Camp ", p.Do("key Escape", "screen"));
		Assert.Contains("ErrText (480,230): ボルテア は 呪文書？ を拾った。", p.Do("key Down", "key Return", "screen"));	// 12: search
		Assert.Contains("何も見つからない", p.Do("key Return", "key Return", "screen"));	// only once
		p.Do("key Return");
		Assert.Contains("scene Dungeon ", p.CampToDungeon());		// its start saves
		CDBInput.CDBInputSect();
		var books = Enumerable.Range(0, CDB.CDB02SyojiItem.ID.Length).Where(i => CDB.CDB02SyojiItem.ID[i] == Bolteia && CDB.CDB02SyojiItem.ItemID[i] / 1000 == 5).Select(i => CDB.CDB02SyojiItem.ItemID[i]);
		Assert.Contains(Assert.Single(books), new short[] { 5070, 5071, 5117 });
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Party 1 (Bolteia, Alan, Narnies) waits at the entrance while party 2 (Milun, Freia, Lairuto)
	// comes out; at the Camp party 2 finds them and takes Bolteia along.
	[Fact]
	public void FindACompanion() {
		using var p = new Play();
		p.BootToMenu();
		p.Do("key Return");
		PartyOfThreeToCamp(p);
		Assert.Contains("scene Town01 ", p.Do("key Right", "key Down", "key Return", "key Return", "wait 60", "screen"));	// 16 suspend, 251 save and go to the town
		p.Do("key Return", "wait 60");						// the trophy's notice
		PartyOfThreeToCamp(p);

		string found = p.Do("key Down", "key Down", "key Return", "screen");	// 13: find companions
		Assert.Contains("I011a (480,68): ボルテア", found);
		Assert.Contains("所在：予見の塔", found);
		Assert.Contains("I011a (480,68): アラン", p.Do("key Return", "screen"));	// Bolteia joins
		Assert.Contains("PNmLn4 (484,540): Ｆ　ボルテア", p.Do("key Escape", "screen"));

		Assert.Equal(new short[] { Milun, Freia, Lairuto, Bolteia, 0, 0 }, Members(2));
		Assert.Equal(new short[] { Alan, Narnies, 0, 0, 0, 0 }, Members(1));
		Assert.Equal(2, CDB.CDB01PC.SzkSW[Pc(Bolteia)]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// From the town: the tavern makes a party of the first three free adventurers, and it goes
	// out to the Camp.
	static void PartyOfThreeToCamp(Play p) {
		p.Do("click 390 100", "click 375 100", "click 375 180");		// the tavern, party formation, a new party
		p.ClickText("I011a");
		p.ClickText("I011a");
		p.ClickText("I011a");
		p.Do("click 290 587");							// decide
		p.ClickText("GuiPt7R");							// 確認終了
		p.Do("click 585 340", "click 585 340", "wait 60", "key Escape", "wait 60");	// to the town, the outskirts
		p.PressNo(9);								// go adventuring
		p.Do("wait 30");
		p.PressNo(9);								// the tower
		Assert.Contains("scene Camp ", p.Do("wait 400", "screen"));
	}

	static short[] Members(short party) {
		int i = Array.IndexOf(CDB.CDB05Syozoku.PTID, party);
		return new[] { CDB.CDB05Syozoku.PC01[i], CDB.CDB05Syozoku.PC02[i], CDB.CDB05Syozoku.PC03[i], CDB.CDB05Syozoku.PC04[i], CDB.CDB05Syozoku.PC05[i], CDB.CDB05Syozoku.PC06[i] };
	}

	[Fact]
	public void ConfigAndBack() {
		using var p = Camp();
		Assert.Contains("scene Config ", p.Do("key Down", "key Down", "key Down", "key Return", "wait 30", "screen"));	// 14: Config
		Assert.Contains("scene Camp ", p.Do("click 670 580", "wait 30", "screen"));	// save and leave
		Assert.Contains("Gui00B (480,27): ステータスを見る", p.Do("key Return", "screen"));	// the menu works again
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void LookAtTheMap() {
		using var p = Camp();
		Assert.Contains("scene AutoMapping ", p.Do("key Right", "key Return", "wait 30", "screen"));	// 15: the map
		Assert.Matches(@"AmParty \(-14,-266,", p.Do("objects AmParty"));		// the party at (19,1)
		Assert.Contains("scene Camp ", p.Do("key Escape", "wait 30", "screen"));
		Assert.Contains("Gui00B (480,27): 冒険の中断", p.Do("key Down", "key Return", "screen"));	// the cursor came back on the map
		Assert.Equal(0, p.Session.Exceptions);
	}

	// 16 suspend, 251 save and go: the party stays in the tower, the game saves, the town.
	[Fact]
	public void SuspendToTheTown() {
		using var p = Camp();
		Assert.Contains("Gui00B (480,27): 冒険の中断", p.Do("key Right", "key Down", "key Return", "screen"));
		Assert.Contains("scene Town01 ", p.Do("key Return", "wait 60", "screen"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(0, CDB.CDB50ETC.SW[3]);
		int pt = Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1);
		Assert.Equal(new short[] { 1, 19, 1 }, new[] { CDB.CDB05Syozoku.FloorID[pt], CDB.CDB05Syozoku.FloorX[pt], CDB.CDB05Syozoku.FloorY[pt] });
		Assert.Equal(new short[] { Bolteia, Alan, Narnies, Milun, Freia, Lairuto }, Members(1));
	}

	// 16 suspend, 252 save in place: the game saves and the Camp goes on.
	[Fact]
	public void SaveInPlace() {
		using var p = Camp();
		CDBInput.CDBInputSect();
		int saves = CDB.CDB51ETC.SW[5];
		string saved = p.Do("key Right", "key Down", "key Return", "key Down", "key Return", "screen");
		Assert.Contains("ErrText (480,230): ＊ゲームデータを手動セーブしました＊", saved);
		Assert.Contains("Gui00B (480,27): キャンプ", p.Do("key Return", "screen"));
		Assert.Equal(0, p.Session.Exceptions);

		CDBInput.CDBInputSect();
		Assert.Equal(saves + 1, CDB.CDB51ETC.SW[5]);
		Assert.Equal(1, CDB.CDB50ETC.SW[3]);
		int pt = Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)1);
		Assert.Equal(new short[] { 1, 19, 1 }, new[] { CDB.CDB05Syozoku.FloorID[pt], CDB.CDB05Syozoku.FloorX[pt], CDB.CDB05Syozoku.FloorY[pt] });
	}

	// The materials the party carries: three pieces of Iron Ore, under Ore.
	[Fact]
	public void MaterialsList() {
		using var p = Camp(() => { for (int i = 0; i < 3; i++) CDBSort.CDB06Insert(4001); });
		Assert.Contains("Gui00B (480,27): 素材一覧", p.Do("key Right", "key Down", "key Down", "key Return", "screen"));
		string ore = p.Do("key Return", "screen");				// Ore
		Assert.Contains("【　Ore　】", ore);
		Assert.Contains("Iron Ore　　   3個", ore);
		string wood = p.Do("key Escape", "key Right", "key Return", "screen");	// Wood
		Assert.Contains("＊該当素材はありません＊", wood);
		string camp = p.Do("key Escape", "key Escape", "screen");
		Assert.DoesNotContain("SziTxt", camp);
		Assert.Contains("Gui00B (480,27): キャンプ", camp);
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void LeaveTheCampIntoTheDungeon() {
		using var p = Camp();
		Assert.Contains("scene Dungeon ", p.CampToDungeon());
		int pt = Party();
		Assert.Equal(new short[] { 1, 19, 1 }, new[] { CDB.CDB05Syozoku.FloorID[pt], CDB.CDB05Syozoku.FloorX[pt], CDB.CDB05Syozoku.FloorY[pt] });
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Five members are lost (Jty09) on the way; the party walks out by the exit at (17,1), and the
	// town buries them (CTown's LostChk, then ManualSaveSort). Lairuto, the last of the roster,
	// is its only member left and moves to its head.
	[Fact]
	public void TheTownBuriesTheLostAndKeepsTheLastMember() {
		using var p = Camp();
		Assert.Contains("scene Dungeon ", p.CampToDungeon());
		foreach (short pc in new[] { Bolteia, Alan, Narnies, Milun, Freia }) CDB.CDB01PC.Jty09[Pc(pc)] = 1;
		Assert.Contains("＊「予見の塔」から出ますか？＊", p.Do("key Left", "key Up", "screen"));
		var walk = Task.Run(() => p.Do("key Left", "key Return", "wait 400", "screen"));
		Assert.True(walk.Wait(TimeSpan.FromSeconds(60)), "the burial never ends");
		Assert.Contains("フレイアは埋葬されました", walk.Result);
		Assert.Contains("PNmLn1 (484,462): Ｆ　ライルト", walk.Result);
		Assert.Equal(new short[] { Lairuto, 0 }, new[] { CDB.CDB01PC.ID[0], CDB.CDB01PC.ID[1] });
		Assert.Equal(new short[] { Lairuto, 0, 0, 0, 0, 0 }, Members(1));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the status screen's jobs ----

	// From the Camp's menu to the status screen of the member in place `place` (1-6): the rank
	// screen, its status column, the member's row.
	static void Status(Play p, int place) {
		p.Do("key Return", "key Right", "key Right");
		for (int i = 1; i < place; i++) p.Do("key Down");
		Assert.Contains("scene PcStatus01 ", p.Do("key Return", "wait 30", "screen"));
	}

	static string ItemsOf(short pc) {
		var list = new List<string>();
		for (int pos = 1; pos <= 10; pos++) {
			for (int i = 0; i < CDB.CDB02SyojiItem.ID.Length; i++) {
				if (CDB.CDB02SyojiItem.ID[i] == pc && CDB.CDB02SyojiItem.Pos[i] == pos) list.Add(CDB.CDB02SyojiItem.ItemID[i] + (CDB.CDB02SyojiItem.Soubi[i] == 1 ? "E" : "") + (CDB.CDB02SyojiItem.Siki[i] == 0 ? "?" : ""));
			}
		}
		return string.Join(" ", list);
	}

	[Fact]
	public void TakeOffAndPutOnTheSword() {
		using var p = Camp();
		Status(p, 1);
		Assert.Contains("GuiItem01 (200,188): ＥＬｏｎｇ Ｓｗｏｒｄ", p.Do("key Return", "screen"));
		string off = p.Do("key Return", "key Return", "screen");		// the sword, 装備
		Assert.Contains("変更前：Long Sword", off);
		Assert.Contains("変更後：装備なし", off);
		Assert.Contains("GuiItem03 (200,348): 　Ｌｏｎｇ Ｓｗｏｒｄ", p.Do("key Return", "screen"));
		Assert.Equal("3041E 3120E 2192", ItemsOf(Bolteia));

		string on = p.Do("key Return", "key Return", "screen");		// the sword again, 装備
		Assert.Contains("変更後：Ｌｏｎｇ Ｓｗｏｒｄ", on);
		p.Do("key Return");
		Assert.Equal("2192E 3041E 3120E", ItemsOf(Bolteia));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void GiveTheShieldToLairuto() {
		using var p = Camp();
		Status(p, 1);
		p.Do("key Return", "key Down", "key Down", "key Return", "key Down");	// the shield, 渡す
		Assert.Contains("装備を解除して渡しますか？", p.Do("key Return", "screen"));
		p.Do("key Left", "key Return", "key Return");		// yes; the unequip shown
		Assert.Contains("Gui16B (630,497): ライルト", p.Screen());
		p.Do("key Down", "key Down", "key Down", "key Down", "key Down", "key Return");
		Assert.Equal("2192E 3041E", ItemsOf(Bolteia));
		Assert.Equal("2260E 3002E 3120", ItemsOf(Lairuto));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The shield is worn, so it comes off first; taking off the sword after that leaves the sword.
	[Fact]
	public void DropTheShield() {
		using var p = Camp();
		Status(p, 1);
		p.Do("key Return", "key Down", "key Down", "key Return", "key Right", "key Down", "key Down");	// the shield, 捨てる
		string ask = p.Do("key Return", "screen");
		Assert.Contains("本当に捨てますか？", ask);
		Assert.Contains("捨てる道具：Ｓｍａｌｌ Ｓｈｉｅｌｄ", ask);
		p.Do("key Left", "key Return", "key Return", "key Return");		// yes; the unequip shown
		Assert.Equal("2192E 3041E", ItemsOf(Bolteia));

		p.Do("key Return", "key Return", "key Return");			// the sword, 装備: off
		Assert.Equal("3041E 2192", ItemsOf(Bolteia));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void IdentifyTheFeather() {
		using var p = Camp(() => CDBSort.CDB02Insert(Bolteia, ReturnWing, 0, 0));
		Status(p, 1);
		Assert.Contains("GuiItem04 (200,428): 　Ｇｒｅｙ Ｆｅａｔｈｅｒ", p.Do("key Return", "screen"));
		p.Do("key Down", "key Down", "key Down", "key Return", "key Right", "key Up");	// the feather, 識別
		Assert.Contains("Gui11B (630,97): ボルテア　　　　　　95％以上", p.Do("key Return", "screen"));
		Assert.Contains("＊識別に成功しました＊", p.Do("key Return", "screen"));	// Bolteia identifies
		Assert.Contains("【Return Wing】（Tool）", p.Do("key Return", "screen"));
		Assert.Contains("GuiItem04 (200,428): 　Ｒｅｔｕｒｎ Ｗｉｎｇ", p.Do("key Return", "screen"));
		Assert.Equal("2192E 3041E 3120E 6006", ItemsOf(Bolteia));
		Assert.Equal(0, p.Session.Exceptions);
	}

	[Fact]
	public void UseAPotionOnAlan() {
		using var p = Camp(() => {
			CDBSort.CDB02Insert(Bolteia, Potion, 0, 1);
			CDB.CDB01PC.NowHP[Pc(Alan)] = 12;
		});
		Status(p, 1);
		p.Do("key Return", "key Down", "key Down", "key Down", "key Return", "key Down");	// the potion, 使う
		Assert.Contains("Gui12B (630,172): アラン　　　　　[正常]", p.Do("key Return", "screen"));
		string healed = p.Do("key Down", "key Return", "screen");		// Alan
		int hp = CDB.CDB01PC.NowHP[Pc(Alan)];
		Assert.InRange(hp, 13, 40);
		Assert.Contains("＊Potionを使用＊", healed);
		Assert.Contains("アラン　　　　　　HP:  12 →   " + hp + "/  40", healed);
		Assert.Contains("Potionは壊れました", healed);
		Assert.Equal("2192E 3041E 3120E 6001?", ItemsOf(Bolteia));		// used up: junk
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The charm's special power: the party's wounds are healed.
	[Fact]
	public void TheCharmsSpecialPowerHealsTheParty() {
		using var p = Camp(() => {
			CDBSort.CDB02Insert(Bolteia, HealingCharm, 0, 1);
			CDB.CDB01PC.NowHP[Pc(Alan)] = 12;
			CDB.CDB01PC.NowHP[Pc(Lairuto)] = 5;
		});
		Status(p, 1);
		p.Do("key Return", "key Down", "key Down", "key Down", "key Return", "key Down", "key Down", "key Down");	// the charm, ＳＰ
		string sp = p.Do("key Return", "screen");
		Assert.Contains("＊ＨＰと状態異常が回復しました＊", sp);
		Assert.Equal(40, CDB.CDB01PC.NowHP[Pc(Alan)]);
		Assert.Equal(18, CDB.CDB01PC.NowHP[Pc(Lairuto)]);
		p.Do("key Return");
		Assert.Equal("2192E 3041E 3120E 3300", ItemsOf(Bolteia));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Narnies casts Heal on the wounded Bolteia.
	[Fact]
	public void HealBolteia() {
		using var p = Camp(() => CDB.CDB01PC.NowHP[Pc(Bolteia)] = 20);
		Status(p, 3);
		p.Do("key Right", "key Return");					// 魔法
		Assert.Contains("I003b (330,165):  Heal", p.Do("key Return", "screen"));	// Holy
		Assert.Contains("（Holy）消費MP:3", p.Do("key Return", "screen"));		// Heal
		Assert.Contains("Gui11B (630,92): ボルテア", p.Do("key Return", "screen"));	// 使用する
		string healed = p.Do("key Return", "screen");				// on Bolteia
		int hp = CDB.CDB01PC.NowHP[Pc(Bolteia)];
		Assert.InRange(hp, 21, 69);
		Assert.Contains("＊魔法は正しく発動しました＊", healed);
		Assert.Contains("ボルテア　　　　　HP:  20 →   " + hp + "/  69", healed);
		Assert.Contains("ナルニース　　　　MP:  28 →   25/  28", healed);
		Assert.Equal(25, CDB.CDB01PC.NowMP[Pc(Narnies)]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Lairuto casts Map: the floor's map, and back to his spells.
	[Fact]
	public void CastMapAndComeBack() {
		using var p = Camp();
		Status(p, 6);
		p.Do("key Right", "key Return", "key Return");			// 魔法, Mana
		p.Do("key Down", "key Return");					// Map
		Assert.Contains("地図が表示されます", p.Do("key Return", "screen"));	// 使用する
		Assert.Contains("scene AutoMapping ", p.Do("key Return", "wait 30", "screen"));
		Assert.Matches(@"AmParty \(-14,-266,", p.Do("objects AmParty"));	// the party at (19,1)
		string back = p.Do("key Escape", "wait 30", "screen");
		Assert.Contains("scene PcStatus01 ", back);
		Assert.Contains("I005b (330,245):  Map", back);
		Assert.Equal(29, CDB.CDB01PC.NowMP[Pc(Lairuto)]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Lairuto forgets Flame Wave.
	[Fact]
	public void ForgetASpell() {
		using var p = Camp();
		Status(p, 6);
		p.Do("key Right", "key Return", "key Return");			// 魔法, Mana
		Assert.Contains("キャンプ中 使用不可", p.Do("key Right", "key Return", "screen"));	// Flame Wave
		p.Do("key Return");						// 並び順の指定
		Assert.Contains("IRe2a (480,588): 忘れる", p.Screen());
		p.Do("key Down", "key Down", "key Down", "key Down", "key Down", "key Left");	// 忘れる
		Assert.Contains("＊本当に忘れますか？＊", p.Do("key Return", "screen"));
		string done = p.Do("key Left", "key Return", "screen");			// yes
		Assert.DoesNotContain("Flame Wave", done);
		Assert.Contains("I004b (620,165):  Map", done);
		Assert.Equal(0, CKansu.UseMagicCheck(Lairuto, 50));
		Assert.Equal(1, CKansu.UseMagicCheck(Lairuto, 76));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// Keypad 9 and 7 page through the party, and wrap around at its ends.
	[Fact]
	public void SwitchMembers() {
		using var p = Camp();
		Status(p, 1);
		Assert.Contains("名前：アラン", p.Do("key Keypad9", "screen"));
		Assert.Contains("名前：ナルニース", p.Do("key Keypad9", "screen"));
		Assert.Contains("名前：アラン", p.Do("key Keypad7", "screen"));
		Assert.Contains("名前：ボルテア", p.Do("key Keypad7", "screen"));
		Assert.Contains("名前：ライルト", p.Do("key Keypad7", "screen"));
		Assert.Contains("名前：ボルテア", p.Do("key Keypad9", "screen"));
		Assert.Equal(Bolteia, UDB.Matagi.ItemShort[0]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The harmless mistake the game checks for: Heal cast with 2 MP left.
	[Fact]
	public void HealWithTooLittleMP() {
		using var p = Camp(() => {
			CDB.CDB01PC.NowHP[Pc(Bolteia)] = 20;
			CDB.CDB01PC.NowMP[Pc(Narnies)] = 2;
		});
		Status(p, 3);
		p.Do("key Right", "key Return", "key Return", "key Return", "key Return");	// 魔法, Holy, Heal, 使用する
		string refused = p.Do("key Return", "screen");				// on Bolteia
		Assert.Contains("＊ＭＰが足りません＊", refused);
		Assert.Equal(2, CDB.CDB01PC.NowMP[Pc(Narnies)]);
		Assert.Equal(20, CDB.CDB01PC.NowHP[Pc(Bolteia)]);
		Assert.Contains("I003b (330,165):  Heal", p.Do("key Return", "screen"));
		Assert.Equal(0, p.Session.Exceptions);
	}

	// The tavern's storage opens the same screen to store (預ける): the worn sword must come off
	// first; "no" keeps it worn, and storing it again asks again.
	[Fact]
	public void StoreTheWornSwordAsksAgainAfterNo() {
		using var p = new Play();
		p.BootToMenu();
		p.Do("key Return", "click 390 100", "click 375 100", "click 375 180");	// the tavern, party formation, a new party
		p.ClickText("I011a");							// Bolteia
		p.Do("click 290 587");							// decide
		p.ClickText("GuiPt7R");							// 確認終了
		p.Do("click 585 340", "click 585 180", "click 480 140");		// back, the storage, deposit
		p.ClickText("SukMn01");							// Bolteia
		p.ClickText("SukAc02");
		for (int i = 0; i < 2; i++) {
			p.ClickText("GuiItem01");					// ＥＬｏｎｇ Ｓｗｏｒｄ
			p.ClickText("Gui12B");						// 預ける
			Assert.Contains("装備を解除して預けますか？", p.Screen());
			p.Do("key Return");						// no
		}
		Assert.Equal("2192E 3041E 3120E", ItemsOf(Bolteia));
		Assert.Equal(0, CDB.CDB12Souko.sItID[0]);
		Assert.Equal(0, p.Session.Exceptions);
	}

	// ---- the rules these jobs rest on ----

	// Equipping (CDBSort.CDB02Soubi, the 装備 of the item menu): what comes off for what goes on,
	// and what cannot be worn at all. Each case puts one more item in the member's pack and equips
	// it; the pack is listed by place, E for worn, ? for unidentified.
	[Theory]
	[InlineData(Bolteia, 2001, 1, 0, "2192 3041E 3120E 2001E")]	// a second weapon: the sword comes off
	[InlineData(Bolteia, 2150, 1, 0, "2192 3041E 3120 2150E")]	// a two-handed spear: sword and shield off
	[InlineData(Lairuto, 3120, 1, 0, "2260 3002E 3120E")]		// a shield: the two-handed staff off
	[InlineData(Bolteia, 3001, 1, 0, "2192E 3041 3120E 3001E")]	// clothes: the armour (same place) off
	[InlineData(Bolteia, 3150, 1, 0, "2192E 3041E 3120E 3150E")]	// a cap: nothing else comes off
	[InlineData(Bolteia, 2001, 0, 1, "2192E 3041E 3120E 2001?")]	// an unidentified knife: refused
	[InlineData(Bolteia, Potion, 1, 1, "2192E 3041E 3120E 6002")]	// a potion is no equipment: refused
	public void EquipRules(short pc, short item, short identified, short code, string pack) {
		using var p = new Play();
		CDBSort.CDB02Insert(pc, item, 0, identified);
		short pos = (short)ItemsOf(pc).Split(' ').Length;
		string[] result = CDBSort.CDB02Soubi(pc, pos).Split(',');
		Assert.Equal(code, short.Parse(result[0]));
		Assert.Equal(pack, ItemsOf(pc));
	}

	// Narnies' Heal (CMagicInCamp.MgcInCampMain, as the status screen sends it): Int 11 and Faith
	// 16, raised a tenth for a good member in the moon's first days (CDB50ETC.SW[4] below 50),
	// give 12/4 + 17/4 = 7, plus 2d8; a member's trust in another is 240 (x1.0), in herself 400
	// (x1.4); the result stops at the member's most HP; the dead are not healed, though the MP is
	// spent.
	[Theory]
	[InlineData(Bolteia, 20, false, 29, 43)]
	[InlineData(Bolteia, 60, false, 69, 69)]
	[InlineData(Narnies, 1, false, 13, 32)]
	[InlineData(Alan, 0, true, 0, 0)]
	public void HealAmounts(short target, short hp, bool dead, int least, int most) {
		using var p = Camp();
		Status(p, 3);
		CDB.CDB01PC.NowHP[Pc(target)] = hp;
		if (dead) CDB.CDB01PC.Jty07[Pc(target)] = 1;
		UnityEngine.GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", Narnies + ",83,0,0,0,0," + target);
		Assert.InRange(CDB.CDB01PC.NowHP[Pc(target)], least, most);
		Assert.Equal(25, CDB.CDB01PC.NowMP[Pc(Narnies)]);
		Assert.Contains(dead ? "＊効果はありませんでした＊" : "＊魔法は正しく発動しました＊", p.Screen());
	}

	// The MP a spell costs: each of the three strengthenings (発動値強化, 対象の増加, 効果上昇)
	// doubles Heal's 3; with too little MP nothing is paid and nothing happens.
	[Theory]
	[InlineData(0, 0, 0, 28, 25)]
	[InlineData(1, 0, 0, 28, 22)]
	[InlineData(1, 1, 0, 28, 16)]
	[InlineData(1, 1, 1, 28, 4)]
	[InlineData(0, 0, 1, 5, 5)]
	public void MPCost(int strong, int all, int twice, short mp, short left) {
		using var p = Camp(() => CDB.CDB01PC.NowHP[Pc(Bolteia)] = 20);
		Status(p, 3);
		CDB.CDB01PC.NowMP[Pc(Narnies)] = mp;
		UnityEngine.GameObject.Find("Script_Magic").SendMessage("MgcInCampMain", Narnies + ",83," + strong + "," + all + "," + twice + ",0," + Bolteia);
		Assert.Equal(left, CDB.CDB01PC.NowMP[Pc(Narnies)]);
		bool paid = left < mp;
		Assert.Equal(paid, CDB.CDB01PC.NowHP[Pc(Bolteia)] > 20);
		Assert.Contains(paid ? "＊魔法は正しく発動しました＊" : "＊ＭＰが足りません＊", p.Screen());
	}
}
