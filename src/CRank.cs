/*
 * Builds and runs the party line-up screen for one party. It shows up to six members as rows of
 * GUIText: a front/back mark, a name/level/class block, an HP/MP/status block and a duty label. It
 * also moves the selection cursor, swaps members, flips front/back flags and exports button
 * rectangles. Member data comes from parallel arrays in CDB.CDB05Syozoku (party slots PC01–PC06,
 * FB flags and Tanto holders, found by PTID) and CDB.CDB01PC (stats, found by ID). The cursor cell
 * lives in KDB.PtRankPos and colours in KDB.Iro. RankChange's swap and RankChangeFB edit only the
 * party tables, so rows change on screen only when RankDispReady runs again.
 */
using UnityEngine;

/* ステータス画面 */
public class CRank : MonoBehaviour {
	/* グローバル変数の宣言 */
	private Vector2 GtPt0N = new Vector2(280, 590);

	/// <summary>
	/// Text anchors for row 1, one per column. L is at x 225 and this class only recolours it. M
	/// holds the front/back mark at 305, N the name block at 440, P the HP/MP/status block at 600
	/// and T the duty label at 730. RankDispPosSetting passes each to
	/// CPositionSet.GUItextPositionSetTantai together with the GUIText of the same suffix.
	/// </summary>
	private Vector2 GtPt1L = new Vector2(225, 530);
	private Vector2 GtPt1M = new Vector2(305, 530);
	/// <summary>
	/// N and P sit 4 higher than the other columns of their row (534 against 530), and every row
	/// repeats this offset; they share one y with each other, which RankChangeEffect relies on when
	/// it moves both with a single value.
	/// </summary>
	private Vector2 GtPt1N = new Vector2(440, 534);
	private Vector2 GtPt1P = new Vector2(600, 534);
	private Vector2 GtPt1T = new Vector2(730, 530);

	/// <summary>
	/// Each row is 80 below the previous one, giving 530, 450, 370, 290, 210, 130 for rows 1 to 6,
	/// so row n has y = 610 - 80n in columns L, M and T.
	/// </summary>
	private Vector2 GtPt2L = new Vector2(225, 450);
	private Vector2 GtPt2M = new Vector2(305, 450);
	private Vector2 GtPt2N = new Vector2(440, 454);
	private Vector2 GtPt2P = new Vector2(600, 454);
	private Vector2 GtPt2T = new Vector2(730, 450);

	private Vector2 GtPt3L = new Vector2(225, 370);
	private Vector2 GtPt3M = new Vector2(305, 370);
	private Vector2 GtPt3N = new Vector2(440, 374);
	private Vector2 GtPt3P = new Vector2(600, 374);
	private Vector2 GtPt3T = new Vector2(730, 370);

	private Vector2 GtPt4L = new Vector2(225, 290);
	private Vector2 GtPt4M = new Vector2(305, 290);
	private Vector2 GtPt4N = new Vector2(440, 294);
	private Vector2 GtPt4P = new Vector2(600, 294);
	private Vector2 GtPt4T = new Vector2(730, 290);

	private Vector2 GtPt5L = new Vector2(225, 210);
	private Vector2 GtPt5M = new Vector2(305, 210);
	private Vector2 GtPt5N = new Vector2(440, 214);
	private Vector2 GtPt5P = new Vector2(600, 214);
	private Vector2 GtPt5T = new Vector2(730, 210);

	private Vector2 GtPt6L = new Vector2(225, 130);
	private Vector2 GtPt6M = new Vector2(305, 130);
	private Vector2 GtPt6N = new Vector2(440, 134);
	private Vector2 GtPt6P = new Vector2(600, 134);
	private Vector2 GtPt6T = new Vector2(730, 130);

	/// <summary>
	/// Anchor for GuiPt7R, the single text placed below the six rows; RankDispDelete moves it
	/// off-screen together with the row texts.
	/// </summary>
	private Vector2 GtPtRt = new Vector2(480, 50);

	// 冒険者一覧ボタン
	private float[] BRnk1L = { 185,  65, 80, 80 };
	/// <summary>
	/// Rectangles are {x, y, width, height}, and the four of a row abut: L 185 + 80 = 265 where M
	/// starts, M 265 + 80 = 345 where N starts, N 345 + 340 = 685 where T starts, and T ends at 685
	/// + 90 = 775. A row therefore spans x 185 to 775.
	/// </summary>
	private float[] BRnk1M = { 265,  65, 80, 80 };
	private float[] BRnk1N = { 345,  65, 340, 80 };
	private float[] BRnk1T = { 685,  65, 90, 80 };

	/// <summary>
	/// Rows step down by 80 from y 65, so row n starts at 65 + 80(n - 1); unlike the GtPt text
	/// anchors, y grows toward the lower rows here.
	/// </summary>
	private float[] BRnk2L = { 185,  145, 80, 80 };
	private float[] BRnk2M = { 265,  145, 80, 80 };
	private float[] BRnk2N = { 345,  145, 340, 80 };
	private float[] BRnk2T = { 685,  145, 90, 80 };

	private float[] BRnk3L = { 185,  225, 80, 80 };
	private float[] BRnk3M = { 265,  225, 80, 80 };
	private float[] BRnk3N = { 345,  225, 340, 80 };
	private float[] BRnk3T = { 685,  225, 90, 80 };

	private float[] BRnk4L = { 185,  305, 80, 80 };
	private float[] BRnk4M = { 265,  305, 80, 80 };
	private float[] BRnk4N = { 345,  305, 340, 80 };
	private float[] BRnk4T = { 685,  305, 90, 80 };

	private float[] BRnk5L = { 185,  385, 80, 80 };
	private float[] BRnk5M = { 265,  385, 80, 80 };
	private float[] BRnk5N = { 345,  385, 340, 80 };
	private float[] BRnk5T = { 685,  385, 90, 80 };

	private float[] BRnk6L = { 185,  465, 80, 80 };
	private float[] BRnk6M = { 265,  465, 80, 80 };
	private float[] BRnk6N = { 345,  465, 340, 80 };
	private float[] BRnk6T = { 685,  465, 90, 80 };

	/// <summary>
	/// Full-width strip just under row 6 (465 + 80 = 545), with the same 590 span as a row;
	/// RankButtonPos sends it last in the first list, as its 25th rectangle.
	/// </summary>
	private float[] BRnRet = { 185, 545, 590, 80 };

	/// <summary>
	/// One rectangle per whole row, each the union of that row's four column rectangles (x 185,
	/// width 590); these open the second list RankButtonPos builds.
	/// </summary>
	private float[] BRnk1G = { 185,  65, 590, 80 };
	private float[] BRnk2G = { 185, 145, 590, 80 };
	private float[] BRnk3G = { 185, 225, 590, 80 };
	private float[] BRnk4G = { 185, 305, 590, 80 };
	private float[] BRnk5G = { 185, 385, 590, 80 };
	private float[] BRnk6G = { 185, 465, 590, 80 };

	/// <summary>
	/// Two-by-two grid of 170×80 cells at x 310 and 480 and y 180 and 260; they follow the six row
	/// strips as rectangles 7 to 10 of the second list.
	/// </summary>
	private float[] BpTnt1 = { 310, 180, 170, 80 };
	private float[] BpTnt2 = { 310, 260, 170, 80 };
	private float[] BpTnt3 = { 480, 180, 170, 80 };
	private float[] BpTnt4 = { 480, 260, 170, 80 };

	/****************************/
	/* 冒険者一覧表示(画面構築) */
	/****************************/
	private void RankDispReady(short wPtID) {
		// Fills the header and six rows for party wPtID by writing straight into GUIText objects
		// found by name, and returns nothing. Per-member strings are built into local arrays
		// first. Then every row is reset to its placeholder and base colour. Only rows whose
		// front/back mark was set are overwritten, so a short party leaves its lower rows showing
		// placeholders and rows left from a previous party do not persist.
		short ww1;
		string wLeft, wMain, wNext;
		// Per slot, wFB holds the mark for column M, wMstr the three-line N text, wPstr the
		// three-line P text, wTstr the duty label for T, and wStus the index into KDB.Iro used for
		// the row colour.
		string[] wFB = new string[6];

		string[] wMstr = new string[6];
		string[] wPstr = new string[6];
		string[] wTstr = new string[6];
		// wStus entries start at 0, so a member with no status flag set is coloured with index 0.
		short[] wStus = new short[6];

		//*** 冒険者一覧表示 ***
		ww1 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wPtID);

		// IndexOf gives -1 when no party has this ID; the method then returns before touching any
		// GUIText, leaving the screen as it was.
		if (ww1 == -1) {
			return;
		}

		// Flag 1 gives (Ｆ) and flag 2 gives (Ｂ); any other value leaves the entry null. A null
		// mark later decides that the row keeps its placeholder, whatever the slot holds.
		if (CDB.CDB05Syozoku.PC01FB[ww1] == 1) {
			wFB[0] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC01FB[ww1] == 2) {
			wFB[0] = "（Ｂ）";
		}
		if (CDB.CDB05Syozoku.PC02FB[ww1] == 1) {
			wFB[1] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC02FB[ww1] == 2) {
			wFB[1] = "（Ｂ）";
		}
		if (CDB.CDB05Syozoku.PC03FB[ww1] == 1) {
			wFB[2] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC03FB[ww1] == 2) {
			wFB[2] = "（Ｂ）";
		}
		if (CDB.CDB05Syozoku.PC04FB[ww1] == 1) {
			wFB[3] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC04FB[ww1] == 2) {
			wFB[3] = "（Ｂ）";
		}
		if (CDB.CDB05Syozoku.PC05FB[ww1] == 1) {
			wFB[4] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC05FB[ww1] == 2) {
			wFB[4] = "（Ｂ）";
		}
		if (CDB.CDB05Syozoku.PC06FB[ww1] == 1) {
			wFB[5] = "（Ｆ）";
		}
		if (CDB.CDB05Syozoku.PC06FB[ww1] == 2) {
			wFB[5] = "（Ｂ）";
		}
		// Walks slots 1 to 6 in order. PC01 to PC06 are parallel arrays indexed by the party's
		// position ww1, so the chain of ifs picks the array for slot ww2 + 1.
		for (var ww2 = 0; ww2 < 6; ww2++) {
			var wPCID = (short)0;
			if (ww2 == 0) {
				wPCID = CDB.CDB05Syozoku.PC01[ww1];
			}
			if (ww2 == 1) {
				wPCID = CDB.CDB05Syozoku.PC02[ww1];
			}
			if (ww2 == 2) {
				wPCID = CDB.CDB05Syozoku.PC03[ww1];
			}
			if (ww2 == 3) {
				wPCID = CDB.CDB05Syozoku.PC04[ww1];
			}
			if (ww2 == 4) {
				wPCID = CDB.CDB05Syozoku.PC05[ww1];
			}
			if (ww2 == 5) {
				wPCID = CDB.CDB05Syozoku.PC06[ww1];
			}

			//*** 空白の場合は該当なしで抜ける ***
			if (wPCID <= 0) {
				// Stops at the first slot whose ID is 0 or less, so later slots are not read even
				// if they hold an ID, and their string arrays stay null.
				break;
			}

			//*** 冒険者1人分の表示  ***
			var wCDBpt = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wPCID);   // 所属表からPC情報の参照番号の取得

			// wCDBpt maps the member ID to its index in the CDB01PC parallel arrays, and every
			// stat below is read at that index. The name is padded with nine full-width spaces and
			// cut to nine characters: a three-character name becomes those three plus six spaces,
			// and a twelve-character name loses its last three.
			wLeft = CDB.CDB01PC.Name[wCDBpt] + "　　　　　　　　　";
			wLeft = wLeft.Substring(0, 9);
			wLeft += '\n';
			// The second and third lines of the N block are Lv followed by the level, then the
			// text CKansu.PcSzkClsStr returns for this member ID with argument 2.
			wMain = "Lv" + CDB.CDB01PC.Lv[wCDBpt] + '\n';
			wNext = CKansu.PcSzkClsStr(wPCID, 2);

			wMstr[ww2] = wLeft + wMain + wNext;

			// ww3 becomes the digit count of the larger of MaxHP and MaxMP, from 1 up to 4, so the
			// HP and MP lines right-align their numbers to one width. Example: MaxHP 120 and MaxMP
			// 8 give ww3 = 3, because 120 > 99 while nothing exceeds 999.
			var ww3 = (short)1;         // HP上限値マックスの桁数
			if (CDB.CDB01PC.MaxHP[wCDBpt] > 9 && ww3 < 2) {
				ww3 = 2;
			}
			if (CDB.CDB01PC.MaxHP[wCDBpt] > 99 && ww3 < 3) {
				ww3 = 3;
			}
			if (CDB.CDB01PC.MaxHP[wCDBpt] > 999 && ww3 < 4) {
				ww3 = 4;
			}
			if (CDB.CDB01PC.MaxMP[wCDBpt] > 9 && ww3 < 2) {
				ww3 = 2;
			}
			if (CDB.CDB01PC.MaxMP[wCDBpt] > 99 && ww3 < 3) {
				ww3 = 3;
			}
			if (CDB.CDB01PC.MaxMP[wCDBpt] > 999 && ww3 < 4) {
				ww3 = 4;
			}

			// ww4 is the digit count of the value, and ww3 - ww4 half-width spaces go before it.
			// With ww3 = 3, NowHP 45 gets one space, giving ＨＰ： 45／. Only differences of 0 to 3
			// have a branch.
			var ww4 = (short)(string.Empty + CDB.CDB01PC.NowHP[wCDBpt]).Length;
			if (ww3 - ww4 == 0) {
				wLeft = "ＨＰ：" + CDB.CDB01PC.NowHP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 1) {
				wLeft = "ＨＰ： " + CDB.CDB01PC.NowHP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 2) {
				wLeft = "ＨＰ：  " + CDB.CDB01PC.NowHP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 3) {
				wLeft = "ＨＰ：   " + CDB.CDB01PC.NowHP[wCDBpt] + "／";
			}
			// The maximum after the slash pads the same way; MaxHP 120 with ww3 = 3 needs none,
			// completing ＨＰ： 45／120. The HP and MP slashes of one member line up because both
			// lines use that member's ww3.
			ww4 = (short)(string.Empty + CDB.CDB01PC.MaxHP[wCDBpt]).Length;
			if (ww3 - ww4 == 0) {
				wLeft += string.Empty + CDB.CDB01PC.MaxHP[wCDBpt];
			}
			if (ww3 - ww4 == 1) {
				wLeft += " " + CDB.CDB01PC.MaxHP[wCDBpt];
			}
			if (ww3 - ww4 == 2) {
				wLeft += "  " + CDB.CDB01PC.MaxHP[wCDBpt];
			}
			if (ww3 - ww4 == 3) {
				wLeft += "   " + CDB.CDB01PC.MaxHP[wCDBpt];
			}

			// MP uses the same ww3 as HP. With ww3 = 3, NowMP 8 and MaxMP 8 each get two spaces:
			// ＭＰ：  8／  8.
			ww4 = (short)(string.Empty + CDB.CDB01PC.NowMP[wCDBpt]).Length;
			if (ww3 - ww4 == 0) {
				wMain = "ＭＰ：" + CDB.CDB01PC.NowMP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 1) {
				wMain = "ＭＰ： " + CDB.CDB01PC.NowMP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 2) {
				wMain = "ＭＰ：  " + CDB.CDB01PC.NowMP[wCDBpt] + "／";
			}
			if (ww3 - ww4 == 3) {
				wMain = "ＭＰ：   " + CDB.CDB01PC.NowMP[wCDBpt] + "／";
			}

			ww4 = (short)(string.Empty + CDB.CDB01PC.MaxMP[wCDBpt]).Length;
			if (ww3 - ww4 == 0) {
				wMain += string.Empty + CDB.CDB01PC.MaxMP[wCDBpt];
			}
			if (ww3 - ww4 == 1) {
				wMain += " " + CDB.CDB01PC.MaxMP[wCDBpt];
			}
			if (ww3 - ww4 == 2) {
				wMain += "  " + CDB.CDB01PC.MaxMP[wCDBpt];
			}
			if (ww3 - ww4 == 3) {
				wMain += "   " + CDB.CDB01PC.MaxMP[wCDBpt];
			}

			// Later checks overwrite earlier ones, so when several flags are set, the last set one
			// in this order (up to 消失) decides both the label and the colour index. 昏睡, 沈黙 and 恐怖
			// keep index 0 like 正常, while the others use 6, 7, 8 or 9 into KDB.Iro.
			wNext = "正常";
			if (CDB.CDB01PC.Jty01[wCDBpt] > 0) {     // 状態異常：昏睡
				wNext = "昏睡";
				wStus[ww2] = 0;
			}
			if (CDB.CDB01PC.Jty02[wCDBpt] > 0) {     // 状態異常：沈黙
				wNext = "沈黙";
				wStus[ww2] = 0;
			}
			if (CDB.CDB01PC.Jty03[wCDBpt] > 0) {     // 状態異常：恐怖
				wNext = "恐怖";
				wStus[ww2] = 0;
			}
			if (CDB.CDB01PC.Jty04[wCDBpt] > 0) {     // 状態異常：猛毒
				wNext = "猛毒";
				wStus[ww2] = 6;
			}
			if (CDB.CDB01PC.Jty05[wCDBpt] > 0) {     // 状態異常：麻痺
				wNext = "麻痺";
				wStus[ww2] = 7;
			}
			if (CDB.CDB01PC.Jty06[wCDBpt] > 0) {     // 状態異常：石化
				wNext = "石化";
				wStus[ww2] = 8;
			}
			if (CDB.CDB01PC.Jty07[wCDBpt] > 0) {     // 状態異常：死亡
				wNext = "死亡";
				wStus[ww2] = 9;
			}
			if (CDB.CDB01PC.Jty08[wCDBpt] > 0) {     // 状態異常：灰化
				wNext = "灰化";
				wStus[ww2] = 9;
			}
			if (CDB.CDB01PC.Jty09[wCDBpt] > 0) {     // 状態異常：消失
				wNext = "消失";
				wStus[ww2] = 9;
			}

			// 状態： is three characters and each label two, so five full-width spaces are appended
			// and the result is cut to eight characters: 状態：正常 followed by three spaces.
			wNext = "状態：" + wNext + "　　　　　";
			wNext = wNext.Substring(0, 8);

			// The newlines end the HP and MP lines, so column P shows three lines (HP, MP,
			// status), matching the three lines of column N.
			wLeft += '\n';
			wMain += '\n';
			wPstr[ww2] = wLeft + wMain + wNext;

			// Column T defaults to a dash. Tanto1 and Tanto2 hold member IDs, and Tanto2 is
			// checked second, so a member named in both shows 識別担当.
			wTstr[ww2] = "───";
			if (CDB.CDB05Syozoku.Tanto1[ww1] == wPCID) {
				wTstr[ww2] = "罠担当";
			}
			if (CDB.CDB05Syozoku.Tanto2[ww1] == wPCID) {
				wTstr[ww2] = "識別担当";
			}
		}

		// The header shows the party name inside 【】 and is written whether or not any row has a
		// member.
		GameObject.Find("GuiPt0N").GetComponent<GUIText>().text = "【" + CDB.CDB05Syozoku.PTName[ww1] + "】";

		// 1行目デフォルト
		GameObject.Find("GuiPt1M").GetComponent<GUIText>().text = "（─）";
		// Placeholder for row 1. N and P keep a filled row's three-line shape (empty line, dashed
		// text, single space), so the dashes sit on the middle line. L receives no text anywhere
		// in this method.
		GameObject.Find("GuiPt1N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt1P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt1T").GetComponent<GUIText>().text = "───";

		// 2行目デフォルト
		GameObject.Find("GuiPt2M").GetComponent<GUIText>().text = "（─）";
		// Rows 2 to 6 get the same placeholders. All of them are written before the fill below, so
		// any row without a mark keeps its placeholder.
		GameObject.Find("GuiPt2N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt2P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt2T").GetComponent<GUIText>().text = "───";

		// 3行目デフォルト
		GameObject.Find("GuiPt3M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GuiPt3N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt3P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt3T").GetComponent<GUIText>().text = "───";

		// 4行目デフォルト
		GameObject.Find("GuiPt4M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GuiPt4N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt4P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt4T").GetComponent<GUIText>().text = "───";

		// 5行目デフォルト
		GameObject.Find("GuiPt5M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GuiPt5N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt5P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt5T").GetComponent<GUIText>().text = "───";

		// 6行目デフォルト
		GameObject.Find("GuiPt6M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GuiPt6N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GuiPt6P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GuiPt6T").GetComponent<GUIText>().text = "───";

		// 文字色を白（未選択色）色に設定
		GameObject.Find("GuiPt1L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		// All thirty row texts, L included, take KDB.Iro[4] first; populated rows are recoloured
		// by status further down, and this reset also clears any highlight RankChange applied.
		GameObject.Find("GuiPt1M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt1N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt1P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt1T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt2L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt2T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt3L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt3T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt4L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt4T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt5L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt5T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		GameObject.Find("GuiPt6L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		GameObject.Find("GuiPt6T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

		//*** 冒険者情報を[GUItext]に設定  ***
		if (wFB[0] != null && wFB[0] != string.Empty) {
			// A row is filled only when its slot's mark was set, meaning its FB flag was 1 or 2.
			// Its five texts then take the colour KDB.Iro[wStus] chosen from the member's status.
			GameObject.Find("GuiPt1M").GetComponent<GUIText>().text = wFB[0];
			GameObject.Find("GuiPt1N").GetComponent<GUIText>().text = wMstr[0];
			GameObject.Find("GuiPt1P").GetComponent<GUIText>().text = wPstr[0];
			GameObject.Find("GuiPt1T").GetComponent<GUIText>().text = wTstr[0];
			GameObject.Find("GuiPt1L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[0]];
			GameObject.Find("GuiPt1M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[0]];
			GameObject.Find("GuiPt1N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[0]];
			GameObject.Find("GuiPt1P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[0]];
			GameObject.Find("GuiPt1T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[0]];
		}
		// Rows 2 to 6 apply the same test, each to its own slot index 1 to 5 of the local arrays.
		if (wFB[1] != null && wFB[1] != string.Empty) {
			GameObject.Find("GuiPt2M").GetComponent<GUIText>().text = wFB[1];
			GameObject.Find("GuiPt2N").GetComponent<GUIText>().text = wMstr[1];
			GameObject.Find("GuiPt2P").GetComponent<GUIText>().text = wPstr[1];
			GameObject.Find("GuiPt2T").GetComponent<GUIText>().text = wTstr[1];
			GameObject.Find("GuiPt2L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[1]];
			GameObject.Find("GuiPt2M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[1]];
			GameObject.Find("GuiPt2N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[1]];
			GameObject.Find("GuiPt2P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[1]];
			GameObject.Find("GuiPt2T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[1]];
		}
		if (wFB[2] != null && wFB[2] != string.Empty) {
			GameObject.Find("GuiPt3M").GetComponent<GUIText>().text = wFB[2];
			GameObject.Find("GuiPt3N").GetComponent<GUIText>().text = wMstr[2];
			GameObject.Find("GuiPt3P").GetComponent<GUIText>().text = wPstr[2];
			GameObject.Find("GuiPt3T").GetComponent<GUIText>().text = wTstr[2];
			GameObject.Find("GuiPt3L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[2]];
			GameObject.Find("GuiPt3M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[2]];
			GameObject.Find("GuiPt3N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[2]];
			GameObject.Find("GuiPt3P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[2]];
			GameObject.Find("GuiPt3T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[2]];
		}
		if (wFB[3] != null && wFB[3] != string.Empty) {
			GameObject.Find("GuiPt4M").GetComponent<GUIText>().text = wFB[3];
			GameObject.Find("GuiPt4N").GetComponent<GUIText>().text = wMstr[3];
			GameObject.Find("GuiPt4P").GetComponent<GUIText>().text = wPstr[3];
			GameObject.Find("GuiPt4T").GetComponent<GUIText>().text = wTstr[3];
			GameObject.Find("GuiPt4L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[3]];
			GameObject.Find("GuiPt4M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[3]];
			GameObject.Find("GuiPt4N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[3]];
			GameObject.Find("GuiPt4P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[3]];
			GameObject.Find("GuiPt4T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[3]];
		}
		if (wFB[4] != null && wFB[4] != string.Empty) {
			GameObject.Find("GuiPt5M").GetComponent<GUIText>().text = wFB[4];
			GameObject.Find("GuiPt5N").GetComponent<GUIText>().text = wMstr[4];
			GameObject.Find("GuiPt5P").GetComponent<GUIText>().text = wPstr[4];
			GameObject.Find("GuiPt5T").GetComponent<GUIText>().text = wTstr[4];
			GameObject.Find("GuiPt5L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[4]];
			GameObject.Find("GuiPt5M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[4]];
			GameObject.Find("GuiPt5N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[4]];
			GameObject.Find("GuiPt5P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[4]];
			GameObject.Find("GuiPt5T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[4]];
		}
		if (wFB[5] != null && wFB[5] != string.Empty) {
			GameObject.Find("GuiPt6M").GetComponent<GUIText>().text = wFB[5];
			GameObject.Find("GuiPt6N").GetComponent<GUIText>().text = wMstr[5];
			GameObject.Find("GuiPt6P").GetComponent<GUIText>().text = wPstr[5];
			GameObject.Find("GuiPt6T").GetComponent<GUIText>().text = wTstr[5];
			GameObject.Find("GuiPt6L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[5]];
			GameObject.Find("GuiPt6M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[5]];
			GameObject.Find("GuiPt6N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[5]];
			GameObject.Find("GuiPt6P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[5]];
			GameObject.Find("GuiPt6T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wStus[5]];
		}
	}

	/**********************************/
	/* 冒険者一覧表示(表示位置設定)   */
	/*                                */
	/* パラメータ                     */
	/* 表示切替,パーティーID          */
	/**********************************/
	private void RankDispPosSetting(string HikStr) {
		// HikStr is "switch,partyID", for example "1,3". A field that is not a number makes
		// short.Parse throw, and a string with no comma makes ww1[1] throw
		// IndexOutOfRangeException.
		string[] ww1 = HikStr.Split(',');
		// cHikSW picks which frames move, and cPtID is used only for cursor placement; no text or
		// colour is written here, so row contents come from RankDispReady.
		short cHikSW = short.Parse(ww1[0]);
		short cPtID = short.Parse(ww1[1]);

		//*** 枠の表示切替 ***
		if (cHikSW == 0) {
			// Switches 0 and 1 differ in which frames are sent to z 100, the same depth
			// RankDispDelete uses to put frames away. Both bring TitleWk180 to y 295, z -101, but
			// only switch 0 resets its layer. Any other switch value moves no frame but still
			// places the cursor and the texts.
			GameObject.Find("SakabaHaikei").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("SakabaWaku").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("PNmWk").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("CampWaku").transform.position = new Vector3(0, 0, -100);
			GameObject.Find("TitleWk180").transform.position = new Vector3(0, 295, -101);
			GameObject.Find("TitleWk180").layer = 0;
		}
		// Switch 1 brings RankWaku forward, the frame RankDispDelete parks again with its switch
		// 2. The CampWaku frame that switch 0 brings forward pairs with delete switch 1.
		if (cHikSW == 1) {
			GameObject.Find("CampWaku").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("SelectWaku").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("PNmWk").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("Cursor170").transform.position = new Vector3(0, 0, 100);
			GameObject.Find("RankWaku").transform.position = new Vector3(0, 0, -100);
			GameObject.Find("TitleWk180").transform.position = new Vector3(0, 295, -101);
		}

		//*** 冒険者一覧カーソル設置 ***
		RankDispCursorSetDown(cPtID);

		//*** [GUItext]の表示位置を設定 ***
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt0N"), GtPt0N);
		// The cursor was placed just above by RankDispCursorSetDown, which may move KDB.PtRankPos
		// down past empty rows, as far as 25. Each text here takes the anchor field with its own
		// suffix; only positions change.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1L"), GtPt1L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1M"), GtPt1M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1N"), GtPt1N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1P"), GtPt1P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt1T"), GtPt1T);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2L"), GtPt2L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2M"), GtPt2M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2N"), GtPt2N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2P"), GtPt2P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt2T"), GtPt2T);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3L"), GtPt3L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3M"), GtPt3M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3N"), GtPt3N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3P"), GtPt3P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt3T"), GtPt3T);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4L"), GtPt4L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4M"), GtPt4M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4N"), GtPt4N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4P"), GtPt4P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt4T"), GtPt4T);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5L"), GtPt5L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5M"), GtPt5M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5N"), GtPt5N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5P"), GtPt5P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt5T"), GtPt5T);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6L"), GtPt6L);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6M"), GtPt6M);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6N"), GtPt6N);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6P"), GtPt6P);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt6T"), GtPt6T);
		// GuiPt7R takes GtPtRt, the anchor below the six rows.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiPt7R"), GtPtRt);
	}
	
	/**********************************/
	/* 冒険者一覧表示(画面削除)       */
	/* 1 キャンプ → システム         */
	/* 2 タイトル → システム         */
	/**********************************/
	private void RankDispDelete(short cDelSW) {
		// GUItextの座標を画面外に出して非表示に見せる
		GameObject.Find("GuiPt0N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		// Every text positioned by RankDispPosSetting, from GuiPt0N to GuiPt7R, gets offset (-99,
		// -99) whatever cDelSW is. Their text and colours are not changed.
		GameObject.Find("GuiPt1L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt1T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt2T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt3T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt4T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt5T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6L").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6M").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6N").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6P").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt6T").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("GuiPt7R").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);

		// Switch 1 parks CampWaku and TitleWk140 at z 100, and switch 2 parks RankWaku and
		// TitleWk180. Any other value hides only the texts.
		if (cDelSW == 1) {
			GameObject.Find("CampWaku").transform.position = new Vector3(0, 0, 100);
		}
		if (cDelSW == 1) {
			GameObject.Find("TitleWk140").transform.position = new Vector3(0, 295, 100);
		}
		if (cDelSW == 2) {
			GameObject.Find("RankWaku").transform.position = new Vector3(0, 0, 100);
		}
		if (cDelSW == 2) {
			GameObject.Find("TitleWk180").transform.position = new Vector3(0, 295, 100);
		}
	}

	/**************************************/
	/* 隊列カーソルを移動群数の登録       */
	/*                                    */
	/* 参照電文                           */
	/* 冒険者一覧カーソル設置             */
	/* cSetPTID                           */
	/*                                    */
	/* パラメータ                         */
	/* cSetPTID   指定パーティーID        */
	/**************************************/
	private void RankDispCursorSet(short cSetPTID) {
		//*** 初期化 ***
		short ww2 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cSetPTID);
		// Slots 2 to 6 of party cSetPTID are read and slot 1 is not, so positions in row 1 (1, 7,
		// 13, 19) are never moved. KDB.PtRankPos numbers the cursor cells: 1–6 are rows 1–6 of
		// column L, 7–12 of M, 13–18 of N, 19–24 of T, and 25 is the return strip.
		short wPC02 = CDB.CDB05Syozoku.PC02[ww2];
		short wPC03 = CDB.CDB05Syozoku.PC03[ww2];
		short wPC04 = CDB.CDB05Syozoku.PC04[ww2];
		short wPC05 = CDB.CDB05Syozoku.PC05[ww2];
		short wPC06 = CDB.CDB05Syozoku.PC06[ww2];

		//*** 設置している隊列カーソルを全て請け様に ***
		GameObject.Find("Cursor080").transform.position = new Vector3(0, 0, 100);
		// All four cursor objects go to z 100 and layer 0 first. Because the placement branches
		// below match exclusive values, at most one cursor ends up at z -110.
		GameObject.Find("Cursor090").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor340").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor580").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor080").layer = 0;
		GameObject.Find("Cursor090").layer = 0;
		GameObject.Find("Cursor340").layer = 0;
		GameObject.Find("Cursor580").layer = 0;

		//*** 組み替え後に冒険者がいなくなる場合は調整する ***
		if (wPC06 == 0) {    // 空欄なのでカーソル6→カーソル5
			// Empty slots are tested from 6 down to 2, and each hit moves the position up one row,
			// so moves chain across several empty slots in one call. With members only in slots 1
			// to 3, position 18 goes to 17, then 16, then 15. A slot counts as empty only when its
			// ID is exactly 0.
			if (KDB.PtRankPos == 6) {
				KDB.PtRankPos = 5;
			}
			if (KDB.PtRankPos == 12) {
				KDB.PtRankPos = 11;
			}
			if (KDB.PtRankPos == 18) {
				KDB.PtRankPos = 17;
			}
			if (KDB.PtRankPos == 24) {
				KDB.PtRankPos = 23;
			}
		}
		if (wPC05 == 0) {    // 空欄なのでカーソル5→カーソル4
			if (KDB.PtRankPos == 5) {
				KDB.PtRankPos = 4;
			}
			if (KDB.PtRankPos == 11) {
				KDB.PtRankPos = 10;
			}
			if (KDB.PtRankPos == 17) {
				KDB.PtRankPos = 16;
			}
			if (KDB.PtRankPos == 23) {
				KDB.PtRankPos = 22;
			}
		}
		if (wPC04 == 0) {    // 空欄なのでカーソル4→カーソル3
			if (KDB.PtRankPos == 4) {
				KDB.PtRankPos = 3;
			}
			if (KDB.PtRankPos == 10) {
				KDB.PtRankPos = 9;
			}
			if (KDB.PtRankPos == 16) {
				KDB.PtRankPos = 15;
			}
			if (KDB.PtRankPos == 22) {
				KDB.PtRankPos = 21;
			}
		}
		if (wPC03 == 0) {    // 空欄なのでカーソル3→カーソル2
			if (KDB.PtRankPos == 3) {
				KDB.PtRankPos = 2;
			}
			if (KDB.PtRankPos == 9) {
				KDB.PtRankPos = 8;
			}
			if (KDB.PtRankPos == 15) {
				KDB.PtRankPos = 14;
			}
			if (KDB.PtRankPos == 21) {
				KDB.PtRankPos = 20;
			}
		}
		if (wPC02 == 0) {    // 空欄なのでカーソル2→カーソル1
			if (KDB.PtRankPos == 2) {
				KDB.PtRankPos = 1;
			}
			if (KDB.PtRankPos == 8) {
				KDB.PtRankPos = 7;
			}
			if (KDB.PtRankPos == 14) {
				KDB.PtRankPos = 13;
			}
			if (KDB.PtRankPos == 20) {
				KDB.PtRankPos = 19;
			}
		}

		//*** 冒険者一覧カーソルを想定場所へ置く ***
		if (KDB.PtRankPos == 1) {
			// Row r of a column sits at y = 210 - 80(r - 1), from 210 for row 1 to -190 for row 6.
			// Each column's x is its button centre shifted by 480, for example L at 185 + 40 - 480
			// = -255. A value outside 1 to 25 leaves every cursor parked.
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 210, -110);
		}
		if (KDB.PtRankPos == 2) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 130, -110);
		}
		if (KDB.PtRankPos == 3) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 50, -110);
		}
		if (KDB.PtRankPos == 4) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -30, -110);
		}
		if (KDB.PtRankPos == 5) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -110, -110);
		}
		if (KDB.PtRankPos == 6) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -190, -110);
		}
		if (KDB.PtRankPos == 7) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 210, -110);
		}
		if (KDB.PtRankPos == 8) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 130, -110);
		}
		if (KDB.PtRankPos == 9) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 50, -110);
		}
		if (KDB.PtRankPos == 10) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -30, -110);
		}
		if (KDB.PtRankPos == 11) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -110, -110);
		}
		if (KDB.PtRankPos == 12) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -190, -110);
		}

		if (KDB.PtRankPos == 13) {
			// Positions 1 to 12 share Cursor080 for columns L and M, 13 to 18 use Cursor340 for N,
			// 19 to 24 use Cursor090 for T, and 25 uses Cursor580 for the return strip.
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 210, -110);
		}
		if (KDB.PtRankPos == 14) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 130, -110);
		}
		if (KDB.PtRankPos == 15) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 50, -110);
		}
		if (KDB.PtRankPos == 16) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -30, -110);
		}
		if (KDB.PtRankPos == 17) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -110, -110);
		}
		if (KDB.PtRankPos == 18) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -190, -110);
		}

		if (KDB.PtRankPos == 19) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 210, -110);
		}
		if (KDB.PtRankPos == 20) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 130, -110);
		}
		if (KDB.PtRankPos == 21) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 50, -110);
		}
		if (KDB.PtRankPos == 22) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -30, -110);
		}
		if (KDB.PtRankPos == 23) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -110, -110);
		}
		if (KDB.PtRankPos == 24) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -190, -110);
		}
		if (KDB.PtRankPos == 25) {
			GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
		}
	}
	
	/**************************************/
	/* 隊列カーソルを移動群数の登録(下寄) */
	/*                                    */
	/* 参照電文                           */
	/* 冒険者一覧カーソル設置             */
	/* cSetPTID                           */
	/*                                    */
	/* パラメータ                         */
	/* cSetPTID   指定パーティーID        */
	/**************************************/
	private void RankDispCursorSetDown(short cSetPTID) {
		//*** 初期化 ***
		short ww2 = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cSetPTID);
		// Cursor numbering and placement match RankDispCursorSet, but empty slots push the
		// position down instead of up, and the cursors are parked without resetting their layer.
		short wPC02 = CDB.CDB05Syozoku.PC02[ww2];
		short wPC03 = CDB.CDB05Syozoku.PC03[ww2];
		short wPC04 = CDB.CDB05Syozoku.PC04[ww2];
		short wPC05 = CDB.CDB05Syozoku.PC05[ww2];
		short wPC06 = CDB.CDB05Syozoku.PC06[ww2];

		//*** 設置している隊列カーソルを全て請け様に ***
		GameObject.Find("Cursor080").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor090").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor340").transform.position = new Vector3(0, 0, 100);
		GameObject.Find("Cursor580").transform.position = new Vector3(0, 0, 100);

		//*** 組み替え後に冒険者がいなくなる場合は調整する ***
		if (wPC02 == 0) {    // 空欄なのでカーソル2→カーソル3
			// The tests run from slot 2 up to slot 6, so moves chain downward. With members only
			// in slots 1 to 3, position 4 becomes 5, then 6, and the slot 6 test then turns it
			// into 25.
			if (KDB.PtRankPos == 2) {
				KDB.PtRankPos = 3;
			}
			if (KDB.PtRankPos == 8) {
				KDB.PtRankPos = 9;
			}
			if (KDB.PtRankPos == 14) {
				KDB.PtRankPos = 15;
			}
			if (KDB.PtRankPos == 20) {
				KDB.PtRankPos = 21;
			}
		}
		if (wPC03 == 0) {    // 空欄なのでカーソル3→カーソル4
			if (KDB.PtRankPos == 3) {
				KDB.PtRankPos = 4;
			}
			if (KDB.PtRankPos == 9) {
				KDB.PtRankPos = 10;
			}
			if (KDB.PtRankPos == 15) {
				KDB.PtRankPos = 16;
			}
			if (KDB.PtRankPos == 21) {
				KDB.PtRankPos = 22;
			}
		}
		if (wPC04 == 0) {    // 空欄なのでカーソル4→カーソル5
			if (KDB.PtRankPos == 4) {
				KDB.PtRankPos = 5;
			}
			if (KDB.PtRankPos == 10) {
				KDB.PtRankPos = 11;
			}
			if (KDB.PtRankPos == 16) {
				KDB.PtRankPos = 17;
			}
			if (KDB.PtRankPos == 22) {
				KDB.PtRankPos = 23;
			}
		}
		if (wPC05 == 0) {    // 空欄なのでカーソル5→カーソル6
			if (KDB.PtRankPos == 5) {
				KDB.PtRankPos = 6;
			}
			if (KDB.PtRankPos == 11) {
				KDB.PtRankPos = 12;
			}
			if (KDB.PtRankPos == 17) {
				KDB.PtRankPos = 18;
			}
			if (KDB.PtRankPos == 23) {
				KDB.PtRankPos = 24;
			}
		}
		if (wPC06 == 0) {     // 空欄なので終了カーソル
			// Row 6 has no row below it, so a position there goes to the return strip (25), and
			// Cursor580 is placed at once; the table below places it again at the same point.
			if (KDB.PtRankPos == 6 || KDB.PtRankPos == 12 || KDB.PtRankPos == 18 || KDB.PtRankPos == 24) {
				KDB.PtRankPos = 25;
				GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
			}
		}

		//*** 冒険者一覧カーソルを想定場所へ置く ***
		if (KDB.PtRankPos == 1) {
			// Placement uses the same table as RankDispCursorSet: rows from y 210 down to -190 in
			// steps of 80, and a column x for each group of six.
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 210, -110);
		}
		if (KDB.PtRankPos == 2) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 130, -110);
		}
		if (KDB.PtRankPos == 3) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, 50, -110);
		}
		if (KDB.PtRankPos == 4) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -30, -110);
		}
		if (KDB.PtRankPos == 5) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -110, -110);
		}
		if (KDB.PtRankPos == 6) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-255, -190, -110);
		}
		if (KDB.PtRankPos == 7) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 210, -110);
		}
		if (KDB.PtRankPos == 8) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 130, -110);
		}
		if (KDB.PtRankPos == 9) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, 50, -110);
		}
		if (KDB.PtRankPos == 10) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -30, -110);
		}
		if (KDB.PtRankPos == 11) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -110, -110);
		}
		if (KDB.PtRankPos == 12) {
			GameObject.Find("Cursor080").transform.position = new Vector3(-175, -190, -110);
		}

		if (KDB.PtRankPos == 13) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 210, -110);
		}
		if (KDB.PtRankPos == 14) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 130, -110);
		}
		if (KDB.PtRankPos == 15) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, 50, -110);
		}
		if (KDB.PtRankPos == 16) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -30, -110);
		}
		if (KDB.PtRankPos == 17) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -110, -110);
		}
		if (KDB.PtRankPos == 18) {
			GameObject.Find("Cursor340").transform.position = new Vector3(35, -190, -110);
		}

		if (KDB.PtRankPos == 19) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 210, -110);
		}
		if (KDB.PtRankPos == 20) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 130, -110);
		}
		if (KDB.PtRankPos == 21) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, 50, -110);
		}
		if (KDB.PtRankPos == 22) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -30, -110);
		}
		if (KDB.PtRankPos == 23) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -110, -110);
		}
		if (KDB.PtRankPos == 24) {
			GameObject.Find("Cursor090").transform.position = new Vector3(250, -190, -110);
		}
		if (KDB.PtRankPos == 25) {
			GameObject.Find("Cursor580").transform.position = new Vector3(0, -267, -110);
		}
	}

	/******************/
	/* 隊列の組替え   */
	/******************/
	private void RankChange(string RankChangeStr) {
		// RankChangeStr is "partyID,mode,slot,member slot". Mode 1 only highlights row cPtPos2
		// with KDB.Iro[2]. Mode 2 swaps the member IDs held in slot cPC and slot cPtPos2 of the
		// party. Any other mode changes nothing.
		string[] ww1 = RankChangeStr.Split(',');
		short cPtID = short.Parse(ww1[0]);
		short cPtPos1 = short.Parse(ww1[1]);
		short cPtPos2 = short.Parse(ww1[2]);
		short cPC = short.Parse(ww1[3]);

		// wPos is the party's index in the CDB05Syozoku parallel arrays, and wPCID holds one ID
		// during a swap.
		var wPos = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
		short wPCID = 0;
		//*** 変更予定の行の文字色を設定 ***
		if (cPtPos1 == 1 && cPtPos2 == 1) {
			// Only the chosen row is recoloured. A highlight set earlier stays until RankDispReady
			// resets all colours.
			GameObject.Find("GuiPt1L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt1T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}
		if (cPtPos1 == 1 && cPtPos2 == 2) {
			GameObject.Find("GuiPt2L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt2T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}
		if (cPtPos1 == 1 && cPtPos2 == 3) {
			GameObject.Find("GuiPt3L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt3T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}
		if (cPtPos1 == 1 && cPtPos2 == 4) {
			GameObject.Find("GuiPt4L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt4T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}
		if (cPtPos1 == 1 && cPtPos2 == 5) {
			GameObject.Find("GuiPt5L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt5T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}
		if (cPtPos1 == 1 && cPtPos2 == 6) {
			GameObject.Find("GuiPt6L").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6M").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6N").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6P").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
			GameObject.Find("GuiPt6T").GetComponent<GUIText>().material.color = (Color)KDB.Iro[2];
		}

		//*** 冒険者の場所の入れ替え ***
		if (cPtPos1 == 2 && cPC == 1) {
			// Three-step swap through wPCID: save slot 1's ID, copy the other slot's ID into slot
			// 1, then write the saved ID there. Slots holding 12 and 7 end up holding 7 and 12.
			// Only IDs move: FB flags stay with the slot, and Tanto1/Tanto2 keep referring to the
			// same member ID.
			wPCID = CDB.CDB05Syozoku.PC01[wPos];
			if (cPtPos2 == 2) {
				CDB.CDB05Syozoku.PC01[wPos] = CDB.CDB05Syozoku.PC02[wPos];
				CDB.CDB05Syozoku.PC02[wPos] = wPCID;
			}
			if (cPtPos2 == 3) {
				CDB.CDB05Syozoku.PC01[wPos] = CDB.CDB05Syozoku.PC03[wPos];
				CDB.CDB05Syozoku.PC03[wPos] = wPCID;
			}
			if (cPtPos2 == 4) {
				CDB.CDB05Syozoku.PC01[wPos] = CDB.CDB05Syozoku.PC04[wPos];
				CDB.CDB05Syozoku.PC04[wPos] = wPCID;
			}
			if (cPtPos2 == 5) {
				CDB.CDB05Syozoku.PC01[wPos] = CDB.CDB05Syozoku.PC05[wPos];
				CDB.CDB05Syozoku.PC05[wPos] = wPCID;
			}
			if (cPtPos2 == 6) {
				CDB.CDB05Syozoku.PC01[wPos] = CDB.CDB05Syozoku.PC06[wPos];
				CDB.CDB05Syozoku.PC06[wPos] = wPCID;
			}
		}
		// Each block handles one source slot cPC and has no branch for cPtPos2 equal to it, so
		// swapping a slot with itself changes nothing.
		if (cPtPos1 == 2 && cPC == 2) {
			wPCID = CDB.CDB05Syozoku.PC02[wPos];
			if (cPtPos2 == 1) {
				CDB.CDB05Syozoku.PC02[wPos] = CDB.CDB05Syozoku.PC01[wPos];
				CDB.CDB05Syozoku.PC01[wPos] = wPCID;
			}
			if (cPtPos2 == 3) {
				CDB.CDB05Syozoku.PC02[wPos] = CDB.CDB05Syozoku.PC03[wPos];
				CDB.CDB05Syozoku.PC03[wPos] = wPCID;
			}
			if (cPtPos2 == 4) {
				CDB.CDB05Syozoku.PC02[wPos] = CDB.CDB05Syozoku.PC04[wPos];
				CDB.CDB05Syozoku.PC04[wPos] = wPCID;
			}
			if (cPtPos2 == 5) {
				CDB.CDB05Syozoku.PC02[wPos] = CDB.CDB05Syozoku.PC05[wPos];
				CDB.CDB05Syozoku.PC05[wPos] = wPCID;
			}
			if (cPtPos2 == 6) {
				CDB.CDB05Syozoku.PC02[wPos] = CDB.CDB05Syozoku.PC06[wPos];
				CDB.CDB05Syozoku.PC06[wPos] = wPCID;
			}
		}
		// Source slot 3 works the same way, with a branch for each of the other five slots.
		if (cPtPos1 == 2 && cPC == 3) {
			wPCID = CDB.CDB05Syozoku.PC03[wPos];
			if (cPtPos2 == 1) {
				CDB.CDB05Syozoku.PC03[wPos] = CDB.CDB05Syozoku.PC01[wPos];
				CDB.CDB05Syozoku.PC01[wPos] = wPCID;
			}
			if (cPtPos2 == 2) {
				CDB.CDB05Syozoku.PC03[wPos] = CDB.CDB05Syozoku.PC02[wPos];
				CDB.CDB05Syozoku.PC02[wPos] = wPCID;
			}
			if (cPtPos2 == 4) {
				CDB.CDB05Syozoku.PC03[wPos] = CDB.CDB05Syozoku.PC04[wPos];
				CDB.CDB05Syozoku.PC04[wPos] = wPCID;
			}
			if (cPtPos2 == 5) {
				CDB.CDB05Syozoku.PC03[wPos] = CDB.CDB05Syozoku.PC05[wPos];
				CDB.CDB05Syozoku.PC05[wPos] = wPCID;
			}
			if (cPtPos2 == 6) {
				CDB.CDB05Syozoku.PC03[wPos] = CDB.CDB05Syozoku.PC06[wPos];
				CDB.CDB05Syozoku.PC06[wPos] = wPCID;
			}
		}
		if (cPtPos1 == 2 && cPC == 4) {
			wPCID = CDB.CDB05Syozoku.PC04[wPos];
			if (cPtPos2 == 1) {
				CDB.CDB05Syozoku.PC04[wPos] = CDB.CDB05Syozoku.PC01[wPos];
				CDB.CDB05Syozoku.PC01[wPos] = wPCID;
			}
			if (cPtPos2 == 2) {
				CDB.CDB05Syozoku.PC04[wPos] = CDB.CDB05Syozoku.PC02[wPos];
				CDB.CDB05Syozoku.PC02[wPos] = wPCID;
			}
			if (cPtPos2 == 3) {
				CDB.CDB05Syozoku.PC04[wPos] = CDB.CDB05Syozoku.PC03[wPos];
				CDB.CDB05Syozoku.PC03[wPos] = wPCID;
			}
			if (cPtPos2 == 5) {
				CDB.CDB05Syozoku.PC04[wPos] = CDB.CDB05Syozoku.PC05[wPos];
				CDB.CDB05Syozoku.PC05[wPos] = wPCID;
			}
			if (cPtPos2 == 6) {
				CDB.CDB05Syozoku.PC04[wPos] = CDB.CDB05Syozoku.PC06[wPos];
				CDB.CDB05Syozoku.PC06[wPos] = wPCID;
			}
		}
		if (cPtPos1 == 2 && cPC == 5) {
			wPCID = CDB.CDB05Syozoku.PC05[wPos];
			if (cPtPos2 == 1) {
				CDB.CDB05Syozoku.PC05[wPos] = CDB.CDB05Syozoku.PC01[wPos];
				CDB.CDB05Syozoku.PC01[wPos] = wPCID;
			}
			if (cPtPos2 == 2) {
				CDB.CDB05Syozoku.PC05[wPos] = CDB.CDB05Syozoku.PC02[wPos];
				CDB.CDB05Syozoku.PC02[wPos] = wPCID;
			}
			if (cPtPos2 == 3) {
				CDB.CDB05Syozoku.PC05[wPos] = CDB.CDB05Syozoku.PC03[wPos];
				CDB.CDB05Syozoku.PC03[wPos] = wPCID;
			}
			if (cPtPos2 == 4) {
				CDB.CDB05Syozoku.PC05[wPos] = CDB.CDB05Syozoku.PC04[wPos];
				CDB.CDB05Syozoku.PC04[wPos] = wPCID;
			}
			if (cPtPos2 == 6) {
				CDB.CDB05Syozoku.PC05[wPos] = CDB.CDB05Syozoku.PC06[wPos];
				CDB.CDB05Syozoku.PC06[wPos] = wPCID;
			}
		}
		// For source slot 6 the tables change here as well, but no GUIText is touched; the new
		// order appears on screen once RankDispReady runs.
		if (cPtPos1 == 2 && cPC == 6) {
			wPCID = CDB.CDB05Syozoku.PC06[wPos];
			if (cPtPos2 == 1) {
				CDB.CDB05Syozoku.PC06[wPos] = CDB.CDB05Syozoku.PC01[wPos];
				CDB.CDB05Syozoku.PC01[wPos] = wPCID;
			}
			if (cPtPos2 == 2) {
				CDB.CDB05Syozoku.PC06[wPos] = CDB.CDB05Syozoku.PC02[wPos];
				CDB.CDB05Syozoku.PC02[wPos] = wPCID;
			}
			if (cPtPos2 == 3) {
				CDB.CDB05Syozoku.PC06[wPos] = CDB.CDB05Syozoku.PC03[wPos];
				CDB.CDB05Syozoku.PC03[wPos] = wPCID;
			}
			if (cPtPos2 == 4) {
				CDB.CDB05Syozoku.PC06[wPos] = CDB.CDB05Syozoku.PC04[wPos];
				CDB.CDB05Syozoku.PC04[wPos] = wPCID;
			}
			if (cPtPos2 == 5) {
				CDB.CDB05Syozoku.PC06[wPos] = CDB.CDB05Syozoku.PC05[wPos];
				CDB.CDB05Syozoku.PC05[wPos] = wPCID;
			}
		}
	}

	/**************************/
	/* 隊列替えエフェクト置く */
	/**************************/
	private void RankChangeEffect(string RankChangeEffectStr) {
		// RankChangeEffectStr is "step,row1,row2,y1,y2". Step 0 computes a nine-frame path for two
		// rows trading places and returns it as text. Steps 1 and up set the N and P texts of row1
		// to y1 and those of row2 to y2.
		string[] ww1 = RankChangeEffectStr.Split(',');
		short cRow = short.Parse(ww1[0]);
		short cPos1 = short.Parse(ww1[1]);
		short cPos2 = short.Parse(ww1[2]);
		short cPos1Y = short.Parse(ww1[3]);
		short cPos2Y = short.Parse(ww1[4]);

		// Each array has ten entries, and step 0 fills them all, but only the first nine are
		// emitted.
		var wMove1 = new short[10];
		var wMove2 = new short[10];
		var wRtName1 = new string[2];
		var wRtName2 = new string[2];

		// The clamp keeps cRow between 0 and 9; the code below only tells 0 apart from 1 and up.
		if (cRow >= 10) {
			cRow = 9;
		}

		//*** 見た目のゲームオブジェクト設定 ***
		if (cPos1 == 1) {
			// Each row number maps to the names of its N and P texts. A row outside 1 to 6 leaves
			// the array holding two nulls.
			wRtName1 = new string[] { "GuiPt1N", "GuiPt1P" };
		}
		if (cPos1 == 2) {
			wRtName1 = new string[] { "GuiPt2N", "GuiPt2P" };
		}
		if (cPos1 == 3) {
			wRtName1 = new string[] { "GuiPt3N", "GuiPt3P" };
		}
		if (cPos1 == 4) {
			wRtName1 = new string[] { "GuiPt4N", "GuiPt4P" };
		}
		if (cPos1 == 5) {
			wRtName1 = new string[] { "GuiPt5N", "GuiPt5P" };
		}
		if (cPos1 == 6) {
			wRtName1 = new string[] { "GuiPt6N", "GuiPt6P" };
		}
		if (cPos2 == 1) {
			wRtName2 = new string[] { "GuiPt1N", "GuiPt1P" };
		}
		if (cPos2 == 2) {
			wRtName2 = new string[] { "GuiPt2N", "GuiPt2P" };
		}
		if (cPos2 == 3) {
			wRtName2 = new string[] { "GuiPt3N", "GuiPt3P" };
		}
		if (cPos2 == 4) {
			wRtName2 = new string[] { "GuiPt4N", "GuiPt4P" };
		}
		if (cPos2 == 5) {
			wRtName2 = new string[] { "GuiPt5N", "GuiPt5P" };
		}
		if (cPos2 == 6) {
			wRtName2 = new string[] { "GuiPt6N", "GuiPt6P" };
		}

		//*** ループ 0の時は移動エフェクトを表示し目視誘導 ***
		if (cRow == 0) {
			// Only the N texts' y offsets are read, and both rows move by the same step per frame,
			// each toward the other's start.
			short ww3 = 0;
			// Y軸上移動
			wMove1[0] = (short)GameObject.Find(wRtName1[0]).GetComponent<GUIText>().pixelOffset.y;
			wMove2[0] = (short)GameObject.Find(wRtName2[0]).GetComponent<GUIText>().pixelOffset.y;
			if (wMove1[0] > wMove2[0]) {
				// The step is the gap divided by 9, truncated. From 454 and 294 it is 160 / 9 =
				// 17, so row1 runs 454, 437, …, 318 and row2 runs 294, 311, …, 430. Each moves 17
				// × 8 = 136 over the emitted frames, not the full 160.
				ww3 = (short)((wMove1[0] - wMove2[0]) / 9);
				for (var ww4 = 0; ww4 < 9; ww4++) {
					wMove1[ww4 + 1] = (short)(wMove1[ww4] - ww3);
					wMove2[ww4 + 1] = (short)(wMove2[ww4] + ww3);
				}
			}
			// With >=, equal offsets land here with step 0, so every frame repeats the start. When
			// the first branch has run, wMove1[0] is still above wMove2[0], so this branch does
			// not also run.
			if (wMove2[0] >= wMove1[0]) {
				ww3 = (short)((wMove2[0] - wMove1[0]) / 9);
				for (var ww4 = 0; ww4 < 9; ww4++) {
					wMove1[ww4 + 1] = (short)(wMove1[ww4] + ww3);
					wMove2[ww4 + 1] = (short)(wMove2[ww4] - ww3);
				}
			}
			//*** 表示文字列をクリア ***
			UDB.wkArea.wkAreaStr[0] = string.Empty;
			UDB.wkArea.wkAreaStr[1] = string.Empty;
			//*** [GUItext]の位置情報を転記 ***
			for (var ww4 = 0; ww4 < 9; ww4++) {
				// Each list is nine numbers, each followed by a comma, for example
				// "454,437,…,318,". The trailing comma leaves an empty last field after
				// Split(',').
				UDB.wkArea.wkAreaStr[0] = UDB.wkArea.wkAreaStr[0] + wMove1[ww4] + ",";
				UDB.wkArea.wkAreaStr[1] = UDB.wkArea.wkAreaStr[1] + wMove2[ww4] + ",";
			}
		}

		//*** 指定行へエフェクトを設置 ***
		if (cRow >= 1) {
			// Both rows take x from row1's texts, so only y changes. N and P share one y in every
			// row, so a single value per row serves both.
			Vector2 wPos0 = GameObject.Find(wRtName1[0]).GetComponent<GUIText>().pixelOffset;
			Vector2 wPos1 = GameObject.Find(wRtName1[1]).GetComponent<GUIText>().pixelOffset;
			GameObject.Find(wRtName1[0]).GetComponent<GUIText>().pixelOffset = new Vector2(wPos0.x, cPos1Y);
			GameObject.Find(wRtName1[1]).GetComponent<GUIText>().pixelOffset = new Vector2(wPos1.x, cPos1Y);
			GameObject.Find(wRtName2[0]).GetComponent<GUIText>().pixelOffset = new Vector2(wPos0.x, cPos2Y);
			GameObject.Find(wRtName2[1]).GetComponent<GUIText>().pixelOffset = new Vector2(wPos1.x, cPos2Y);
		}
	}

	/********************/
	/* 冒険者FB組替え   */
	/********************/
	private void RankChangeFB(string RankChangeFBStr) {
		// RankChangeFBStr is "partyID,slot". The slot's flag flips between front (1) and back (2),
		// and other slots are adjusted so that front slots stay ahead of back ones.
		string[] ww1 = RankChangeFBStr.Split(',');
		short cPtID = short.Parse(ww1[0]);
		short cPos1 = short.Parse(ww1[1]);

		var wPtll = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, cPtID);
		// Slot 1 has no branch, so its flag never changes here. Back to front sets this slot and
		// every slot from 2 up to it to 1. Front to back sets it and every later slot with a
		// nonzero flag to 2, leaving slots at 0 untouched.
		if (cPos1 == 2 && CDB.CDB05Syozoku.PC02FB[wPtll] == 2) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 1;
		} else if (cPos1 == 2 && CDB.CDB05Syozoku.PC02FB[wPtll] == 1) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 2;
			if (CDB.CDB05Syozoku.PC03FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC03FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC04FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC04FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC05FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPtll] = 2;
			}
		}

		// Example with flags F,F,B,B,B,B and slot 3 chosen: slot 3 is 2, so slots 2 and 3 become
		// 1, giving F,F,F,B,B,B. Choosing slot 3 again gives F,F,B,B,B,B.
		if (cPos1 == 3 && CDB.CDB05Syozoku.PC03FB[wPtll] == 2) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC03FB[wPtll] = 1;
		} else if (cPos1 == 3 && CDB.CDB05Syozoku.PC03FB[wPtll] == 1) {
			CDB.CDB05Syozoku.PC03FB[wPtll] = 2;
			if (CDB.CDB05Syozoku.PC04FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC04FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC05FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPtll] = 2;
			}
		}

		// Because of the else-if, each call flips one way only. A chosen slot whose flag is 0
		// matches neither branch, and nothing changes.
		if (cPos1 == 4 && CDB.CDB05Syozoku.PC04FB[wPtll] == 2) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC03FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC04FB[wPtll] = 1;
		} else if (cPos1 == 4 && CDB.CDB05Syozoku.PC04FB[wPtll] == 1) {
			CDB.CDB05Syozoku.PC04FB[wPtll] = 2;
			if (CDB.CDB05Syozoku.PC05FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC05FB[wPtll] = 2;
			}
			if (CDB.CDB05Syozoku.PC06FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPtll] = 2;
			}
		}

		if (cPos1 == 5 && CDB.CDB05Syozoku.PC05FB[wPtll] == 2) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC03FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC04FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC05FB[wPtll] = 1;
		} else if (cPos1 == 5 && CDB.CDB05Syozoku.PC05FB[wPtll] == 1) {
			CDB.CDB05Syozoku.PC05FB[wPtll] = 2;
			if (CDB.CDB05Syozoku.PC06FB[wPtll] != 0) {
				CDB.CDB05Syozoku.PC06FB[wPtll] = 2;
			}
		}

		// Slot 6 has no later slots, so going front to back changes only slot 6 itself.
		if (cPos1 == 6 && CDB.CDB05Syozoku.PC06FB[wPtll] == 2) {
			CDB.CDB05Syozoku.PC02FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC03FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC04FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC05FB[wPtll] = 1;
			CDB.CDB05Syozoku.PC06FB[wPtll] = 1;
		} else if (cPos1 == 6 && CDB.CDB05Syozoku.PC06FB[wPtll] == 1) {
			CDB.CDB05Syozoku.PC06FB[wPtll] = 2;
		}
	}

	/******************/
	/* ボタン位置登録 */
	/******************/
	private void RankButtonPos() {
		//*** ボタン情報を作成 ***
		string Ptx1 = string.Empty;
		// Flattens the rectangle fields into two comma lists, four numbers per rectangle in x, y,
		// width, height order. The first list holds rows 1 to 6 as L, M, N, T (24 rectangles) plus
		// the return strip, 100 numbers in all. The second holds the six full-row strips and the
		// four grid cells, 40 numbers.
		string Ptx2 = string.Empty;
		// Every number is followed by a comma, so the first list begins
		// "185,65,80,80,265,65,80,80," and ends with a trailing comma.
		Ptx1 += BRnk1L[0] + "," + BRnk1L[1] + "," + BRnk1L[2] + "," + BRnk1L[3] + ",";
		Ptx1 += BRnk1M[0] + "," + BRnk1M[1] + "," + BRnk1M[2] + "," + BRnk1M[3] + ",";
		Ptx1 += BRnk1N[0] + "," + BRnk1N[1] + "," + BRnk1N[2] + "," + BRnk1N[3] + ",";
		Ptx1 += BRnk1T[0] + "," + BRnk1T[1] + "," + BRnk1T[2] + "," + BRnk1T[3] + ",";
		Ptx1 += BRnk2L[0] + "," + BRnk2L[1] + "," + BRnk2L[2] + "," + BRnk2L[3] + ",";
		Ptx1 += BRnk2M[0] + "," + BRnk2M[1] + "," + BRnk2M[2] + "," + BRnk2M[3] + ",";
		Ptx1 += BRnk2N[0] + "," + BRnk2N[1] + "," + BRnk2N[2] + "," + BRnk2N[3] + ",";
		Ptx1 += BRnk2T[0] + "," + BRnk2T[1] + "," + BRnk2T[2] + "," + BRnk2T[3] + ",";
		Ptx1 += BRnk3L[0] + "," + BRnk3L[1] + "," + BRnk3L[2] + "," + BRnk3L[3] + ",";
		Ptx1 += BRnk3M[0] + "," + BRnk3M[1] + "," + BRnk3M[2] + "," + BRnk3M[3] + ",";
		Ptx1 += BRnk3N[0] + "," + BRnk3N[1] + "," + BRnk3N[2] + "," + BRnk3N[3] + ",";
		Ptx1 += BRnk3T[0] + "," + BRnk3T[1] + "," + BRnk3T[2] + "," + BRnk3T[3] + ",";
		Ptx1 += BRnk4L[0] + "," + BRnk4L[1] + "," + BRnk4L[2] + "," + BRnk4L[3] + ",";
		Ptx1 += BRnk4M[0] + "," + BRnk4M[1] + "," + BRnk4M[2] + "," + BRnk4M[3] + ",";
		Ptx1 += BRnk4N[0] + "," + BRnk4N[1] + "," + BRnk4N[2] + "," + BRnk4N[3] + ",";
		Ptx1 += BRnk4T[0] + "," + BRnk4T[1] + "," + BRnk4T[2] + "," + BRnk4T[3] + ",";
		Ptx1 += BRnk5L[0] + "," + BRnk5L[1] + "," + BRnk5L[2] + "," + BRnk5L[3] + ",";
		Ptx1 += BRnk5M[0] + "," + BRnk5M[1] + "," + BRnk5M[2] + "," + BRnk5M[3] + ",";
		Ptx1 += BRnk5N[0] + "," + BRnk5N[1] + "," + BRnk5N[2] + "," + BRnk5N[3] + ",";
		Ptx1 += BRnk5T[0] + "," + BRnk5T[1] + "," + BRnk5T[2] + "," + BRnk5T[3] + ",";
		Ptx1 += BRnk6L[0] + "," + BRnk6L[1] + "," + BRnk6L[2] + "," + BRnk6L[3] + ",";
		Ptx1 += BRnk6M[0] + "," + BRnk6M[1] + "," + BRnk6M[2] + "," + BRnk6M[3] + ",";
		Ptx1 += BRnk6N[0] + "," + BRnk6N[1] + "," + BRnk6N[2] + "," + BRnk6N[3] + ",";
		Ptx1 += BRnk6T[0] + "," + BRnk6T[1] + "," + BRnk6T[2] + "," + BRnk6T[3] + ",";
		Ptx1 += BRnRet[0] + "," + BRnRet[1] + "," + BRnRet[2] + "," + BRnRet[3] + ",";

		Ptx2 += BRnk1G[0] + "," + BRnk1G[1] + "," + BRnk1G[2] + "," + BRnk1G[3] + ",";
		Ptx2 += BRnk2G[0] + "," + BRnk2G[1] + "," + BRnk2G[2] + "," + BRnk2G[3] + ",";
		Ptx2 += BRnk3G[0] + "," + BRnk3G[1] + "," + BRnk3G[2] + "," + BRnk3G[3] + ",";
		Ptx2 += BRnk4G[0] + "," + BRnk4G[1] + "," + BRnk4G[2] + "," + BRnk4G[3] + ",";
		Ptx2 += BRnk5G[0] + "," + BRnk5G[1] + "," + BRnk5G[2] + "," + BRnk5G[3] + ",";
		Ptx2 += BRnk6G[0] + "," + BRnk6G[1] + "," + BRnk6G[2] + "," + BRnk6G[3] + ",";
		Ptx2 += BpTnt1[0] + "," + BpTnt1[1] + "," + BpTnt1[2] + "," + BpTnt1[3] + ",";
		Ptx2 += BpTnt2[0] + "," + BpTnt2[1] + "," + BpTnt2[2] + "," + BpTnt2[3] + ",";
		Ptx2 += BpTnt3[0] + "," + BpTnt3[1] + "," + BpTnt3[2] + "," + BpTnt3[3] + ",";
		Ptx2 += BpTnt4[0] + "," + BpTnt4[1] + "," + BpTnt4[2] + "," + BpTnt4[3] + ",";

		// The results are stored in wkAreaStr[0] and [1], the same slots step 0 of
		// RankChangeEffect writes, so each call replaces the other's output.
		UDB.wkArea.wkAreaStr[0] = Ptx1;
		UDB.wkArea.wkAreaStr[1] = Ptx2;
	}
}
