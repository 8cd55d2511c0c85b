/*
 * Builds the text and colours of the storage screen's GUIText labels from the party, character,
 * race, class and action tables. SoukoCreate picks one of four layouts by optSW. Option 1 fills
 * the six party rows. Option 2 fills the detail panel for the character in TsyRnkPCID. Option 3
 * fills the header for moving items between that character and its party neighbours. Option 4
 * fills six rows showing who can learn the spell tied to the item in UDB.wkArea.wkAreaInt[1]. The
 * party is found through CDB.CDB50ETC.SW[3], and option 3 relies on SoukoPartyMembers for the slot
 * marks and for the members before and after slot TsyRnkPC.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour
{
	//倉庫処理--
	private void SoukoCreate(short optSW)
	{
		// SW[3] holds a party ID, and wkPTPT is the row of that ID in the party table; it indexes
		// the PC01..PC06 slot columns in options 1 and 4. If no row matches, IndexOf gives -1 and
		// those slot reads throw, so the party row must exist before either option runs.
		short wkPTSUBID = CDB.CDB50ETC.SW[3];
		short wkPTPT = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPTSUBID);
		
		short ocPCID = 0;
		short ocPCRitti = 0;
		short ocSzkID = 0;
		short ocClsID = 0;
		
		// wkItem receives the comma-split result of CKansu.HaveItem2(id, 2). The code reads field
		// 0 as the item count and field 2 as the money, and option 1 overwrites field 1 with the
		// padded name.
		string[] wkItem = new string[3];
		string[] wkReturn = new string[2];

		if (optSW == 1)
		{//パーティ一覧を作成

			// Every row first gets the absent placeholder in colour 4, so a slot whose PC ID is 0
			// keeps it after the loop and text from an earlier call never survives in an empty
			// slot.
			GameObject.Find("SukMn01").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";
			GameObject.Find("SukMn02").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";
			GameObject.Find("SukMn03").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";
			GameObject.Find("SukMn04").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";
			GameObject.Find("SukMn05").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";
			GameObject.Find("SukMn06").GetComponent<GUIText>().text = "─── 不在 ───　　" + "所持金：--------Ｇ\nLv---- ---------　　　" + "所持品：　　　--個";

			GameObject.Find("SukMn01").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn02").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("SukMn06").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

			//for作成
			for(short baba = 0; baba < 6; baba++)
			{
				//パーティ格納PCIDの代入
				if (baba == 0) { ocPCID = CDB.CDB05Syozoku.PC01[wkPTPT]; }
				// Loop index 0..5 selects slot column PC01..PC06 of the party row, and a value of
				// 0 means the slot is empty.
				if (baba == 1) { ocPCID = CDB.CDB05Syozoku.PC02[wkPTPT]; }
				if (baba == 2) { ocPCID = CDB.CDB05Syozoku.PC03[wkPTPT]; }
				if (baba == 3) { ocPCID = CDB.CDB05Syozoku.PC04[wkPTPT]; }
				if (baba == 4) { ocPCID = CDB.CDB05Syozoku.PC05[wkPTPT]; }
				if (baba == 5) { ocPCID = CDB.CDB05Syozoku.PC06[wkPTPT]; }
				
				// Only filled slots are redrawn; ocPCRitti is the character's row in CDB01PC,
				// looked up by ID rather than assumed equal to it.
				if (ocPCID > 0)
				{
					//パーティ格納PCIDのリッチーの確認
					ocPCRitti = (short)System.Array.IndexOf(CDB.CDB01PC.ID, ocPCID);
					
					//所持品数・所持金取得
					wkItem = CKansu.HaveItem2(ocPCID, 2).Split(',');
					// Pads the name with full-width spaces and cuts it to nine characters, so a
					// 3-character name becomes the name plus 6 spaces and a name longer than 9 is
					// truncated, which keeps the 所持金 column in place.
					wkItem[1] = (CDB.CDB01PC.Name[ocPCRitti] + "　　　　　　　　　").Substring(0, 9);
					
					//ラベルの書式
					wkReturn[0] = wkItem[1] + "　　所持金：" + wkItem[2] + "\n";
					// A count of exactly "10" gets one fewer space than any other value, so the
					// two-character count takes the same width as a single digit with its extra
					// space.
					if (wkItem[0] == "10")
					{
						wkItem[0] = "　　　所持品：　　　" + wkItem[0] + "個";
					}
					else
					{
						wkItem[0] = "　　　所持品：　　　 " + wkItem[0] + "個";
					}
					// The second line is the race/class text from PcSzkClsStr mode 1 followed by
					// the item count, and the label then switches to colour 0 to set the slot
					// apart from the placeholders.
					wkReturn[1] = CKansu.PcSzkClsStr(ocPCID, 1) + wkItem[0];
					
					//ラベル代入
					if (baba == 0)
					{
						GameObject.Find("SukMn01").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn01").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
					if (baba == 1)
					{
						GameObject.Find("SukMn02").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn02").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
					if (baba == 2)
					{
						GameObject.Find("SukMn03").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
					if (baba == 3)
					{
						GameObject.Find("SukMn04").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
					if (baba == 4)
					{
						GameObject.Find("SukMn05").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
					if (baba == 5)
					{
						GameObject.Find("SukMn06").GetComponent<GUIText>().text = wkReturn[0] + wkReturn[1];
						GameObject.Find("SukMn06").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
					}
				}
			}
		}
		
		if (optSW == 2)
		{//右パネルを作成

			// The detail panel describes TsyRnkPCID; ocSzkID and ocClsID are the row indexes of
			// its race and class codes in the UDB tables, used for the names shown below.
			ocPCID = TsyRnkPCID;
			ocPCRitti = (short)System.Array.IndexOf(CDB.CDB01PC.ID, ocPCID);
			ocSzkID = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, CDB.CDB01PC.SzkCD[ocPCRitti]);
			ocClsID = (short)System.Array.IndexOf(UDB.UDB02Class.ID, CDB.CDB01PC.ClsCD[ocPCRitti]);
			
			// wkReturn[0] is still null here because only one option runs per call, and string
			// concatenation treats null as empty, so the panel starts with the name line.
			wkReturn[0] = wkReturn[0] + "名前　：" + CDB.CDB01PC.Name[ocPCRitti] + '\n';
			
			// The four ranges pad the level to four characters: 7 gets three spaces, 42 two, 350
			// one and 1200 none. A level outside 0..9999 appends nothing, not even the label.
			if (CDB.CDB01PC.Lv[ocPCRitti] >= 0 && CDB.CDB01PC.Lv[ocPCRitti] <= 9)
			{
				wkReturn[0] = wkReturn[0] + "Ｌｖ　：" + CDB.CDB01PC.Lv[ocPCRitti] + "   ";
			}
			if (CDB.CDB01PC.Lv[ocPCRitti] >= 10 && CDB.CDB01PC.Lv[ocPCRitti] <= 99)
			{
				wkReturn[0] = wkReturn[0] + "Ｌｖ　：" + CDB.CDB01PC.Lv[ocPCRitti] + "  ";
			}
			if (CDB.CDB01PC.Lv[ocPCRitti] >= 100 && CDB.CDB01PC.Lv[ocPCRitti] <= 999)
			{
				wkReturn[0] = wkReturn[0] + "Ｌｖ　：" + CDB.CDB01PC.Lv[ocPCRitti] + " ";
			}
			if (CDB.CDB01PC.Lv[ocPCRitti] >= 1000 && CDB.CDB01PC.Lv[ocPCRitti] <= 9999)
			{
				wkReturn[0] = wkReturn[0] + "Ｌｖ　：" + CDB.CDB01PC.Lv[ocPCRitti] + "";
			}
			
			wkReturn[0] = wkReturn[0] + "　　　　　　";

			// Seikak values 1, 2 and 3 each write a two-character value and the line break; any
			// other value leaves the line open, so the race field continues on it.
			if (CDB.CDB01PC.Seikak[ocPCRitti] == 1)
			{
				wkReturn[0] = wkReturn[0] + "性格　：善　" + '\n';
			}
			if (CDB.CDB01PC.Seikak[ocPCRitti] == 2)
			{
				wkReturn[0] = wkReturn[0] + "性格　：中立" + '\n';
			}
			if (CDB.CDB01PC.Seikak[ocPCRitti] == 3)
			{
				wkReturn[0] = wkReturn[0] + "性格　：悪　" + '\n';
			}
			// The four-character 種族 label plus the race name is padded and cut to 12 characters,
			// which fixes where クラス starts; long race names are truncated.
			wkReturn[0] = wkReturn[0] + ("種族　：" + UDB.UDB01Szk.KName[ocSzkID] + "　　　　　　　　　　　　").Substring(0, 12);
			wkReturn[0] = wkReturn[0] + "クラス：" + UDB.UDB02Class.KName[ocClsID] + '\n';

			wkItem = CKansu.HaveItem2(ocPCID, 2).Split(',');
			// Counts of one or two characters are padded to the same width before 所持金; a longer
			// count is written without the 個 suffix or padding.
			if (wkItem[0].Length == 1)
			{
				wkItem[0] = wkItem[0] + "個 　　　　　　";
			}
			if (wkItem[0].Length == 2)
			{
				wkItem[0] = wkItem[0] + "個　　　　　　";
			}
			// Money is trimmed of surrounding whitespace here, whereas option 1 shows field 2 as
			// returned.
			wkReturn[0] = wkReturn[0] + "所持品：" + wkItem[0] + "所持金：" + wkItem[2].Trim() + '\n';
			wkReturn[0] = wkReturn[0] + '\n';
			wkReturn[0] = wkReturn[0] + "───────────────────────";

			GameObject.Find("SukAc01").GetComponent<GUIText>().text = wkReturn[0];
		}

		if (optSW == 3)
		{//倉庫入出庫でのアイテムメッセージを作成

			// SoukoPartyMembers returns marks, previous PC ID, next PC ID, previous slot and next
			// slot. Only the first three fields are used here, and the slot marks go to ItiPage.
			string[] wkJumonMember = SoukoPartyMembers().Split(',');

			GameObject.Find("ItiPage").GetComponent<GUIText>().text = wkJumonMember[0];
			
			// Pass 0 fills I000b with the current character, pass 1 fills I0bBf with the previous
			// member and pass 2 fills I0bAt with the next. In a one-member party, both neighbours
			// are the current character itself.
			for (short baba = 0; baba < 3; baba++)
			{
				// Reset on each pass because wkReturn[1] is built by appending.
				wkReturn[1] = string.Empty;
				
				if (baba == 0){ ocPCID = TsyRnkPCID; }
				if (baba == 1){ ocPCID = short.Parse(wkJumonMember[1]); }
				if (baba == 2){ ocPCID = short.Parse(wkJumonMember[2]); }

				wkItem = CKansu.HaveItem2(ocPCID, 2).Split(',');
				ocPCRitti = (short)System.Array.IndexOf(CDB.CDB01PC.ID, ocPCID);
				ocSzkID = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, CDB.CDB01PC.SzkCD[ocPCRitti]);
				ocClsID = (short)System.Array.IndexOf(UDB.UDB02Class.ID, CDB.CDB01PC.ClsCD[ocPCRitti]);

				// Uses PcSzkClsStr mode 0 and unpadded fields, giving two lines: name with
				// race/class, then item count and trimmed money.
				wkReturn[1] = wkReturn[1] + CDB.CDB01PC.Name[ocPCRitti] + "　" + CKansu.PcSzkClsStr(ocPCID, 0) + '\n';
				wkReturn[1] = wkReturn[1] + "所持品:" + wkItem[0] + "個　　所持金:" + wkItem[2].Trim();

				if (baba == 0) { GameObject.Find("I000b").GetComponent<GUIText>().text = wkReturn[1]; }
				if (baba == 1) { GameObject.Find("I0bBf").GetComponent<GUIText>().text = wkReturn[1]; }
				if (baba == 2) { GameObject.Find("I0bAt").GetComponent<GUIText>().text = wkReturn[1]; }
			}
		}

		if (optSW == 4)
		{//呪文修得対象メンバーの一覧を作成

			// The item in wkAreaInt[1] is looked up in the action table's ItemID column. Its row
			// gives the spell's action ID and its kind, which selects the stat shown. An item
			// missing from the table gives -1, and the ID read throws.
			short wk = (short)System.Array.IndexOf(UDB.UDB05Action.ItemID, UDB.wkArea.wkAreaInt[1]);
			short wkActionID = (short)UDB.UDB05Action.ID[wk];
			short wkActionSyu = (short)UDB.UDB05Action.Syubetu[wk];
			string[] oc = new string[2];
			string ocSyu = string.Empty;

			// Placeholder for absent slots, worded per kind. For a kind outside 2..5, ocSyu stays
			// empty and absent rows show blank text.
			if (wkActionSyu == 2)
			{
				ocSyu = "────不在────\nLv---- ---------\n知力:---　　魔力:---";
			}
			if (wkActionSyu == 3)
			{
				ocSyu = "────不在────\nLv---- ---------\n知力:---　信仰心:---";
			}
			if (wkActionSyu == 4)
			{
				ocSyu = "────不在────\nLv---- ---------\n知力:---　精霊力:---";
			}
			if (wkActionSyu == 5)
			{
				ocSyu = "────不在────\nLv---- ---------\n知力:---　精神力:---";
			}

			GameObject.Find("GJum01").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum02").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum03").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum04").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum05").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum06").GetComponent<GUIText>().text = ocSyu;
			GameObject.Find("GJum07").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("GJum01").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum02").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			GameObject.Find("GJum06").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];

			//for作成
			for (short baba = 0; baba < 6; baba++)
			{
				if (baba == 0) { ocPCID = CDB.CDB05Syozoku.PC01[wkPTPT]; }
				if (baba == 1) { ocPCID = CDB.CDB05Syozoku.PC02[wkPTPT]; }
				if (baba == 2) { ocPCID = CDB.CDB05Syozoku.PC03[wkPTPT]; }
				if (baba == 3) { ocPCID = CDB.CDB05Syozoku.PC04[wkPTPT]; }
				if (baba == 4) { ocPCID = CDB.CDB05Syozoku.PC05[wkPTPT]; }
				if (baba == 5) { ocPCID = CDB.CDB05Syozoku.PC06[wkPTPT]; }

				if (ocPCID > 0)
				{
					ocPCRitti = (short)System.Array.IndexOf(CDB.CDB01PC.ID, ocPCID);
					
					//ラベルの書式作成
					oc[0] = (CDB.CDB01PC.Name[ocPCRitti] + "　　　　　　　　　　　").Substring(0, 10) + '\n';
					oc[1] = CKansu.PcSzkClsStr(ocPCID, 1) + '\n';
					
					short wkFlag = 0;
					
					//修得済の確認
					short wkWK = (short)System.Array.IndexOf(CDB.CDB03Action.ActID, wkActionID);
					if (wkWK >= 0)
					{
						switch (ocPCID)
						{
							case 1: { if (CDB.CDB03Action.PC01[wkWK] != 0) { wkFlag = 1; } break; }
							case 2: { if (CDB.CDB03Action.PC02[wkWK] != 0) { wkFlag = 1; } break; }
							case 3: { if (CDB.CDB03Action.PC03[wkWK] != 0) { wkFlag = 1; } break; }
							case 4: { if (CDB.CDB03Action.PC04[wkWK] != 0) { wkFlag = 1; } break; }
							case 5: { if (CDB.CDB03Action.PC05[wkWK] != 0) { wkFlag = 1; } break; }
							case 6: { if (CDB.CDB03Action.PC06[wkWK] != 0) { wkFlag = 1; } break; }
							case 7: { if (CDB.CDB03Action.PC07[wkWK] != 0) { wkFlag = 1; } break; }
							case 8: { if (CDB.CDB03Action.PC08[wkWK] != 0) { wkFlag = 1; } break; }
							case 9: { if (CDB.CDB03Action.PC09[wkWK] != 0) { wkFlag = 1; } break; }
							case 10: { if (CDB.CDB03Action.PC10[wkWK] != 0) { wkFlag = 1; } break; }
							case 11: { if (CDB.CDB03Action.PC11[wkWK] != 0) { wkFlag = 1; } break; }
							case 12: { if (CDB.CDB03Action.PC12[wkWK] != 0) { wkFlag = 1; } break; }
							case 13: { if (CDB.CDB03Action.PC13[wkWK] != 0) { wkFlag = 1; } break; }
							case 14: { if (CDB.CDB03Action.PC14[wkWK] != 0) { wkFlag = 1; } break; }
							case 15: { if (CDB.CDB03Action.PC15[wkWK] != 0) { wkFlag = 1; } break; }
							case 16: { if (CDB.CDB03Action.PC16[wkWK] != 0) { wkFlag = 1; } break; }
							case 17: { if (CDB.CDB03Action.PC17[wkWK] != 0) { wkFlag = 1; } break; }
							case 18: { if (CDB.CDB03Action.PC18[wkWK] != 0) { wkFlag = 1; } break; }
							case 19: { if (CDB.CDB03Action.PC19[wkWK] != 0) { wkFlag = 1; } break; }
							case 20: { if (CDB.CDB03Action.PC20[wkWK] != 0) { wkFlag = 1; } break; }
							case 21: { if (CDB.CDB03Action.PC21[wkWK] != 0) { wkFlag = 1; } break; }
							case 22: { if (CDB.CDB03Action.PC22[wkWK] != 0) { wkFlag = 1; } break; }
							case 23: { if (CDB.CDB03Action.PC23[wkWK] != 0) { wkFlag = 1; } break; }
							case 24: { if (CDB.CDB03Action.PC24[wkWK] != 0) { wkFlag = 1; } break; }
							case 25: { if (CDB.CDB03Action.PC25[wkWK] != 0) { wkFlag = 1; } break; }
							case 26: { if (CDB.CDB03Action.PC26[wkWK] != 0) { wkFlag = 1; } break; }
							case 27: { if (CDB.CDB03Action.PC27[wkWK] != 0) { wkFlag = 1; } break; }
							case 28: { if (CDB.CDB03Action.PC28[wkWK] != 0) { wkFlag = 1; } break; }
							case 29: { if (CDB.CDB03Action.PC29[wkWK] != 0) { wkFlag = 1; } break; }
							case 30: { if (CDB.CDB03Action.PC30[wkWK] != 0) { wkFlag = 1; } break; }
							case 31: { if (CDB.CDB03Action.PC31[wkWK] != 0) { wkFlag = 1; } break; }
							case 32: { if (CDB.CDB03Action.PC32[wkWK] != 0) { wkFlag = 1; } break; }
							case 33: { if (CDB.CDB03Action.PC33[wkWK] != 0) { wkFlag = 1; } break; }
							case 34: { if (CDB.CDB03Action.PC34[wkWK] != 0) { wkFlag = 1; } break; }
							case 35: { if (CDB.CDB03Action.PC35[wkWK] != 0) { wkFlag = 1; } break; }
							case 36: { if (CDB.CDB03Action.PC36[wkWK] != 0) { wkFlag = 1; } break; }
							case 37: { if (CDB.CDB03Action.PC37[wkWK] != 0) { wkFlag = 1; } break; }
							case 38: { if (CDB.CDB03Action.PC38[wkWK] != 0) { wkFlag = 1; } break; }
							case 39: { if (CDB.CDB03Action.PC39[wkWK] != 0) { wkFlag = 1; } break; }
							case 40: { if (CDB.CDB03Action.PC40[wkWK] != 0) { wkFlag = 1; } break; }
						}
					}
					// A learned spell shows a fixed marker in place of the stat figures.
					if (wkFlag == 1)
					{
						oc[1] = oc[1] + "＊＊＊修得済み＊＊＊";
					}
					else
					{
						// Intelligence is padded to four characters the same way as the level in
						// option 2; values outside 0..999 append nothing.
						if (CDB.CDB01PC.Int[ocPCRitti] >= 0 && CDB.CDB01PC.Int[ocPCRitti] <= 9)
						{
							oc[1] = oc[1] + "知力:" + CDB.CDB01PC.Int[ocPCRitti] + "   ";
						}
						if (CDB.CDB01PC.Int[ocPCRitti] >= 10 && CDB.CDB01PC.Int[ocPCRitti] <= 99)
						{
							oc[1] = oc[1] + "知力:" + CDB.CDB01PC.Int[ocPCRitti] + "  ";
						}
						if (CDB.CDB01PC.Int[ocPCRitti] >= 100 && CDB.CDB01PC.Int[ocPCRitti] <= 999)
						{
							oc[1] = oc[1] + "知力:" + CDB.CDB01PC.Int[ocPCRitti] + " ";
						}
						// Only the stat for the spell kind follows: 2 for 魔力, 3 for 信仰心, 4 for 精霊力
						// and 5 for 精神力, each padded like intelligence.
						if (wkActionSyu == 2)
						{//魔力
							if (CDB.CDB01PC.Map[ocPCRitti] >= 0 && CDB.CDB01PC.Map[ocPCRitti] <= 9)
							{
								oc[1] = oc[1] + "　　魔力:" + CDB.CDB01PC.Map[ocPCRitti] + "   ";
							}
							if (CDB.CDB01PC.Map[ocPCRitti] >= 10 && CDB.CDB01PC.Map[ocPCRitti] <= 99)
							{
								oc[1] = oc[1] + "　　魔力:" + CDB.CDB01PC.Map[ocPCRitti] + "  ";
							}
							if (CDB.CDB01PC.Map[ocPCRitti] >= 100 && CDB.CDB01PC.Map[ocPCRitti] <= 999)
							{
								oc[1] = oc[1] + "　　魔力:" + CDB.CDB01PC.Map[ocPCRitti] + " ";
							}
						}
						if (wkActionSyu == 3)
						{//信仰心
							if (CDB.CDB01PC.Fai[ocPCRitti] >= 0 && CDB.CDB01PC.Fai[ocPCRitti] <= 9)
							{
								oc[1] = oc[1] + "　信仰心:" + CDB.CDB01PC.Fai[ocPCRitti] + "   ";
							}
							if (CDB.CDB01PC.Fai[ocPCRitti] >= 10 && CDB.CDB01PC.Fai[ocPCRitti] <= 99)
							{
								oc[1] = oc[1] + "　信仰心:" + CDB.CDB01PC.Fai[ocPCRitti] + "  ";
							}
							if (CDB.CDB01PC.Fai[ocPCRitti] >= 100 && CDB.CDB01PC.Fai[ocPCRitti] <= 999)
							{
								oc[1] = oc[1] + "　信仰心:" + CDB.CDB01PC.Fai[ocPCRitti] + " ";
							}
						}
						if (wkActionSyu == 4)
						{//精霊力
							if (CDB.CDB01PC.Spp[ocPCRitti] >= 0 && CDB.CDB01PC.Spp[ocPCRitti] <= 9)
							{
								oc[1] = oc[1] + "　精霊力:" + CDB.CDB01PC.Spp[ocPCRitti] + "   ";
							}
							if (CDB.CDB01PC.Spp[ocPCRitti] >= 10 && CDB.CDB01PC.Spp[ocPCRitti] <= 99)
							{
								oc[1] = oc[1] + "　精霊力:" + CDB.CDB01PC.Spp[ocPCRitti] + "  ";
							}
							if (CDB.CDB01PC.Spp[ocPCRitti] >= 100 && CDB.CDB01PC.Spp[ocPCRitti] <= 999)
							{
								oc[1] = oc[1] + "　精霊力:" + CDB.CDB01PC.Spp[ocPCRitti] + " ";
							}
						}
						if (wkActionSyu == 5)
						{//精神力
							if (CDB.CDB01PC.Men[ocPCRitti] >= 0 && CDB.CDB01PC.Men[ocPCRitti] <= 9)
							{
								oc[1] = oc[1] + "　精神力:" + CDB.CDB01PC.Men[ocPCRitti] + "   ";
							}
							if (CDB.CDB01PC.Men[ocPCRitti] >= 10 && CDB.CDB01PC.Men[ocPCRitti] <= 99)
							{
								oc[1] = oc[1] + "　精神力:" + CDB.CDB01PC.Men[ocPCRitti] + "  ";
							}
							if (CDB.CDB01PC.Men[ocPCRitti] >= 100 && CDB.CDB01PC.Men[ocPCRitti] <= 999)
							{
								oc[1] = oc[1] + "　精神力:" + CDB.CDB01PC.Men[ocPCRitti] + " ";
							}
						}
					}
					
					// The colour index starts at 4, the placeholder colour, and becomes 0 only
					// when the class code is one listed for the spell kind. For example, kind 3
					// with class code 8 or 11 gives 0, while kind 3 with class code 2 stays 4.
					short wkIroNo = 4;
					if (wkActionSyu == 2 && CDB.CDB01PC.ClsCD[ocPCRitti] == 2) { wkIroNo = 0; }
					if (wkActionSyu == 2 && CDB.CDB01PC.ClsCD[ocPCRitti] == 8) { wkIroNo = 0; }
					if (wkActionSyu == 2 && CDB.CDB01PC.ClsCD[ocPCRitti] == 9) { wkIroNo = 0; }
					if (wkActionSyu == 2 && CDB.CDB01PC.ClsCD[ocPCRitti] == 10) { wkIroNo = 0; }
					if (wkActionSyu == 3 && CDB.CDB01PC.ClsCD[ocPCRitti] == 3) { wkIroNo = 0; }
					if (wkActionSyu == 3 && CDB.CDB01PC.ClsCD[ocPCRitti] == 8) { wkIroNo = 0; }
					if (wkActionSyu == 3 && CDB.CDB01PC.ClsCD[ocPCRitti] == 11) { wkIroNo = 0; }
					if (wkActionSyu == 4 && CDB.CDB01PC.ClsCD[ocPCRitti] == 4) { wkIroNo = 0; }
					if (wkActionSyu == 4 && CDB.CDB01PC.ClsCD[ocPCRitti] == 9) { wkIroNo = 0; }
					if (wkActionSyu == 4 && CDB.CDB01PC.ClsCD[ocPCRitti] == 12) { wkIroNo = 0; }
					if (wkActionSyu == 5 && CDB.CDB01PC.ClsCD[ocPCRitti] == 7) { wkIroNo = 0; }
					if (wkActionSyu == 5 && CDB.CDB01PC.ClsCD[ocPCRitti] == 13) { wkIroNo = 0; }

					// A learned spell shows in colour 4 even when the class matches, because this
					// check runs after the class checks.
					if (wkFlag == 1) { wkIroNo = 4; }//修得済の場合の色
					
					//ラベル代入
					if (baba == 0)
					{
						GameObject.Find("GJum01").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum01").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
					if (baba == 1)
					{
						GameObject.Find("GJum02").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum02").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
					if (baba == 2)
					{
						GameObject.Find("GJum03").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum03").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
					if (baba == 3)
					{
						GameObject.Find("GJum04").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum04").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
					if (baba == 4)
					{
						GameObject.Find("GJum05").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum05").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
					if (baba == 5)
					{
						GameObject.Find("GJum06").GetComponent<GUIText>().text = oc[0] + oc[1];
						GameObject.Find("GJum06").GetComponent<GUIText>().material.color = (Color)KDB.Iro[wkIroNo];
					}
				}
				
			}
		}
	}

	/// <summary>
	/// Builds the slot indicator and finds the members before and after slot TsyRnkPC (1..6),
	/// returning "marks,prevID,nextID,prevSlot,nextSlot".
	/// </summary>
	private string SoukoPartyMembers()
	{
		string oc = string.Empty;
		// Unlike in SoukoCreate, wkPTSUBID here already holds the row index of the party whose ID
		// is SW[3].
		short wkPTSUBID = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		
		for (short baba = 0; baba < 6; baba++)
		{
			short wk = 0;
			if (baba == 0) { wk = CDB.CDB05Syozoku.PC01[wkPTSUBID]; }
			if (baba == 1) { wk = CDB.CDB05Syozoku.PC02[wkPTSUBID]; }
			if (baba == 2) { wk = CDB.CDB05Syozoku.PC03[wkPTSUBID]; }
			if (baba == 3) { wk = CDB.CDB05Syozoku.PC04[wkPTSUBID]; }
			if (baba == 4) { wk = CDB.CDB05Syozoku.PC05[wkPTSUBID]; }
			if (baba == 5) { wk = CDB.CDB05Syozoku.PC06[wkPTSUBID]; }

			// Empty slots prepend a full-width space while members append a mark, so the marks
			// gather on the right. Slots 5,0,7,0,0,0 with TsyRnkPCID 5 give four spaces followed
			// by ■□.
			if (wk == 0)
			{
				//空白文字
				oc = "　" + oc;
			}
			else if (wk != TsyRnkPCID)
			{
				//白四角
				oc = oc + "□";
			}
			else if (wk == TsyRnkPCID)
			{
				//黒四角
				oc = oc + "■";
			}
		}

		// Steps back from slot TsyRnkPC, wrapping from 1 to 6, until a nonzero slot is found; int1
		// gets its PC ID and int2 its slot. With TsyRnkPC 1 and slots 5,0,7,0,0,0, it checks slots
		// 6, 5 and 4, then stops at slot 3 with ID 7. The loop ends only on a nonzero slot, so the
		// party needs at least one member or it never returns.
		short int1 = 0;
		short int2 = TsyRnkPC;
		
		//前へ
		while (true)
		{
			int2--;
			
			if (int2 < 1)
			{
				int2 = 6;
			}
			
			if (int2 == 1) { int1 = CDB.CDB05Syozoku.PC01[wkPTSUBID]; }
			if (int2 == 2) { int1 = CDB.CDB05Syozoku.PC02[wkPTSUBID]; }
			if (int2 == 3) { int1 = CDB.CDB05Syozoku.PC03[wkPTSUBID]; }
			if (int2 == 4) { int1 = CDB.CDB05Syozoku.PC04[wkPTSUBID]; }
			if (int2 == 5) { int1 = CDB.CDB05Syozoku.PC05[wkPTSUBID]; }
			if (int2 == 6) { int1 = CDB.CDB05Syozoku.PC06[wkPTSUBID]; }
			
			if (int1 != 0) { break; }
		}

		// Same search forward, wrapping from 6 to 1. With the same slots it checks 2 and stops at
		// 3, so both neighbours are ID 7. In a one-member party, both searches return to slot
		// TsyRnkPC itself.
		short wk2 = 0;
		short int3 = TsyRnkPC;
		
		//次へ
		while (true)
		{
			int3++;
			
			if (int3 > 6)
			{
				int3 = 1;
			}
			
			if (int3 == 1) { wk2 = CDB.CDB05Syozoku.PC01[wkPTSUBID]; }
			if (int3 == 2) { wk2 = CDB.CDB05Syozoku.PC02[wkPTSUBID]; }
			if (int3 == 3) { wk2 = CDB.CDB05Syozoku.PC03[wkPTSUBID]; }
			if (int3 == 4) { wk2 = CDB.CDB05Syozoku.PC04[wkPTSUBID]; }
			if (int3 == 5) { wk2 = CDB.CDB05Syozoku.PC05[wkPTSUBID]; }
			if (int3 == 6) { wk2 = CDB.CDB05Syozoku.PC06[wkPTSUBID]; }
			
			if (wk2 != 0) { break; }
		}

		// Option 3 of SoukoCreate parses fields 1 and 2 with short.Parse, so these must stay
		// numeric and the marks must contain no comma.
		return oc + "," + int1 + "," + wk2 + "," + int2 + "," + int3;
	}
}
