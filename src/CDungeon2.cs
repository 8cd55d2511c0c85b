using UnityEngine;
using System;

/// <summary>
/// Dungeon rules sent by CDungeon to Script_Assist2 (and by CMagicInCamp to Script_Dungeon2):
/// the map record of walked cells, encounters, what the party sees ahead, doors and key doors,
/// friendly groups, wipe-outs and the return to town. Results go back through UDB.wkArea. The
/// active party is the one whose PTID equals CDB.CDB50ETC.SW[3].
/// </summary>
public class CDungeon2 : MonoBehaviour
{
		// Screen positions (design space 960x640, y from the bottom), as CDungeon's own.
		private Vector2 EvMsgPs = new Vector2(480, 565);	// 枠内メッセージ
		private Vector2 GHa1Ps  = new Vector2(480, 523);	// 扉の文
		private Vector2 GHa2Ps  = new Vector2(375, 355);	// はい
		private Vector2 GHa3Ps  = new Vector2(585, 355);	// いいえ
		private Vector2 GKeyTl  = new Vector2(320, 610);	// 鍵穴・人選の見出し
		private Vector2 GYkTl   = new Vector2(480, 610);	// 友好・交渉の見出し
		private Vector2 ErrTP   = new Vector2(480, 385);	// 交渉結果
		// Rows of the menus: the key door and its member list under Cursor270 (x -160, y 218 down by
		// 80), the friendly menu and the negotiation list under Cursor420 (x 0, y 140 / 215 down by 80).
		private string[] PcMnNm = new string[] {"GPcM01","GPcM02","GPcM03","GPcM04","GPcM05","GPcM06","GPcM07"};

		private string YkTitle = string.Empty;		// 友好的な一団の見出し
		private short  NegoNG  = 0;					// 1: この一団との交渉は決裂済み

		//***************************************************************************
		// 歩いた場所の記録（CDB20MapWrt）
		//***************************************************************************
		/// <summary>
		/// wkPt is "floor,x,y". Marks the cell and the walls and corners around it as known ("1") in
		/// the party's map record, field x+2 of row y, as DgnYYTouhGet reads it. A floor met for the
		/// first time takes the first free slot with 41 rows of 43 zeros.
		/// </summary>
		private void DgnWalkChk(string wkPt)
		{
				string[] wkArr = wkPt.Split(',');
				short wFr = short.Parse(wkArr[0]);
				short wXX = short.Parse(wkArr[1]);
				short wYY = short.Parse(wkArr[2]);

				short ix = (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, wFr);
				if (ix <= -1)
				{
					ix = (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, (short)0);
					if (ix <= -1) { return; }	// ４０フロア使用済み
					CDB.CDB20MapWrt.FlrID[ix] = wFr;
					string wkZero = "0";
					for (short i = 1; i < 43; i++) { wkZero = wkZero + ",0"; }
					for (short y = 0; y <= 40; y++) { MapWrtSet(ix, y, wkZero); }
				}

				for (short y = (short)(wYY - 1); y <= wYY + 1; y++)
				{
					if (y < 0 || y > 40) { continue; }
					string[] wkRow = MapWrtGet(ix, y).Split(',');
					for (short x = (short)(wXX - 1); x <= wXX + 1; x++)
					{
						if (x < 0 || x > 40) { continue; }
						wkRow[x + 2] = "1";
					}
					MapWrtSet(ix, y, string.Join(",", wkRow));
				}
		}

		private string MapWrtGet(short ix, short y)
		{
				switch (y)
				{
					case 0: return CDB.CDB20MapWrt.Y00[ix];		case 1: return CDB.CDB20MapWrt.Y01[ix];
					case 2: return CDB.CDB20MapWrt.Y02[ix];		case 3: return CDB.CDB20MapWrt.Y03[ix];
					case 4: return CDB.CDB20MapWrt.Y04[ix];		case 5: return CDB.CDB20MapWrt.Y05[ix];
					case 6: return CDB.CDB20MapWrt.Y06[ix];		case 7: return CDB.CDB20MapWrt.Y07[ix];
					case 8: return CDB.CDB20MapWrt.Y08[ix];		case 9: return CDB.CDB20MapWrt.Y09[ix];
					case 10: return CDB.CDB20MapWrt.Y10[ix];	case 11: return CDB.CDB20MapWrt.Y11[ix];
					case 12: return CDB.CDB20MapWrt.Y12[ix];	case 13: return CDB.CDB20MapWrt.Y13[ix];
					case 14: return CDB.CDB20MapWrt.Y14[ix];	case 15: return CDB.CDB20MapWrt.Y15[ix];
					case 16: return CDB.CDB20MapWrt.Y16[ix];	case 17: return CDB.CDB20MapWrt.Y17[ix];
					case 18: return CDB.CDB20MapWrt.Y18[ix];	case 19: return CDB.CDB20MapWrt.Y19[ix];
					case 20: return CDB.CDB20MapWrt.Y20[ix];	case 21: return CDB.CDB20MapWrt.Y21[ix];
					case 22: return CDB.CDB20MapWrt.Y22[ix];	case 23: return CDB.CDB20MapWrt.Y23[ix];
					case 24: return CDB.CDB20MapWrt.Y24[ix];	case 25: return CDB.CDB20MapWrt.Y25[ix];
					case 26: return CDB.CDB20MapWrt.Y26[ix];	case 27: return CDB.CDB20MapWrt.Y27[ix];
					case 28: return CDB.CDB20MapWrt.Y28[ix];	case 29: return CDB.CDB20MapWrt.Y29[ix];
					case 30: return CDB.CDB20MapWrt.Y30[ix];	case 31: return CDB.CDB20MapWrt.Y31[ix];
					case 32: return CDB.CDB20MapWrt.Y32[ix];	case 33: return CDB.CDB20MapWrt.Y33[ix];
					case 34: return CDB.CDB20MapWrt.Y34[ix];	case 35: return CDB.CDB20MapWrt.Y35[ix];
					case 36: return CDB.CDB20MapWrt.Y36[ix];	case 37: return CDB.CDB20MapWrt.Y37[ix];
					case 38: return CDB.CDB20MapWrt.Y38[ix];	case 39: return CDB.CDB20MapWrt.Y39[ix];
				}
				return CDB.CDB20MapWrt.Y40[ix];
		}

		private void MapWrtSet(short ix, short y, string wkStr)
		{
				switch (y)
				{
					case 0: CDB.CDB20MapWrt.Y00[ix] = wkStr; break;		case 1: CDB.CDB20MapWrt.Y01[ix] = wkStr; break;
					case 2: CDB.CDB20MapWrt.Y02[ix] = wkStr; break;		case 3: CDB.CDB20MapWrt.Y03[ix] = wkStr; break;
					case 4: CDB.CDB20MapWrt.Y04[ix] = wkStr; break;		case 5: CDB.CDB20MapWrt.Y05[ix] = wkStr; break;
					case 6: CDB.CDB20MapWrt.Y06[ix] = wkStr; break;		case 7: CDB.CDB20MapWrt.Y07[ix] = wkStr; break;
					case 8: CDB.CDB20MapWrt.Y08[ix] = wkStr; break;		case 9: CDB.CDB20MapWrt.Y09[ix] = wkStr; break;
					case 10: CDB.CDB20MapWrt.Y10[ix] = wkStr; break;	case 11: CDB.CDB20MapWrt.Y11[ix] = wkStr; break;
					case 12: CDB.CDB20MapWrt.Y12[ix] = wkStr; break;	case 13: CDB.CDB20MapWrt.Y13[ix] = wkStr; break;
					case 14: CDB.CDB20MapWrt.Y14[ix] = wkStr; break;	case 15: CDB.CDB20MapWrt.Y15[ix] = wkStr; break;
					case 16: CDB.CDB20MapWrt.Y16[ix] = wkStr; break;	case 17: CDB.CDB20MapWrt.Y17[ix] = wkStr; break;
					case 18: CDB.CDB20MapWrt.Y18[ix] = wkStr; break;	case 19: CDB.CDB20MapWrt.Y19[ix] = wkStr; break;
					case 20: CDB.CDB20MapWrt.Y20[ix] = wkStr; break;	case 21: CDB.CDB20MapWrt.Y21[ix] = wkStr; break;
					case 22: CDB.CDB20MapWrt.Y22[ix] = wkStr; break;	case 23: CDB.CDB20MapWrt.Y23[ix] = wkStr; break;
					case 24: CDB.CDB20MapWrt.Y24[ix] = wkStr; break;	case 25: CDB.CDB20MapWrt.Y25[ix] = wkStr; break;
					case 26: CDB.CDB20MapWrt.Y26[ix] = wkStr; break;	case 27: CDB.CDB20MapWrt.Y27[ix] = wkStr; break;
					case 28: CDB.CDB20MapWrt.Y28[ix] = wkStr; break;	case 29: CDB.CDB20MapWrt.Y29[ix] = wkStr; break;
					case 30: CDB.CDB20MapWrt.Y30[ix] = wkStr; break;	case 31: CDB.CDB20MapWrt.Y31[ix] = wkStr; break;
					case 32: CDB.CDB20MapWrt.Y32[ix] = wkStr; break;	case 33: CDB.CDB20MapWrt.Y33[ix] = wkStr; break;
					case 34: CDB.CDB20MapWrt.Y34[ix] = wkStr; break;	case 35: CDB.CDB20MapWrt.Y35[ix] = wkStr; break;
					case 36: CDB.CDB20MapWrt.Y36[ix] = wkStr; break;	case 37: CDB.CDB20MapWrt.Y37[ix] = wkStr; break;
					case 38: CDB.CDB20MapWrt.Y38[ix] = wkStr; break;	case 39: CDB.CDB20MapWrt.Y39[ix] = wkStr; break;
					case 40: CDB.CDB20MapWrt.Y40[ix] = wkStr; break;
				}
		}

		//***************************************************************************
		// エンカウント
		//***************************************************************************
		/// <summary>
		/// Builds the encounter string in wkAreaStr[0] that CDungeon (field 17) and CBattle.4
		/// MonsEncSpl read, and CTreasure after CBattle.4 MonsEncMerge has added GP, EP and GenSW:
		/// [0] lines, [1-4] monster IDs, [5-8] UDB20Monster rows, [9-12] counts, [13-15] the chest's
		/// items, [16] its trap, [17] 0 plain / 1 party strikes first / 2 monsters strike first / 3
		/// friendly, [18] group ID, [19-22] identify difficulty, [23-26] identified (0), [27] the
		/// monster guarding the chest. Empty lines are -1. Each line's monster, in line order, drops
		/// its TRe1..TRe9 items at their rates (CreRan(1,100) <= rate) until three are in; with any
		/// item there is a chest, guarded by the highest-level monster, whose Trap01..Trap20 are
		/// tried in turn the same way and give the trap number (0: none; no chest: 0 items, 0 trap,
		/// 0 monster). GenSW 1 (a G### cell) takes the UDB21Syudan row whose ID is ### (GenIx, field 4 of
		/// wkAreaStr[1]); otherwise, or when no such row exists, a group whose floor range holds the
		/// party's floor is drawn at random. Only wandering and G### groups can strike first or be
		/// friendly; event encounters (GenSW 3 to 6) cannot. wkAreaInt[0] (the battle's first-strike
		/// switch) is cleared; CDungeon sets it from field 17.
		/// </summary>
		private void DgnEncountChk(short GenSW)
		{
				short ptIx  = PtIdx();
				short wFr   = CDB.CDB05Syozoku.FloorID[ptIx];
				short wGenIx = short.Parse(UDB.wkArea.wkAreaStr[1].Split(',')[4]);
				short gIx   = -1;

				//固定グループ
				if (GenSW == 1 && wGenIx >= 1)
				{
					gIx = (short)Array.IndexOf(UDB.UDB21Syudan.ID, wGenIx);
				}
				//フロアのグループから抽選
				if (gIx <= -1)
				{
					short wCnt = 0;
					for (short i = 0; i < UDB.UDB21Syudan.ID.Length; i++)
					{
						if (UDB.UDB21Syudan.ID[i] >= 1 && UDB.UDB21Syudan.FlrIDLw[i] <= wFr && UDB.UDB21Syudan.FlrIDHg[i] >= wFr) { wCnt++; }
					}
					short wPick = CRan.CreRan(1, wCnt);
					for (short i = 0; i < UDB.UDB21Syudan.ID.Length; i++)
					{
						if (UDB.UDB21Syudan.ID[i] >= 1 && UDB.UDB21Syudan.FlrIDLw[i] <= wFr && UDB.UDB21Syudan.FlrIDHg[i] >= wFr)
						{
							wPick--;
							if (wPick == 0) { gIx = i; break; }
						}
					}
					if (gIx <= -1) { gIx = 0; }
				}

				short[] lnID = new short[] {-1,-1,-1,-1};
				short[] lnIx = new short[] {-1,-1,-1,-1};
				short[] lnKz = new short[] {-1,-1,-1,-1};
				short[] lnNn = new short[] {-1,-1,-1,-1};
				short[] lnSW = new short[] {-1,-1,-1,-1};
				short wLine = 0;
				for (short ln = 0; ln < 4; ln++)
				{
					short mID = 0;
					short mKz = 0;
					if (ln == 0) { mID = UDB.UDB21Syudan.L1MnID[gIx]; mKz = UDB.UDB21Syudan.L1MnKz[gIx]; }
					if (ln == 1) { mID = UDB.UDB21Syudan.L2MnID[gIx]; mKz = UDB.UDB21Syudan.L2MnKz[gIx]; }
					if (ln == 2) { mID = UDB.UDB21Syudan.L3MnID[gIx]; mKz = UDB.UDB21Syudan.L3MnKz[gIx]; }
					if (ln == 3) { mID = UDB.UDB21Syudan.L4MnID[gIx]; mKz = UDB.UDB21Syudan.L4MnKz[gIx]; }
					short mIx = (short)Array.IndexOf(UDB.UDB20Monster.ID, mID);
					if (mID <= 0 || mKz <= 0 || mIx <= -1) { continue; }
					// A line holds at most 9 monsters (battle slots 1 to 9); the count is drawn from 1
					// to the group's number.
					if (mKz > 9) { mKz = 9; }
					lnID[wLine] = mID;
					lnIx[wLine] = mIx;
					lnKz[wLine] = CRan.CreRan(1, mKz);
					lnNn[wLine] = (short)(UDB.UDB20Monster.Lv[mIx] + UDB.UDB20Monster.Int[mIx]);
					lnSW[wLine] = 0;
					wLine++;
				}

				//先制・友好
				short wSpc = 0;
				if (GenSW <= 1)
				{
					short wRan = CRan.CreRan(1, 100);
					if (wRan <= 10) { wSpc = 3; }
					else if (wRan <= 20) { wSpc = 1; }
					else if (wRan <= 30) { wSpc = 2; }
				}

				//宝箱
				short[] wItem = new short[] {0,0,0};
				short wItCnt = 0;
				short wTrIx = -1;
				for (short ln = 0; ln < wLine; ln++)
				{
					short mIx = lnIx[ln];
					if (wTrIx <= -1 || UDB.UDB20Monster.Lv[mIx] > UDB.UDB20Monster.Lv[wTrIx]) { wTrIx = mIx; }
					short[] wTReID = new short[] {UDB.UDB20Monster.TRe1ID[mIx],UDB.UDB20Monster.TRe2ID[mIx],UDB.UDB20Monster.TRe3ID[mIx],UDB.UDB20Monster.TRe4ID[mIx],UDB.UDB20Monster.TRe5ID[mIx],UDB.UDB20Monster.TRe6ID[mIx],UDB.UDB20Monster.TRe7ID[mIx],UDB.UDB20Monster.TRe8ID[mIx],UDB.UDB20Monster.TRe9ID[mIx]};
					short[] wTReRt = new short[] {UDB.UDB20Monster.TRe1Rate[mIx],UDB.UDB20Monster.TRe2Rate[mIx],UDB.UDB20Monster.TRe3Rate[mIx],UDB.UDB20Monster.TRe4Rate[mIx],UDB.UDB20Monster.TRe5Rate[mIx],UDB.UDB20Monster.TRe6Rate[mIx],UDB.UDB20Monster.TRe7Rate[mIx],UDB.UDB20Monster.TRe8Rate[mIx],UDB.UDB20Monster.TRe9Rate[mIx]};
					for (short i = 0; i < 9 && wItCnt < 3; i++)
					{
						if (wTReID[i] >= 1 && CRan.CreRan(1, 100) <= wTReRt[i]) { wItem[wItCnt] = wTReID[i]; wItCnt++; }
					}
				}
				short wTrap = 0;
				short wTrMnID = 0;
				if (wItCnt >= 1)
				{
					wTrMnID = UDB.UDB20Monster.ID[wTrIx];
					short[] wTrapRt = new short[] {UDB.UDB20Monster.Trap01[wTrIx],UDB.UDB20Monster.Trap02[wTrIx],UDB.UDB20Monster.Trap03[wTrIx],UDB.UDB20Monster.Trap04[wTrIx],UDB.UDB20Monster.Trap05[wTrIx],UDB.UDB20Monster.Trap06[wTrIx],UDB.UDB20Monster.Trap07[wTrIx],UDB.UDB20Monster.Trap08[wTrIx],UDB.UDB20Monster.Trap09[wTrIx],UDB.UDB20Monster.Trap10[wTrIx],
						UDB.UDB20Monster.Trap11[wTrIx],UDB.UDB20Monster.Trap12[wTrIx],UDB.UDB20Monster.Trap13[wTrIx],UDB.UDB20Monster.Trap14[wTrIx],UDB.UDB20Monster.Trap15[wTrIx],UDB.UDB20Monster.Trap16[wTrIx],UDB.UDB20Monster.Trap17[wTrIx],UDB.UDB20Monster.Trap18[wTrIx],UDB.UDB20Monster.Trap19[wTrIx],UDB.UDB20Monster.Trap20[wTrIx]};
					for (short i = 0; i < 20; i++)
					{
						if (wTrapRt[i] >= 1 && CRan.CreRan(1, 100) <= wTrapRt[i]) { wTrap = (short)(i + 1); break; }
					}
				}

				string wkStr = "" + wLine;
				for (short ln = 0; ln < 4; ln++) { wkStr = wkStr + "," + lnID[ln]; }
				for (short ln = 0; ln < 4; ln++) { wkStr = wkStr + "," + lnIx[ln]; }
				for (short ln = 0; ln < 4; ln++) { wkStr = wkStr + "," + lnKz[ln]; }
				wkStr = wkStr + "," + wItem[0] + "," + wItem[1] + "," + wItem[2] + "," + wTrap;
				wkStr = wkStr + "," + wSpc + "," + UDB.UDB21Syudan.ID[gIx];
				for (short ln = 0; ln < 4; ln++) { wkStr = wkStr + "," + lnNn[ln]; }
				for (short ln = 0; ln < 4; ln++) { wkStr = wkStr + "," + lnSW[ln]; }
				wkStr = wkStr + "," + wTrMnID;

				UDB.wkArea.wkAreaStr[0] = wkStr;
				UDB.wkArea.wkAreaInt[0] = 0;
		}

		//***************************************************************************
		// 前方の情報表示（GtInfo01～03）
		//***************************************************************************
		/// <summary>
		/// Writes what the party notices one step ahead into the first empty GtInfo line. 1 and 6 are
		/// monsters behind a door and in sight; 5, the next encounter close, needs enemy sense
		/// (Jad05); 2 pit, 3 dark zone, 7 spinner, 8 chute, 9 one-way exit, 10 anti-magic floor and 11
		/// warp need trap sense (Jad03). 4 is a hidden door of difficulty wkAreaInt[3]: the party's
		/// best search roll (as CTreasure's trap check, plus 20 under Jad04) finds it and answers 1 in
		/// wkAreaInt[3], or answers 0.
		/// </summary>
		private void DgnInfoDisp(short optSW)
		{
				string wkMsg = string.Empty;

				if (optSW == 4)
				{
					short ptIx = PtIdx();
					short wBest = -999;
					for (short i = 0; i < 6; i++)
					{
						short pcID = PtPcID(ptIx, i);
						if (pcID <= 0) { continue; }
						short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
						if (PcKoudou(pcIx) == 0) { continue; }
						string[] wHosIt = CKansu.ItemHosei(pcID).Split(',');
						string[] wHosSz = CKansu.SzkClsHosei(pcID).Split(',');
						short wTry = (short)(CDB.CDB01PC.Dex[pcIx] + CDB.CDB01PC.Qui[pcIx] + CDB.CDB01PC.Luc[pcIx]);
						wTry = (short)(wTry + short.Parse(wHosIt[1]) + short.Parse(wHosIt[2]) + short.Parse(wHosIt[10]));
						wTry = (short)(wTry - (short.Parse(wHosIt[51]) + short.Parse(wHosIt[52])));
						wTry = (short)((wTry / 3) + short.Parse(wHosSz[12]) + CRan.CreDiceZoro(2, 10));
						if (CDB.CDB01PC.Jad04[pcIx] >= 1) { wTry = (short)(wTry + 20); }
						if (wBest < wTry) { wBest = wTry; }
					}
					if (wBest >= UDB.wkArea.wkAreaInt[3])
					{
						InfoSet("隠し扉を見つけた");
						UDB.wkArea.wkAreaInt[3] = 1;
					}
					else
					{
						UDB.wkArea.wkAreaInt[3] = 0;
					}
					return;
				}

				if (optSW == 1) { wkMsg = "扉の向こうに何者かの気配がする"; }
				if (optSW == 6) { wkMsg = "前方に何者かがいる"; }
				if (optSW == 5 && PtJadChk(5) >= 1) { wkMsg = "魔物の気配が近づいている"; }
				if (PtJadChk(3) >= 1)
				{
					if (optSW == 2)  { wkMsg = "前方に落とし穴がある"; }
					if (optSW == 3)  { wkMsg = "前方は闇に包まれている"; }
					if (optSW == 7)  { wkMsg = "前方の床は回転する"; }
					if (optSW == 8)  { wkMsg = "前方にシュートがある"; }
					if (optSW == 9)  { wkMsg = "前方は一方通行だ"; }
					if (optSW == 10) { wkMsg = "前方は魔法を打ち消す場だ"; }
					if (optSW == 11) { wkMsg = "前方にワープがある"; }
				}
				if (wkMsg == string.Empty) { return; }
				InfoSet(wkMsg);
		}

		private void InfoSet(string wkMsg)
		{
				string[] wkNm = new string[] {"GtInfo01","GtInfo02","GtInfo03"};
				for (short i = 0; i < 3; i++)
				{
					GUIText wkGt = GameObject.Find(wkNm[i]).GetComponent<GUIText>();
					if (wkGt.text == null || wkGt.text == string.Empty)
					{
						wkGt.text = wkMsg;
						return;
					}
				}
		}

		//***************************************************************************
		// 拡大表示
		//***************************************************************************
		/// <summary>
		/// Wide view (KDB.DgnSikaiSW 1): the party window PNmWkW replaces PNmWk, as CEzyStatus
		/// tints it in that view.
		/// </summary>
		private void DgnWideDisp()
		{
				GameObject.Find("PNmWk").layer  = 0;
				GameObject.Find("PNmWkW").layer = 13;
		}

		//***************************************************************************
		// 扉
		//***************************************************************************
		/// <summary>
		/// 0: a hidden door found (CtrlSW 9: 11 opens it, 12 leaves it). 1: a locked door (CtrlSW
		/// 10: 11 goes to the keyhole menu, 12 leaves it). Both in the ladder frame with Cursor210 on
		/// "no". 2: the message frame with the arrow for the unlocking text (wkAreaStr[2]).
		/// </summary>
		private void DgnDoorSet(short optSW)
		{
				string wkMsg = string.Empty;
				if (optSW == 0)
				{
					wkMsg = wkMsg + "壁の一部が扉になっている。" + '\n';
					wkMsg = wkMsg + "隠し扉のようだ。" + '\n' + '\n';
					wkMsg = wkMsg + "　　　　　＊扉を開けますか？＊　　　　　";
				}
				if (optSW == 1)
				{
					wkMsg = wkMsg + "扉には鍵が掛かっている。" + '\n' + '\n';
					wkMsg = wkMsg + "　　　　　＊鍵を開けますか？＊　　　　　";
				}

				if (optSW <= 1)
				{
					GameObject.Find("Guit001").GetComponent<GUIText>().text = wkMsg;
					GameObject.Find("Guit002").GetComponent<GUIText>().text = "はい";
					GameObject.Find("Guit003").GetComponent<GUIText>().text = "いいえ";
					GameObject.Find("HashigoWaku").transform.position = new Vector3(0f, 100f, -100f);
					GameObject.Find("Cursor210").transform.position   = new Vector3(105f, 20f, -200f);
					GameObject.Find("SelectLine").transform.position  = new Vector3(0f, 66f, -110f);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GHa1Ps);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit002"), GHa2Ps);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit003"), GHa3Ps);
					GameObject.Find("HashigoWaku").layer = 13;
					GameObject.Find("SelectLine").layer  = 13;
					GameObject.Find("Cursor210").layer   = 13;
					GameObject.Find("Guit002").layer     = 13;
					GameObject.Find("Guit003").layer     = 13;
				}
				if (optSW == 2)
				{
					GameObject.Find("Guit001").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[2];
					GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100f, -100f);
					GameObject.Find("Arrow").transform.position     = new Vector3(0f, -70f, -150f);
					GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0, 0, 180);
					CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), EvMsgPs);
					GameObject.Find("EventWaku").layer = 13;
					GameObject.Find("Arrow").layer     = 13;
				}
				GameObject.Find("Guit001").layer  = 13;
				GameObject.Find("GtMoon").layer   = 12;
				GameObject.Find("GtInfo01").layer = 0;
				GameObject.Find("GtInfo02").layer = 0;
				GameObject.Find("GtInfo03").layer = 0;
		}

		private void DgnDoorDel()
		{
				GameObject.Find("HashigoWaku").layer = 0;
				GameObject.Find("EventWaku").layer   = 0;
				GameObject.Find("SelectLine").layer  = 0;
				GameObject.Find("Cursor210").layer   = 0;
				GameObject.Find("Arrow").layer       = 0;
				GameObject.Find("Arrow").transform.position = new Vector3(0f, 2000f, -150f);
				GameObject.Find("Guit001").layer = 0;
				GameObject.Find("Guit002").layer = 0;
				GameObject.Find("Guit003").layer = 0;
				GameObject.Find("Guit001").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("Guit002").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("Guit003").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtMoon").layer   = 13;
				GameObject.Find("GtInfo01").layer = 13;
				GameObject.Find("GtInfo02").layer = 13;
				GameObject.Find("GtInfo03").layer = 13;
		}

		//***************************************************************************
		// 鍵の掛かった扉
		//***************************************************************************
		/// <summary>
		/// Keyhole menu (CtrlSW 21), Cursor270 rows 218/138/58: 21 pick the lock, 22 unlock by magic,
		/// 23 leave.
		/// </summary>
		private void DgnKeyDoorSet()
		{
				GameObject.Find("Guit001").GetComponent<GUIText>().text = "鍵穴がある。どうしますか？";
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GKeyTl);
				GameObject.Find(PcMnNm[0]).GetComponent<GUIText>().text = "鍵をこじ開ける";
				GameObject.Find(PcMnNm[1]).GetComponent<GUIText>().text = "魔法で鍵を開ける";
				GameObject.Find(PcMnNm[2]).GetComponent<GUIText>().text = "立ち去る";
				for (short i = 0; i < 3; i++)
				{
					CPositionSet.GUItextPositionSetTantai(GameObject.Find(PcMnNm[i]), new Vector2(320, 538 - 80 * i));
					GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
					GameObject.Find(PcMnNm[i]).layer = 13;
				}
				GameObject.Find("Cursor270").transform.position = new Vector3(-160f, 218f, -130f);
				GameObject.Find("Cursor270").layer = 13;
				MenuWakuSet();
		}

		private void DgnKeyDoorDel()
		{
				for (short i = 0; i < 3; i++)
				{
					GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().text = string.Empty;
					GameObject.Find(PcMnNm[i]).layer = 0;
				}
				MenuWakuDel();
		}

		/// <summary>
		/// Who works on the lock (CtrlSW 22 for optSW 1, 23 for optSW 2, Cursor270): the party in
		/// GPcM01..06 and "back" in GPcM07. Members who cannot act, and for magic those who do not
		/// know unlock spell 190, are silenced or lack its MP, are shown in KDB.Iro[4] and cannot be
		/// chosen.
		/// </summary>
		private void DgnKeyDoorSetPcMember(short optSW)
		{
				if (optSW == 1) { GameObject.Find("Guit001").GetComponent<GUIText>().text = "誰が鍵を開けますか？"; }
				if (optSW == 2) { GameObject.Find("Guit001").GetComponent<GUIText>().text = "誰が魔法を唱えますか？"; }
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), GKeyTl);
				PcListSet(optSW, 320, 538);
				GameObject.Find("Cursor270").transform.position = new Vector3(-160f, 218f, -130f);
				GameObject.Find("Cursor270").layer = 13;
				MenuWakuSet();
		}

		private void DgnKeyDoorDelPcMember()
		{
				PcListDel();
				MenuWakuDel();
		}

		/// <summary>
		/// PCID picks the lock of difficulty wkAreaInt[3]: (Dex+Qui+Luc with item bonuses)/3 plus the
		/// race and class trap bonus plus 2d10, as CTreasure's trap work. Leaves "result,rounds" in
		/// wkAreaStr[1] (0 opened, 1 failed; 3 to 5 rounds of the animation) and the opening line of
		/// the text in wkAreaStr[2].
		/// </summary>
		private void DgnKeyDoorSuccess(short PCID)
		{
				short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
				string[] wHosIt = CKansu.ItemHosei(PCID).Split(',');
				string[] wHosSz = CKansu.SzkClsHosei(PCID).Split(',');
				short wTry = (short)(CDB.CDB01PC.Dex[pcIx] + CDB.CDB01PC.Qui[pcIx] + CDB.CDB01PC.Luc[pcIx]);
				wTry = (short)(wTry + short.Parse(wHosIt[1]) + short.Parse(wHosIt[2]) + short.Parse(wHosIt[10]));
				wTry = (short)(wTry - (short.Parse(wHosIt[51]) + short.Parse(wHosIt[52])));
				wTry = (short)((wTry / 3) + short.Parse(wHosSz[12]) + CRan.CreDiceZoro(2, 10));

				short wRes = 1;
				if (wTry >= UDB.wkArea.wkAreaInt[3]) { wRes = 0; }
				UDB.wkArea.wkAreaStr[1] = wRes + "," + CRan.CreRan(3, 5);
				UDB.wkArea.wkAreaStr[2] = CDB.CDB01PC.Name[pcIx] + "は鍵穴を探っている";
		}

		//***************************************************************************
		// 友好的な一団
		//***************************************************************************
		/// <summary>
		/// A friendly group (field 17 of the encounter is 3): the menu under Cursor420 at y 140/60/-20,
		/// GYk002 fight (131), GYk003 leave (132), GYk004 negotiate (133), named by the first line.
		/// </summary>
		private void DgnYukouSet()
		{
				string[] wEnc = UDB.wkArea.wkAreaStr[0].Split(',');
				short mIx = short.Parse(wEnc[5]);
				string wNm = string.Empty;
				if (mIx >= 0)
				{
					wNm = UDB.UDB20Monster.FName[mIx];
					if (short.Parse(wEnc[23]) >= 1) { wNm = UDB.UDB20Monster.KName[mIx]; }
				}
				YkTitle = "友好的な" + wNm + "の一団に出会った";
				NegoNG  = 0;

				GameObject.Find("GtEncount").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
				GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100f, -100f);
				GameObject.Find("EventWaku").layer = 13;
				GameObject.Find("GtMoon").layer   = 12;
				GameObject.Find("GtInfo01").layer = 0;
				GameObject.Find("GtInfo02").layer = 0;
				GameObject.Find("GtInfo03").layer = 0;
				YukouMenuSet();
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, 140f, -200f);
				GameObject.Find("Cursor420").layer = 13;
		}

		private void DgnYukouVisible()
		{
				string[] wkNm = new string[] {"GYk001","GYk002","GYk003","GYk004"};
				for (short i = 0; i < 4; i++)
				{
					GameObject.Find(wkNm[i]).GetComponent<GUIText>().text = string.Empty;
					GameObject.Find(wkNm[i]).layer = 0;
				}
				GameObject.Find("EventWaku").layer = 0;
				GameObject.Find("Cursor420").layer = 0;
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, 2000f, -200f);
				GameObject.Find("GtMoon").layer   = 13;
				GameObject.Find("GtInfo01").layer = 13;
				GameObject.Find("GtInfo02").layer = 13;
				GameObject.Find("GtInfo03").layer = 13;
		}

		// Negotiation is offered while it has not failed with this group and someone can act.
		private void YukouMenuSet()
		{
				GameObject.Find("GYk001").GetComponent<GUIText>().text = YkTitle;
				GameObject.Find("GYk002").GetComponent<GUIText>().text = "戦う";
				GameObject.Find("GYk003").GetComponent<GUIText>().text = "立ち去る";
				GameObject.Find("GYk004").GetComponent<GUIText>().text = "交渉する";
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk001"), GYkTl);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk002"), new Vector2(480, 460));
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk003"), new Vector2(480, 380));
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GYk004"), new Vector2(480, 300));
				GameObject.Find("GYk002").GetComponent<GUIText>().material.color = KDB.Iro[0];
				GameObject.Find("GYk003").GetComponent<GUIText>().material.color = KDB.Iro[0];
				GameObject.Find("GYk004").GetComponent<GUIText>().material.color = KDB.Iro[0];

				short ptIx = PtIdx();
				short wOK = 0;
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					if (PcKoudou((short)Array.IndexOf(CDB.CDB01PC.ID, pcID)) == 1) { wOK = 1; }
				}
				if (NegoNG == 1 || wOK == 0)
				{
					GameObject.Find("GYk004").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				GameObject.Find("GYk001").layer = 13;
				GameObject.Find("GYk002").layer = 13;
				GameObject.Find("GYk003").layer = 13;
				GameObject.Find("GYk004").layer = 13;
		}

		/// <summary>
		/// Who negotiates (CtrlSW 7): the party in GPcM01..06 under Cursor420 at y 215 down by 80,
		/// "back" (140) in GPcM07.
		/// </summary>
		private void DgnNegotiationSet()
		{
				GameObject.Find("GYk001").GetComponent<GUIText>().text = "誰が交渉しますか？";
				GameObject.Find("GYk002").layer = 0;
				GameObject.Find("GYk003").layer = 0;
				GameObject.Find("GYk004").layer = 0;
				GameObject.Find("GYk002").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GYk003").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GYk004").GetComponent<GUIText>().text = string.Empty;
				PcListSet(3, 480, 535);
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, 215f, -200f);
		}

		/// <summary>
		/// PCID negotiates: (Luc + Int with item bonuses)/2 + level + 2d10 against the strongest
		/// monster's level + Int + 2d10. Agreed: the group hands over gold (GPMin..GPMax of each line)
		/// to PCID and leaves, wkAreaInt[2] 0. Refused: wkAreaInt[2] 1, back to the friendly menu
		/// without negotiation. The result shows in the message box (ErrText, ErrPoint for CtrlSW 8).
		/// </summary>
		private void DgnNegotiationUse(short PCID)
		{
				short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, PCID);
				string[] wHosIt = CKansu.ItemHosei(PCID).Split(',');
				string[] wEnc = UDB.wkArea.wkAreaStr[0].Split(',');

				short wPc = (short)((CDB.CDB01PC.Luc[pcIx] + short.Parse(wHosIt[10]) + CDB.CDB01PC.Int[pcIx] + short.Parse(wHosIt[5])) / 2);
				wPc = (short)(wPc + CDB.CDB01PC.Lv[pcIx] + CRan.CreDiceZoro(2, 10));
				short wMn = 0;
				int wGP = 0;
				for (short ln = 0; ln < 4; ln++)
				{
					short mIx = short.Parse(wEnc[ln + 5]);
					if (mIx <= -1) { continue; }
					short wNn = (short)(UDB.UDB20Monster.Lv[mIx] + UDB.UDB20Monster.Int[mIx]);
					if (wMn < wNn) { wMn = wNn; }
					wGP = wGP + CRan.CreRan(UDB.UDB20Monster.GPMin[mIx], UDB.UDB20Monster.GPMax[mIx]);
				}
				wMn = (short)(wMn + CRan.CreDiceZoro(2, 10));

				string wkMsg = CDB.CDB01PC.Name[pcIx] + "は交渉を持ちかけた" + '\n' + '\n';
				if (wPc >= wMn)
				{
					CDB.CDB01PC.GP[pcIx] = CDB.CDB01PC.GP[pcIx] + wGP;
					wkMsg = wkMsg + "交渉は成立した" + '\n' + wGP + "ゴールドを受け取った";
					UDB.wkArea.wkAreaInt[2] = 0;
				}
				else
				{
					wkMsg = wkMsg + "交渉は決裂した";
					NegoNG = 1;
					UDB.wkArea.wkAreaInt[2] = 1;
				}

				PcListDel();
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
				GameObject.Find("ErrText").GetComponent<GUIText>().enabled = true;
				GameObject.Find("ErrText").GetComponent<GUIText>().text = wkMsg;
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
				GameObject.Find("ErrCube").transform.position  = new Vector3(0f, 65f, 120f);
				GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
				GameObject.Find("ErrCube").GetComponent<Renderer>().enabled  = true;
				GameObject.Find("ErrPoint").GetComponent<Renderer>().enabled = true;
		}

		// Closes the member list and the result box and puts the friendly menu back, cursor on "leave".
		private void DgnNegotiationVisible()
		{
				PcListDel();
				GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
				GameObject.Find("ErrText").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("ErrText").GetComponent<GUIText>().enabled = false;
				GameObject.Find("ErrCube").GetComponent<Renderer>().enabled  = false;
				GameObject.Find("ErrPoint").GetComponent<Renderer>().enabled = false;
				YukouMenuSet();
				GameObject.Find("Cursor420").transform.position = new Vector3(0f, 60f, -200f);
		}

		/// <summary>
		/// After a friendly group: ISW 1 (fought it) may turn each good member (Seikak 1) evil, ISW 2
		/// (left it) may turn each evil member (3) good, 30% each; the party's alignment is then
		/// counted again as CCamp does.
		/// </summary>
		private void DgnSeikakuHenka(short ISW)
		{
				short ptIx = PtIdx();
				short[] seiSU = new short[3];
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
					if (ISW == 1 && CDB.CDB01PC.Seikak[pcIx] == 1 && CRan.CreRan(1, 100) <= 30) { CDB.CDB01PC.Seikak[pcIx] = 3; }
					else if (ISW == 2 && CDB.CDB01PC.Seikak[pcIx] == 3 && CRan.CreRan(1, 100) <= 30) { CDB.CDB01PC.Seikak[pcIx] = 1; }
					seiSU[CDB.CDB01PC.Seikak[pcIx] - 1]++;
				}
				CDB.CDB05Syozoku.PTSeikak[ptIx] = 4;
				if (seiSU[0] >= 1 && seiSU[2] == 0) { CDB.CDB05Syozoku.PTSeikak[ptIx] = 1; }
				if (seiSU[0] == 0 && seiSU[2] == 0) { CDB.CDB05Syozoku.PTSeikak[ptIx] = 2; }
				if (seiSU[0] == 0 && seiSU[2] >= 1) { CDB.CDB05Syozoku.PTSeikak[ptIx] = 3; }
		}

		//***************************************************************************
		// 状態変化・落下・全滅
		//***************************************************************************
		// One step's tick of the party's states: the same tick Btl runs each battle round (timed
		// states and spells run down, poison and regeneration, death at 0 HP).
		private void DgnJtyHenka()
		{
				Btl.BtlJtyHenkaPC();
		}

		/// <summary>
		/// Thrown out of the tower (above floor 1): unless someone levitates (Jad02), each living
		/// member falls (floor-1)*10 + 2d10; one at 0 HP dies (Jty07) with the death penalty.
		/// </summary>
		private void DgnKutyuDmg()
		{
				short ptIx = PtIdx();
				short wFr  = CDB.CDB05Syozoku.FloorID[ptIx];
				if (wFr <= 1) { return; }
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					if (CDB.CDB01PC.Jad02[Array.IndexOf(CDB.CDB01PC.ID, pcID)] >= 1) { return; }
				}
				short wHit = 0;
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
					if (CDB.CDB01PC.Jty07[pcIx] >= 1 || CDB.CDB01PC.Jty08[pcIx] >= 1 || CDB.CDB01PC.Jty09[pcIx] >= 1) { continue; }
					if (CDB.CDB01PC.NowHP[pcIx] <= 0) { continue; }
					wHit = 1;
					CDB.CDB01PC.NowHP[pcIx] = (short)(CDB.CDB01PC.NowHP[pcIx] - ((wFr - 1) * 10 + CRan.CreDiceZoro(2, 10)));
					if (CDB.CDB01PC.NowHP[pcIx] <= 0)
					{
						CDB.CDB01PC.NowHP[pcIx] = 0;
						CDB.CDB01PC.Jty07[pcIx] = 1;
						CKansu2.DeathPenalty(pcID, 0);
					}
				}
				if (wHit == 1)
				{
					GameObject.Find("SEPlayer").SendMessage("SE26Play");
				}
		}

		/// <summary>
		/// wkAreaInt[0] 1 when no member can go on (0 HP, paralysed, stone, dead, ash or lost), as
		/// CTreasure1.TreZenmetuChk counts; otherwise 0.
		/// </summary>
		private void DgnZenmetuChk()
		{
				short ptIx = PtIdx();
				short wPtNum = 0;
				short wDead  = 0;
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					wPtNum++;
					short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
					if (CDB.CDB01PC.NowHP[pcIx] <= 0 || CDB.CDB01PC.Jty05[pcIx] >= 1 || CDB.CDB01PC.Jty06[pcIx] >= 1 ||
					    CDB.CDB01PC.Jty07[pcIx] >= 1 || CDB.CDB01PC.Jty08[pcIx] >= 1 || CDB.CDB01PC.Jty09[pcIx] >= 1)
					{
						wDead++;
					}
				}
				UDB.wkArea.wkAreaInt[0] = 0;
				if (wPtNum <= wDead) { UDB.wkArea.wkAreaInt[0] = 1; }
		}

		// Forced wipe-out (in the rock, a fall): every member not yet dead, ash or lost dies, before
		// CZenmetu.ZenmetuSet takes the party.
		private void DgnKyoseiZenmetu()
		{
				short ptIx = PtIdx();
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
					if (CDB.CDB01PC.Jty07[pcIx] >= 1 || CDB.CDB01PC.Jty08[pcIx] >= 1 || CDB.CDB01PC.Jty09[pcIx] >= 1) { continue; }
					CDB.CDB01PC.NowHP[pcIx] = 0;
					CDB.CDB01PC.Jty07[pcIx] = 1;
					CKansu2.DeathPenalty(pcID, 0);
				}
		}

		//***************************************************************************
		// 場面移動
		//***************************************************************************
		// Leaving for the AutoMapping scene: the enlarged map goes back and the info lines are cleared.
		private void DgnToAutoMapDisp()
		{
				GameObject.Find("EzMaN").transform.position = new Vector3(430f, 353f, 190f);
				GameObject.Find("EzMaN").layer = 0;
				GameObject.Find("EzMap").layer = 13;
				GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
		}

		/// <summary>
		/// The party is back in town: the day passes (SW[6] hour steps to 0, SW[4] day + 1 within
		/// 0..350, OneDayProc) and its place becomes -1/-1/-1 facing 0, the mark of a party not on a
		/// floor. The party stays current (SW[3]) for the town's lost-member check. Data only, so it
		/// also serves PcStatus01's return spell.
		/// </summary>
		private void DgnToTown()
		{
				short ptIx = PtIdx();
				CDB.CDB50ETC.SW[6] = 0;
				CDB.CDB50ETC.SW[4]++;
				CKansu.OneDayProc(1);
				if (CDB.CDB50ETC.SW[4] > 350) { CDB.CDB50ETC.SW[4] = 0; }

				CDB.CDB05Syozoku.FloorID[ptIx] = -1;
				CDB.CDB05Syozoku.FloorX[ptIx]  = -1;
				CDB.CDB05Syozoku.FloorY[ptIx]  = -1;
				CDB.CDB05Syozoku.FloorMk[ptIx] = 0;
		}

		//***************************************************************************
		// 補助
		//***************************************************************************
		private short PtIdx()
		{
				return (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		}

		private short PtPcID(short ptIx, short i)
		{
				if (i == 0) { return CDB.CDB05Syozoku.PC01[ptIx]; }
				if (i == 1) { return CDB.CDB05Syozoku.PC02[ptIx]; }
				if (i == 2) { return CDB.CDB05Syozoku.PC03[ptIx]; }
				if (i == 3) { return CDB.CDB05Syozoku.PC04[ptIx]; }
				if (i == 4) { return CDB.CDB05Syozoku.PC05[ptIx]; }
				return CDB.CDB05Syozoku.PC06[ptIx];
		}

		// 1 when the member can act: HP left and not asleep, afraid, paralysed, stone, dead, ash or lost.
		private short PcKoudou(short pcIx)
		{
				if (CDB.CDB01PC.NowHP[pcIx] <= 0) { return 0; }
				if (CDB.CDB01PC.Jty01[pcIx] >= 1 || CDB.CDB01PC.Jty03[pcIx] >= 1 || CDB.CDB01PC.Jty05[pcIx] >= 1 ||
				    CDB.CDB01PC.Jty06[pcIx] >= 1 || CDB.CDB01PC.Jty07[pcIx] >= 1 || CDB.CDB01PC.Jty08[pcIx] >= 1 ||
				    CDB.CDB01PC.Jty09[pcIx] >= 1) { return 0; }
				return 1;
		}

		// 1 when a member of the party is under Jad03 (trap sense) or Jad05 (enemy sense).
		private short PtJadChk(short JadNo)
		{
				short ptIx = PtIdx();
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					if (pcID <= 0) { continue; }
					short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
					if (JadNo == 3 && CDB.CDB01PC.Jad03[pcIx] >= 1) { return 1; }
					if (JadNo == 5 && CDB.CDB01PC.Jad05[pcIx] >= 1) { return 1; }
				}
				return 0;
		}

		/// <summary>
		/// The party in GPcM01..06 (name, class, state; MP for magic) from (wX, wY) down by 80, "back"
		/// in GPcM07. optSW 1 lock picking and 3 negotiation take anyone who can act; 2 magic also
		/// needs spell 190 learnt, its MP and no silence (Jty02). Others are KDB.Iro[4].
		/// </summary>
		private void PcListSet(short optSW, float wX, float wY)
		{
				short ptIx = PtIdx();
				short mzIx = (short)Array.IndexOf(UDB.UDB05Action.ID, 190);
				for (short i = 0; i < 6; i++)
				{
					short pcID = PtPcID(ptIx, i);
					string wkStr = "（─）";
					short wOK = 0;
					if (pcID >= 1)
					{
						short pcIx = (short)Array.IndexOf(CDB.CDB01PC.ID, pcID);
						wkStr = (CDB.CDB01PC.Name[pcIx] + "　　　　　　　　").Substring(0, 8) + " " + CKansu.PcSzkClsStr(pcID, 0) + "【" + CKansu.PcJyotaiStr(pcID) + "】";
						wOK = PcKoudou(pcIx);
						if (optSW == 2)
						{
							wkStr = wkStr + " MP" + CDB.CDB01PC.NowMP[pcIx];
							if (mzIx <= -1 || CKansu.UseMagicCheck(pcID, 190) == 0 || CDB.CDB01PC.Jty02[pcIx] >= 1 ||
							    CDB.CDB01PC.NowMP[pcIx] < UDB.UDB05Action.UseMP[mzIx]) { wOK = 0; }
						}
					}
					GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().text = wkStr;
					CPositionSet.GUItextPositionSetTantai(GameObject.Find(PcMnNm[i]), new Vector2(wX, wY - 80 * i));
					GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().material.color = KDB.Iro[4];
					if (wOK == 1) { GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().material.color = KDB.Iro[0]; }
					GameObject.Find(PcMnNm[i]).layer = 13;
				}
				GameObject.Find(PcMnNm[6]).GetComponent<GUIText>().text = "戻る";
				CPositionSet.GUItextPositionSetTantai(GameObject.Find(PcMnNm[6]), new Vector2(wX, wY - 480));
				GameObject.Find(PcMnNm[6]).GetComponent<GUIText>().material.color = KDB.Iro[0];
				GameObject.Find(PcMnNm[6]).layer = 13;
		}

		private void PcListDel()
		{
				for (short i = 0; i < 7; i++)
				{
					GameObject.Find(PcMnNm[i]).GetComponent<GUIText>().text = string.Empty;
					GameObject.Find(PcMnNm[i]).layer = 0;
				}
		}

		// Frame, title (Guit001) and dimmed moon of the keyhole menus.
		private void MenuWakuSet()
		{
				GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100f, -100f);
				GameObject.Find("EventWaku").layer = 13;
				GameObject.Find("Guit001").layer   = 13;
				GameObject.Find("GtMoon").layer    = 12;
				GameObject.Find("GtInfo01").layer  = 0;
				GameObject.Find("GtInfo02").layer  = 0;
				GameObject.Find("GtInfo03").layer  = 0;
		}

		private void MenuWakuDel()
		{
				GameObject.Find("Guit001").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("Guit001").layer   = 0;
				GameObject.Find("EventWaku").layer = 0;
				GameObject.Find("Cursor270").layer = 0;
				GameObject.Find("Cursor270").transform.position = new Vector3(-160f, 2000f, -130f);
				GameObject.Find("GtMoon").layer    = 13;
				GameObject.Find("GtInfo01").layer  = 13;
				GameObject.Find("GtInfo02").layer  = 13;
				GameObject.Find("GtInfo03").layer  = 13;
		}
}
