/*
 * Resolves two battle spells a party member can cast, plus a trust-to-healing mapping and status
 * resets for both sides. The dispel routine rolls the caster's power once, compares it with each
 * living monster's resistance in one target group, destroys those it beats, and writes the report
 * to UDB.wkArea.wkAreaStr[0]. The support routine rates the caster's party members by trust and
 * draws at most one of them into eSiPos and eSiNm. Two routines zero the Jad flags, stat shifts
 * and breath counters held for the party and for the monsters.
 */
using UnityEngine;
using System;
//*********************************************************

public partial class CMagicInBattlePc : MonoBehaviour  {

	//☆☆☆バトル中に魔法を使用☆☆☆

	//--------------------
	//戦闘中使用の魔法（蘇生除く）
	//１．ディスペル
	//２．浄化

	//スキルではなく魔法
	//高揚
	//傷付
	//デリド
	//以下のスキルに対応？
	//聖笑
	//雄叫
	//泣笑
	//－－－－－－－－－－


	//============
	private void MgcInBattleDispel() {

		// wStr stays empty until the first target message, and the loop relies on that to decide
		// when to insert the "_" separator.
		string wStr = string.Empty;

		//計算式：(魔力 + マップ * 2) / 係数 +（乱数 2D6）
		//－－－
		//ディスペルの使用者位置
		mPcPos = Btl.BtlSpNo[Btl.BtlSpIx];
		//ディスペル者のメンバーID
		mPcID = Btl.PcID[mPcPos];
		//添字
		mPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, mPcID);
		//PLA名称
		mPcNm = CDB.CDB01PC.Name[mPcIx];
		
		//沈黙・恐怖されている場合は実行失敗
		if (CDB.CDB01PC.Jty02[mPcIx] >= 1 || CDB.CDB01PC.Jty03[mPcIx] >= 1) {

			// Silence (Jty02) or fear (Jty03) ends the cast with only a message, and both
			// sentences are appended when both are set. This path returns before the monster
			// action cancel at the end, and stores the message without the "@" prefix used by the
			// other outcomes.
			wStr = mPcNm + "は天に祈りを捧げた";
			wStr += ',';

			if (CDB.CDB01PC.Jty02[mPcIx] >= 1) {
				wStr += "しかし沈黙で祈りは届かない……";
			}
			if (CDB.CDB01PC.Jty03[mPcIx] >= 1) {
				wStr += "しかし恐怖で祈りに集中できない……";
			}

			UDB.wkArea.wkAreaStr[0] = wStr;
			return;
		}

		//アイテム補正
		string[] arrStr = CKansu.ItemHosei(mPcID).Split(',');
		//職業補正
		string[] hosStr = CKansu.SzkClsHosei(mPcID).Split(',');

		//（魔力計算）
		//＊行動者の「魔力」に「アイテム補正（魔力）」と「バフ（蜃気楼氷結置_INT）」を加算する
		mInt = (short)(CDB.CDB01PC.Int[mPcIx]
							+ short.Parse(arrStr[5])
							+ Btl.PcIntMv[mPcPos]);

		//（信仰計算）
		//＊行動者の「信仰」に「アイテム補正（信仰）」と「バフ（蜃気楼氷結置_FAI）」を加算する
		mFai = (short)(CDB.CDB01PC.Fai[mPcIx]
							+ short.Parse(arrStr[7])
							+ Btl.PcFaiMv[mPcPos]);

		//－－－秘技：真弓の信仰心（信仰心小上升中は天に祈りを捧げるしやすくなる。）
		mhSei = short.Parse(arrStr[17]);
		//－－－
		mPcSei = CDB.CDB01PC.Seikak[mPcIx];
		// The day windows below are half-open, so day 50, for example, gets neither the 0–49 bonus
		// nor the 51–99 bonus.
		GameDays = CDB.CDB50ETC.SW[4];

		//悪正-50-0.1（10歩に1歩）
		if (mPcSei == 1 && GameDays >= 0 && GameDays < 50) {
			// Each factor truncates back to short, e.g. mInt 37 × 1.1 = 40.7 becomes 40.
			mInt = (short)(mInt * 1.1f);
			mFai = (short)(mFai * 1.1f);
		}
		//善正150-200.1（10歩に1歩）
		if (mPcSei >= 2 && GameDays >= 150 && GameDays < 200) {
			mInt = (short)(mInt * 1.1f);
			mFai = (short)(mFai * 1.1f);
		}
		//中立50-100
		if (GameDays >= 51 && GameDays < 100) {
			// This bonus ignores Seikak and applies to every caster on days 51–99. Neither Seikak
			// window overlaps it.
			mInt = (short)(mInt * 1.3f);
		}

		//====対象の計算
		//敵グループSW
		short DogySW = Btl.PcTa1SW[mPcPos];
		//敵存在数
		short DogyKz = Btl.MnKz[DogySW];
		//敵モンスターID
		short DogyID = Btl.MnID[DogySW];
		//敵モンスターIX
		short DogyIx = Btl.MnIx[DogySW];
		//敵モンスター補正
		string[] enmStr = CKansu.MonsterHosei(DogyID).Split(',');

		//敵配列＊宣言のみ
		short[] eInt = new short[10];
		// The per-target arrays are indexed by the member number i, from 1 to DogyKz, so index 0
		// is unused. Jdg starts at 0 on every call, so each checked target ends with 1 (resisted)
		// or 3 (dispelled).
		short[] eFai = new short[10];
		short[] eVal = new short[10];
		short[] eReSei = new short[10];
		short[] Jdg = new short[10];
		//--------------------
		short eType = 0;

		//--------------------

		//敵のタイプ
		eType = UDB.UDB20Monster.Syubetu[DogyIx];

		//--------------------
		short r1 = 0;
		string mnNM = string.Empty;
		string mpNM = string.Empty;

		//ディスペル判定
		if (DogyKz <= 0) {

			//モンスターが居ない
			wStr = mPcNm + "は天に祈りを捧げた";
			wStr += ',';
			wStr += "しかし効果は無い……";
			// An empty target group makes the cast fail here, before the monster action cancel
			// below.
			UDB.wkArea.wkAreaStr[0] = "@" + wStr;
			return;

		} else {

			// A group whose MnSkSW is 0 is named by FName, otherwise by KName. One name serves
			// every monster in the group.
			if (Btl.MnSkSW[DogySW] == 0) {
				//魔物個別名
				mnNM = UDB.UDB20Monster.FName[DogyIx];
			}
			if (Btl.MnSkSW[DogySW] >= 1) {
				//魔物の種類Ｍ名
				mnNM = UDB.UDB20Monster.KName[DogyIx];
			}

			//PCのディスペル力
			r1 = (short)(((mInt + mMap * 2) / short.Parse(hosStr[4])) + CRan.CreDiceZoro(2, 6));

			//ディスペル対象のモンスターを判定
			for (short i = 1; i < (DogyKz + 1); i++) {

				// Monster slots are numbered group × 10 + member, so group 2, member 3 is slot 23.
				// The r1 rolled above is shared by all targets: mInt 40, mMap 10 and a class
				// coefficient of 4 give (40 + 20) / 4 = 15 by integer division, plus the dice.
				// Dead, petrified or halted monsters are skipped and get no report line.
				short MnSW = (short)(DogySW * 10 + i);

				//対象の生存等
				if (Btl.MnNowHP[MnSW]  <= 0) { continue; }
				//石化なら対象外
				if (Btl.MnJty07[MnSW] >= 1) { continue; }
				//思考停止なら対象外
				if (Btl.MnJty99[MnSW] >= 1) { continue; }

				//魔物INT
				eInt[i] = (short)(UDB.UDB20Monster.Int[DogyIx] + Btl.MnIntMv[MnSW]);
				//魔物FAI
				eFai[i] = (short)(UDB.UDB20Monster.Fai[DogyIx] + Btl.MnFaiMv[MnSW]);

				//－－－秘技：真弓の信仰心（信仰心小上升中は天に祈りを捧げるしやすくなる。）
				//真弓＋30の下昇中
				if (GameDays >= 50 && GameDays < 100) {
					// The day windows raise the target's intelligence and faith, which feed its
					// resistance. Days 250–299 scale both by 1.2.
					eInt[i] = (short)(eInt[i] * 1.3f);
				}
				//融和イベ中
				if (GameDays >= 250 && GameDays < 300) {
					eInt[i] = (short)(eInt[i] * 1.2f);
				}
				if (GameDays >= 250 && GameDays < 300) {
					eFai[i] = (short)(eFai[i] * 1.2f);
				}
				//－－－
				
				//魔物の抵抗値を導出
				eVal[i] = (short)((eInt[i] + (eFai[i] * 4)) / short.Parse(enmStr[7]) + CRan.CreDiceZoro(2, 8));
				//魔物ReSeiを取得
				eReSei[i] = UDB.UDB20Monster.ReSei[DogyIx];

				//秘技：真弓の信仰心
				if (eReSei[i] != 1
						&& Btl.MnZ07Bre[MnSW] >= 1
						) {
					// The category is overridden in this order. MnZ07Bre makes it 4 unless it is
					// already 1, then days 100–149 force 1, and last, any monster whose Syubetu is
					// not 6 is forced to 1.
					eReSei[i] = 4;
				}

				//－－－秘技：真弓の信仰心（信仰心小上升中は天に祈りを捧げるしやすくなる。）
				//真弓下昇中
				if (GameDays >= 100 && GameDays < 150) {
					eReSei[i] = 1;
				}
				//－－－

				//アンデッド族以外は無効
				if (eType != 6) {
					eReSei[i] = 1;
				}

				//--------------------
				//魔物ReSei補正
				if (eReSei[i] == 1) {
					// Category 1 sets the resistance to 9999, so the target resists unless r1
					// reaches that. Categories 2, 3 and 4 scale it by 0.8, 1.2 and 1.5. Example:
					// eInt 20, eFai 10 and a monster coefficient of 5 give (20 + 40) / 5 = 12. A
					// dice total of 9 makes 21, and category 4 turns that into 31.
					eVal[i] = 9999;
				}
				if (eReSei[i] == 2) {
					eVal[i] = (short)(eVal[i] * 0.8f);
				}
				if (eReSei[i] == 3) {
					eVal[i] = (short)(eVal[i] * 1.2f);
				}
				if (eReSei[i] == 4) {
					eVal[i] = (short)(eVal[i] * 1.5f);
				}
				//--------------------

				if (Jdg[i] == 0 && r1 >= eVal[i]) {
					// Ties go to the caster, so r1 equal to eVal dispels.
					Jdg[i] = 3;
				}
				if (Jdg[i] == 0 && r1 <  eVal[i]) {
					Jdg[i] = 1;
				}

				//--------------------
				if (Jdg[i] == 3) {
					//ディスペルされた
					Btl.MnNowHP[MnSW] = 0;
					//ＨＰが０の場合（戦闘不能はない、即消滅）
					Btl.MnJty07[MnSW] = 1;
				}

				//--------------
				string str = string.Empty;
				// Each target's message repeats the caster's prayer sentence and a ",", so every
				// report segment reads on its own.
				mpNM = mPcNm + "は天に祈りを捧げた" + ",";

				if (Jdg[i] == 1) {
					str = mnNM + "は浄化を拒んだ！";
				}
				if (Jdg[i] == 3) {
					str = mnNM + "は浄化された！";
				}

				//最後　＝＝＝　ディスペル効果の報告です
				if (wStr != string.Empty) {
					// Segments after the first are joined with "_", and the whole report gets an
					// "@" prefix when stored.
					wStr += "_";
				}
				wStr += (mpNM + str);


			}

			if (wStr != string.Empty) {
				UDB.wkArea.wkAreaStr[0] = "@" + wStr;
			}

		}

		//明記はないが理不尽なので、これで終了という仕様にする
		for (short i = 0; i < 4; i++) {
			// Monster actions for groups 0–3 are cancelled after any cast that reaches a non-empty
			// group, whether or not anything was dispelled.
			Btl.BtlMnsActCancel(i);
		}

	}

	//============
	private void SinraiEisyoSienSet() {
			
		short wPtID, wSyzIx;
		short wPcID, wPcIx;
		short wSyzCd;
		short wAct;
		short wSQ;

		// With eSiPos at -1, a result of -1 means nobody was chosen. Candidates come from the
		// current party's roster row (party ID from SW[3]). Classes 1, 5 and 6 are always
		// excluded. Classes 2 and 10 need action type 2, classes 3, 11, 12 and 13 need 3, class 4
		// needs 4, and class 7 needs 5. Class 8 is refused for types 4 and 5, class 9 for types 3
		// and 5, and other codes pass.
		eSiPos = -1;

		wPtID = CDB.CDB50ETC.SW[3];
		wSyzIx = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wPtID);
		wAct = (short)UDB.UDB05Action.Syubetu[mActIx];

		// Slot i is the party position and indexes eSiRate and eSiKouk. Each slot is reset at
		// the start of its pass, so a slot skipped on this call has a rate of 0.
		for (short i = 0; i < 6; i++) {

			wPcID = 0; wPcIx = -1;
			wSyzCd = 0;
			wSQ = 0;
			eSiRate[i] = 0; eSiKouk[i] = 1f;

			//--------------------
			//対象者の所属種別除外
			//対象者でない（術者）
			if (i == mPcPos) { continue; }

			//対象者のID
			if (i == 0) { wPcID = CDB.CDB05Syozoku.PC01[wSyzIx]; }
			if (i == 1) { wPcID = CDB.CDB05Syozoku.PC02[wSyzIx]; }
			if (i == 2) { wPcID = CDB.CDB05Syozoku.PC03[wSyzIx]; }
			if (i == 3) { wPcID = CDB.CDB05Syozoku.PC04[wSyzIx]; }
			if (i == 4) { wPcID = CDB.CDB05Syozoku.PC05[wSyzIx]; }
			if (i == 5) { wPcID = CDB.CDB05Syozoku.PC06[wSyzIx]; }

			//いない空欄
			if (wPcID <= 0) { continue; }

			//対象者の添字
			wPcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, wPcID);

			//対象者の職業
			wSyzCd = CDB.CDB01PC.ClsCD[wPcIx];

			//戦職を除く
			if (wSyzCd == 1) { continue; }
			//住民を除く
			if (wSyzCd == 5) { continue; }
			//領主を除く
			if (wSyzCd == 6) { continue; }
			//動物
			if (wSyzCd == 2 && wAct != 2) { continue; }
			//化物
			if (wSyzCd == 3 && wAct != 3) { continue; }
			//人間
			if (wSyzCd == 4 && wAct != 4) { continue; }
			//幽霊
			if (wSyzCd == 7 && wAct != 5) { continue; }
			//獣戦
			if (wSyzCd == 10 && wAct != 2) { continue; }
			//化戦
			if (wSyzCd == 11 && wAct != 3) { continue; }
			//霊戦１
			if (wSyzCd == 12 && wAct != 3) { continue; }
			//霊戦２
			if (wSyzCd == 13 && wAct != 3) { continue; }

			//Ｗ＜X　違う
			if (wSyzCd == 8 && wAct == 4) { continue; }
			//Ｗ＜X　違う
			if (wSyzCd == 8 && wAct == 5) { continue; }
			//Ｗ＜Y　違う
			if (wSyzCd == 9 && wAct == 3) { continue; }
			//Ｗ＜Y　違う
			if (wSyzCd == 9 && wAct == 5) { continue; }

			//死状態は不許可
			if (CDB.CDB01PC.NowHP[wPcIx] <= 0) { continue; }				//死状態は除く
			// Any set ailment flag among these, or HP at or below 0, removes the member from the
			// draw.
			if (CDB.CDB01PC.Jty01[wPcIx] >= 1) { continue; }				//出血状態は除く
			if (CDB.CDB01PC.Jty02[wPcIx] >= 1) { continue; }				//沈黙状態は除く
			if (CDB.CDB01PC.Jty03[wPcIx] >= 1) { continue; }				//恐怖状態は除く
			if (CDB.CDB01PC.Jty05[wPcIx] >= 1) { continue; }				//睡眠状態は除く
			if (CDB.CDB01PC.Jty06[wPcIx] >= 1) { continue; }				//麻痺状態は除く
			if (CDB.CDB01PC.Jty07[wPcIx] >= 1) { continue; }				//石化状態は除く
			if (CDB.CDB01PC.Jty08[wPcIx] >= 1) { continue; }				//呪状態は除く
			if (CDB.CDB01PC.Jty09[wPcIx] >= 1) { continue; }				//魅了状態は除く

			//PCの信頼Ｇの値
			wSQ = CKansu2.SinraiSum(mPcID, wPcID);
			// The trust sum is clamped to 1..400 before the tiers. For example, 330 falls in
			// 321–360, giving a 15% chance and a factor of 1.3, while 240 or less gives no chance.
			if (wSQ >= 401) { wSQ = 400; }			//１００％
			if (wSQ <= 0)   { wSQ = 1;   }			//０％

			//高揚確定
			if (wSQ <= 400 && wSQ >= 361) {
							eSiRate[i] = 20; eSiKouk[i] = 1.4f; }
			if (wSQ <= 360 && wSQ >= 321) {
							eSiRate[i] = 15; eSiKouk[i] = 1.3f; }
			if (wSQ <= 320 && wSQ >= 281) {
							eSiRate[i] = 10; eSiKouk[i] = 1.2f; }
			if (wSQ <= 280 && wSQ >= 241) {
							eSiRate[i] = 10; eSiKouk[i] = 1.1f; }
			if (wSQ <= 240 && wSQ >= 0) {
							eSiRate[i] =  0; eSiKouk[i] = 1f; }

		}

		//＝＝＝適当に抽選する
		for (short i = 0; i < 6; i++) {

			// The roll happens before the zero-rate check, so every slot consumes a draw. Slots
			// are tried from 0 to 5, and the first whose rate is at least the roll wins.
			short wRan = CRan.CreRan(1, 100);

			if (eSiRate[i] <= 0) { continue; }

			if (eSiRate[i] >= wRan) {
				// The winner's name is looked up through Btl.PcID at that position, not through
				// the roster row used for screening.
				short wIx = (short)Array.IndexOf(CDB.CDB01PC.ID, Btl.PcID[i]);
				eSiNm = CDB.CDB01PC.Name[wIx];
				eSiPos = (short)(i);
				break;
			}
		}

	}

	//------------
	private float SinraiKaifukuRate(short wSinrai) {

		// After clamping to 1..400, the trust sum is mapped by forty-point bands, e.g. 300 gives
		// 1.2, 100 gives 0.9, 0 clamps to 1 and gives 0.8, and 500 clamps to 400 and gives 1.4.
		float wRate = 1;

		if (wSinrai >= 401) { wSinrai = 400; }			//１００％
		if (wSinrai <= 0)   { wSinrai = 1;   }			//   ０％

		//----------
		//回復補正
		//----------
		
		if (wSinrai <= 400 && wSinrai >= 361) { wRate = 1.4f; }			//1001～1200
		if (wSinrai <= 360 && wSinrai >= 321) { wRate = 1.3f; }			// 801～1000
		if (wSinrai <= 320 && wSinrai >= 281) { wRate = 1.2f; }			// 601～ 800
		if (wSinrai <= 280 && wSinrai >= 241) { wRate = 1.1f; }			// 401～ 600
		if (wSinrai <= 240 && wSinrai >= 161) { wRate = 1f; }			// 201～ 400
		if (wSinrai <= 160 && wSinrai >= 121) { wRate = 0.95f; }		//     0～-200
		if (wSinrai <= 120 && wSinrai >=  81) { wRate = 0.9f; }			//  -201～-400
		if (wSinrai <=  80 && wSinrai >=  41) { wRate = 0.85f; }		//  -401～-600
		if (wSinrai <=  40 && wSinrai >=   1) { wRate = 0.8f; }			//  -601～-800

		return wRate;
	}

	//============
	private void StatusClearPc() {

		short ptid, tptid;
		short PcID;
		short PcIx;
		
		// The loop walks the six roster slots of the current party and skips empty slots and IDs
		// not found in CDB01PC.
		ptid = CDB.CDB50ETC.SW[3];
		tptid = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, ptid);

		for (short i = 0; i < 6; i++) {

			PcID = 0; PcIx = -1;

			if (i == 0) { PcID = CDB.CDB05Syozoku.PC01[tptid]; }
			if (i == 1) { PcID = CDB.CDB05Syozoku.PC02[tptid]; }
			if (i == 2) { PcID = CDB.CDB05Syozoku.PC03[tptid]; }
			if (i == 3) { PcID = CDB.CDB05Syozoku.PC04[tptid]; }
			if (i == 4) { PcID = CDB.CDB05Syozoku.PC05[tptid]; }
			if (i == 5) { PcID = CDB.CDB05Syozoku.PC06[tptid]; }

			PcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, PcID);

			if (PcID <= 0 || PcIx <= -1) { continue; }

			// Jad01–Jad15 sit on the character record indexed by PcIx. The battle arrays below are
			// indexed by the roster slot i, which takes roster order as battle position.
			CDB.CDB01PC.Jad01[PcIx] = 0;
			CDB.CDB01PC.Jad02[PcIx] = 0;
			CDB.CDB01PC.Jad03[PcIx] = 0;
			CDB.CDB01PC.Jad04[PcIx] = 0;
			CDB.CDB01PC.Jad05[PcIx] = 0;
			CDB.CDB01PC.Jad06[PcIx] = 0;
			CDB.CDB01PC.Jad07[PcIx] = 0;
			CDB.CDB01PC.Jad08[PcIx] = 0;
			CDB.CDB01PC.Jad09[PcIx] = 0;
			CDB.CDB01PC.Jad10[PcIx] = 0;
			CDB.CDB01PC.Jad11[PcIx] = 0;
			CDB.CDB01PC.Jad12[PcIx] = 0;
			CDB.CDB01PC.Jad13[PcIx] = 0;
			CDB.CDB01PC.Jad14[PcIx] = 0;
			CDB.CDB01PC.Jad15[PcIx] = 0;


			Btl.PcPowMv[i] = 0;
			Btl.PcDexMv[i] = 0;
			Btl.PcQuiMv[i] = 0;
			Btl.PcDurMv[i] = 0;
			Btl.PcVitMv[i] = 0;
			Btl.PcIntMv[i] = 0;
			Btl.PcMapMv[i] = 0;
			Btl.PcFaiMv[i] = 0;
			Btl.PcSppMv[i] = 0;
			Btl.PcMenMv[i] = 0;
			Btl.PcLucMv[i] = 0;

			Btl.PcZ01Bre[i] = 0;
			Btl.PcZ02Bre[i] = 0;
			Btl.PcZ03Bre[i] = 0;
			Btl.PcZ04Bre[i] = 0;
			Btl.PcZ05Bre[i] = 0;
			Btl.PcZ06Bre[i] = 0;
			Btl.PcZ07Bre[i] = 0;
			Btl.PcZ08Bre[i] = 0;

			Btl.PcZ11Bre[i] = 0;
			Btl.PcZ12Bre[i] = 0;
			Btl.PcZ13Bre[i] = 0;
			Btl.PcZ14Bre[i] = 0;
			Btl.PcZ15Bre[i] = 0;
			Btl.PcZ16Bre[i] = 0;
			Btl.PcZ17Bre[i] = 0;

			Btl.PcMeity[i] = 0;
			Btl.PcKaihi[i] = 0;
			Btl.PcBougo[i] = 0;
			Btl.PcCRate[i] = 0;

			Btl.PcJtyIJ[i] = 0;

		}

	}

	//============
	private void StatusClearMns() {

		// The 40 slots match the group × 10 + member numbering for groups 0–3. Only Jad06–Jad15
		// are cleared here, and Jad01–Jad05 keep their values.
		for (short i = 0; i < 40; i++) {

			Btl.MnJad06[i] = 0;
			Btl.MnJad07[i] = 0;
			Btl.MnJad08[i] = 0;
			Btl.MnJad09[i] = 0;
			Btl.MnJad10[i] = 0;
			Btl.MnJad11[i] = 0;
			Btl.MnJad12[i] = 0;
			Btl.MnJad13[i] = 0;
			Btl.MnJad14[i] = 0;
			Btl.MnJad15[i] = 0;

			Btl.MnPowMv[i] = 0;
			Btl.MnDexMv[i] = 0;
			Btl.MnQuiMv[i] = 0;
			Btl.MnDurMv[i] = 0;
			Btl.MnVitMv[i] = 0;
			Btl.MnIntMv[i] = 0;
			Btl.MnMapMv[i] = 0;
			Btl.MnFaiMv[i] = 0;
			Btl.MnSppMv[i] = 0;
			Btl.MnMenMv[i] = 0;
			Btl.MnLucMv[i] = 0;

			Btl.MnZ01Bre[i] = 0;
			Btl.MnZ02Bre[i] = 0;
			Btl.MnZ03Bre[i] = 0;
			Btl.MnZ04Bre[i] = 0;
			Btl.MnZ05Bre[i] = 0;
			Btl.MnZ06Bre[i] = 0;
			Btl.MnZ07Bre[i] = 0;
			Btl.MnZ08Bre[i] = 0;

			Btl.MnZ11Bre[i] = 0;
			Btl.MnZ12Bre[i] = 0;
			Btl.MnZ13Bre[i] = 0;
			Btl.MnZ14Bre[i] = 0;
			Btl.MnZ15Bre[i] = 0;
			Btl.MnZ16Bre[i] = 0;
			Btl.MnZ17Bre[i] = 0;

			Btl.MnMeity[i] = 0;
			Btl.MnKaihi[i] = 0;
			Btl.MnBougo[i] = 0;
			Btl.MnCRate[i] = 0;

			Btl.MnJtyIJ[i] = 0;

		}

	}
	//*********************************************************
}
