/*
 * Runs a character's level-up and birthday steps against the shared static per-character arrays in
 * CDB.CDB01PC and the UDB lookup tables, and reports every result through the shared work area
 * UDB.wkArea. All methods locate the character with Array.IndexOf on CDB.CDB01PC.ID. LvUpProcess
 * is the main path: it checks injuries and EP, rolls each of the eleven stats using rates from
 * LvUpSeityoRate and ceilings from LvUPMaxPoint, raises level, HP and MP, and formats the display
 * through LvUpNouryokuHensyu; it also ages the character and asks BDayLuckyPointGet whether a
 * birthday bonus is granted. The bonus is then a three-step sequence: BDayLuckyPointStatus stores
 * the three lowest stats in wkAreaStr[0], BDayLuckyButtonName shows them on three GUI texts, and
 * BDayStatusUP raises the one whose index was placed in wkAreaInt[0]. Because these steps read and
 * overwrite the same work-area slots, the order of calls matters.
 */
using System;
using UnityEngine;

/// <summary>
/// MonoBehaviour with only private methods and no fields of its own; all state lives in the static
/// CDB and UDB tables and in UDB.wkArea, so nothing is kept on the instance between calls.
/// </summary>
public class CLevelUp : MonoBehaviour{

//****************************************************************
//* LvUpCheck (EP判定盤)
//****************************************************************
	private void LvUpCheck (short LCPcID){
		//EP残量の確認
		//-----------------------------------------------------------
		//PCのCDBデータ番号を求める
		short wkno = (short) Array.IndexOf(CDB.CDB01PC.ID, LCPcID);
		//「重傷」判定
		short wkOtikom = CDB.CDB01PC.Jty01[wkno];
		// LvUpCheck changes only wkAreaInt[0]: 1 when current EP meets LvUpExpGet's requirement, 0
		// otherwise. The nine Jty condition fields are summed first. The ID must be present in
		// CDB.CDB01PC.ID, because a missing ID gives index -1 and the array reads throw.
		wkOtikom += CDB.CDB01PC.Jty02[wkno];
		wkOtikom += CDB.CDB01PC.Jty03[wkno];
		wkOtikom += CDB.CDB01PC.Jty04[wkno];
		wkOtikom += CDB.CDB01PC.Jty05[wkno];
		wkOtikom += CDB.CDB01PC.Jty06[wkno];
		wkOtikom += CDB.CDB01PC.Jty07[wkno];
		wkOtikom += CDB.CDB01PC.Jty08[wkno];
		wkOtikom += CDB.CDB01PC.Jty09[wkno];
		// A total of 1 or more counts as serious injury and skips the EP check; the result is 0,
		// the same value as too little EP, so a caller of this method cannot tell the two cases
		// apart.
		if( 1 <= wkOtikom ){
			//重傷のため合否等の判定もせず判定盤から抜ける
			UDB.wkArea.wkAreaInt[0] = 0;
			return;
		}
		//現在のEPを確認
		int wkEP = CDB.CDB01PC.EP[wkno];
		//必要EPを確認
		int wkNeedEP = LvUpExpGet (LCPcID);
		//現在EP比較
		if( wkNeedEP <= wkEP ){
			//OK
			UDB.wkArea.wkAreaInt[0] = 1; //レベルアップ可
		}
		// The two comparisons are complementary, so exactly one of them writes the result; e.g. EP
		// 120 against a need of 120 gives 1, EP 119 gives 0.
		if( wkEP < wkNeedEP ){
			//NG
			UDB.wkArea.wkAreaInt[0] = 0; //レベルアップ否
		}
	}

//****************************************************************
//* LvUpProcess (上昇判定盤)
//****************************************************************
	private void LvUpProcess (short LCPcID){
		//-----------------------------------------------------------
		//ワークエリアの初期化
		UDB.wkArea.wkAreaInt[0] = 0; //レベルアップ否
		// LvUpProcess performs one level-up and reports through the work area. wkAreaInt[0] ends
		// as -2 (injured), -1 (the final Vit check failed), 0 (not enough EP), 1 (levelled) or 2
		// (levelled and can level again). wkAreaInt[1] and [2] carry the birthday flag and roll,
		// and wkAreaStr[0..2] carry the message, the stat display and the next-level EP text. All
		// six slots are cleared here so nothing from an earlier call leaks into this result.
		UDB.wkArea.wkAreaInt[1] = 0; //年齢上昇否
		UDB.wkArea.wkAreaInt[2] = 0; //お誕生日上昇数
		UDB.wkArea.wkAreaStr[0] = string.Empty; //メッセージ表示テキスト
		UDB.wkArea.wkAreaStr[1] = string.Empty; //プロフィール表示テキスト
		UDB.wkArea.wkAreaStr[2] = string.Empty; //次のレベルまでのEP表示テキスト

		//レベル上昇ロジック
		//-----------------------------------------------------------
		//PCのCDBデータ番号を求める
		short wkno = (short) Array.IndexOf(CDB.CDB01PC.ID, LCPcID);
		//「重傷」判定
		short wkOtikom = CDB.CDB01PC.Jty01[wkno];
		wkOtikom += CDB.CDB01PC.Jty02[wkno];
		wkOtikom += CDB.CDB01PC.Jty03[wkno];
		wkOtikom += CDB.CDB01PC.Jty04[wkno];
		wkOtikom += CDB.CDB01PC.Jty05[wkno];
		wkOtikom += CDB.CDB01PC.Jty06[wkno];
		wkOtikom += CDB.CDB01PC.Jty07[wkno];
		wkOtikom += CDB.CDB01PC.Jty08[wkno];
		wkOtikom += CDB.CDB01PC.Jty09[wkno];
		// Same injury sum as LvUpCheck. Here the method returns with -2 before any stat, EP,
		// level, age or day change, so the birthday step is skipped too.
		if( 1 <= wkOtikom ){
			//重傷のため合否等の判定もせず判定盤から抜ける
			UDB.wkArea.wkAreaInt[0] = -2; //レベルアップ否（重症）
			// The message is the only text output on this path; wkAreaStr[1] and [2] stay empty
			// from the reset above.
			UDB.wkArea.wkAreaStr[0] = "\n" + "お休みになる前に" + "\n" + "寺院で治療された方がいいと思いますよ？";
			return;
		}
		//現在のEPを確認
		int wkEP = CDB.CDB01PC.EP[wkno];
		//必要EPを確認
		int wkNeedEP = LvUpExpGet (LCPcID);
		//現在EP比較
		if( wkNeedEP <= wkEP ){
			//OK
			UDB.wkArea.wkAreaInt[0] = 1; //レベルアップ可
		}
		// The value left in wkAreaInt[0] here gates the whole stat, level and HP/MP block below;
		// the later wkNXEP check may still replace it with 2.
		if( wkEP < wkNeedEP ){
			//NG
			UDB.wkArea.wkAreaInt[0] = 0; //レベルアップ否
		}

		//「成長率」テーブルから取得
		string[] wkZogenRate = LvUpSeityoRate (LCPcID, 0).Split (',');
		//「低下率」テーブルから取得
		string[] wkGenshoRate = LvUpSeityoRate (LCPcID, 1).Split (',');
		//「成長最大値」テーブルから取得
		string[] wkZogenMax = LvUPMaxPoint (LCPcID).Split (',');

		//能力上昇ロジック
		//-----------------------------------------------------------
		// ▼▽▼▽▼▽▼▽▼▽
		// 【能力値】
		//++++++++++++++++++++++++++++++++++++++++++++++++++
		//”上昇結果”上昇処理
		short wkCreRan = 0;
		// wkZogenRate, wkGenshoRate and wkZogenMax each hold eleven comma-separated values in the
		// order Pow, Dex, Qui, Dur, Vit, Int, Map, Fai, Spp, Men, Luc, which is the order wkCnt
		// follows below. They are fetched even when no level-up follows.
		short wkUpRate = 0; //上昇率
		short wkDwRate = 0; //低下率
		short wkMaxPoint = 0; //成長の限界値
		// Only a character with enough EP gets stat rolls, level, HP/MP and skill processing.
		// Otherwise the method moves straight to the next-level EP text and the birthday check.
		if( UDB.wkArea.wkAreaInt[0] == 1 ){
			// Eleven passes, one per stat. Each pass appends one token ('+', '-' or '0') to
			// wkAreaStr[1], which is empty here because of the reset, so exactly eleven tokens
			// exist before HP and MP are added.
			for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
				//上昇結果は"+"または"-"で返す
				short wkUpDw = 0;
				//上昇結果（初期値：率判定結果で決まる）
				string wkUpStatus = "0";
				//判定1・・・判定値上限10～100のランダム値
				wkCreRan = CRan.CreRan(1, 100);
				//判定値上限判定10
				if( 10 < wkCreRan ){
					// Reached only when the first roll is above 10. A roll of 10 or less leaves
					// this stat unchanged with token '0' and skips parsing its three table values.
					wkUpRate = short.Parse (wkZogenRate[wkCnt]);
					wkDwRate = short.Parse (wkGenshoRate[wkCnt]);
					wkMaxPoint = short.Parse (wkZogenMax[wkCnt]);
					//判定2・・・上昇率判定のランダム値
					wkCreRan = CRan.CreRan(1, 100);
					//上昇率判定
					if( wkCreRan <= wkUpRate ){
						// The up roll and the down roll are independent, so wkUpDw ends at +1 or
						// -1, or at 0 when both or neither succeed; e.g. up rate 30 and down rate
						// 5 with rolls 22 and 60 give +1.
						wkUpDw++;
					}
					//判定3・・・低下率判定のランダム値
					wkCreRan = CRan.CreRan(1, 100);
					//低下率判定
					if( wkCreRan <= wkDwRate ){
						wkUpDw--;
					}
					//筋力の入力セット
					if( wkCnt == 0 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Pow[wkno] >= wkMaxPoint ){
							// Clamp rule, repeated for every stat below: a stat already at or
							// above its LvUPMaxPoint ceiling, or at or below 0, does not change in
							// this roll, not even upward, so a stat at 0 stays at 0.
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Pow[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							// The stat array is changed at once and the token records the
							// direction for LvUpNouryokuHensyu; the ten branches below follow the
							// same pattern with their own arrays.
							CDB.CDB01PC.Pow[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Pow[wkno]--;
							wkUpStatus = "-";
						}
					}
					//器用さの入力セット
					if( wkCnt == 1 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Dex[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Dex[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Dex[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Dex[wkno]--;
							wkUpStatus = "-";
						}
					}
					//素早さの入力セット
					if( wkCnt == 2 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Qui[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Qui[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Qui[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Qui[wkno]--;
							wkUpStatus = "-";
						}
					}
					//耐久力の入力セット
					if( wkCnt == 3 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Dur[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Dur[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Dur[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Dur[wkno]--;
							wkUpStatus = "-";
						}
					}
					//生命力の入力セット
					if( wkCnt == 4 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Vit[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Vit[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Vit[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							// Vit changes here feed both the HP threshold below and the
							// Vit-plus-item check at the end of the method.
							CDB.CDB01PC.Vit[wkno]--;
							wkUpStatus = "-";
						}
					}
					//知力の入力セット
					if( wkCnt == 5 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Int[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Int[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Int[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Int[wkno]--;
							wkUpStatus = "-";
						}
					}
					//魔力の入力セット
					if( wkCnt == 6 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Map[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Map[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Map[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Map[wkno]--;
							wkUpStatus = "-";
						}
					}
					//信仰心の入力セット
					if( wkCnt == 7 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Fai[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Fai[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Fai[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Fai[wkno]--;
							wkUpStatus = "-";
						}
					}
					//精霊力の入力セット
					if( wkCnt == 8 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Spp[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Spp[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Spp[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Spp[wkno]--;
							wkUpStatus = "-";
						}
					}
					//精神力の入力セット
					if( wkCnt == 9 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Men[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Men[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Men[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Men[wkno]--;
							wkUpStatus = "-";
						}
					}
					//幸運の入力セット
					if( wkCnt == 10 ){
						//プロフ能力値の上限に達していたら変化させない
						if( CDB.CDB01PC.Luc[wkno] >= wkMaxPoint ){
							wkUpDw = 0;
						}
						//プロフ能力値の下限に達していたら変化させない
						if( CDB.CDB01PC.Luc[wkno] <= 0 ){
							wkUpDw = 0;
						}
						//上昇結果を表示用に変換
						if( wkUpDw == 1 ){
							CDB.CDB01PC.Luc[wkno]++;
							wkUpStatus = "+";
						}
						if( wkUpDw == -1 ){
							CDB.CDB01PC.Luc[wkno]--;
							wkUpStatus = "-";
						}
					}
				}
				//-------------------------------------------------------
				//wkAreaStr[1]のOneSet・・・上昇処理関連の入力セット
				if( UDB.wkArea.wkAreaStr[1] != string.Empty ){
					// A comma goes only between tokens, so the string reads like '+,0,-,...' with
					// no leading comma.
					UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ',';
				}
				UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkUpStatus;
			} //for wkCnt  ｜  wkCntは転がし11回分
			//-----------------------------------------------------------
			//転がしを抜けたあとレベルとEPを更新
			//LV上昇処理
			CDB.CDB01PC.Lv[wkno]++;
			//LV上昇処理にカケるだけのEPを減らす
			CDB.CDB01PC.EP[wkno] = wkEP - wkNeedEP;
			//残EPと次のEPを最新化しておく
			wkEP = CDB.CDB01PC.EP[wkno];
			// After Lv is raised and the spent EP subtracted, wkEP and wkNeedEP are refreshed so
			// the wkNXEP comparison below is against the following level; e.g. EP 150 with need
			// 120 leaves EP 30, and the new need comes from the next table row.
			wkNeedEP = LvUpExpGet (LCPcID);

			//プロフ用メッセージをセット
			UDB.wkArea.wkAreaStr[0] = "レベルアップしました！";
			//上昇処理の結果からLVの上限を判定
			if( 9999 <= CDB.CDB01PC.Lv[wkno] ){
				// The 9999 cap comes after the increment and after the refreshed requirement,
				// which LvUpExpGet clamps to table row 100 anyway.
				CDB.CDB01PC.Lv[wkno] = 9999;
			}
			//HP、MP上昇
			//知力、魔力、信仰心、精霊力、精神力の上限を計算する
			short wkMaxH_M = CDB.CDB01PC.Int[wkno]; //知力値
			// wkMaxH_M ends as the highest of Int, Map, Fai, Spp and Men; ties take the later
			// stat, which does not matter because only the value is used. It is then halved by
			// integer division, e.g. a highest value of 17 gives 8.
			if( wkMaxH_M <= CDB.CDB01PC.Map[wkno] ){ //魔力値
				//wkMaxはこの段階ではwkMap(魔力)
				wkMaxH_M = CDB.CDB01PC.Map[wkno];
			}
			if( wkMaxH_M <= CDB.CDB01PC.Fai[wkno] ){ //信仰心値
				//wkMaxはこの段階ではwkFai(信仰心)
				wkMaxH_M = CDB.CDB01PC.Fai[wkno];
			}
			if( wkMaxH_M <= CDB.CDB01PC.Spp[wkno] ){ //精霊力値
				//wkMaxはこの段階ではwkSpp(精霊力)
				wkMaxH_M = CDB.CDB01PC.Spp[wkno];
			}
			if( wkMaxH_M <= CDB.CDB01PC.Men[wkno] ){ //精神力値
				//wkMaxはこの段階ではwkMen(精神力)
				wkMaxH_M = CDB.CDB01PC.Men[wkno];
			}
			//上昇値の限界値を計算する
			wkMaxH_M = (short) (wkMaxH_M / 2);
			//職業から上昇係数を取ってくる
			string[] wkHoseiHPMP = CKansu.SzkClsHoseiHPMP (LCPcID).Split (',');
			// SzkClsHoseiHPMP must return at least six comma-separated integers: a multiplier and
			// two roll ceilings for HP, then the same three for MP. Fewer items or non-numeric
			// text make the indexing or short.Parse throw.
			short wkHpMpM1 = short.Parse (wkHoseiHPMP[0]); //HP係数-倍率用
			short wkHpMpM2 = short.Parse (wkHoseiHPMP[1]); //HP係数-判定用1
			short wkHpMpM3 = short.Parse (wkHoseiHPMP[2]); //HP係数-判定用2
			short wkHpMpM4 = short.Parse (wkHoseiHPMP[3]); //MP係数-倍率用
			short wkHpMpM5 = short.Parse (wkHoseiHPMP[4]); //MP係数-判定用1
			short wkHpMpM6 = short.Parse (wkHoseiHPMP[5]); //MP係数-判定用2
			//LV/3をHP固定値に使う・・・(短区切りで切り落とし
			short wkHpConvert = (short) (CDB.CDB01PC.Lv[wkno] / 3);
			//LV/4をMP固定値に使う・・・(短区切りで切り落とし
			short wkMpConvert = (short) (CDB.CDB01PC.Lv[wkno] / 4);
			//生命力からHPの月係数の値「×」
			short wkPowMulti = (short) Math.Ceiling ((decimal) (CDB.CDB01PC.Vit[wkno] * wkHpMpM1 / 5));
			//知力からMPの月係数の値「×」
			short wkMapMulti = (short) Math.Ceiling ((decimal) (wkMaxH_M * wkHpMpM4 / 6));

			//上昇値定義
			short wkHPsk = 0;
			// wkPowMulti is Vit×M1/5 and wkMapMulti is wkMaxH_M×M4/6, both divided as integers
			// before the decimal cast, so Math.Ceiling receives a whole number and the result is
			// the truncated quotient; e.g. Vit 12 and M1 3 give 36/5 = 7. After the additions
			// below they act as thresholds against the current MaxHP and MaxMP.
			short wkHPstage = 0;
			short wkMPsk = 0;
			short wkMPstage = 0;

			//固定値の合計
			wkPowMulti +=wkHpConvert;
			// Example: a new Lv of 9 adds 9/3 = 3 to the HP threshold (7 becomes 10) and 9/4 = 2
			// to the MP threshold.
			wkMapMulti +=wkMpConvert;
			//MaxルーレットHP判定用1のランダム値
			wkHpMpM2 = CRan.CreRan(1, wkHpMpM2);
			//MaxルーレットHP判定用2のランダム値
			wkHpMpM3 = CRan.CreRan(1, wkHpMpM3);
			//MaxルーレットMP判定用1のランダム値
			wkHpMpM5 = CRan.CreRan(1, wkHpMpM5);
			//MaxルーレットMP判定用2のランダム値
			wkHpMpM6 = CRan.CreRan(1, wkHpMpM6);
			//結果ごとに善善悪に悪を足したり
			if( CDB.CDB01PC.MaxHP[wkno] > wkPowMulti ){
				// M2, M3, M5 and M6 are replaced by rolls whose upper bound is their own table
				// value. When MaxHP is already above the threshold, the gain is the two rolls
				// minus 10; e.g. rolls 4 and 3 give -3, which the check below turns into 1.
				wkHPsk = (short) (wkHpMpM2 + wkHpMpM3 - 10);
			//結果ごとに善として処理
			}
			// At or below the threshold, the gain is the two rolls plus Vit/10, again divided as
			// integers before Ceiling; e.g. rolls 4 and 3 with Vit 25 give 4 + 3 + 2 = 9. The two
			// conditions are complementary, so exactly one sets wkHPsk.
			if( CDB.CDB01PC.MaxHP[wkno] <= wkPowMulti ){
				wkHPstage = (short) Math.Ceiling ((decimal)( CDB.CDB01PC.Vit[wkno] / 10));
				wkHPsk = (short) (wkHpMpM2 + wkHpMpM3 + wkHPstage);
			}
			//最大値「判定値」がマイナスで上昇の場合は結果を「1」固定+++0513
			if( wkHPsk <= 0 ){
				// Every level-up therefore adds at least 1 to MaxHP, and the same holds for MaxMP
				// below.
				wkHPsk = 1;
			}
			//結果ごとに善善悪に悪を足したり
			if( CDB.CDB01PC.MaxMP[wkno] > wkMapMulti ){
				wkMPsk = (short) (wkHpMpM5 + wkHpMpM6 - 10);
			//結果ごとに善として処理
			}
			// MP follows the same two-case rule with the halved wkMaxH_M in place of Vit; e.g.
			// wkMaxH_M 8 adds 8/10 = 0.
			if( CDB.CDB01PC.MaxMP[wkno] <= wkMapMulti ){
				wkMPstage = (short) Math.Ceiling ((decimal)(wkMaxH_M / 10));//0514修正
				wkMPsk = (short) (wkHpMpM5 + wkHpMpM6 + wkMPstage);
			}
			//最大値「判定値」がマイナスで上昇の場合は結果を「1」固定+++0513
			if( wkMPsk <= 0 ){
				wkMPsk = 1;
			}
			//内部保存データの結果をセット
			CDB.CDB01PC.MaxHP[wkno] = (short) (CDB.CDB01PC.MaxHP[wkno] + wkHPsk); //PC保存データhp上昇
			// Current HP and MP rise by the same amount as their maxima, so the gap between
			// current and maximum stays the same.
			CDB.CDB01PC.NowHP[wkno] = (short) (CDB.CDB01PC.NowHP[wkno] + wkHPsk); //PC保存データhp上昇
			CDB.CDB01PC.MaxMP[wkno] = (short) (CDB.CDB01PC.MaxMP[wkno] + wkMPsk); //PC保存データmp上昇
			// The ',HP,MP' appended next brings wkAreaStr[1] to 13 tokens, which
			// LvUpNouryokuHensyu needs: it reads indices 11 and 12 and then replaces the whole
			// string with display text.
			CDB.CDB01PC.NowMP[wkno] = (short) (CDB.CDB01PC.NowMP[wkno] + wkMPsk); //PC保存データmp上昇
			//プロフ表示用の返し値にセット
			UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + ',' + wkHPsk + ',' + wkMPsk; //表示用ストリング値にHP,MP上昇
			//++++++++++++++++++++++++++++++++++++++++++++++++++
			//上昇処理結果をプロフ表示テキストのステータス表示として編集する
			LvUpNouryokuHensyu (LCPcID);
			//-------------------------------------------------------
			//★スキル修得処理はここから呼ぶだけ★
			CDBSort.CDB03UpdateKari (LCPcID);
			//-------------------------------------------------------
			//TEST処理として該当スキルを習得できる技能レベルにする 超★簡易版
			short wkSkReturn = (short) CDBSort.CDB04Insert (LCPcID);
			//スキル名を取得でき、スキル習得用文字列＋スキル名をセットする
			if( wkSkReturn >= 1 ){
				// wkSkReturn is treated as a skill ID when it is 1 or more. It must exist in
				// UDB.UDB11Skill.ID, or the -1 index throws. The skill line is appended after the
				// level-up message on a new line.
				short wkSkID = (short)Array.IndexOf(UDB.UDB11Skill.ID , wkSkReturn);
				UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + '\n' + "スキル『" + UDB.UDB11Skill.Name[wkSkID] + "』を修得しました。";
			}
		}
		//次のレベルのEP判定
		//現在のEPと次のレベルに必要なEPとの差分を再取得
		int wkNXEP = wkNeedEP - wkEP;
		//結果判定によるメッセージの表示
		if( wkNXEP <= 0 ){
			//次のレベルに必要なEPが足りている
			UDB.wkArea.wkAreaInt[0] = 2; //続けてレベルアップ可
			// wkNXEP is always positive when no level-up happened, because that path is taken only
			// with wkEP below wkNeedEP. So code 2 appears only after a level-up that leaves enough
			// EP for the next one, e.g. 30 EP left against a new need of 25.
			UDB.wkArea.wkAreaStr[2] = string.Empty;
			wkNXEP = 0;
		}else{
			//次のレベルに必要なEPを表示
			UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + "次のレベルには、" + '\n';
			// Otherwise the remaining amount is shown, e.g. a need of 200 with 30 EP shows 170.
			UDB.wkArea.wkAreaStr[2] = UDB.wkArea.wkAreaStr[2] + "あと "  + wkNXEP + "EP が必要です。";
		}

		//年齢＋誕生日処理
		//お誕生日メッセージのUPセット
		//冒険日数判定
		if( CDB.CDB01PC.Day[wkno] >= 350 ){
			// The birthday step runs whether or not the level rose, once Day reaches 350. Day is
			// reset to 0 rather than reduced by 350, so any days past 350 are dropped.
			CDB.CDB01PC.Age[wkno]++;
			CDB.CDB01PC.Day[wkno] = (short) 0;
			//上昇処理の結果からAgeの上限を判定
			if( 9999 <= CDB.CDB01PC.Age[wkno] ){
				CDB.CDB01PC.Age[wkno]  = 9999;
			}
			//-----------------------------------------------------------
			//お誕生日能力値ルーレットへ
			//-----------------------------------------------------------
			//UP処理要求は1
			UDB.wkArea.wkAreaInt[1] = 1;
			//誕生日ルーレット呼び出し・・・ルーレット結果を配置
			UDB.wkArea.wkAreaInt[2] = BDayLuckyPointGet (LCPcID);
			// wkAreaInt[1] = 1 marks that the age rose, and wkAreaInt[2] holds BDayLuckyPointGet's
			// 0 or 1. The birthday line gets a newline in front only when a level-up or skill
			// message is already there.
			if( UDB.wkArea.wkAreaStr[0] != string.Empty ){
				UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + '\n';
			}
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + "お誕生日おめでとう！";
		}

		//-----------------------------------------------------------
		//装備補正値を考慮して能力値を更新する
		//-----------------------------------------------------------
		CDBSort.CDB02SoubiGen (LCPcID);
		//アイテム処理から補正値を求める・・・体力のplurs/minusを折る
		string[] wkItemV = CKansu.ItemHosei (LCPcID).Split (',');
		// CDB02SoubiGen runs first, then the ItemHosei list is read. It must have at least five
		// items; index 4 is added to Vit as the item adjustment.
		short wkIVit = (short) ( CDB.CDB01PC.Vit[wkno] + short.Parse (wkItemV[4]));
		//LVUPで死ぬ処理呼び出し用（UP処理結果が0以下になったらUPしない）
		if( wkIVit <= 0 ){
			// A Vit-plus-item total of 0 or less replaces every work-area result with code -1 and
			// a death message, and Lv is lowered by one. The stat, HP/MP, EP, age and day changes
			// made above stay as they are.
			UDB.wkArea.wkAreaInt[0] = -1; //レベルアップ否（不吉）
			UDB.wkArea.wkAreaInt[1] = 0; //年齢上昇否
			UDB.wkArea.wkAreaInt[2] = 0; //お誕生日上昇数
			UDB.wkArea.wkAreaStr[0] = string.Empty; //メッセージ表示テキスト
			UDB.wkArea.wkAreaStr[1] = string.Empty; //プロフィール表示テキスト
			UDB.wkArea.wkAreaStr[2] = string.Empty; //次のレベルまでのEP表示テキスト
			CDB.CDB01PC.Lv[wkno]--;
			//老衰での死
			UDB.wkArea.wkAreaStr[0] = CDB.CDB01PC.Name[wkno] + "は老衰で亡くなりました" + '\n';
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + "その顔は穏やかでしたよ" + '\n' + '\n';
			UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + CDB.CDB01PC.Name[wkno] + "は埋葬されます";
		}
	}

	//***********************************************************
	//* LvUpSeityoRate (成長率取得)
	//***********************************************************
	private string LvUpSeityoRate (short LCPcID, short zogeSW){
		//戻り値設定～上昇値を求める
		short[] wkRateInt = new short[11];
		//-----------------------------------------------------------

		//年齢による期間別割り振り
		//   0以上29以下
		//  30以上49以下
		//  50以上59以下
		//  60以上

		//PCのCDBデータ番号を求める
		short wkMax = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		// LvUpSeityoRate sums the matching rows of UDB.UDB04Seityo for this character and returns
		// eleven halved rates as a comma-separated string. zogeSW selects rows by ZoGenSW;
		// LvUpProcess passes 0 for the rise rates and 1 for the fall rates.
		short wkAge = CDB.CDB01PC.Age[wkMax];
		short wkSzkCD = CDB.CDB01PC.SzkCD[wkMax];
		short wkClsCD = CDB.CDB01PC.ClsCD[wkMax];

		//成長率テーブルの件数
		short wkNN = (short) UDB.UDB04Seityo.ID.Length;
		//成長判定の期間別割り振り
		short wkAgePoint = 0;
		string wkReturn = string.Empty;
		//-----------------------------------------------------------
		//成長値を更新する
		//-----------------------------------------------------------
		//AgePointを決める
		if( 0 <= wkAge && wkAge <= 29 ){
			// The bands do not overlap, so at most one of these assignments runs. A negative age
			// matches no band and keeps band 0, the same as ages 0–29.
			wkAgePoint = 0;
		}
		if( 30 <= wkAge && wkAge <= 49 ){
			wkAgePoint = 1;
		}
		if( 50 <= wkAge && wkAge <= 59 ){
			wkAgePoint = 2;
		}
		if( 60 <= wkAge && wkAge <= 9999 ){
			wkAgePoint = 3;
		}
		//-----------------------------------------------------------
		//成長率加算処理
		//-----------------------------------------------------------
		for( short wkCnt=0; wkCnt < wkNN; wkCnt++ ){
			// A row counts when its ZoGenSW equals zogeSW and it is either a race row (SzkClsSW 0)
			// whose ID equals SzkCD or a class row (SzkClsSW 1) whose ID equals ClsCD. Every
			// matching row is added, so race and class rates combine.
			if( (UDB.UDB04Seityo.SzkClsSW[wkCnt] == 0 && UDB.UDB04Seityo.ZoGenSW[wkCnt] == zogeSW && wkSzkCD == UDB.UDB04Seityo.ID[wkCnt])
			|| (UDB.UDB04Seityo.SzkClsSW[wkCnt] == 1 && UDB.UDB04Seityo.ZoGenSW[wkCnt] == zogeSW && wkClsCD == UDB.UDB04Seityo.ID[wkCnt]  )){
				//0以上29以下
				if( wkAgePoint == 0 ){
					// Band 0 reads the columns ending in 1; bands 1–3 below read columns 2–4 in
					// the same stat order.
					wkRateInt[0] = (short) (wkRateInt[0] + UDB.UDB04Seityo.Pow1[wkCnt]);
					wkRateInt[1] = (short) (wkRateInt[1] + UDB.UDB04Seityo.Dex1[wkCnt]);
					wkRateInt[2] = (short) (wkRateInt[2] + UDB.UDB04Seityo.Qui1[wkCnt]);
					wkRateInt[3] = (short) (wkRateInt[3] + UDB.UDB04Seityo.Dur1[wkCnt]);
					wkRateInt[4] = (short) (wkRateInt[4] + UDB.UDB04Seityo.Vit1[wkCnt]);
					wkRateInt[5] = (short) (wkRateInt[5] + UDB.UDB04Seityo.Int1[wkCnt]);
					wkRateInt[6] = (short) (wkRateInt[6] + UDB.UDB04Seityo.Map1[wkCnt]);
					wkRateInt[7] = (short) (wkRateInt[7] + UDB.UDB04Seityo.Fai1[wkCnt]);
					wkRateInt[8] = (short) (wkRateInt[8] + UDB.UDB04Seityo.Spp1[wkCnt]);
					wkRateInt[9] = (short) (wkRateInt[9] + UDB.UDB04Seityo.Men1[wkCnt]);
					wkRateInt[10] = (short) (wkRateInt[10] + UDB.UDB04Seityo.Luc1[wkCnt]);
				}
				//30以上49以下
				if( wkAgePoint == 1 ){
					wkRateInt[0] = (short) (wkRateInt[0] + UDB.UDB04Seityo.Pow2[wkCnt]);
					wkRateInt[1] = (short) (wkRateInt[1] + UDB.UDB04Seityo.Dex2[wkCnt]);
					wkRateInt[2] = (short) (wkRateInt[2] + UDB.UDB04Seityo.Qui2[wkCnt]);
					wkRateInt[3] = (short) (wkRateInt[3] + UDB.UDB04Seityo.Dur2[wkCnt]);
					wkRateInt[4] = (short) (wkRateInt[4] + UDB.UDB04Seityo.Vit2[wkCnt]);
					wkRateInt[5] = (short) (wkRateInt[5] + UDB.UDB04Seityo.Int2[wkCnt]);
					wkRateInt[6] = (short) (wkRateInt[6] + UDB.UDB04Seityo.Map2[wkCnt]);
					wkRateInt[7] = (short) (wkRateInt[7] + UDB.UDB04Seityo.Fai2[wkCnt]);
					wkRateInt[8] = (short) (wkRateInt[8] + UDB.UDB04Seityo.Spp2[wkCnt]);
					wkRateInt[9] = (short) (wkRateInt[9] + UDB.UDB04Seityo.Men2[wkCnt]);
					wkRateInt[10] = (short) (wkRateInt[10] + UDB.UDB04Seityo.Luc2[wkCnt]);
				}
				//50以上59以下
				if( wkAgePoint == 2 ){
					wkRateInt[0] = (short) (wkRateInt[0] + UDB.UDB04Seityo.Pow3[wkCnt]);
					wkRateInt[1] = (short) (wkRateInt[1] + UDB.UDB04Seityo.Dex3[wkCnt]);
					wkRateInt[2] = (short) (wkRateInt[2] + UDB.UDB04Seityo.Qui3[wkCnt]);
					wkRateInt[3] = (short) (wkRateInt[3] + UDB.UDB04Seityo.Dur3[wkCnt]);
					wkRateInt[4] = (short) (wkRateInt[4] + UDB.UDB04Seityo.Vit3[wkCnt]);
					wkRateInt[5] = (short) (wkRateInt[5] + UDB.UDB04Seityo.Int3[wkCnt]);
					wkRateInt[6] = (short) (wkRateInt[6] + UDB.UDB04Seityo.Map3[wkCnt]);
					wkRateInt[7] = (short) (wkRateInt[7] + UDB.UDB04Seityo.Fai3[wkCnt]);
					wkRateInt[8] = (short) (wkRateInt[8] + UDB.UDB04Seityo.Spp3[wkCnt]);
					wkRateInt[9] = (short) (wkRateInt[9] + UDB.UDB04Seityo.Men3[wkCnt]);
					wkRateInt[10] = (short) (wkRateInt[10] + UDB.UDB04Seityo.Luc3[wkCnt]);
				}
				//60以上
				if( wkAgePoint == 3 ){
					wkRateInt[0] = (short) (wkRateInt[0] + UDB.UDB04Seityo.Pow4[wkCnt]);
					wkRateInt[1] = (short) (wkRateInt[1] + UDB.UDB04Seityo.Dex4[wkCnt]);
					wkRateInt[2] = (short) (wkRateInt[2] + UDB.UDB04Seityo.Qui4[wkCnt]);
					wkRateInt[3] = (short) (wkRateInt[3] + UDB.UDB04Seityo.Dur4[wkCnt]);
					wkRateInt[4] = (short) (wkRateInt[4] + UDB.UDB04Seityo.Vit4[wkCnt]);
					wkRateInt[5] = (short) (wkRateInt[5] + UDB.UDB04Seityo.Int4[wkCnt]);
					wkRateInt[6] = (short) (wkRateInt[6] + UDB.UDB04Seityo.Map4[wkCnt]);
					wkRateInt[7] = (short) (wkRateInt[7] + UDB.UDB04Seityo.Fai4[wkCnt]);
					wkRateInt[8] = (short) (wkRateInt[8] + UDB.UDB04Seityo.Spp4[wkCnt]);
					wkRateInt[9] = (short) (wkRateInt[9] + UDB.UDB04Seityo.Men4[wkCnt]);
					wkRateInt[10] = (short) (wkRateInt[10] + UDB.UDB04Seityo.Luc4[wkCnt]);
				}
			}
		}
		//戻り値で返す値を編集する
		for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
			//半分にする・・・端数切り下げは数値型で処理する
			wkRateInt[wkCnt] = (short) (wkRateInt[wkCnt] / 2);
			//結果を文字列「カンマ区切り」として返す値にセットする
			if( wkReturn != string.Empty ){
				// Each sum was halved just above by integer division, e.g. race 40 plus class 25
				// gives 65 / 2 = 32. With no matching rows every value is 0.
				wkReturn += ',';
			}
			wkReturn += wkRateInt[wkCnt];
		}//for wkCntは11回
		//値を返す・・・判定値をカンマ区切りの文字列で返す
		return wkReturn;
	}

	//***********************************************************
	//* LvUPMaxPoint (成長最大値取得)
	//***********************************************************
	private string LvUPMaxPoint (short LCPcID){
		//戻り値設定～Maxまでの値を求める
		short[] wkMaxPoint = new short[11];
		//-----------------------------------------------------------
		//初期値・・・PCのCDBデータ番号を求める
		short wkMax = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		// LvUPMaxPoint gives each stat's ceiling as the character's DePow–DeLuc value plus the
		// race maximum from UDB.UDB01Szk, returned as eleven comma-separated numbers in the usual
		// stat order. The race code must exist in UDB01Szk.ID.
		short wkSzkID = CDB.CDB01PC.SzkCD[wkMax];
		//種族のUDBデータ番号を求める
		short wkSzkID2 = (short) Array.IndexOf (UDB.UDB01Szk.ID, wkSzkID);
		string wkReturn = string.Empty;
		//-----------------------------------------------------------
		//プロフの能力値と種族最大値を足して戻り値で返す値
		wkMaxPoint[0] = (short) (CDB.CDB01PC.DePow[wkMax] + UDB.UDB01Szk.PowMax[wkSzkID2]);
		wkMaxPoint[1] = (short) (CDB.CDB01PC.DeDex[wkMax] + UDB.UDB01Szk.DexMax[wkSzkID2]);
		wkMaxPoint[2] = (short) (CDB.CDB01PC.DeQui[wkMax] + UDB.UDB01Szk.QuiMax[wkSzkID2]);
		wkMaxPoint[3] = (short) (CDB.CDB01PC.DeDur[wkMax] + UDB.UDB01Szk.DurMax[wkSzkID2]);
		wkMaxPoint[4] = (short) (CDB.CDB01PC.DeVit[wkMax] + UDB.UDB01Szk.VitMax[wkSzkID2]);
		wkMaxPoint[5] = (short) (CDB.CDB01PC.DeInt[wkMax] + UDB.UDB01Szk.IntMax[wkSzkID2]);
		wkMaxPoint[6] = (short) (CDB.CDB01PC.DeMap[wkMax] + UDB.UDB01Szk.MapMax[wkSzkID2]);
		wkMaxPoint[7] = (short) (CDB.CDB01PC.DeFai[wkMax] + UDB.UDB01Szk.FaiMax[wkSzkID2]);
		wkMaxPoint[8] = (short) (CDB.CDB01PC.DeSpp[wkMax] + UDB.UDB01Szk.SppMax[wkSzkID2]);
		wkMaxPoint[9] = (short) (CDB.CDB01PC.DeMen[wkMax] + UDB.UDB01Szk.MenMax[wkSzkID2]);
		wkMaxPoint[10] = (short) (CDB.CDB01PC.DeLuc[wkMax] + UDB.UDB01Szk.LucMax[wkSzkID2]);
		//カンスト処理（上限500判定）各文字列編集
		for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
			//能力値の上限に500を超えてたら500以上にならないように切る
			if( wkMaxPoint[wkCnt] >= 500 ){
				// Each ceiling is capped at 500, e.g. base 60 plus race max 450 gives 510,
				// returned as 500. The sum is cast to short before this check.
				wkMaxPoint[wkCnt] = 500;
			}
			//文字列結果の編集
			if( wkReturn != string.Empty ){
				wkReturn += ',';
			}
			wkReturn += wkMaxPoint[wkCnt];
		}//for wkCntは11回
		//値を返す・・・判定値を渡す為に数字を返す＠INT
		return wkReturn;
	}

	//***********************************************************
	//* LvUpNouryokuHensyu (能力値文字列編集)
	//* UDB.wkArea.wkAreaStr[1] 内容編集
	//* Input 	PC ID
	//* Output	筋力　：0 (＋1)
	//***********************************************************
	private void LvUpNouryokuHensyu (short wkID){
		//-----------------------------------------------------------
		//入力値：能力値ごとの"+ - 0"11個とHP,MPの上昇値が来る
		//入力値：返し値はカンマ区切りで受け取る
		string[] wkAreaStrInputs = UDB.wkArea.wkAreaStr[1].Split (',');

		//-----------------------------------------------------------
		//戻り値：字下げをつけて編集処理
		//-----------------------------------------------------------
		string[] wkStatus = new string[13];
		// LvUpNouryokuHensyu turns the 13 tokens in wkAreaStr[1] (eleven '+', '-' or '0', then the
		// HP and MP gains) into multi-line display text, reading the already updated values from
		// CDB.CDB01PC. With fewer than 13 tokens the reads of indices 11 and 12 throw.
		string wkHP_MP = string.Empty;

		short wkDetaMax = 0;
		short wkDetaMaxW = 0;

		//最大値の文字数を計算する
		short wkMaxLen = 0;
		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, wkID);
		wkStatus[0] = string.Empty + CDB.CDB01PC.Pow[wkNo];
		// wkMaxLen tracks the widest of the eleven stat numbers in characters. HP and MP are
		// measured separately in wkDetaMax, and their gains in wkDetaMaxW, so each group is
		// aligned on its own.
		wkMaxLen = (short) wkStatus[0].Length;
		wkStatus[1] = string.Empty + CDB.CDB01PC.Dex[wkNo];
		if( wkMaxLen < wkStatus[1].Length ){
			wkMaxLen = (short) wkStatus[1].Length;
		}
		wkStatus[2] = string.Empty + CDB.CDB01PC.Qui[wkNo];
		if( wkMaxLen < wkStatus[2].Length ){
			wkMaxLen = (short) wkStatus[2].Length;
		}
		wkStatus[3] = string.Empty + CDB.CDB01PC.Dur[wkNo];
		if( wkMaxLen < wkStatus[3].Length ){
			wkMaxLen = (short) wkStatus[3].Length;
		}
		wkStatus[4] = string.Empty + CDB.CDB01PC.Vit[wkNo];
		if( wkMaxLen < wkStatus[4].Length ){
			wkMaxLen = (short) wkStatus[4].Length;
		}
		wkStatus[5] = string.Empty + CDB.CDB01PC.Int[wkNo];
		if( wkMaxLen < wkStatus[5].Length ){
			wkMaxLen = (short) wkStatus[5].Length;
		}
		wkStatus[6] = string.Empty + CDB.CDB01PC.Map[wkNo];
		if( wkMaxLen < wkStatus[6].Length ){
			wkMaxLen = (short) wkStatus[6].Length;
		}
		wkStatus[7] = string.Empty + CDB.CDB01PC.Fai[wkNo];
		if( wkMaxLen < wkStatus[7].Length ){
			wkMaxLen = (short) wkStatus[7].Length;
		}
		wkStatus[8] = string.Empty + CDB.CDB01PC.Spp[wkNo];
		if( wkMaxLen < wkStatus[8].Length ){
			wkMaxLen = (short) wkStatus[8].Length;
		}
		wkStatus[9] = string.Empty + CDB.CDB01PC.Men[wkNo];
		if( wkMaxLen < wkStatus[9].Length ){
			wkMaxLen = (short) wkStatus[9].Length;
		}
		wkStatus[10] = string.Empty + CDB.CDB01PC.Luc[wkNo];
		if( wkMaxLen < wkStatus[10].Length ){
			wkMaxLen = (short) wkStatus[10].Length;
		}
		wkStatus[11] = string.Empty + CDB.CDB01PC.MaxHP[wkNo];
		wkDetaMax = (short) wkStatus[11].Length;
		wkStatus[12] = string.Empty + CDB.CDB01PC.MaxMP[wkNo];
		if( wkDetaMax < wkStatus[12].Length ){
			wkDetaMax = (short) wkStatus[12].Length;
		}
		//HP + MP補正値の文字数を計算する・・・・と見せかけて戻り返しデータの上ので良かった
		wkDetaMaxW = (short) wkAreaStrInputs[11].Length;
		if( wkDetaMaxW < wkAreaStrInputs[12].Length ){
			wkDetaMaxW = (short) wkAreaStrInputs[12].Length;
		}
		//値を編集する・・・並べて
		for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
			//桁数をそろえる
			short wkAngoukaStrLen = (short) wkStatus[wkCnt].Length;
			// Stats are right-aligned by prefixing spaces up to the widest width, with cases for
			// widths up to 3; e.g. Pow 9 and Dex 15 give width 2, and Pow becomes ' 9'. Width 4
			// has no case, so shorter values then stay unpadded.
			if( wkMaxLen == 2 && wkAngoukaStrLen == 1 ){
				wkStatus[wkCnt] = " " + wkStatus[wkCnt];
			}
			if( wkMaxLen == 3 && wkAngoukaStrLen == 1 ){
				wkStatus[wkCnt] = "  " + wkStatus[wkCnt];
			}
			if( wkMaxLen == 3 && wkAngoukaStrLen == 2 ){
				wkStatus[wkCnt] = " " + wkStatus[wkCnt];
			}
		}
		//HP+MPを編集する・・・並べて
		//HP
		short wkAngoukaStrLen1 = (short) wkStatus[11].Length;
		short wkAngoukaStrLen2 = (short) wkStatus[12].Length;
		// HP and MP use the same padding with widths up to 4, e.g. MaxHP 85 and MaxMP 120 give
		// width 3 and ' 85'.
		if( wkDetaMax == 2 && wkAngoukaStrLen1 == 1 ){
			wkStatus[11] = " " + wkStatus[11];
		}
		if( wkDetaMax == 3 && wkAngoukaStrLen1 == 1 ){
			wkStatus[11] = "  " + wkStatus[11];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen1 == 1 ){
			wkStatus[11] = "   " + wkStatus[11];
		}
		if( wkDetaMax == 3 && wkAngoukaStrLen1 == 2 ){
			wkStatus[11] = " " + wkStatus[11];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen1 == 2 ){
			wkStatus[11] = "  " + wkStatus[11];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen1 == 3 ){
			wkStatus[11] = " " + wkStatus[11];
		}
		//MP
		if( wkDetaMax == 2 && wkAngoukaStrLen2 == 1 ){
			wkStatus[12] = " " + wkStatus[12];
		}
		if( wkDetaMax == 3 && wkAngoukaStrLen2 == 1 ){
			wkStatus[12] = "  " + wkStatus[12];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen2 == 1 ){
			wkStatus[12] = "   " + wkStatus[12];
		}
		if( wkDetaMax == 3 && wkAngoukaStrLen2 == 2 ){
			wkStatus[12] = " " + wkStatus[12];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen2 == 2 ){
			wkStatus[12] = "  " + wkStatus[12];
		}
		if( wkDetaMax == 4 && wkAngoukaStrLen2 == 3 ){
			wkStatus[12] = " " + wkStatus[12];
		}
		//HPMPの補正値
		wkAngoukaStrLen1 = (short) wkAreaStrInputs[11].Length;
		wkAngoukaStrLen2 = (short) wkAreaStrInputs[12].Length;
		//HP
		if( wkDetaMaxW == 2 && wkAngoukaStrLen1 == 1 ){
			wkAreaStrInputs[11] = " " + wkAreaStrInputs[11];
		}
		if( wkDetaMaxW == 3 && wkAngoukaStrLen1 == 1 ){
			wkAreaStrInputs[11] = "  " + wkAreaStrInputs[11];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen1 == 1 ){
			wkAreaStrInputs[11] = "   " + wkAreaStrInputs[11];
		}
		if( wkDetaMaxW == 3 && wkAngoukaStrLen1 == 2 ){
			wkAreaStrInputs[11] = " " + wkAreaStrInputs[11];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen1 == 2 ){
			wkAreaStrInputs[11] = "  " + wkAreaStrInputs[11];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen1 == 3 ){
			wkAreaStrInputs[11] = " " + wkAreaStrInputs[11];
		}
		//MP
		if( wkDetaMaxW == 2 && wkAngoukaStrLen2 == 1 ){
			wkAreaStrInputs[12] = " " + wkAreaStrInputs[12];
		}
		if( wkDetaMaxW == 3 && wkAngoukaStrLen2 == 1 ){
			wkAreaStrInputs[12] = "  " + wkAreaStrInputs[12];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen2 == 1 ){
			wkAreaStrInputs[12] = "   " + wkAreaStrInputs[12];
		}
		if( wkDetaMaxW == 3 && wkAngoukaStrLen2 == 2 ){
			wkAreaStrInputs[12] = " " + wkAreaStrInputs[12];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen2 == 2 ){
			wkAreaStrInputs[12] = "  " + wkAreaStrInputs[12];
		}
		if( wkDetaMaxW == 4 && wkAngoukaStrLen2 == 3 ){
			wkAreaStrInputs[12] = " " + wkAreaStrInputs[12];
		}
		//-----------------------------------------------------------
		//キホン文字列以下が（＋−０）
		for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
			string wkStatusStr = string.Empty;
			if( wkCnt == 0 ){
				wkStatusStr = "筋力　：";
			}
			if( wkCnt == 1 ){
				wkStatusStr = "器用さ：";
			}
			if( wkCnt == 2 ){
				wkStatusStr = "素早さ：";
			}
			if( wkCnt == 3 ){
				wkStatusStr = "耐久力：";
			}
			if( wkCnt == 4 ){
				wkStatusStr = "生命力：";
			}
			if( wkCnt == 5 ){
				wkStatusStr = "知力　：";
			}
			if( wkCnt == 6 ){
				wkStatusStr = "魔力　：";
			}
			if( wkCnt == 7 ){
				wkStatusStr = "信仰心：";
			}
			if( wkCnt == 8 ){
				wkStatusStr = "精霊力：";
			}
			if( wkCnt == 9 ){
				wkStatusStr = "精神力：";
			}
			if( wkCnt == 10 ){
				wkStatusStr = "幸運　：";
			}
			//数字部分を調整して表示
			if( "+" == wkAreaStrInputs[wkCnt]){
				wkAreaStrInputs[wkCnt] = wkStatusStr + wkStatus[wkCnt] + " (＋1)";
			}
			if( "0" == wkAreaStrInputs[wkCnt]){
				wkAreaStrInputs[wkCnt] = wkStatusStr + wkStatus[wkCnt] + "  　  ";
			}
			if( "-" == wkAreaStrInputs[wkCnt]){
				wkAreaStrInputs[wkCnt] = wkStatusStr + wkStatus[wkCnt] + " (－1)";
			}
		}
		//-----------------------------------------------------------
		//HP,MPの項目部分は下記になる
		if( wkMaxLen == 4 ){
			// wkHP_MP is a blank whose width grows with wkMaxLen; it fills the left column of the
			// sixth row so the Luc entry lines up with the right-hand column.
			wkHP_MP = "　　　　      　  ";
		}
		if( wkMaxLen == 3 ){
			wkHP_MP = "　　　　     　  ";
		}
		if( wkMaxLen == 2 ){
			wkHP_MP = "　　　　    　  ";
		}
		if( wkMaxLen == 1 ){
			wkHP_MP = "　　　　   　  ";
		}
		if( wkMaxLen == 0 ){
			wkHP_MP = "　　　　  　  ";
		}
		wkAreaStrInputs[11] = "ＨＰ　：" + wkStatus[11] + " (＋" + wkAreaStrInputs[11] + ")";
		wkAreaStrInputs[12] = "ＭＰ　：" + wkStatus[12] + " (＋" + wkAreaStrInputs[12] + ")";
		//-----------------------------------------------------------
		//wkAreaStr[1]を破壊して修正値を格納する☆
		//-----------------------------------------------------------
		//上昇値の戻り値字下げ調整処理表示順位調整はここで
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		// Final layout: five rows pairing Pow–Int, Dex–Map, Qui–Fai, Dur–Spp and Vit–Men, a sixth
		// row with the blank and Luc, then HP and MP on their own lines. The comma token string is
		// replaced entirely.
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[0] + "　　　" + wkAreaStrInputs[5] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[1] + "　　　" + wkAreaStrInputs[6] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[2] + "　　　" + wkAreaStrInputs[7] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[3] + "　　　" + wkAreaStrInputs[8] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[4] + "　　　" + wkAreaStrInputs[9] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkHP_MP + "　　　" + wkAreaStrInputs[10] + '\n';
		UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wkAreaStrInputs[11] + '\n' + wkAreaStrInputs[12];
	}
//***********************************************************
//* LvUpExpGet (次のレベルEP取得)
//***********************************************************
	private int LvUpExpGet (short LCPcID){
		//-----------------------------------------------------------
		//必要経験値計算
		//------------------------------------------------
		//一時変数を定義
		//------------------------------------------------
		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		//現在職業を取得する
		short wkClsCD = CDB.CDB01PC.ClsCD[wkNo];
		//次のLVで判定
		short wkLvCount = (short) (CDB.CDB01PC.Lv[wkNo] +1);
		//テーブルの最大値が100なので100を超えたら補正
		if( wkLvCount >= 100 ){
			// LvUpExpGet returns the EP needed to reach the level after the current one, taken
			// from the UDB.UDB03EXP column for the character's ClsCD (1–13). The target level is
			// clamped to 2–100 before the row is looked up.
			wkLvCount = 100;
		}
		//LVが2以下は2に補正
		if( wkLvCount <= 2 ){
			// Examples: Lv 0 or 1 reads row 2, Lv 5 reads row 6, Lv 120 reads row 100.
			wkLvCount = 2;
		}

		//-----------------------------------------------------------
		//値の取得
		//------------------------------------------------
		//早見盤「必要経験値一覧」Reed-Index制御
		int wkReturn = 0;
		//一時変数を定義
		short wkReedIt = (short) Array.IndexOf (UDB.UDB03EXP.NxLv, wkLvCount);
		//テーブル判定
		if( wkClsCD == 1 ){
			// The row is found by value in NxLv; a target level missing from NxLv gives index -1
			// and the column read throws. A ClsCD outside 1–13 selects no column and returns 0,
			// which any EP of 0 or more meets.
			wkReturn = UDB.UDB03EXP.War[wkReedIt];
		}
		if( wkClsCD == 2 ){
			wkReturn = UDB.UDB03EXP.Mag[wkReedIt];
		}
		if( wkClsCD == 3 ){
			wkReturn = UDB.UDB03EXP.Pri[wkReedIt];
		}
		if( wkClsCD == 4 ){
			wkReturn = UDB.UDB03EXP.Sha[wkReedIt];
		}
		if( wkClsCD == 5 ){
			wkReturn = UDB.UDB03EXP.Thi[wkReedIt];
		}
		if( wkClsCD == 6 ){
			wkReturn = UDB.UDB03EXP.Arc[wkReedIt];
		}
		if( wkClsCD == 7 ){
			wkReturn = UDB.UDB03EXP.Mon[wkReedIt];
		}
		if( wkClsCD == 8 ){
			wkReturn = UDB.UDB03EXP.Bis[wkReedIt];
		}
		if( wkClsCD == 9 ){
			wkReturn = UDB.UDB03EXP.Sag[wkReedIt];
		}
		if( wkClsCD == 10 ){
			wkReturn = UDB.UDB03EXP.Fen[wkReedIt];
		}
		if( wkClsCD == 11 ){
			wkReturn = UDB.UDB03EXP.Pal[wkReedIt];
		}
		if( wkClsCD == 12 ){
			wkReturn = UDB.UDB03EXP.Sam[wkReedIt];
		}
		if( wkClsCD == 13 ){
			wkReturn = UDB.UDB03EXP.Nin[wkReedIt];
		}
		//値を返す
		return wkReturn;
	}
//***********************************************************
//* お誕生日ルーレットここから
//* 筋力：  Pow	器用さ：  Dex	素早さ：  Qui
//* 耐久力：Dur	生命力：  Vit	知　力：  Int
//* 魔　力：Map	信仰心：  Fai	精霊力：  Spp
//* 精神力：Men	幸　運：  Luc
//***********************************************************
	private short BDayLuckyPointGet (short LCPcID){
		//戻り値用に定義して戻すだけ
		short wkReturnMsg = 0;
		//変数定義
		string[] wkTamasii = CKansu.ItemHosei (LCPcID).Split (',');
		// BDayLuckyPointGet returns 1 when the birthday bonus is granted and 0 otherwise, based on
		// item-adjusted Luc, age and one roll. ItemHosei must give at least eleven values; index
		// 10 is used as the Luc adjustment.
		string[] wkTamasiiLimit = LvUPMaxPoint (LCPcID).Split (',');
		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		//アイテム補正込みの幸運
		short wkLuck = (short) (CDB.CDB01PC.Luc[wkNo] + short.Parse (wkTamasii[10]));
		short wkAge = CDB.CDB01PC.Age[wkNo];
		// The roll is drawn once, before the eligibility count, and is used only in the final
		// comparison.
		short wkCre1to100 = CRan.CreRan(1, 100);
		//上限に達していない能力値の数
		short wkLoseCount = 0;

		//出目判定値を算出
		short wkEME = 0;
		//-----------------------------------------------------------
		//初期値・・・全ての能力値の上限判定
		//-----------------------------------------------------------
		for( short wkCnt=0; wkCnt < 11; wkCnt++ ){
			//自分の最大値
			short wkMaxPoint = short.Parse (wkTamasiiLimit[wkCnt]);
			//筋力がMAXより低い場合数える
			if( wkCnt == 0 && CDB.CDB01PC.Pow[wkNo] < wkMaxPoint ){
				// wkLoseCount counts stats strictly below their LvUPMaxPoint ceiling, that is,
				// stats that can still rise.
				wkLoseCount++;
			}
			//器用さがMAXより低い場合数える
			if( wkCnt == 1 && CDB.CDB01PC.Dex[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//素早さがMAXより低い場合数える
			if( wkCnt == 2 && CDB.CDB01PC.Qui[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//耐久力がMAXより低い場合数える
			if( wkCnt == 3 && CDB.CDB01PC.Dur[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//生命力がMAXより低い場合数える
			if( wkCnt == 4 && CDB.CDB01PC.Vit[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//知力がMAXより低い場合数える
			if( wkCnt == 5 && CDB.CDB01PC.Int[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//魔力がMAXより低い場合数える
			if( wkCnt == 6 && CDB.CDB01PC.Map[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//信仰心がMAXより低い場合数える
			if( wkCnt == 7 && CDB.CDB01PC.Fai[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//精霊力がMAXより低い場合数える
			if( wkCnt == 8 && CDB.CDB01PC.Spp[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//精神力がMAXより低い場合数える
			if( wkCnt == 9 && CDB.CDB01PC.Men[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
			//幸運がMAXより低い場合数える
			if( wkCnt == 10 && CDB.CDB01PC.Luc[wkNo] < wkMaxPoint ){
				wkLoseCount++;
			}
		}//for wkCnt
		//-----------------------------------------------------------
		//年齢による判定値
		//-----------------------------------------------------------
		if( 0 <= wkAge && wkAge <= 29 ){
			// The target depends on age: luck × 3 up to 29, luck for 30–49, luck / 2 for 50–59,
			// and 0 from 60. A negative age matches no band and also stays 0. E.g. age 25 with
			// luck 20 gives 60.
			wkEME = (short) (wkLuck * 3);
		}
		if( 30 <= wkAge && wkAge <= 49 ){
			wkEME = wkLuck;
		}
		if( 50 <= wkAge && wkAge <= 59 ){
			wkEME = (short) (wkLuck / 2);
		}
		if( 60 <= wkAge && wkAge <= 9999 ){
			wkEME = (short) (wkLuck * 0);
		}
		//判定値の上限を95で区切る
		if( wkEME >= 95 ){
			wkEME = 95;
		}
		//基準判定
		if( wkEME >= wkCre1to100 ){
			// A roll at or below the target grants the bonus, e.g. a target of 60 with a roll of
			// 45 gives 1.
			wkReturnMsg = 1;
		}
		//上昇できる能力値が3以下なら誕生日ルーレットは無効
		if( wkLoseCount <= 3 ){
			// This check runs last and overrides a win: with three or fewer stats below their
			// ceiling, the result is always 0.
			wkReturnMsg = 0;
		}
		return wkReturnMsg;
	}
//***********************************************************
//* 能力上限判定盤
//***********************************************************
	private void BDayLuckyPointStatus (short LCPcID){
		//-----------------------------------------------------------
		//初期値・・・低い能力値を3つ選ぶ
		//-----------------------------------------------------------
		// 能力値保存する配列
		string[] wkFstEle = new string[]{"Pow", "Dex", "Qui", "Dur", "Vit", "Int", "Map", "Fai", "Spp", "Men", "Luc"};

		//判定用文字列の配列は壊す事が前提
		string[] wkSuretEle = new string[3];
		// BDayLuckyPointStatus picks the three lowest current stats and writes their codes, e.g.
		// 'Dex,Qui,Pow', to wkAreaStr[0], overwriting any message LvUpProcess left there.
		// wkSuretEleNen starts at 999 for each pick, so a stat must be below 999 to be chosen.
		short[] wkSuretEleNen = new short[]{999, 999, 999};

		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);

		//3つ選ぶ3回ループ
		for( short wkCnt=0; wkCnt < 3; wkCnt++ ){
			//筋力から幸運まで判定する11回
			for( short wkCnt2=0; wkCnt2 < 11; wkCnt2++ ){
				//判定した文字列は判定しない
				if( wkFstEle[wkCnt2] == string.Empty ){
					// Stats picked in an earlier pass have been blanked in wkFstEle and are
					// skipped here.
					continue;
				}
				//判定
				if( wkCnt2 == 0 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Pow[wkNo] ){
					// The strict > keeps the earliest stat on a tie; e.g. Pow 8, Dex 5 and Qui 5,
					// with the rest higher, pick Dex, then Qui, then Pow.
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Pow[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 1 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Dex[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Dex[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 2 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Qui[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Qui[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 3 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Dur[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Dur[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 4 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Vit[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Vit[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 5 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Int[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Int[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 6 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Map[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Map[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 7 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Fai[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Fai[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 8 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Spp[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Spp[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 9 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Men[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Men[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
				if( wkCnt2 == 10 && wkSuretEleNen[wkCnt] > CDB.CDB01PC.Luc[wkNo] ){
					wkSuretEleNen[wkCnt] = CDB.CDB01PC.Luc[wkNo];
					wkSuretEle[wkCnt] = wkFstEle[wkCnt2];
				}
			}//for wkCnt2 ｜ wkCnt2は11回
			//-----------------------------------------------------------
			//選んだ能力値は次から判定しない
			//-----------------------------------------------------------
			if( wkSuretEle[wkCnt] == "Pow" ){
				// Blanking the chosen code removes it from later passes. If no stat was below 999,
				// the pick stays null and nothing is blanked.
				wkFstEle[0] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Dex" ){
				wkFstEle[1] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Qui" ){
				wkFstEle[2] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Dur" ){
				wkFstEle[3] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Vit" ){
				wkFstEle[4] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Int" ){
				wkFstEle[5] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Map" ){
				wkFstEle[6] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Fai" ){
				wkFstEle[7] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Spp" ){
				wkFstEle[8] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Men" ){
				wkFstEle[9] = string.Empty;
			}
			if( wkSuretEle[wkCnt] == "Luc" ){
				wkFstEle[10] = string.Empty;
			}
		}//for wkCnt

		//選んだ能力値をカンマ区切りで格納する
		UDB.wkArea.wkAreaStr[0] = wkSuretEle[0] + "," + wkSuretEle[1] + "," + wkSuretEle[2];
	}
//***********************************************************
//* 能力項目名編集盤
//***********************************************************
	private void BDayLuckyButtonName (short LCPcID){
		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		// BDayLuckyButtonName reads the three codes BDayLuckyPointStatus left in wkAreaStr[0], so
		// it must run after that method and before wkAreaStr[0] is rewritten. It turns each code
		// into a label plus the stat's current value and shows the results on the GUIText objects
		// GuiBB1, GuiBB2 and GuiBB3.
		string[] wkSuretEle = UDB.wkArea.wkAreaStr[0].Split (',');
		string[] wkInpPoint = new string[3];

		//ポイントの文字数
		short[] wkPointLen = new short[3];
		//一時保存場所
		short wkMaxLen = 0;

		//変数定義
		for( short wkCnt=0; wkCnt < 3; wkCnt++ ){
			// Each code is replaced by its label in the same slot. A code matching none of the
			// eleven leaves wkInpPoint null, and the length read below then throws.
			if( wkSuretEle[wkCnt] == "Pow" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Pow[wkNo];
				wkSuretEle[wkCnt] = "筋力　：";
			}
			if( wkSuretEle[wkCnt] == "Dex" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Dex[wkNo];
				wkSuretEle[wkCnt] = "器用さ：";
			}
			if( wkSuretEle[wkCnt] == "Qui" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Qui[wkNo];
				wkSuretEle[wkCnt] = "素早さ：";
			}
			if( wkSuretEle[wkCnt] == "Dur" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Dur[wkNo];
				wkSuretEle[wkCnt] = "耐久力：";
			}
			if( wkSuretEle[wkCnt] == "Vit" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Vit[wkNo];
				wkSuretEle[wkCnt] = "生命力：";
			}
			if( wkSuretEle[wkCnt] == "Int" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Int[wkNo];
				wkSuretEle[wkCnt] = "知力　：";
			}
			if( wkSuretEle[wkCnt] == "Map" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Map[wkNo];
				wkSuretEle[wkCnt] = "魔力　：";
			}
			if( wkSuretEle[wkCnt] == "Fai" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Fai[wkNo];
				wkSuretEle[wkCnt] = "信仰心：";
			}
			if( wkSuretEle[wkCnt] == "Spp" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Spp[wkNo];
				wkSuretEle[wkCnt] = "精霊力：";
			}
			if( wkSuretEle[wkCnt] == "Men" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Men[wkNo];
				wkSuretEle[wkCnt] = "精神力：";
			}
			if( wkSuretEle[wkCnt] == "Luc" ){
				wkInpPoint[wkCnt] = string.Empty + CDB.CDB01PC.Luc[wkNo];
				wkSuretEle[wkCnt] = "幸運　：";
			}
		}//for
		//Pointの文字数を図る
		for( short wkCnt=0; wkCnt < 3; wkCnt++ ){
			wkPointLen[wkCnt] = (short) wkInpPoint[wkCnt].Length;
			if( wkMaxLen < wkPointLen[wkCnt] ){
				wkMaxLen = wkPointLen[wkCnt];
			}
		}//for wkCntは3回
		//-----------------------------------------------------------
		//対応テーブルを作る
		//-----------------------------------------------------------
		for( short wkCnt=0; wkCnt < 3; wkCnt++ ){
			// Values are right-aligned after the label to the widest of the three, up to 3 digits;
			// e.g. values 5, 12 and 100 become '  5', ' 12' and '100'.
			if( wkMaxLen == 3 && wkPointLen[wkCnt] == 3 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + string.Empty + wkInpPoint[wkCnt];
			}
			if( wkMaxLen == 3 && wkPointLen[wkCnt] == 2 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + " " + wkInpPoint[wkCnt];
			}
			if( wkMaxLen == 3 && wkPointLen[wkCnt] == 1 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + "  " + wkInpPoint[wkCnt];
			}
			if( wkMaxLen == 2 && wkPointLen[wkCnt] == 2 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + string.Empty + wkInpPoint[wkCnt];
			}
			if( wkMaxLen == 2 && wkPointLen[wkCnt] == 1 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + " " + wkInpPoint[wkCnt];
			}
			if( wkMaxLen == 1 && wkPointLen[wkCnt] == 1 ){
				wkSuretEle[wkCnt] = wkSuretEle[wkCnt] + string.Empty + wkInpPoint[wkCnt];
			}
		}//for wkCntは3回
		// GameObject.Find returns null when no active object has the name, so these three objects
		// must exist in the scene and carry a GUIText component.
		GameObject.Find ("GuiBB1").GetComponent <GUIText> ().text = wkSuretEle[0];
		GameObject.Find ("GuiBB2").GetComponent <GUIText> ().text = wkSuretEle[1];
		GameObject.Find ("GuiBB3").GetComponent <GUIText> ().text = wkSuretEle[2];
	}
//***********************************************************
//* 誕生日能力値
//***********************************************************
	private void BDayStatusUP (short LCPcID){
		//-----------------------------------------------------------
		//誕生日ボーナスのプラスを実施
		//-----------------------------------------------------------
		//PCのCDBデータ番号を求める
		short wkNo = (short) Array.IndexOf (CDB.CDB01PC.ID, LCPcID);
		//選ばれた番号を取ってくる・・・0~2
		short wkPoint = (short) UDB.wkArea.wkAreaInt[0];
		//保存した候補を取ってくる・・・Up対象ステータスを得る
		string[] wkUpStatus = UDB.wkArea.wkAreaStr[0].Split (',');
		//プラスを実施・・・・
		if( wkUpStatus[wkPoint] == "Pow" ){
			// BDayStatusUP adds 1 to the stat at position 0–2 that the caller stored in
			// wkAreaInt[0], using the codes in wkAreaStr[0], and then calls CDBSort.CDB02SoubiGen.
			// wkAreaInt[0] still holds LvUpProcess's result code unless it is replaced first, and
			// a value outside 0–2 throws.
			CDB.CDB01PC.Pow[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Dex" ){
			CDB.CDB01PC.Dex[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Qui" ){
			CDB.CDB01PC.Qui[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Dur" ){
			CDB.CDB01PC.Dur[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Vit" ){
			CDB.CDB01PC.Vit[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Int" ){
			CDB.CDB01PC.Int[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Map" ){
			CDB.CDB01PC.Map[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Fai" ){
			CDB.CDB01PC.Fai[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Spp" ){
			CDB.CDB01PC.Spp[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Men" ){
			CDB.CDB01PC.Men[wkNo]++;
		}
		if( wkUpStatus[wkPoint] == "Luc" ){
			CDB.CDB01PC.Luc[wkNo]++;
		}
		//強化値補正値を求める処理
		CDBSort.CDB02SoubiGen (LCPcID);
	}
}
