/*
 * Runs one battle as a step routine on this MonoBehaviour. BattleReady refreshes the display, sets
 * CtrlSW to 1 and replaces the action-slot tables. On each call, BattleProcess either shows the
 * next queued page of BtlMsg on nine GUIText lines, or, when the queue is empty, moves to the next
 * action slot, checks whether the battle has ended and dispatches a PC or monster action to helper
 * scripts through SendMessage. Those helpers pass results back through shared static buffers:
 * wkAreaStr[0] holds '_'-separated message pages, wkAreaInt holds flags, and Matagi.ItemString
 * holds comma lists. On a win, MonsZenmetu tallies kills, repacks the encounter string with
 * MonsEncMerge and loads the Treasure scene.
 */
using UnityEngine;

public partial class CBattle : MonoBehaviour {

	//---------------------------------------------
	//戦闘準備
	//---------------------------------------------
	void BattleReady () {
		GameObject.Find ("Script_Assist1").SendMessage ("MonsNameDisp");									// モンスターネーム表示
		GameObject.Find ("Script_Assist1").SendMessage ("ObjSetting", (short)1);							// オブジェクトサイズ設定
		GameObject.Find ("Script_Assist1").SendMessage ("ObjSetting", SendZero);							// オブジェクトサイズ設定

		GameObject.Find ("Arrow").transform.position = new Vector3 (0f, 0f, 100f);							// モンスター選択矢印を移動する

		// HaikTextのメッセージを消去する
		GameObject.Find ("HaikText").GetComponent <GUIText> ().text = "";

		// 月齢を表示させる
		GameObject.Find ("GtMoon").GetComponent <GUIText> ().text = CKansu.Geturei ();

		// 逃亡成功率取得
		short WkRitu = MonsEscapePoint ();

		// The label is followed by CRan.RateComp's result for the complement of the escape rate;
		// for example, if MonsEscapePoint returns 30, RateComp receives 70.
		string WkStr = "";
		WkStr = WkStr + "逃亡成功率:";
		WkStr = WkStr + CRan.RateComp (1, 100, (short)(100 -WkRitu));

		// 戦闘開始
		CtrlSW = 1;

		// PcIDセット
		PcIDSet ();

		// KDBRateSW が 1 のときだけ逃亡成功率表示
		if (KDB.KDBRateSW == 1) {
			GameObject.Find ("BtlMsgLin1").GetComponent <GUIText> ().text = WkStr;
		}

		// A KDBRateSW value other than 0 or 1 leaves BtlMsgLin1 as it was.
		if (KDB.KDBRateSW == 0) {
			GameObject.Find ("BtlMsgLin1").GetComponent <GUIText> ().text = "";
		}

		// The three tables are replaced with new 80-slot arrays whose entries are all 0, so any
		// slot not written afterwards has BtlSpSw 0 and BtlSpNo 0.
		Btl.BtlSpSw = new short [80];
		Btl.BtlSpNo = new short [80];
		Btl.BtlSpPt = new short [80];
	}
	
	//---------------------------------------------
	//戦闘処理中
	//---------------------------------------------
	void BattleProcess () {

		//--------------------------------------------------
		//戦闘値取得
		//--------------------------------------------------

		short SpIx = Btl.BtlSpIx;

		// 戦闘メッセージIDを配列へ入れる
		string[] WkMessageID = new string[]{"BM01","BM02","BM03","BM04","BM05","BM06","BM07","BM08","BM09",}; 
		// The positions run parallel to WkMessageID, so index cl picks both a line object and its
		// screen position.
		Vector2[] WkMessagePosition = new Vector2[]{BtM01,BtM02,BtM03,BtM04,BtM05,BtM06,BtM07,BtM08,BtM09};

		// 戦闘情報メッセージを消去する
		for (short Ix = 0; Ix < 9; Ix++) {
			// All nine lines are cleared on every call, so the fill loop below always starts again
			// from BM01.
			GameObject.Find (WkMessageID [Ix]).GetComponent <GUIText> ().text = "";
		}

		// The flag and the buffer are reset before any helper runs. If a helper writes nothing,
		// splitting "" gives {""}, and the next call sees an empty queue and moves on to the next
		// slot.
		UDB.wkArea.wkAreaInt [0] = 0;
		UDB.wkArea.wkAreaStr [0] = "";

		//--------------------------------------------------
		//改行チェック
		//--------------------------------------------------
		if (BtlMsg [0] != "" && BtlMsg [0] != null) {

			//改行して情報をメッセージIDに入れる
			string[] WkStr = BtlMsg [0].Split (',');
			// This is the number of queued pages in BtlMsg, not the number of comma pieces in the
			// current page.
			short WkStrLen = (short)BtlMsg.Length;
			short WkLine = (short)WkStr.Length;

			// Each piece of page 0 goes into the first line that is still empty, so piece k lands
			// on line k+1. Pieces after the ninth find no empty line and are not shown.
			for (short cIx = 0; cIx < WkLine; cIx++) {

				// メッセージが空ならばループを抜ける
				if (WkStr [cIx] == "" || WkStr [cIx] == null) {
					// An empty piece ends the page early; for example, "A,,B" shows only A.
					break;
				}

				// 空のメッセージへ次のメッセージを入れる
				for (short cl = 0; cl < 9; cl++) {
					if (GameObject.Find (WkMessageID [cl]).GetComponent <GUIText> ().text == "") {

						// The prefixes are tested in a fixed order (~, $, |, @, #), and each one
						// strips one character. "~@Hit" therefore gives colour 13, SE10 and SE05
						// and shows "Hit", while "@~Hit" plays SE05 and shows "~Hit" in colour 0.
						short WkColor = 0;

						// チルダは色13で効果音SE10
						if (WkStr [cIx].Substring (0,1) == "~") {
							WkStr [cIx] = WkStr[cIx].Substring(1);
							WkColor = 13;
							GameObject.Find ("SEPlayer").SendMessage("SE10Play");
						}

						// ドルは色13で効果音SE29
						if (WkStr [cIx].Substring (0,1) == "$") {
							WkStr [cIx] = WkStr[cIx].Substring(1);
							WkColor = 13;
							GameObject.Find ("SEPlayer").SendMessage("SE29Play");
						}
						
						// 縦線は色13
						if (WkStr [cIx].Substring (0,1) == "|") {
							WkStr [cIx] = WkStr[cIx].Substring(1);
							WkColor = 13;
						}
						
						// アットは効果音SE05
						if (WkStr [cIx].Substring (0,1) == "@") {
							WkStr [cIx] = WkStr[cIx].Substring(1);
							GameObject.Find ("SEPlayer").SendMessage("SE05Play");
						}

						// シャープは効果音SE08
						if (WkStr [cIx].Substring (0,1) == "#") {
							WkStr [cIx] = WkStr[cIx].Substring(1);
							GameObject.Find ("SEPlayer").SendMessage("SE08Play");
						}

						GameObject.Find (WkMessageID [cl]).GetComponent <GUIText> ().text = WkStr [cIx];
						CPositionSet.GUItextPositionSetTantai (GameObject.Find (WkMessageID [cl]),WkMessagePosition [cl]);

						// Font size and colour are set on every fill, so a line never keeps a
						// colour from an earlier page.
						GameObject.Find (WkMessageID [cl]).GetComponent <GUIText> ().fontSize = CPositionSet.GUItextFontSizeGet(2);
						GameObject.Find (WkMessageID [cl]).GetComponent <GUIText> ().material.color = KDB.Iro[WkColor];

						break;
					}
				}
			}

			// 文字変換
			BtlPcHenka ();

			// Enterキーを押した直後に次の戦闘情報が表示されてしまうのを防ぐ
			BtKeyRes = KDB.BtlResPonse;

			// 戦闘メッセージからメッセージを消して左へ寄せる
			if (WkStrLen >= 2) {
				// The pages after the first are joined with '_' and split again, which drops page
				// 0. {"A","B","C"} becomes {"B","C"}. An empty page at the front is lost because
				// no separator is added while WkString is still empty: {"A","","C"} becomes {"C"}.
				string WkString = "";
				for (short it = 0; it < WkStrLen-1; it++) {
					if (WkString != "") {
						WkString +='_';
					}
					WkString +=BtlMsg[it + 1];
				}
				BtlMsg = WkString.Split ('_');
			} else if (WkStrLen <= 1) {
				// The last page is cleared, so the next call takes the slot-advance branch.
				BtlMsg [0] = "";
			}

		} else {

		//--------------------------------------------------
		//戦闘値取得
		//--------------------------------------------------

			if (BtlMsg [0] == "" || BtlMsg [0] == null) {

				// An empty queue means the previous slot's output has been shown, so the index
				// moves to the next slot.
				Btl.BtlSpIx ++;							// 戦闘索引を1ずらす
				Btl.BtlMnsKz ();						// モンスター生存状態(Jty)セット
				UDB.wkArea.wkAreaInt [0] = 0;			// UDB.wkArea.wkAreaInt[0]初期化

				// モンスターネーム表示
				GameObject.Find ("Script_Assist1").SendMessage ("MonsNameDisp");

				// 文字列の初期化
				BtlMsg  = new string [100];
				// The effect lists and message IDs start empty for each slot. When a helper leaves
				// its ItemString field empty, these stay blank.
				PcHnk1  = new string [10];
				PcHnk2  = new string [10];
				PcHnk3  = new string [10];
				wMsgID  = new string [10];
				PcHnkIx = 0;

				for (short Ix = 0; Ix < 100; Ix++) {
					BtlMsg [Ix]  = "";
				}
				
				for (short Ix = 0; Ix < 10; Ix++) {
					PcHnk1 [Ix] = "";
				}

				for (short Ix = 0; Ix < 10; Ix++) {
					PcHnk2 [Ix] = "";
				}

				for (short Ix = 0; Ix < 10; Ix++) {
					PcHnk3 [Ix] = "";
				}

				for (short Ix = 0; Ix < 10; Ix++) {
					wMsgID [Ix] = "";
				}

				// 戦闘索引を取得し直す
				SpIx = Btl.BtlSpIx;
			}

			// This check runs before dispatch. Result 1 sets CtrlSW to 103 and result 3 sets it to
			// -1. Result 2 (no monsters standing) is not handled here and is only acted on at
			// round end.
			short ChkBtlEnd = BattleEndChk ();

			if (ChkBtlEnd == 1) {
				CtrlSW = 103;
				return;
			}
			else if (ChkBtlEnd == 3) {
				CtrlSW = -1;
				return;
			}

		//--------------------------------------------------
		//１ラウンド終了
		//--------------------------------------------------

			if (Btl.BtlSpSw [SpIx] <= -1) {

				// 空白行を見えなくする
				for (short Ix = 0; Ix < 9; Ix++) {
					// A slot with BtlSpSw at or below -1 marks the end of the round.
					GameObject.Find (WkMessageID [Ix]).GetComponent <GUIText> ().text = "";
				}

				BtKeyRes = 0;	// キー反応を0にする

				// モンスター魔法カウンター
				if (Btl.MnSkNn [0] != -1 && Btl.MnSkNn [0] >= 2) {
					// A counter above 1 drops by one each round, while 0, 1 and -1 are left alone;
					// for example, 3 goes to 2, then to 1, and then stays at 1.
					Btl.MnSkNn [0]--;
				}
				if (Btl.MnSkNn [1] != -1 && Btl.MnSkNn [1] >= 2) {
					Btl.MnSkNn [1]--;
				}
				if (Btl.MnSkNn [2] != -1 && Btl.MnSkNn [2] >= 2) {
					Btl.MnSkNn [2]--;
				}
				if (Btl.MnSkNn [3] != -1 && Btl.MnSkNn [3] >= 2) {
					Btl.MnSkNn [3]--;
				}

				//戦闘ラウンドが100以上なら99に抑える

				if (Btl.Round >= 100) {
					// Clamping before the increment keeps Round at 100 or below: 100 becomes 99
					// and then 100 again.
					Btl.Round = 99;
				}

				// SW[6] keeps counting rounds across battles. When it passes 100, a day is
				// advanced below and the counter returns to 0.
				CDB.CDB50ETC.SW [6]++;			// ラウンド数加算

				Btl.Round++;					// 戦闘ラウンド数加算

				// The state updates run before the end check below, because BattleEndChk reads the
				// MnKz values that BtlMnsKz sets.
				Btl.BtlJtyHenkaPC ();			// PCの戦闘状態チェック
				Btl.BtlPtTaiUpdate ();
				Btl.BtlJtyHenkaMns ();			// モンスターの戦闘状態チェック
				Btl.BtlMnsKz ();				// モンスター生存状態(Jty)セット
				Btl.BtlMnsSortLine ();			// モンスターリスト行入れ替え
				Btl.BtlMnsTaiUpdate ();			// モンスターリスト変動

				// 勝敗決まっていたら戦闘終了
				ChkBtlEnd = BattleEndChk ();

				if (ChkBtlEnd == 1) {
					CtrlSW = 103;
					return;
				}
				else if (ChkBtlEnd == 2) {
					// MonsZenmetu loads another scene, so nothing after it in this call matters.
					MonsZenmetu ();
					return;
				}

				// 100 戦闘ラウンドを超えたら1日進める
				if (CDB.CDB50ETC.SW [6] > 100) {
					CDB.CDB50ETC.SW [4]++;
					CDB.CDB50ETC.SW [6] = 0;
					CKansu.OneDayProc (1);
				}

				// 350を超えたら0に戻す
				if (CDB.CDB50ETC.SW [4] > 350) {
					// SW[4] wraps around, so 351 becomes 0.
					CDB.CDB50ETC.SW [4] = 0;
				}

				Btl.BtlSikibetu ();		//索敵
				// BattleReady runs after BtlSikibetu and finishes by replacing BtlSpSw, BtlSpNo
				// and BtlSpPt with new zeroed arrays. It does not reset BtlSpIx.
				BattleReady ();			//戦闘値更新

				return;
			}

		//--------------------------------------------------
		//PCへのターン   1
		//--------------------------------------------------

			if (Btl.BtlSpNo [SpIx] <= -1)
				return;

			// Slot type 1 is a PC action. BtlSpNo is the party position used to index PcID,
			// PcActID and PcComIn.
			if (Btl.BtlSpSw [SpIx] == 1) {

				// PCキャラクターID
				short PlID      = Btl.PcID [Btl.BtlSpNo [SpIx]];
				short JtyBkYsno = CKansu.ItemJubaku (PlID);

				// When ItemJubaku returns 2 or more, a roll of 1 to 100 at or below 25 (a 25%
				// chance) uses this turn for SoubiJubakuCancel instead of the chosen action.
				if (JtyBkYsno >= 2 && CRan.CreRan (1, 100) <= 25) {
					
					// 呪縛解除処理
					GameObject.Find ("Script_Assist2").SendMessage ("SoubiJubakuCancel");

					// デバッグ
					if (UDB.DebugSW) {
						print (UDB.wkArea.wkAreaStr [0]);
					}
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}

				// PCキャラクター行番号取得
				short WkCDBRow = (short)System.Array.IndexOf (CDB.CDB01PC.ID, PlID);
				
				// Later tests override earlier ones, so the highest-numbered active state wins;
				// with both Jty01 and Jty07 set, JIX is 7. JIX is used only for the skip test and
				// the debug print.
				short JIX      = 0;
				
				if (CDB.CDB01PC.Jty01 [WkCDBRow] >= 1) {
					JIX = 1;
				}
				if (CDB.CDB01PC.Jty05 [WkCDBRow] >= 1) {				// 石化
					JIX = 5;
				}
				if (CDB.CDB01PC.Jty06 [WkCDBRow] >= 1) {				// 逃亡
					JIX = 6;
				}
				if (CDB.CDB01PC.Jty07 [WkCDBRow] >= 1) {				// 死亡
					JIX = 7;
				}
				if (CDB.CDB01PC.Jty08 [WkCDBRow] >= 1) {
					JIX = 8;
				}
				if (CDB.CDB01PC.Jty09 [WkCDBRow] >= 1) {
					JIX = 9;
				}
		
				//行動できないPCは対象行へ進まない
				if (JIX >= 1) {
					if (UDB.DebugSW) {
						string WkAName = CDB.CDB01PC.Name [WkCDBRow];
						print (PlID + " " + WkAName + " Jty:" + JIX);
					}
					// Returning without filling BtlMsg leaves the queue empty, so the next call
					// skips to the following slot.
					return;
				}
		
				// 武器を持っているならば
				if (Btl.PcActID [Btl.BtlSpNo [SpIx]] == 1) {
					
					// If the attack sets wkAreaInt[0] to a nonzero value, control falls through to
					// the checks below. Unless PcComIn is 5, no branch matches and the turn ends
					// with no new message.
					GameObject.Find ("Script_Assist2").SendMessage ("BtlAttacktoMons");

					// 戦闘メッセージを取得
					if (UDB.wkArea.wkAreaInt [0] == 0) {
						BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
						return;
					}
				}

				// ディスペル
				if (Btl.PcActID [Btl.BtlSpNo [SpIx]] == 2) {

					// 直接魔法起動
					GameObject.Find ("Script_Assist3").SendMessage ("MgcInBattleDispel");
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}

				// 魔法を持っている場合の処理
				if ((Btl.PcActID [Btl.BtlSpNo [SpIx]] >= 41 && Btl.PcActID [Btl.BtlSpNo [SpIx]] <= 193) || Btl.PcComIn [Btl.BtlSpNo [SpIx]] == 5) {

					// 文字列初期化
					UDB.Matagi.ItemString [2] = "";
					// The four fields are cleared first so that an empty field after the call
					// means the helper wrote nothing. In that case the matching array keeps its
					// blank values from the start of the slot.
					UDB.Matagi.ItemString [3] = "";
					UDB.Matagi.ItemString [4] = "";
					UDB.Matagi.ItemString [6] = "";
				
					// 魔法起動
					GameObject.Find ("Script_Assist3").SendMessage ("MgcInBattleMainPc");
				
					// 配列作成
					if (UDB.Matagi.ItemString [2] != "") {
						PcHnk1 = UDB.Matagi.ItemString [2].Split (',');
					}
					if (UDB.Matagi.ItemString [3] != "") {
						PcHnk2 = UDB.Matagi.ItemString [3].Split (',');
					}
					if (UDB.Matagi.ItemString [4] != "") {
						PcHnk3 = UDB.Matagi.ItemString [4].Split (',');
					}
					if (UDB.Matagi.ItemString [6] != "") {
						wMsgID = UDB.Matagi.ItemString [6].Split (',');
					}
				
					// 戦闘メッセージを取得
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}

				// アイテム使用
				if (Btl.PcComIn [Btl.BtlSpNo [SpIx]] == 6 && Btl.PcActID [Btl.BtlSpNo [SpIx]] == 999) {
					GameObject.Find ("Script_Assist2").SendMessage ("SoubiUpdate");
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}
			}

		//--------------------------------------------------
		//モンスター 攻撃行動
		//--------------------------------------------------

			//★モンスター行がプレイヤー攻撃ならば
			if (Btl.BtlSpSw [SpIx] == 2) {
				
				// 行動できないモンスターは対象行へ進まない
				short MJty = 0;
				// Slot type 2 is a monster action, and BtlSpNo indexes the monster state and
				// action arrays. As with PCs, the highest matching state overrides the earlier
				// ones.
				if (Btl.MnJty01 [Btl.BtlSpNo [SpIx]] >= 1) {
					MJty = 1;
				}
				if (Btl.MnJty05 [Btl.BtlSpNo [SpIx]] >= 1) {				// 石化
					MJty = 5;
				}
				if (Btl.MnJty06 [Btl.BtlSpNo [SpIx]] >= 1) {				// 逃亡
					MJty = 6;
				}
				if (Btl.MnJty07 [Btl.BtlSpNo [SpIx]] >= 1) {				// 死亡
					MJty = 7;
				}
				if (MJty >= 1) {
					if (UDB.DebugSW) {
						string WkAName  = "";
						short WkCDBRow = -1;
						//モンスター行番号取得
						short WkCDBIx = 0;
						// This is used only for debugging. It maps BtlSpNo to one of the four
						// monster groups (0–10 to 0, 11–20 to 1, 21–30 to 2, 31–40 to 3), so 15
						// gives group 1. Values above 40 stay at group 0.
						if (Btl.BtlSpNo [SpIx] >= 0 && Btl.BtlSpNo [SpIx] <= 10) {
							WkCDBIx = 0;
						}
						if (Btl.BtlSpNo [SpIx] >= 11 && Btl.BtlSpNo [SpIx] <= 20) {
							WkCDBIx = 1;
						}
						if (Btl.BtlSpNo [SpIx] >= 21 && Btl.BtlSpNo [SpIx] <= 30) {
							WkCDBIx = 2;
						}
						if (Btl.BtlSpNo [SpIx] >= 31 && Btl.BtlSpNo [SpIx] <= 40) {
							WkCDBIx = 3;
						}

						WkCDBRow = Btl.MnIx [WkCDBIx];
						WkAName  = CDB.CDB01PC.Name [WkCDBRow];
						
						print (Btl.MnID [WkCDBIx] + " " + WkAName + " Jty:" + MJty);
					}
					return;
				}

				// 武器を持っているならば
				if (Btl.MnActID [Btl.BtlSpNo [SpIx]] == 1 || Btl.MnActID [Btl.BtlSpNo [SpIx]] == 196 || (Btl.MnActID [Btl.BtlSpNo [SpIx]] >= 32 && Btl.MnActID [Btl.BtlSpNo [SpIx]] <= 40)) {
					// Action IDs 1, 196 and 32–40 are treated as attacks; the breath range of 3–31
					// below excludes 32–40. Because the branches are chained with else-if, a
					// nonzero wkAreaInt[0] after the attack ends the turn with no message.
					GameObject.Find ("Script_Assist2").SendMessage ("BtlAttacktoPc");
				
					// 戦闘メッセージを取得
					if (UDB.wkArea.wkAreaInt [0] == 0) {
						BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
						return;
					}
				}
			
				// ブレス
				else if (Btl.MnActID [Btl.BtlSpNo [SpIx]] >= 3 && Btl.MnActID [Btl.BtlSpNo [SpIx]] <= 31) {
				
					// 文字列初期化
					UDB.Matagi.ItemString [2] = "";
					UDB.Matagi.ItemString [3] = "";
					UDB.Matagi.ItemString [4] = "";
					UDB.Matagi.ItemString [6] = "";
				
					// ブレス起動
					GameObject.Find ("Script_Assist4").SendMessage ("BreathInBattleMainMns");
				
					// 配列作成
					if (UDB.Matagi.ItemString [2] != "") {
						PcHnk1 = UDB.Matagi.ItemString [2].Split (',');
					}
					if (UDB.Matagi.ItemString [3] != "") {
						PcHnk2 = UDB.Matagi.ItemString [3].Split (',');
					}
					if (UDB.Matagi.ItemString [4] != "") {
						PcHnk3 = UDB.Matagi.ItemString [4].Split (',');
					}
					if (UDB.Matagi.ItemString [6] != "") {
						wMsgID = UDB.Matagi.ItemString [6].Split (',');
					}
				
					// 戦闘メッセージを取得
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}

				// 魔法
				else if (Btl.MnActID [Btl.BtlSpNo [SpIx]] >= 41 && Btl.MnActID [Btl.BtlSpNo [SpIx]] <= 193) {
				
					// 文字列初期化
					UDB.Matagi.ItemString [2] = "";
					UDB.Matagi.ItemString [3] = "";
					UDB.Matagi.ItemString [4] = "";
					UDB.Matagi.ItemString [6] = "";
				
					// 魔法起動
					GameObject.Find ("Script_Assist4").SendMessage ("MgcInBattleMainMns");
				
					// 配列作成
					if (UDB.Matagi.ItemString [2] != "") {
						PcHnk1 = UDB.Matagi.ItemString [2].Split (',');
					}
					if (UDB.Matagi.ItemString [3] != "") {
						PcHnk2 = UDB.Matagi.ItemString [3].Split (',');
					}
					if (UDB.Matagi.ItemString [4] != "") {
						PcHnk3 = UDB.Matagi.ItemString [4].Split (',');
					}
					if (UDB.Matagi.ItemString [6] != "") {
						wMsgID = UDB.Matagi.ItemString [6].Split (',');
					}
				
					// 戦闘メッセージを取得
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}
			
				// 仲間を呼ぶ
				else if (Btl.MnActID [Btl.BtlSpNo [SpIx]] == 194) {
					// ID 194 calls allies and 195 is an escape sent with -1. Each takes its
					// message pages from wkAreaStr[0].
					GameObject.Find ("Script_Assist1").SendMessage ("MonsActCall");
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}

				// 逃亡
				else if (Btl.MnActID [Btl.BtlSpNo [SpIx]] == 195) {
					GameObject.Find ("Script_Assist1").SendMessage ("MonsActToubou", (short)(-1));
					BtlMsg = UDB.wkArea.wkAreaStr [0].Split ('_');
					return;
				}
			}
		}
	}

	//---------------------------------------------
	//戦闘終了チェック
	//---------------------------------------------
	short BattleEndChk () {

		// The external end flag is reset as it is read, so it ends the battle only once.
		if (UDB.wkArea.wkAreaInt [3] >= 1) {
			UDB.wkArea.wkAreaInt [3] = 0;
			return 3;
		}

		//PC戦闘終了チェック用

		short BtlRes  = 0;
		short Cnt_Mns = 0;
		short Cnt_Pc  = 0;
		short WkPTID  = CDB.CDB50ETC.SW [3];
		// This finds the party's row from the current party ID in SW[3]. The six member columns
		// PC01 to PC06 are read from that row.
		short Pgix    = (short)System.Array.IndexOf (CDB.CDB05Syozoku.PTID, WkPTID);
		
		for (short Ix = 0; Ix < 6; Ix++) {
			
			short WkIDA = -1;
			short Wkidb = -1;
			if (Ix == 0) {
				WkIDA = CDB.CDB05Syozoku.PC01 [Pgix];
			}
			if (Ix == 1) {
				WkIDA = CDB.CDB05Syozoku.PC02 [Pgix];
			}
			if (Ix == 2) {
				WkIDA = CDB.CDB05Syozoku.PC03 [Pgix];
			}
			if (Ix == 3) {
				WkIDA = CDB.CDB05Syozoku.PC04 [Pgix];
			}
			if (Ix == 4) {
				WkIDA = CDB.CDB05Syozoku.PC05 [Pgix];
			}
			if (Ix == 5) {
				WkIDA = CDB.CDB05Syozoku.PC06 [Pgix];
			}
			Wkidb = (short)System.Array.IndexOf (CDB.CDB01PC.ID, WkIDA);
			// Only members with a positive ID that is also found in CDB01PC are counted. A counted
			// member with HP at or below 0, or any of Jty05 to Jty09 set, adds to Cnt_Mns.
			if (WkIDA > 0 && Wkidb > -1) {
				if (WkIDA >= 1 && Wkidb >= 0) {
					Cnt_Pc ++;
				}
				
				if (CDB.CDB01PC.NowHP [Wkidb] <= 0 || CDB.CDB01PC.Jty05 [Wkidb] >= 1 || CDB.CDB01PC.Jty06 [Wkidb] >= 1 || CDB.CDB01PC.Jty07 [Wkidb] >= 1 || CDB.CDB01PC.Jty08 [Wkidb] >= 1 || CDB.CDB01PC.Jty09 [Wkidb] >= 1) {
					Cnt_Mns ++;
				}
			}
		}

		// The battle is lost when every counted member is down; for example, with 4 members and 4
		// down, the result is 1. With no members found, 0 <= 0 also gives a loss. The loss check
		// runs before the monster check.
		if (Cnt_Pc <= Cnt_Mns) {
			GameObject.Find ("Script_Assist1").SendMessage ("ObjVisible", (short)13);
			GameObject.Find ("Arrow").transform.position = new Vector3 (130.5f, -98f, -110f);
			// Z軸 180度回転させる
			GameObject.Find ("Arrow").transform.localRotation = Quaternion.Euler (0, 0, 180f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find ("BtlMsgLine"),new Vector2 (615,470));
			BtlRes = 1;
			return BtlRes;
		}

		//★モンスター戦闘終了チェック用
		short BtlMnChk = 0;
		
		//★健在のモンスター数を加算する
		if (Btl.MnKz [0] >= 1) {
			BtlMnChk ++;
		}
		if (Btl.MnKz [1] >= 1) {
			BtlMnChk ++;
		}
		if (Btl.MnKz [2] >= 1) {
			BtlMnChk ++;
		}
		if (Btl.MnKz [3] >= 1) {
			BtlMnChk ++;
		}
		
		//★健在のモンスター数が0以下だったら

		if (BtlMnChk <= 0) {
			BtlRes = 2;
		}
		
		return BtlRes;
		
	}

	//---------------------------------------------
	//全滅
	//---------------------------------------------
	void MonsZenmetu () {
		Btl.BtlPtTaiUpdate ();
		// Before the scene changes, this leaves the encounter fields plus GP, EP and bfGenSW in
		// wkAreaStr[0].
		MonsEncMerge ();

		short len      = (short)CDB.CDB11Toubatu.BatID.Length;

		// モンスターの種をカウント
		int   TouKo_Sp = 0;
		int   TouKo_Gt = 0;
		int   TouKo_Ht = 0;

		// The scan stops at the first ID of 0 or below, or at the first ID not found in
		// UDB20Monster. BatSU counts are summed by Syubetu 9, 8 and 10, and other types are
		// ignored.
		for (short Ix = 0; Ix < len; Ix ++) {

			short WkMnID = CDB.CDB11Toubatu.BatID [Ix];
			short WkMnIx = (short)System.Array.IndexOf (UDB.UDB20Monster.ID, WkMnID);

			// 討伐記録の終端チェック
			if (WkMnID <= 0) {
				break;
			}
			if (WkMnIx <= -1) {
				break;
			}

			// 精神

			if (UDB.UDB20Monster.Syubetu [WkMnIx] == 9) {
				TouKo_Sp = TouKo_Sp + CDB.CDB11Toubatu.BatSU [Ix];
			}
			
			// 魔物

			if (UDB.UDB20Monster.Syubetu [WkMnIx] == 8) {
				TouKo_Gt = TouKo_Gt + CDB.CDB11Toubatu.BatSU [Ix];
			}

			// 変身

			if (UDB.UDB20Monster.Syubetu [WkMnIx] == 10) {
				TouKo_Ht = TouKo_Ht + CDB.CDB11Toubatu.BatSU [Ix];
			}
		}

		// 討伐したモンスターの種
		CDB.CDB51ETC.SW [10] = TouKo_Sp;
		CDB.CDB51ETC.SW [11] = TouKo_Gt;
		CDB.CDB51ETC.SW [12] = TouKo_Ht;

		// 戦闘用BGM制御
		KDB.BGMKeizoku = 1;
		// BGMKeizoku is set to 1 and wkAreaStr[5] is cleared before BGM21 is played once at normal
		// pitch.
		UDB.wkArea.wkAreaStr [5] = "";

		// 戦闘終了。宝箱BGMを再生する。
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().pitch = 1;
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM21;
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().loop = false;
		GameObject.Find ("BGMKanri(Clone)").GetComponent<AudioSource>().Play ();

		// 宝箱解説画面へ
		Application.LoadLevel ("Treasure");
	}

	/// <summary>
	/// Parses the comma-separated encounter string in wkAreaStr[0]. Field 0 is MnLine, fields 1–4
	/// are IDs, 5–8 are MnIx, 9–12 are MnKz, 19–22 are MnSkNn and 23–26 are MnSkSW; fields 13–18
	/// are not read. The string needs at least 27 numeric fields for short.Parse to succeed. MnKzMv
	/// starts as a copy of MnKz, and then the battle info is formatted and drawn.
	/// </summary>
	void MonsEncSpl () {
		
		//出現モンスター情報を分割
		Btl.MnEncStr = UDB.wkArea.wkAreaStr [0].Split (',');
		
		Btl.MnLine = short.Parse (Btl.MnEncStr [0]);
		
		//モンスター情報取得
		for (short Ix = 0; Ix < 4; Ix ++) {
			Btl.MnID [Ix] = short.Parse (Btl.MnEncStr [Ix + 1]);
			Btl.MnIx [Ix] = short.Parse (Btl.MnEncStr [Ix + 5]);
			Btl.MnKz [Ix] = short.Parse (Btl.MnEncStr [Ix + 9]);
			Btl.MnSkNn [Ix] = short.Parse (Btl.MnEncStr [Ix + 19]);
			Btl.MnSkSW [Ix] = short.Parse (Btl.MnEncStr [Ix + 23]);
			Btl.MnKzMv [Ix] = Btl.MnKz [Ix];
		}

		Btl.BtlInfoFormat ();		//★戦闘情報をフォーマットする
		Btl.BtlPtTaiUpdate ();		//★戦闘情報画面作成
	}
	
	//---------------------------------------------
	//モンスター出現情報の結合
	//---------------------------------------------
	void MonsEncMerge () {
		
		//戦闘値取得
		short len 			= (short)Btl.MnEncStr.Length;
		
		//モンスター出現情報の作成
		UDB.wkArea.wkAreaStr [0] = "";
		
		// All MnEncStr fields are joined again with commas, so {"2","5"} becomes "2,5". GP, EP and
		// bfGenSW are then appended as three more fields.
		for (short Ix = 0; Ix < len; Ix ++) {
			if (UDB.wkArea.wkAreaStr [0] != "") {
				UDB.wkArea.wkAreaStr [0] = UDB.wkArea.wkAreaStr [0] + ",";
			}
			UDB.wkArea.wkAreaStr [0] = UDB.wkArea.wkAreaStr [0] + Btl.MnEncStr [Ix];
		}
		
		UDB.wkArea.wkAreaStr [0] = UDB.wkArea.wkAreaStr [0] + "," + Btl.BtGetGP;
		UDB.wkArea.wkAreaStr [0] = UDB.wkArea.wkAreaStr [0] + "," + Btl.BtGetEP;
		UDB.wkArea.wkAreaStr [0] = UDB.wkArea.wkAreaStr [0] + "," + Btl.bfGenSW;
	}
}
