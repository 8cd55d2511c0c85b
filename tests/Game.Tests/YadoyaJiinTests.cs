using Xunit;

namespace Game.Tests;

// The inn (Yadoya01) and the temple (Jiin01), each job run from the start as a user
// would: the town, the tavern where the party is formed, then the inn's or the temple's menus by
// clicks and keys. What a new game lacks and this part can't reach (gold, experience, wounds,
// ailments, a birthday near, a party lost in the dungeon) is first written into the save by the
// game's own code, as a return from the dungeon would leave it; each test's `save` says what.
public class YadoyaJiinTests {
	const short Bolteia = 1, Alan = 2, Narnies = 3, Milun = 4;

	// The town's doors and the tavern's party formation (see SakabaTests).
	const string TownInn = "click 390 180", TownTavern = "click 390 100", TownTemple = "click 570 100";
	const string Formation = "click 375 100", CreateParty = "click 375 180", ListDecide = "click 290 587";
	const string FormationBack = "click 585 340", TavernToTown = "click 585 340";

	// The inn: the middle of the rectangles CYadoya draws (the menu labels are authored in the
	// scene and not here): 泊まる, 状況を見る, 進める; the rooms, 清算 and 戻る; the day steps and
	// the yes/no of the date dialog; the first of the three birthday points.
	const string Stay = "click 395 130", WhoStays = "click 565 130", Advance = "click 395 210";
	const string Stable = "click 375 180", BigRoom = "click 585 180", Economy = "click 375 260", Suite = "click 585 260";
	const string Settle = "click 375 340";
	const string OneDay = "click 480 100", OneWeek = "click 480 180", OneMonth = "click 480 260", DaysBack = "click 480 340";
	const string Yes = "click 360 345";
	const string FirstPoint = "click 480 335";

	// The temple: CJiin's rectangles. The main menu; the treatment screen (the search screen has
	// the same rows: locate, send the rescue team, giver, collect, back); the in-care list button and
	// the first row of a list.
	const string Treatment = "click 395 100", LeaveInCare = "click 395 180", TakeBack = "click 395 260";
	const string Donate = "click 565 100", Search = "click 565 180";
	const string HpMp = "click 480 255", Cure = "click 480 335", Giver = "click 480 415";
	const string Locate = HpMp, Rescue = Cure;
	const string InCareList = "click 345 418", FirstRow = "click 475 88";
	const string PadAll = "click 480 255", PadClear = "click 340 255", PadBack = "click 480 575", PadOk = "click 620 575";

	// The inn's guest rows, one under the other.
	static string Guest(int slot) { return "click 480 " + (95 + (slot - 1) * 80); }

	// The temple's party slots: 1 to 3 on the left, 4 to 6 on the right.
	static string Member(int slot) { return "click " + (slot <= 3 ? 345 : 615) + " " + (180 + (slot - 1) % 3 * 80); }

	// The number pad's keys.
	static string Pad(string key) {
		if (key == "all") return PadAll;
		if (key == "clear") return PadClear;
		if (key == "back") return PadBack;
		int d = int.Parse(key);
		if (d == 0) return "click 340 575";
		return "click " + (340 + (d - 1) % 3 * 140) + " " + (495 - (d - 1) / 3 * 80);
	}

	static int Pc(short id) { return Array.IndexOf(CDB.CDB01PC.ID, id); }

	// The start, and a party of the first `members` free adventurers formed at the tavern (each
	// pick leaves the free list, so each is its first row), back in the town. `save` changes the
	// first save, which the game's own CDBOutput.CDBOutputSect then writes, and the program is
	// started again on it.
	static Play Begin(int members, Action save = null) {
		var p = new Play();
		p.BootToMenu();
		if (save != null) p.ChangeSave(save);
		p.Do("key Return", TownTavern, Formation, CreateParty);
		for (int i = 0; i < members; i++) p.ClickText("I011a");
		p.Do(ListDecide);
		p.ClickText("GuiPt7R");		// 確認終了
		string town = p.Do(FormationBack, TavernToTown, "screen");
		Assert.Contains("scene Town01 ", town);
		// An achievement the new party reached is shown first; a key closes it (and shows the next).
		for (int i = 0; i < 5 && town.Contains("実績解放"); i++) town = p.Do("key Return", "wait 120", "screen");
		return p;
	}

	// Out to the town (both places save on the way), and the save read back.
	static void LeaveAndReadSave(Play p, params string[] backs) {
		Assert.Contains("scene Town01 ", p.Do(backs) + p.Screen());
		Assert.Equal(0, p.Session.Exceptions);
		CDBInput.CDBInputSect();
	}

	// A party left in the dungeon, as the save keeps it: its two members, its floor, its place.
	static void LostParty(short id, short floor, short x, short y, short facing, short first, short second) {
		int i = Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)0);
		CDB.CDB05Syozoku.PTID[i] = id;
		CDB.CDB05Syozoku.PTName[i] = "迷い子隊";
		CDB.CDB05Syozoku.PC01[i] = first;
		CDB.CDB05Syozoku.PC02[i] = second;
		CDB.CDB05Syozoku.PC01FB[i] = 1;
		CDB.CDB05Syozoku.PC02FB[i] = 1;
		CDB.CDB05Syozoku.PTSeikak[i] = 1;
		CDB.CDB05Syozoku.FloorID[i] = floor;
		CDB.CDB05Syozoku.FloorX[i] = x;
		CDB.CDB05Syozoku.FloorY[i] = y;
		CDB.CDB05Syozoku.FloorMk[i] = facing;
		CDB.CDB01PC.SzkSW[Pc(first)] = id;
		CDB.CDB01PC.SzkSW[Pc(second)] = id;
		CDBSort.CDB05TantoEnter(id, 3);
	}

	// ---- the inn's jobs ----

	// 泊まる: the party takes a room; each pays the room from their own gold, and what one can't
	// pay the party makes up in slot order. Save: gold, wounds, spent MP.
	[Fact]
	public void PartyStaysInARoomAndPays() {
		using var p = Begin(2, () => {
			CDB.CDB01PC.GP[Pc(Bolteia)] = 1000;
			CDB.CDB01PC.NowHP[Pc(Bolteia)] = 9;
			CDB.CDB01PC.GP[Pc(Alan)] = 120;
			CDB.CDB01PC.NowHP[Pc(Alan)] = 30;
			CDB.CDB01PC.NowMP[Pc(Alan)] = 2;
		});
		p.Do(TownInn, "wait 60", Stay);
		string rooms = p.Screen();
		Assert.Contains("パーティ所持金：1120Ｇ", rooms);
		Assert.Contains("エコノミー(600G)", rooms);
		Assert.Contains("スイート(1000G)", rooms);

		p.Do(Economy);
		Assert.Matches(@"GuiSte \(480,93\): ボルテア", p.Screen());
		p.Do("key Return", "wait 30");
		Assert.Matches(@"GuiSte \(480,93\): アラン", p.Screen());
		p.Do("key Return", "wait 30");
		Assert.Contains("宿屋ねむり猫", p.Screen());
		LeaveAndReadSave(p, "key X");

		Assert.Equal(700 - 180, CDB.CDB01PC.GP[Pc(Bolteia)]);
		Assert.Equal(0, CDB.CDB01PC.GP[Pc(Alan)]);
		Assert.Equal(69, CDB.CDB01PC.NowHP[Pc(Bolteia)]);
		Assert.Equal(40, CDB.CDB01PC.NowHP[Pc(Alan)]);
		Assert.Equal(22, CDB.CDB01PC.NowMP[Pc(Alan)]);
		Assert.Equal(101, CDB.CDB01PC.Day[Pc(Bolteia)]);
		Assert.Equal(1, CDB.CDB50ETC.SW[4]);
	}

	// 状況を見る: who stays; one member gathers the party's gold (清算) and takes the suite alone.
	// Save: gold, a wound, spent MP.
	[Fact]
	public void OneMemberGathersTheGoldAndStaysAlone() {
		using var p = Begin(2, () => {
			CDB.CDB01PC.GP[Pc(Bolteia)] = 1000;
			CDB.CDB01PC.GP[Pc(Alan)] = 120;
			CDB.CDB01PC.NowHP[Pc(Alan)] = 1;
			CDB.CDB01PC.NowMP[Pc(Alan)] = 1;
		});
		p.Do(TownInn, "wait 60", WhoStays);
		Assert.Contains("誰が宿泊しますか？", p.Screen());
		p.Do(Guest(2));
		string alone = p.Screen();
		Assert.Matches(@"GuiSte \(480,93\): アラン", alone);
		Assert.Contains("スイート(500G)", alone);

		p.Do(Settle);
		Assert.Matches(@"所持金：\s*1120Ｇ", p.Screen());
		p.Do(Suite, "key Return");
		Assert.Contains("誰が宿泊しますか？", p.Screen());
		LeaveAndReadSave(p, "key X", "key X");

		Assert.Equal(620, CDB.CDB01PC.GP[Pc(Alan)]);
		Assert.Equal(0, CDB.CDB01PC.GP[Pc(Bolteia)]);
		Assert.Equal(40, CDB.CDB01PC.NowHP[Pc(Alan)]);
		Assert.Equal(22, CDB.CDB01PC.NowMP[Pc(Alan)]);
		Assert.Equal(201, CDB.CDB01PC.Day[Pc(Alan)]);
	}

	// 進める: the date moves on after a yes, for every adventurer (the new game's day steps).
	[Fact]
	public void AdvancingTheDaysAsksFirst() {
		using var p = Begin(1);
		p.Do(TownInn, "wait 60", Advance, OneWeek);
		string ask = p.Screen();
		Assert.Contains("＊日付を１週間進めます＊", ask);
		Assert.Contains("よろしいですか？", ask);
		Assert.Contains("＊日付を１週間進めました＊", p.Do(Yes) + p.Screen());
		p.Do("key Return", DaysBack);
		LeaveAndReadSave(p, "key X");

		Assert.Equal(7, CDB.CDB50ETC.SW[4]);
		Assert.Equal(107, CDB.CDB01PC.Day[Pc(Bolteia)]);
		Assert.Equal(27, CDB.CDB01PC.Day[Pc(Narnies)]);
	}

	// A stay once a member has the experience: CLevelUp raises the level. Save: experience.
	[Fact]
	public void StayLevelsUpAMemberWithTheExperience() {
		using var p = Begin(1, () => CDB.CDB01PC.EP[Pc(Bolteia)] = 150);
		p.Do(TownInn, "wait 60", Stay, Stable);
		string up = p.Screen();
		Assert.Contains("レベルアップしました！", up);
		Assert.Contains("あと 250EP が必要です。", up);
		p.Do("key Return", "wait 30");
		LeaveAndReadSave(p, "key X");

		int i = Pc(Bolteia);
		Assert.Equal(2, CDB.CDB01PC.Lv[i]);
		Assert.Equal(50, CDB.CDB01PC.EP[i]);
		Assert.True(CDB.CDB01PC.MaxHP[i] > 69);
		Assert.Equal(CDB.CDB01PC.MaxHP[i], CDB.CDB01PC.NowHP[i]);
	}

	// The night that makes a member a year older gives a point for one of the three lowest
	// abilities; the stay is paid once. Save: the 349th day of the year, luck enough for the gift
	// (CLevelUp rolls it, seeded by the frame; luck puts it at the game's 95% ceiling), gold.
	[Fact]
	public void BirthdayGivesAPointToRaise() {
		using var p = Begin(1, () => {
			CDB.CDB01PC.Day[Pc(Bolteia)] = 349;
			CDB.CDB01PC.Luc[Pc(Bolteia)] = 40;
			CDB.CDB01PC.GP[Pc(Bolteia)] = 1000;
		});
		p.Do(TownInn, "wait 60", Stay, Suite);
		Assert.Contains("お誕生日おめでとう！", p.Screen());
		p.Do("key Return");
		string gift = p.Screen();
		Assert.Contains("神より貴方にプレゼントがあります。", gift);
		Assert.Matches(@"GuiBB1 \([\d.,]+\): 素早さ：7", gift);
		Assert.Matches(@"GuiBB2 \([\d.,]+\): 知力　：7", gift);
		Assert.Matches(@"GuiBB3 \([\d.,]+\): 魔力　：7", gift);
		p.Do(FirstPoint, "wait 30");
		Assert.Contains("宿屋ねむり猫", p.Screen());
		LeaveAndReadSave(p, "key X");

		int i = Pc(Bolteia);
		Assert.Equal(8, CDB.CDB01PC.Qui[i]);
		Assert.Equal(7, CDB.CDB01PC.Int[i]);
		Assert.Equal(21, CDB.CDB01PC.Age[i]);
		Assert.Equal(0, CDB.CDB01PC.Day[i]);
		Assert.Equal(500, CDB.CDB01PC.GP[i]);
	}

	// A member who dies of old age at a whole-party stay is buried even when a later member's
	// birthday point ends the stay; the others stay on. Save: no vitality for the first, the 349th
	// day and luck for the second.
	[Fact]
	public void OldAgeDeathIsBuriedWhenABirthdayEndsTheStay() {
		using var p = Begin(2, () => {
			CDB.CDB01PC.Vit[Pc(Bolteia)] = 0;
			CDB.CDB01PC.Day[Pc(Alan)] = 349;
			CDB.CDB01PC.Luc[Pc(Alan)] = 40;
		});
		p.Do(TownInn, "wait 60", Stay, Stable);
		Assert.Contains("ボルテアは老衰で亡くなりました", p.Screen());
		p.Do("key Return", "wait 30");
		Assert.Contains("お誕生日おめでとう！", p.Screen());
		p.Do("key Return", FirstPoint, "wait 30");
		LeaveAndReadSave(p, "key X");

		Assert.Equal(-1, Pc(Bolteia));
		Assert.Equal(21, CDB.CDB01PC.Age[Pc(Alan)]);
	}

	// The share key (top left) opens its link only on a long press: a press on it that slides off
	// and is let go elsewhere leaves no timer that a later drag over the key would set off.
	[Fact]
	public void ASharePressLetGoElsewhereOpensNoLink() {
		using var p = Begin(1);
		p.Do(TownInn, "wait 60");
		string inn = p.Do("drag 60 60 700 15", "wait 70", "drag 700 15 60 60", "wait 70") + p.Screen();
		Assert.Contains("宿屋ねむり猫", inn);
		Assert.DoesNotContain("OpenURL", inn);
	}

	// The inn's check: an ailing member gets no rest and no bill, and is sent to the temple. Save:
	// a poisoned member.
	[Fact]
	public void AnAilingMemberIsSentToTheTemple() {
		using var p = Begin(2, () => {
			CDB.CDB01PC.GP[Pc(Alan)] = 120;
			CDB.CDB01PC.NowHP[Pc(Alan)] = 30;
			CDB.CDB01PC.Jty04[Pc(Alan)] = 1;
		});
		p.Do(TownInn, "wait 60", Stay, Stable, "key Return", "wait 30");
		Assert.Contains("寺院で治療された方がいいと思いますよ？", p.Screen());
		p.Do("key Return", "wait 30");
		LeaveAndReadSave(p, "key X");

		Assert.Equal(30, CDB.CDB01PC.NowHP[Pc(Alan)]);
		Assert.Equal(1, CDB.CDB01PC.Jty04[Pc(Alan)]);
	}

	// ---- the temple's jobs ----

	// Treatment of HP and MP: 2 gold a point missing, paid by the patient. Save: a wound, gold, and
	// the calendar off the temple's thanksgiving (every seventh day, when fees are a third).
	[Fact]
	public void TreatmentRestoresHpAndMp() {
		using var p = Begin(1, () => {
			CDB.CDB01PC.NowHP[Pc(Bolteia)] = 9;
			CDB.CDB01PC.NowMP[Pc(Bolteia)] = 3;
			CDB.CDB01PC.GP[Pc(Bolteia)] = 1000;
			CDB.CDB50ETC.SW[4] = 1;
		});
		p.Do(TownTemple, Treatment, Member(1));
		Assert.Matches(@"ＨＰとＭＰの回復 \n\s+御布施：\s+140Ｇ", p.Screen());
		p.Do(HpMp);
		Assert.Contains("ＨＰ：  69／  69", p.Screen());
		LeaveAndReadSave(p, "key X", "key X", "key X");

		Assert.Equal(69, CDB.CDB01PC.NowHP[Pc(Bolteia)]);
		Assert.Equal(13, CDB.CDB01PC.NowMP[Pc(Bolteia)]);
		Assert.Equal(860, CDB.CDB01PC.GP[Pc(Bolteia)]);
	}

	// Treatment of a status: the temple's prayer (four seconds of the clock), then the ailment is
	// gone. Save: poison, gold, the calendar off thanksgiving.
	[Fact]
	public void TreatmentCuresAStatus() {
		using var p = Begin(2, () => {
			CDB.CDB01PC.Jty04[Pc(Alan)] = 1;
			CDB.CDB01PC.GP[Pc(Alan)] = 120;
			CDB.CDB50ETC.SW[4] = 1;
		});
		p.Do(TownTemple, Treatment, Member(2));
		Assert.Contains("状態： ─猛毒─", p.Screen());
		Assert.Contains("神の威光", p.Do(Cure) + p.Screen());
		Thread.Sleep(4200);
		Assert.Contains("＊アランは元気になりました＊", p.Do("wait 2") + p.Screen());
		p.Do("key Return");
		Assert.Contains("状態： ─正常─", p.Screen());
		LeaveAndReadSave(p, "key X", "key X", "key X");

		Assert.Equal(0, CDB.CDB01PC.Jty04[Pc(Alan)]);
		Assert.Equal(100, CDB.CDB01PC.GP[Pc(Alan)]);
	}

	// Leave an ailing member in care (out of the party), then take them back into it. Save: a
	// paralysed member.
	[Fact]
	public void MemberLeftInCareIsTakenBack() {
		using var p = Begin(2, () => CDB.CDB01PC.Jty05[Pc(Alan)] = 1);
		p.Do(TownTemple, LeaveInCare);
		Assert.Contains("＊どなたをお預かりしましょうか？＊", p.Screen());
		p.Do(Member(2), "key X", TakeBack);
		string inCare = p.Screen();
		Assert.Contains("引き取る", inCare);
		Assert.Contains("所在：センド寺院", inCare);
		Assert.DoesNotContain("PNmLn2", inCare);
		p.Do(FirstRow);
		Assert.Contains("PNmLn2 (484,488): Ｆ　アラン", p.Screen());
		LeaveAndReadSave(p, "key X");

		short party = CDB.CDB50ETC.SW[3];
		Assert.Equal(party, CDB.CDB01PC.SzkSW[Pc(Alan)]);
		Assert.Equal(Alan, CDB.CDB05Syozoku.PC02[Array.IndexOf(CDB.CDB05Syozoku.PTID, party)]);
	}

	// Donate: the giver, then the amount on the number pad; a tenth of it comes back as
	// experience. Save: gold.
	[Fact]
	public void DonateThroughTheNumberPad() {
		using var p = Begin(1, () => CDB.CDB01PC.GP[Pc(Bolteia)] = 1000);
		p.Do(TownTemple, Donate, Member(1));
		Assert.Contains("寄進額の入力", p.Screen());
		p.Do(Pad("1"), Pad("2"), Pad("5"));
		Assert.Matches(@"御布施　：\s+125Ｇ", p.Screen());
		p.Do(PadOk);
		Assert.Matches(@"所持金：\s+875Ｇ", p.Screen());
		LeaveAndReadSave(p, "key X", "key X");

		Assert.Equal(875, CDB.CDB01PC.GP[Pc(Bolteia)]);
		Assert.Equal(12, CDB.CDB01PC.EP[Pc(Bolteia)]);
		Assert.Equal(125, CDB.CDB51ETC.SW[6]);
	}

	// Search for a party lost in the dungeon: locate a dead member, send the rescue team (they
	// come to the temple's care), then revive them by treatment, paid by the party's leader. Save:
	// the lost party on the tower's 3rd floor with its dead member, gold, the calendar off
	// thanksgiving. The rescue and the revival are rolls (seeded by the frame); luck and vitality
	// put both at the game's 95% ceiling.
	[Fact]
	public void SearchRescueAndReviveALostMember() {
		using var p = Begin(2, () => {
			LostParty(9, 3, 10, 8, 2, Narnies, Milun);
			CDB.CDB01PC.Jty07[Pc(Narnies)] = 1;
			CDB.CDB01PC.NowHP[Pc(Narnies)] = 0;
			CDB.CDB01PC.Luc[Pc(Narnies)] = 100;
			CDB.CDB01PC.Vit[Pc(Narnies)] = 30;
			CDB.CDB01PC.GP[Pc(Bolteia)] = 5000;
			CDB.CDB50ETC.SW[4] = 1;
		});
		p.Do(TownTemple, Search);
		string lost = p.Screen();
		Assert.Contains("捜索依頼", lost);
		Assert.Contains("状態：死亡", lost);
		Assert.Contains("所在：予見の塔", lost);
		p.Do(FirstRow);
		string fees = p.Screen();
		Assert.Matches(@"捜索者の座標探知 \n\s+御布施：\s+70Ｇ", fees);
		Assert.Matches(@"救出隊の派遣　 \n\s+御布施：\s+3500Ｇ", fees);
		Assert.Contains("寄進者：ボルテア", fees);

		string where = p.Do(Locate) + p.Screen();
		Assert.Contains("ナルニースは、予見の塔 3階", where);
		Assert.Contains("東に5 北に4の位置におり東を向いています", where);
		p.Do("key Return");
		string rescued = p.Do(Rescue) + p.Screen();
		Assert.Contains("＊ナルニースは無事に助け出されました＊", rescued);
		Assert.Contains("ナルニースは寺院で預かります", rescued);

		p.Do("key Return", "key X", Treatment, InCareList);
		Assert.Matches(@"状態：死亡\s+所在：センド寺院", p.Screen());
		p.Do(FirstRow, Giver, Member(1));
		string revive = p.Screen();
		Assert.Contains("寄進者：ボルテア", revive);
		Assert.Contains("蘇生率：　95％以上", revive);
		p.Do(Cure);
		Thread.Sleep(4200);
		string back = p.Do("wait 2") + p.Screen();
		Assert.Contains("＊ナルニースは元気になりました＊", back);
		Assert.Contains("ナルニースは酒場に戻ります", back);
		LeaveAndReadSave(p, "key Return", "key X", "key X");

		int n = Pc(Narnies);
		Assert.Equal(0, CDB.CDB01PC.Jty07[n]);
		Assert.Equal(CDB.CDB01PC.MaxHP[n], CDB.CDB01PC.NowHP[n]);
		Assert.Equal(0, CDB.CDB01PC.SzkSW[n]);
		Assert.Equal(Milun, CDB.CDB05Syozoku.PC01[Array.IndexOf(CDB.CDB05Syozoku.PTID, (short)9)]);
		Assert.Equal(5000 - 70 - 3500 - 150, CDB.CDB01PC.GP[Pc(Bolteia)]);
	}

	// The temple's check: a treatment the giver can't pay gets the priest's refusal and changes
	// nothing. Save: a wound, no gold.
	[Fact]
	public void TreatmentWithoutTheFeeIsRefused() {
		using var p = Begin(1, () => CDB.CDB01PC.NowHP[Pc(Bolteia)] = 9);
		p.Do(TownTemple, Treatment, Member(1), HpMp);
		string refused = p.Screen();
		Assert.Contains("＊御布施が足りません＊", refused);
		Assert.Contains("「貧乏は悪徳なり、出て行きなさい」", refused);
		p.Do("key Return");
		Assert.DoesNotContain("御布施が足りません", p.Screen());
		LeaveAndReadSave(p, "key X", "key X", "key X");

		Assert.Equal(9, CDB.CDB01PC.NowHP[Pc(Bolteia)]);
		Assert.Equal(0, CDB.CDB01PC.GP[Pc(Bolteia)]);
	}

	// ---- the rules these jobs rest on ----

	// A room for one guest: its price from the guest's own gold, its HP and MP, one day; a room the
	// guest can't pay is refused. Save: gold, and HP and MP far below a raised maximum.
	[Theory]
	[InlineData(Stable, 1000, 1000, 51, 101)]
	[InlineData(BigRoom, 1000, 900, 101, 101)]
	[InlineData(Economy, 1000, 700, 251, 101)]
	[InlineData(Suite, 499, 499, 1, 100)]
	public void RoomPricesAndRest(string room, int gold, int goldAfter, int pointsAfter, int dayAfter) {
		using var p = Begin(1, () => {
			int i = Pc(Bolteia);
			CDB.CDB01PC.GP[i] = gold;
			CDB.CDB01PC.MaxHP[i] = 900;
			CDB.CDB01PC.NowHP[i] = 1;
			CDB.CDB01PC.MaxMP[i] = 900;
			CDB.CDB01PC.NowMP[i] = 1;
		});
		p.Do(TownInn, "wait 60", WhoStays, Guest(1), room);
		LeaveAndReadSave(p, "key X", "key X", "key X");

		int b = Pc(Bolteia);
		Assert.Equal(goldAfter, CDB.CDB01PC.GP[b]);
		Assert.Equal(pointsAfter, CDB.CDB01PC.NowHP[b]);
		Assert.Equal(pointsAfter, CDB.CDB01PC.NowMP[b]);
		Assert.Equal(dayAfter, CDB.CDB01PC.Day[b]);
	}

	// The calendar: a day, a week or a month on the inn's count (which starts again past 350) and
	// on every adventurer's days (which stop at 400); "no" leaves it. Save: the inn's count, days.
	[Theory]
	[InlineData(OneDay, true, 0, 100, 1, 101)]
	[InlineData(OneMonth, true, 300, 100, 330, 130)]
	[InlineData(OneMonth, true, 340, 390, 0, 400)]
	[InlineData(OneMonth, false, 300, 100, 300, 100)]
	public void DaysMoveTheCalendar(string step, bool yes, short count, short days, short countAfter, short daysAfter) {
		using var p = Begin(1, () => {
			CDB.CDB50ETC.SW[4] = count;
			CDB.CDB01PC.Day[Pc(Bolteia)] = days;
		});
		p.Do(TownInn, "wait 60", Advance, step);
		if (yes) p.Do(Yes, "key Return");
		else p.Do("key X");
		LeaveAndReadSave(p, DaysBack, "key X");

		Assert.Equal(countAfter, CDB.CDB50ETC.SW[4]);
		Assert.Equal(daysAfter, CDB.CDB01PC.Day[Pc(Bolteia)]);
	}

	// A level needs the class's experience for the next level (the EXP table); what is left over
	// counts on, and enough for two levels gives two. Save: experience.
	[Theory]
	[InlineData(99, 1, 1, 99, "あと 1EP が必要です。")]
	[InlineData(400, 2, 3, 0, "あと 600EP が必要です。")]
	public void LevelNeedsTheTablesExperience(int exp, int messages, int level, int expAfter, string next) {
		using var p = Begin(1, () => CDB.CDB01PC.EP[Pc(Bolteia)] = exp);
		p.Do(TownInn, "wait 60", Stay, Stable);
		for (int i = 1; i < messages; i++) p.Do("key Return", "wait 30");
		Assert.Contains(next, p.Screen());
		p.Do("key Return", "wait 30");
		LeaveAndReadSave(p, "key X");

		Assert.Equal(level, CDB.CDB01PC.Lv[Pc(Bolteia)]);
		Assert.Equal(expAfter, CDB.CDB01PC.EP[Pc(Bolteia)]);
	}

	// Growth on a level: an ability at its race's maximum stays, one at 0 stays (the old lose
	// points), and HP rises on both the maximum and the present. Save: experience, abilities at the
	// Dwarf's and Human's 25 or at 0, and a 60-year-old.
	[Fact]
	public void LevelGrowthKeepsAbilitiesInBounds() {
		using var p = Begin(2, () => {
			int b = Pc(Bolteia), a = Pc(Alan);
			foreach (short[] stat in Abilities()) {
				stat[b] = 25;
				stat[a] = 0;
			}
			CDB.CDB01PC.Vit[a] = 25;
			CDB.CDB01PC.Age[a] = 60;
			CDB.CDB01PC.EP[b] = 100;
			CDB.CDB01PC.EP[a] = 100;
		});
		p.Do(TownInn, "wait 60", Stay, Stable);
		string up = p.Screen();
		Assert.Contains("レベルアップしました！", up);
		Assert.Contains("筋力　：25  　  　　　知力　：25", up);
		p.Do("key Return", "wait 30", "key Return", "wait 30");
		LeaveAndReadSave(p, "key X");

		int bo = Pc(Bolteia), al = Pc(Alan);
		foreach (short[] stat in Abilities()) Assert.Equal(25, stat[bo]);
		foreach (short[] stat in Abilities()) Assert.Equal(stat == CDB.CDB01PC.Vit ? 25 : 0, stat[al]);
		Assert.Equal(2, CDB.CDB01PC.Lv[bo]);
		Assert.Equal(2, CDB.CDB01PC.Lv[al]);
		Assert.True(CDB.CDB01PC.MaxHP[bo] > 69);
		Assert.True(CDB.CDB01PC.MaxHP[al] > 40);
		Assert.Equal(CDB.CDB01PC.MaxHP[bo], CDB.CDB01PC.NowHP[bo]);
		Assert.Equal(CDB.CDB01PC.MaxHP[al], CDB.CDB01PC.NowHP[al]);
	}

	static short[][] Abilities() {
		return new[] { CDB.CDB01PC.Pow, CDB.CDB01PC.Dex, CDB.CDB01PC.Qui, CDB.CDB01PC.Dur, CDB.CDB01PC.Vit, CDB.CDB01PC.Int,
			CDB.CDB01PC.Map, CDB.CDB01PC.Fai, CDB.CDB01PC.Spp, CDB.CDB01PC.Men, CDB.CDB01PC.Luc };
	}

	// The temple's fees as the treatment screen shows them: 2 gold a missing HP or MP point; the
	// worst ailment times the level (at most 100): silence 5, fear 10, poison 20, paralysis 50,
	// stone 100, death 150; a third on thanksgiving (every seventh day), unless 3 or less. Save:
	// the day, levels, wounds, ailments of a party of six.
	[Theory]
	[InlineData(1, new[] { 18, 40, 0, 2, 0, 36 }, new[] { 60, 200, 2000, 250, 500, 600 })]
	[InlineData(7, new[] { 6, 13, 0, 2, 0, 12 }, new[] { 20, 66, 666, 83, 166, 200 })]
	public void TreatmentFees(short day, int[] pointFees, int[] ailmentFees) {
		using var p = Begin(6, () => {
			CDB.CDB50ETC.SW[4] = day;
			Patient(1, 12, 60, 13, CDB.CDB01PC.Jty02);
			Patient(2, 20, 40, 2, CDB.CDB01PC.Jty03);
			Patient(3, 101, 32, 28, CDB.CDB01PC.Jty04);
			Patient(4, 5, 18, 14, CDB.CDB01PC.Jty05);
			Patient(5, 5, 20, 32, CDB.CDB01PC.Jty06);
			Patient(6, 4, 0, 32, CDB.CDB01PC.Jty07);
			CDB.CDB01PC.Jty04[Pc(6)] = 1;
		});
		p.Do(TownTemple, Treatment);
		for (int slot = 1; slot <= 6; slot++) {
			string fees = p.Do(Member(slot)) + p.Screen();
			Assert.Matches(@"ＨＰとＭＰの回復 \n\s+御布施：\s+" + pointFees[slot - 1] + "Ｇ", fees);
			Assert.Matches(@"状態異常の治療　\n\s+御布施：\s+" + ailmentFees[slot - 1] + "Ｇ", fees);
			p.Do("key X");
		}
		Assert.Equal(0, p.Session.Exceptions);
	}

	static void Patient(short id, int level, short hp, short mp, short[] ailment) {
		int i = Pc(id);
		CDB.CDB01PC.Lv[i] = level;
		CDB.CDB01PC.NowHP[i] = hp;
		CDB.CDB01PC.NowMP[i] = mp;
		ailment[i] = 1;
	}

	// The donation typed on the pad: digits, the leading 0 dropped, capped at the giver's gold;
	// 全額, クリア and the back key. The temple keeps it (the game's running total), the giver
	// gets a tenth of it as experience. Save: gold.
	[Theory]
	[InlineData(1000, "5", "0", "0", "0")]
	[InlineData(7, "0", "7")]
	[InlineData(12, "1", "2", "3", "back")]
	[InlineData(1000, "all")]
	[InlineData(4, "9", "clear", "4")]
	public void DonationOnThePad(int amount, params string[] keys) {
		using var p = Begin(1, () => CDB.CDB01PC.GP[Pc(Bolteia)] = 1000);
		p.Do(TownTemple, Donate, Member(1));
		p.Do(keys.Select(Pad).ToArray());
		Assert.Matches(@"御布施　：\s+" + amount + "Ｇ", p.Screen());
		p.Do(PadOk);
		LeaveAndReadSave(p, "key X", "key X");

		Assert.Equal(1000 - amount, CDB.CDB01PC.GP[Pc(Bolteia)]);
		Assert.Equal(amount / 10, CDB.CDB01PC.EP[Pc(Bolteia)]);
		Assert.Equal(amount, CDB.CDB51ETC.SW[6]);
	}

	// The revival chance the treatment screen shows: 88 plus vitality less the level (at most 100),
	// less 10 for the dead or 20 for ash, between 30 and 95 (80 for ash), shown in the game's bands
	// of a d100 roll. Save: a party of five dead or in ashes, with vitality and levels.
	[Fact]
	public void RevivalChance() {
		var cases = new (short Id, bool Ash, short Vit, int Level, string Shown)[] {
			(1, false, 15, 1, "90％？？"),
			(2, false, 10, 60, "30％？？"),
			(3, true, 15, 1, "80％？？"),
			(4, true, 12, 10, "70％？？"),
			(5, false, 110, 150, "80％？？"),
		};
		using var p = Begin(5, () => {
			foreach (var c in cases) {
				int i = Pc(c.Id);
				(c.Ash ? CDB.CDB01PC.Jty08 : CDB.CDB01PC.Jty07)[i] = 1;
				CDB.CDB01PC.NowHP[i] = 0;
				CDB.CDB01PC.Vit[i] = c.Vit;
				CDB.CDB01PC.Lv[i] = c.Level;
			}
		});
		p.Do(TownTemple, Treatment);
		foreach (var c in cases) {
			Assert.Contains("蘇生率：　" + c.Shown, p.Do(Member(c.Id)) + p.Screen());
			p.Do("key X");
		}
		Assert.Equal(0, p.Session.Exceptions);
	}
}
