/*
 * Prepares a battle from shared tables and keeps some of its screen state up to date. PcIDSet
 * fills the six party slots in Btl from the affiliation row selected by CDB50ETC.SW[3].
 * PcAutoBattleSet reads those slots and picks a command, action and target for each member who can
 * act. BtlSpeedSet then reads the chosen commands and builds a speed-sorted turn list of party
 * members and monsters. The other methods set the light intensity, lay out GUI rectangles from
 * area strings and key rectangles, and turn a press on the P key into a tap code or a URL opening.
 */
using UnityEngine;

public partial class  CBattle : MonoBehaviour {

	/// <summary>
	/// Looks up the PTID row whose ID equals SW[3] and copies its six member columns into Btl.PcID,
	/// keeping only IDs of 1 or more; SW[3] is expected to be in PTID, since the row index is used
	/// without a check.
	/// </summary>
	private void PcIDSet(){
		short			wkyz1, wkyz2;
		
		wkyz1		= CDB.CDB50ETC.SW[3];
		wkyz2		= (short)(System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wkyz1));

		// All five per-slot arrays start at -1, so a slot whose column is 0 or below stays -1, and
		// later loops skip it through their "ID <= 0" test.
		Btl.PcID		= new short[] { -1, -1, -1, -1, -1, -1 };
		Btl.PcComIn	= new short[] { -1, -1, -1, -1, -1, -1 };
		Btl.PcActID	= new short[] { -1, -1, -1, -1, -1, -1 };
		Btl.PcTa1SW	= new short[] { -1, -1, -1, -1, -1, -1 };
		Btl.PcTa2SW	= new short[] { -1, -1, -1, -1, -1, -1 };

		if(CDB.CDB05Syozoku.PC01[wkyz2] >= 1){
			Btl.PcID[0]		= (short)(CDB.CDB05Syozoku.PC01[wkyz2]);
		}
		if(CDB.CDB05Syozoku.PC02[wkyz2] >= 1){
			Btl.PcID[1]		= (short)(CDB.CDB05Syozoku.PC02[wkyz2]);
		}
		if(CDB.CDB05Syozoku.PC03[wkyz2] >= 1){
			Btl.PcID[2]		= (short)(CDB.CDB05Syozoku.PC03[wkyz2]);
		}
		if(CDB.CDB05Syozoku.PC04[wkyz2] >= 1){
			Btl.PcID[3]		= (short)(CDB.CDB05Syozoku.PC04[wkyz2]);
		}
		if(CDB.CDB05Syozoku.PC05[wkyz2] >= 1){
			Btl.PcID[4]		= (short)(CDB.CDB05Syozoku.PC05[wkyz2]);
		}
		if(CDB.CDB05Syozoku.PC06[wkyz2] >= 1){
			Btl.PcID[5]		= (short)(CDB.CDB05Syozoku.PC06[wkyz2]);
		}

	}

	/// <summary>
	/// Uses the same affiliation row as PcIDSet, and reads Btl.PcID, so PcIDSet has to run first.
	/// </summary>
	private void PcAutoBattleSet(){
		short			wkyz1, wkyz2, wkyz3;
		short			wkyz11, wkyz12, wkyz18;
		short			i;
		string[]		str	= new string[99];	// 使わないデータの名代

		wkyz1		= CDB.CDB50ETC.SW[3];
		wkyz2		= (short)(System.Array.IndexOf(CDB.CDB05Syozoku.PTID,wkyz1));

		// Counts the monster groups whose MnKz is 1 or more, less one, which gives the highest
		// target index: two occupied groups give 1, one gives 0 and none gives -1.
		wkyz18		= -1;
		if(Btl.MnKz[0] >= 1){
			wkyz18++;
		}
		if(Btl.MnKz[1] >= 1){
			wkyz18++;
		}
		if(Btl.MnKz[2] >= 1){
			wkyz18++;
		}
		if(Btl.MnKz[3] >= 1){
			wkyz18++;
		}


		for(i = 0; i < 6; i++){
			wkyz11		= Btl.PcID[i];
			wkyz12		= (short)(System.Array.IndexOf(CDB.CDB01PC.ID,Btl.PcID[i]));
			wkyz3		= 0;

			// A member gets no new command if the slot is empty, the ID is not in CDB01PC, any of
			// Jty01 or Jty05–Jty09 is set, or HP is 0 or below; such a slot keeps its previous
			// PcComIn, PcActID and PcTa1SW, which are -1 right after PcIDSet.
			if(wkyz11 <= 0){
				continue;
			}
			if(wkyz12 <= -1){
				continue;
			}
			if(CDB.CDB01PC.Jty01[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty05[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty06[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty07[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty08[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty09[wkyz12] >= 1){
				continue;
			}
			if(CDB.CDB01PC.NowHP[wkyz12] <= 0){
				continue;
			}

			// Picks the FB column that matches slot i; wkyz3 is 1 or 2 in the cases handled below.
			if(i == 0){
				wkyz3		= CDB.CDB05Syozoku.PC01FB[wkyz2];
			}
			if(i == 1){
				wkyz3		= CDB.CDB05Syozoku.PC02FB[wkyz2];
			}
			if(i == 2){
				wkyz3		= CDB.CDB05Syozoku.PC03FB[wkyz2];
			}
			if(i == 3){
				wkyz3		= CDB.CDB05Syozoku.PC04FB[wkyz2];
			}
			if(i == 4){
				wkyz3		= CDB.CDB05Syozoku.PC05FB[wkyz2];
			}
			if(i == 5){
				wkyz3		= CDB.CDB05Syozoku.PC06FB[wkyz2];
			}

			// ItemHosei returns a comma-separated record, and its field 42 selects the targeting
			// mode used with wkyz3 below.
			str			= CKansu.ItemHosei(wkyz11).Split(',');
			wkyz12		= short.Parse(str[42]);

			// 装備無しなら素殴り
			wkyz1		= CKansu2.SoubiItemPoint(wkyz11,2);
			if(wkyz1 == 0){
				Btl.PcComIn[i]	= 2;	// アイテム装備
				Btl.PcActID[i]	= 197;	// Lv-0
				Btl.PcTa1SW[i]	= -1;	// 無し
			}

			// With equipment, wkyz3 and field 42 choose the result: 2 with 1 or less gives command
			// 2 with action 197; 2 with 2 and 1 with 1 or less attack target 0; 3 with either
			// value gives a random target up to wkyz18. Any other pair leaves the slot's values
			// unchanged.
			if(wkyz1 >= 1){
				if(wkyz3 == 2 && wkyz12 <= 1){		// 行けなくても守備優先
					Btl.PcComIn[i]	= 2;	// アイテム装備
					Btl.PcActID[i]	= 197;	// Lv-0
					Btl.PcTa1SW[i]	= -1;	// 無し
				}
				if(wkyz3 == 2 && wkyz12 == 2){		// 個体優先
					Btl.PcComIn[i]	= 1;
					Btl.PcActID[i]	= 1;	// 殴る1
					Btl.PcTa1SW[i]	= 0;	// -１体目
				}
				if(wkyz3 == 2 && wkyz12 == 3){		// ランダム
					Btl.PcComIn[i]	= 1;
					Btl.PcActID[i]	= 1;	// 殴る1
					Btl.PcTa1SW[i]	= CRan.CreRan(0,wkyz18);

				}
				if(wkyz3 == 1 && wkyz12 <= 1){		// 行けなくても守備優先
					Btl.PcComIn[i]	= 1;
					Btl.PcActID[i]	= 1;	// 殴る1
					Btl.PcTa1SW[i]	= 0;	// -１体目
				}
				if(wkyz3 == 1 && wkyz12 == 3){		// ランダム
					Btl.PcComIn[i]	= 1;
					Btl.PcActID[i]	= 1;	// 殴る1
					Btl.PcTa1SW[i]	= CRan.CreRan(0,wkyz18);
				}
				if(wkyz3 == 1 && wkyz12 == 2){		// 個体優先
					// Picks target 0 or 1 at random only when at least two groups are occupied, so
					// the target is never an index past the last group.
					if(wkyz18 >= 1){
						Btl.PcComIn[i]	= 1;
						Btl.PcActID[i]	= 1;	// 殴る1
						Btl.PcTa1SW[i]	= CRan.CreRan(0,1);
					}
					if(wkyz18 <= 0){
						Btl.PcComIn[i]	= 1;
						Btl.PcActID[i]	= 1;	// 殴る1
						Btl.PcTa1SW[i]	= 0;	// -１体目
					}
				}
			}

		}

	}

	/// <summary>
	/// Fills the parallel arrays BtlSpSw (1 party, 2 monster), BtlSpNo (slot) and BtlSpPt (speed)
	/// from index 0 upward with k, sorts them by falling speed, and leaves the unused tail at -1.
	/// Btl.Sensei equal to 2 leaves out the party, 1 leaves out the monsters, and it is reset to 0
	/// at the end.
	/// </summary>
	private void BtlSpeedSet(){
		short	k		= 0;
		short	wkyz1, wkyz2, wkyz3;
		short	wkyz11, wkyz12, wkyz18, wkyz19;
		short	i;
		int		wksp1, wksp2;
		short	zeny;		// （全部）

		// zeny selects which speed modifiers apply: 0–49 and 150–199 for party members, 101–150
		// for monsters.
		zeny		= CDB.CDB50ETC.SW[4];

		// 素早さツバリ
		for(i = 0; i < Btl.BtlSpLen; i++){
			Btl.BtlSpSw[i]	= -1;
		}
		for(i = 0; i < Btl.BtlSpLen; i++){
			Btl.BtlSpNo[i]	= -1;
		}
		for(i = 0; i < Btl.BtlSpLen; i++){
			Btl.BtlSpPt[i]	= -1;
		}
		// ＰＣＤＢ
		for(i = 0; i < 6; i++){
			wkyz1		= Btl.PcID[i];
			wkyz2		= (short)(System.Array.IndexOf(CDB.CDB01PC.ID,Btl.PcID[i]));

			if(wkyz1 <= 0){
				continue;
			}
			if(wkyz2 <= -1){
				continue;
			}

			wkyz11		= CDB.CDB01PC.Seikak[wkyz2];
			wkyz12		= 0;

			// This is the first test after the ID checks, so no party entry is ever added when
			// Sensei is 2.
			if(Btl.Sensei == 2){
				break;
			}
			// Slots without a command from PcAutoBattleSet (still -1) are left out of the turn
			// list.
			if(Btl.PcComIn[i] <= 0){	// 行動指定なし
				continue;
			}
			if(Btl.PcActID[i] <= 0){	// 行動指定なし
				continue;
			}
			if(CDB.CDB01PC.Jty01[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty05[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty06[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty07[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty08[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.Jty09[wkyz2] >= 1){
				continue;
			}
			if(CDB.CDB01PC.NowHP[wkyz2] <= 0){
				continue;
			}
			string[]		str	= new string[99];	// 使わないデータの名代
			str			= CKansu.ItemHosei(wkyz1).Split(',');
			// Speed is base Qui plus PcQuiMv plus item field 2, minus item field 52; for example
			// 30 + 0 + 4 − 0 = 34.
			wkyz12		+= CDB.CDB01PC.Qui[wkyz2];
			wkyz12		+= Btl.PcQuiMv[i];
			wkyz12		+= short.Parse(str[2]);					// 素早さＵＰ
			wkyz12		-= short.Parse(str[52]);				// 素早さダウン

			// ｾｲｶｸ補正
			if(wkyz11 == 1 && zeny >= 0 && zeny < 50){
				// The float product is truncated toward zero by the cast: 34 × 1.1 = 37.4 becomes
				// 37.
				wkyz12		= (short)(wkyz12 * 1.1f);
			}
			if(wkyz11 >= 2 && zeny >= 150 && zeny < 200){
				wkyz12		= (short)(wkyz12 * 1.1f);
			}

			if(CDB.CDB01PC.Jty03[wkyz2] >= 1){		// 遅い、ロック（　これはＢ系ＳＰで　）
				wkyz12		/= 2;
			}
			// Integer halving followed by the random term: 37 halved by Jty03 gives 18, then 18 /
			// 2 = 9 plus the value from CreDiceZoro(2,6).
			wkyz12			= (short)(wkyz12 / 2 + CRan.CreDiceZoro(2,6));

			// Clamping at 0 keeps every real sort key at 100 or more, above the -1 padding's key
			// of −1101, so the padding sorts to the end.
			if(wkyz12 <= 0){
				wkyz12		= 0;
			}

			Btl.BtlSpSw[k]	= 1;		// 勇者側
			Btl.BtlSpNo[k]	= i;
			Btl.BtlSpPt[k]	= wkyz12;
			k++;
		}

		// ＭＤＢ
		for(i = 0; i < 40; i++){

			// Monster slots 1–9, 11–19, 21–29 and 31–39 belong to groups 0–3 through MnID; slots
			// 0, 10, 20 and 30 keep wkyz18 at 0 and are skipped. The per-monster arrays are
			// indexed by the slot i itself.
			wkyz18	= 0;
			wkyz2	= -1;
			wkyz12	= 0;
			wkyz3	= 0;
			if(i >= 1 && i <= 9){
				wkyz18	= Btl.MnID[0];
				wkyz2	= (short)(System.Array.IndexOf(UDB.UDB20Monster.ID,wkyz18));
			}
			if(i >= 11 && i <= 19){
				wkyz18	= Btl.MnID[1];
				wkyz2	= (short)(System.Array.IndexOf(UDB.UDB20Monster.ID,wkyz18));
			}
			if(i >= 21 && i <= 29){
				wkyz18	= Btl.MnID[2];
				wkyz2	= (short)(System.Array.IndexOf(UDB.UDB20Monster.ID,wkyz18));
			}
			if(i >= 31 && i <= 39){
				wkyz18	= Btl.MnID[3];
				wkyz2	= (short)(System.Array.IndexOf(UDB.UDB20Monster.ID,wkyz18));
			}
			// With Sensei equal to 1 this breaks when i is 0, so no monster is added.
			if(Btl.Sensei == 1){
				break;
			}
			if(wkyz18 <= 0){
				continue;
			}
			if(wkyz2 <= -1){
				continue;
			}
			if(Btl.MnNowHP[i] <= 0){
				continue;
			}
			if(Btl.MnJty01[i] >= 1){
				continue;
			}
			if(Btl.MnJty05[i] >= 1){
				continue;
			}
			if(Btl.MnJty06[i] >= 1){
				continue;
			}
			if(Btl.MnJty07[i] >= 1){
				continue;
			}
			if(Btl.MnJty99[i] >= 1){
				continue;
			}

			wkyz3		= UDB.UDB20Monster.Syubetu[wkyz2];

			wkyz12		+= UDB.UDB20Monster.Qui[wkyz2];
			wkyz12		+= Btl.MnQuiMv[i];

			// Only monsters whose Syubetu is 6 get the ×1.3 factor, and only while zeny is
			// 101–150.
			if(wkyz3 == 6 && zeny >= 101 && zeny <= 150){		// またぐらの補正
				wkyz12		= (short)(wkyz12 * 1.3f);
			}
			
			if(Btl.MnJty03[i] >= 1){		// 遅い、ロック（　これはＢ系ＳＰで　）
				wkyz12		/= 2;
			}
			wkyz12		= (short)(wkyz12 / 2 + CRan.CreDiceZoro(2,6));

			if(wkyz12 <= 0){
				wkyz12		= 0;
			}

			Btl.BtlSpSw[k]	= 2;					// 魔都族側
			Btl.BtlSpNo[k]	= (short)(i);			// モンスターさん
			Btl.BtlSpPt[k]	= wkyz12;
			k++;

		}

		// Each pass scans for the first adjacent pair that is out of order, swaps that one pair,
		// and starts again from the top; a full scan without a break sets wkyz1 to 0 and ends the
		// sort. After the break, i and wkyz19 still point at that pair.
		for(;;){
			wkyz19		= 0;
			wkyz1		= 0;

			// バブルソート（モンスター数＊モンスター数分）
			for(i = 0; i < Btl.BtlSpLen - 1; i++){

				wksp1		= 0;
				wksp2		= 0;
				wkyz19		= (short)(i + 1);

				// The key is speed × 1000 + side × 100 + slot; slot is at most 39 and side × 100
				// at most 200, so the fields never overlap. With equal speed 12, monster slot 15
				// (12215) comes before party slot 3 (12103).
				wksp1		= Btl.BtlSpPt[i] * 1000 + Btl.BtlSpSw[i] * 100 + Btl.BtlSpNo[i];
				wksp2		= Btl.BtlSpPt[wkyz19] * 1000 + Btl.BtlSpSw[wkyz19] * 100 + Btl.BtlSpNo[wkyz19];
				if(wksp1 < wksp2){
					wkyz1		= 1;
					break;
				}
			}
			if(wkyz1 == 0){			// 全部終わったら抜ける
				break;
			}

			// wkyz1 is reused as the swap temporary, and all three arrays are swapped so each
			// entry stays together.
			wkyz1					= Btl.BtlSpSw[i];
			Btl.BtlSpSw[i]			= Btl.BtlSpSw[wkyz19];
			Btl.BtlSpSw[wkyz19]		= wkyz1;
			wkyz1					= Btl.BtlSpNo[i];
			Btl.BtlSpNo[i]			= Btl.BtlSpNo[wkyz19];
			Btl.BtlSpNo[wkyz19]		= wkyz1;
			wkyz1					= Btl.BtlSpPt[i];
			Btl.BtlSpPt[i]			= Btl.BtlSpPt[wkyz19];
			Btl.BtlSpPt[wkyz19]		= wkyz1;

		}
		Btl.Sensei		= 0;


	}

	/// <summary>
	/// Moves the intensity of "light2" by 0.0025 when CreRan(1,10) returns 9 or less. cYrgSW is 0
	/// while rising and 1 while falling; at or below 0.4 it is set to rise, at or above 0.55 to
	/// fall, and between those it keeps its value.
	/// </summary>
	void BattleLight(){

		Light		wkyz1;
		float		wkyz11;
		wkyz1		= (UnityEngine.Light)GameObject.Find("light2").GetComponent<Light>();
		wkyz11		= (float)GameObject.Find("light2").GetComponent<Light>().intensity;

		if(wkyz11 <= 0.4f){			// 戦闘暗くシテ下さい
			cYrgSW	= 0;
		}
		if(wkyz11 >= 0.55f){		// 逆は逆
			cYrgSW	= 1;
		}


		if(cYrgSW == 0 && CRan.CreRan(1,10) <= 9){
			wkyz11		= (float)(wkyz11 + 0.0025f);
		}
		if(cYrgSW == 1 && CRan.CreRan(1,10) <= 9){
			wkyz11		= (float)(wkyz11 - 0.0025f);
		}

		// チカチカ
		if(CRan.RRan == 10 && cYrgSW == 0){
			cYrgSW	= 1;
		}
		else if(CRan.RRan == 10 && cYrgSW == 1){
			cYrgSW	= 0;
		}

		wkyz1.intensity		= (float)wkyz11;

	}

	/// <summary>
	/// Passes each command, enemy, member, item and rank rectangle to GUIButtonPositionSetting with
	/// mode 0.
	/// </summary>
	private void ButtonPosSet(){

		CPositionSet.GUIButtonPositionSetting(ComBt,0);
		CPositionSet.GUIButtonPositionSetting(ComRn,0);
		CPositionSet.GUIButtonPositionSetting(ComAt,0);
		CPositionSet.GUIButtonPositionSetting(ComRk,0);
		CPositionSet.GUIButtonPositionSetting(Com01,0);
		CPositionSet.GUIButtonPositionSetting(Com02,0);
		CPositionSet.GUIButtonPositionSetting(Com03,0);
		CPositionSet.GUIButtonPositionSetting(Com04,0);
		CPositionSet.GUIButtonPositionSetting(Com05,0);
		CPositionSet.GUIButtonPositionSetting(Com06,0);
		CPositionSet.GUIButtonPositionSetting(Com07,0);
		CPositionSet.GUIButtonPositionSetting(ComBk,0);
		CPositionSet.GUIButtonPositionSetting(ComHk,0);
		CPositionSet.GUIButtonPositionSetting(Ene01,0);
		CPositionSet.GUIButtonPositionSetting(Ene02,0);
		CPositionSet.GUIButtonPositionSetting(Ene03,0);
		CPositionSet.GUIButtonPositionSetting(Ene04,0);
		CPositionSet.GUIButtonPositionSetting(Ene05,0);
		CPositionSet.GUIButtonPositionSetting(Ptm01,0);
		CPositionSet.GUIButtonPositionSetting(Ptm02,0);
		CPositionSet.GUIButtonPositionSetting(Ptm03,0);
		CPositionSet.GUIButtonPositionSetting(Ptm04,0);
		CPositionSet.GUIButtonPositionSetting(Ptm05,0);
		CPositionSet.GUIButtonPositionSetting(Ptm06,0);
		CPositionSet.GUIButtonPositionSetting(Ptm07,0);
		CPositionSet.GUIButtonPositionSetting(It01B,0);
		CPositionSet.GUIButtonPositionSetting(It02B,0);
		CPositionSet.GUIButtonPositionSetting(It03B,0);
		CPositionSet.GUIButtonPositionSetting(It04B,0);
		CPositionSet.GUIButtonPositionSetting(It05B,0);
		CPositionSet.GUIButtonPositionSetting(It06B,0);
		CPositionSet.GUIButtonPositionSetting(It07B,0);
		CPositionSet.GUIButtonPositionSetting(It08B,0);
		CPositionSet.GUIButtonPositionSetting(It09B,0);
		CPositionSet.GUIButtonPositionSetting(It10B,0);
		CPositionSet.GUIButtonPositionSetting(It11B,0);
		CPositionSet.GUIButtonPositionSetting(It12B,0);
		CPositionSet.GUIButtonPositionSetting(It21Br,0);
		CPositionSet.GUIButtonPositionSetting(It22Br,0);
		CPositionSet.GUIButtonPositionSetting(It23Br,0);
		CPositionSet.GUIButtonPositionSetting(It24Br,0);
		CPositionSet.GUIButtonPositionSetting(It21Bl,0);
		CPositionSet.GUIButtonPositionSetting(It22Bl,0);
		CPositionSet.GUIButtonPositionSetting(It23Bl,0);
		CPositionSet.GUIButtonPositionSetting(It24Bl,0);
		CPositionSet.GUIButtonPositionSetting(BRnk1L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk2L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk3L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk4L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk5L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk6L,0);
		CPositionSet.GUIButtonPositionSetting(BRnk1M,0);
		CPositionSet.GUIButtonPositionSetting(BRnk2M,0);
		CPositionSet.GUIButtonPositionSetting(BRnk3M,0);
		CPositionSet.GUIButtonPositionSetting(BRnk4M,0);
		CPositionSet.GUIButtonPositionSetting(BRnk5M,0);
		CPositionSet.GUIButtonPositionSetting(BRnk6M,0);
		CPositionSet.GUIButtonPositionSetting(BRnEnt,0);
		CPositionSet.GUIButtonPositionSetting(BRnCel,0);
		CPositionSet.GUIButtonPositionSetting(EzySta,0);

	}

	/// <summary>
	/// Fields 28–39 of wkAreaStr[0] give three rectangles of four values each, and fields 0–39 of
	/// wkAreaStr[1] give ten left/right rectangles, which are then positioned. The four strings are
	/// emptied at the end, so a second call without refilling them fails when it indexes field 28
	/// of the split.
	/// </summary>
	void ButtonSetItiran(){

		string[]	str	= new string[8];	// 空名代

		str				= UDB.wkArea.wkAreaStr[0].Split(',');
		BLstS1[0]		= float.Parse(str[28]);
		BLstS1[1]		= float.Parse(str[29]);
		BLstS1[2]		= float.Parse(str[30]);
		BLstS1[3]		= float.Parse(str[31]);
		BLstS2[0]		= float.Parse(str[32]);
		BLstS2[1]		= float.Parse(str[33]);
		BLstS2[2]		= float.Parse(str[34]);
		BLstS2[3]		= float.Parse(str[35]);
		BLstS3[0]		= float.Parse(str[36]);
		BLstS3[1]		= float.Parse(str[37]);
		BLstS3[2]		= float.Parse(str[38]);
		BLstS3[3]		= float.Parse(str[39]);
		CPositionSet.GUIButtonPositionSetting(BLstS1,0);
		CPositionSet.GUIButtonPositionSetting(BLstS2,0);
		CPositionSet.GUIButtonPositionSetting(BLstS3,0);

		str				= UDB.wkArea.wkAreaStr[1].Split(',');
		BLsb1L[0]		= float.Parse(str[ 0]);
		BLsb1L[1]		= float.Parse(str[ 1]);
		BLsb1L[2]		= float.Parse(str[ 2]);
		BLsb1L[3]		= float.Parse(str[ 3]);
		BLsb1R[0]		= float.Parse(str[ 4]);
		BLsb1R[1]		= float.Parse(str[ 5]);
		BLsb1R[2]		= float.Parse(str[ 6]);
		BLsb1R[3]		= float.Parse(str[ 7]);
		BLsb2L[0]		= float.Parse(str[ 8]);
		BLsb2L[1]		= float.Parse(str[ 9]);
		BLsb2L[2]		= float.Parse(str[10]);
		BLsb2L[3]		= float.Parse(str[11]);
		BLsb2R[0]		= float.Parse(str[12]);
		BLsb2R[1]		= float.Parse(str[13]);
		BLsb2R[2]		= float.Parse(str[14]);
		BLsb2R[3]		= float.Parse(str[15]);
		BLsb3L[0]		= float.Parse(str[16]);
		BLsb3L[1]		= float.Parse(str[17]);
		BLsb3L[2]		= float.Parse(str[18]);
		BLsb3L[3]		= float.Parse(str[19]);
		BLsb3R[0]		= float.Parse(str[20]);
		BLsb3R[1]		= float.Parse(str[21]);
		BLsb3R[2]		= float.Parse(str[22]);
		BLsb3R[3]		= float.Parse(str[23]);
		BLsb4L[0]		= float.Parse(str[24]);
		BLsb4L[1]		= float.Parse(str[25]);
		BLsb4L[2]		= float.Parse(str[26]);
		BLsb4L[3]		= float.Parse(str[27]);
		BLsb4R[0]		= float.Parse(str[28]);
		BLsb4R[1]		= float.Parse(str[29]);
		BLsb4R[2]		= float.Parse(str[30]);
		BLsb4R[3]		= float.Parse(str[31]);
		BLsb5L[0]		= float.Parse(str[32]);
		BLsb5L[1]		= float.Parse(str[33]);
		BLsb5L[2]		= float.Parse(str[34]);
		BLsb5L[3]		= float.Parse(str[35]);
		BLsb5R[0]		= float.Parse(str[36]);
		BLsb5R[1]		= float.Parse(str[37]);
		BLsb5R[2]		= float.Parse(str[38]);
		BLsb5R[3]		= float.Parse(str[39]);
		CPositionSet.GUIButtonPositionSetting(BLsb1L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb1R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb2L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb2R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb3L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb3R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb4L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb4R,0);
		CPositionSet.GUIButtonPositionSetting(BLsb5L,0);
		CPositionSet.GUIButtonPositionSetting(BLsb5R,0);

		UDB.wkArea.wkAreaStr[0]		= string.Empty;
		UDB.wkArea.wkAreaStr[1]		= string.Empty;
		UDB.wkArea.wkAreaStr[2]		= string.Empty;
		UDB.wkArea.wkAreaStr[3]		= string.Empty;

	}

	/// <summary>
	/// Builds the slider rectangle as x, y = 0, width and BLstS1[5] as height. x is the right edge
	/// of the left key ([4] + [6]), and the width runs to the next key's x. For example, Manu at x
	/// 10 with width 50 and Akey at x 300 give x 60 and width 240.
	/// </summary>
	private void ButtonSLDPosSet(){

		// Ａ・Ｂ・右に
		if(KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4){
			CllSLD[0]		= KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1]		= 0;
			CllSLD[2]		= KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
			CllSLD[3]		= BLstS1[5];
		}
		if(KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5){
			CllSLD[0]		= KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLD[1]		= 0;
			CllSLD[2]		= KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3]		= BLstS1[5];
		}
		// メニュー・Ｂ・左に
		if(KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6){
			CllSLD[0]		= KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLD[1]		= 0;
			CllSLD[2]		= KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
			CllSLD[3]		= BLstS1[5];
		}

		// CllSLD[4..7] repeat the first four values. With an SW outside 1–6, CllSLD[0..3] are not
		// changed and the previous values are copied.
		CllSLD[4]		= CllSLD[0];
		CllSLD[5]		= CllSLD[1];
		CllSLD[6]		= CllSLD[2];
		CllSLD[7]		= CllSLD[3];

	}

	// キーセットＹの処理
	private short KeySetProc(){
		// Returns 8 for a press and release on the P key within one second, and 0 otherwise.
		// Holding past one second opens TweetURL, and the return value stays 0.
		short			wkyz1			= 0;
		Vector2			mpos;

		if(mouseSW == false && Input.touchCount > 0){
			// Touch position is read only when a touch is present;
			// y is flipped to match the top-left origin of the key rectangle.
			Vector2		touch	= Input.GetTouch(0).position;
			touch.y		= Screen.height - touch.y;

			// Pkey[4] and [5] are the left and top edges, and [6] and [7] the width and height;
			// the edges are inclusive.
			if(KDB.KDB02CtrlBtn.Pkey[4] <= touch.x && (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= touch.x && KDB.KDB02CtrlBtn.Pkey[5] <= touch.y && (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= touch.y){

				if(Input.touchCount  > 0){
					if(Input.GetTouch(0).phase == TouchPhase.Began){
						// TwTime is the deadline, one second after the press; 0 means no press is
						// being tracked.
						TwTime		= Time.time + 1;
					}
				}

				if(TwTime > 0){
					if(Input.touchCount  > 0 && Input.GetTouch(0).phase == TouchPhase.Ended){
						if(TwTime >= Time.time){
							CPositionSet.KeyImgDisp(8);
							TwTime			= 0;
							wkyz1			= 8;
						}
					}
					else{
						// Still held after the deadline, so the URL opens once, and resetting
						// TwTime stops it opening again on later calls.
						if(TwTime < Time.time){
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime			= 0;
						}
					}


				}
			}

		}
		// Uses the same tap and hold rules as the touch branch, with mouse button 0.
		if(mouseSW){
			mpos = Input.mousePosition;
			mpos.y = Screen.height - mpos.y;

			if(KDB.KDB02CtrlBtn.Pkey[4] <= mpos.x && (KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= mpos.x && KDB.KDB02CtrlBtn.Pkey[5] <= mpos.y && (KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= mpos.y){

				if(Input.GetMouseButtonDown(0)){
					TwTime		= Time.time + 1;
				}

				if(TwTime > 0){
					if(Input.GetMouseButtonUp(0)){
						if(TwTime >= Time.time){
							CPositionSet.KeyImgDisp(8);
							TwTime			= 0;
							wkyz1			= 8;
						}
					}
					else{
						if(TwTime < Time.time){
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime			= 0;
						}
					}

				}
			}
			// Any frame without the button held drops the tracked press, including a release
			// outside the key, so a later release over the key counts only after a new press.
			if(!Input.GetMouseButton(0)){ TwTime = 0; }

		}

		return wkyz1;

	}

}
