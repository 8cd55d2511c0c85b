/*
 * Lays out and takes down the temple screens of CJiin by moving scene objects found by name.
 * ObjSetting places and fills the widgets of the screen picked by OptSW and raises them to layer
 * 9. ObjVisible undoes that for the same OptSW by pushing objects back to z 100, moving labels to
 * pixel offset (-99, -99) and dropping them to layer 0. The two fee methods fill the option labels
 * with amounts split from comma-separated strings. They share the fields JinTryID, JinKsnID,
 * JinNyinF and the HnListSnd, HnListStr, HnListLen and HnListPos list state. The colour KDB.Iro[4]
 * marks an option as unavailable, and ObjTiryoKingaku reads that colour back to place the cursor.
 */
using System;
using UnityEngine;

public partial class CJiin : MonoBehaviour
{
	//----------------------------------------------------------------------------
	// オフィオーナまたは司祭の治療費表示
	//----------------------------------------------------------------------------
	void ObjTiryoKingaku()
	{
		// The status of the chosen character and of the donor is prepared before the labels are
		// filled; the second argument is 0 here and 1 in the search variant.
		JiinTiryoSyaEzyStatus(JinTryID, 0);
		JiinKiSinSyaEzyStatus(JinKsnID);
		// The fee string needs at least three fields: fields 0 and 1 are later passed to
		// int.Parse, so they must be integers, and field 2 may be empty. For "100,50," the split
		// gives {"100","50",""}, so no third line is shown.
		string[] moneyStr = JiinTryoOFuseStr(JinTryID).Split(',');
		// The default cursor spot is the third option, used when neither option above it is
		// available.
		GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -100f);
		GameObject.Find("GuTr1B").GetComponent<GUIText>().text = " ＨＰとＭＰの回復 " + '\n' + "御布施：" + moneyStr[0] + "Ｇ";
		GameObject.Find("GuTr2B").GetComponent<GUIText>().text = "　状態異常の治療　" + '\n' + "御布施：" + moneyStr[1] + "Ｇ";
		// Two lines use a spacing of 0.7; the three-line variant below tightens it to 0.67.
		GameObject.Find("GuTr2B").GetComponent<GUIText>().lineSpacing = 0.7f;
		if (moneyStr[2] != string.Empty)
		{
			// Substring(1) drops the first character of field 2, so a field "_75" is shown as
			// "75".
			GameObject.Find("GuTr2B").GetComponent<GUIText>().text = "　状態異常の治療　" + '\n' + "御布施：" + moneyStr[1] + "Ｇ" + '\n' + "蘇生率：" + moneyStr[2].Substring(1);
			GameObject.Find("GuTr2B").GetComponent<GUIText>().lineSpacing = 0.67f;
		}
		// IndexOf returns -1 when JinTryID is not in CDB.CDB01PC.ID, and the Jty07 lookup below
		// then throws; the index is cast to short.
		short KikiNo = (short)Array.IndexOf(CDB.CDB01PC.ID, JinTryID);
		short Kiki1 = 0;
		// If any of Jty07, Jty08 or Jty09 is positive for this character, the first option is
		// marked unavailable, whatever its fee is.
		if (CDB.CDB01PC.Jty07[KikiNo] > 0)
		{
			Kiki1 = 1;
		}
		if (CDB.CDB01PC.Jty08[KikiNo] > 0)
		{
			Kiki1 = 1;
		}
		if (CDB.CDB01PC.Jty09[KikiNo] > 0)
		{
			Kiki1 = 1;
		}
		if (Kiki1 == 1)
		{
			GameObject.Find("GuTr1B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		}
		// A fee of exactly 0 also marks its option unavailable.
		if (int.Parse(moneyStr[0]) == 0)
		{
			GameObject.Find("GuTr1B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		}
		if (int.Parse(moneyStr[1]) == 0)
		{
			GameObject.Find("GuTr2B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		}
		// The two checks run bottom-up, so the last match wins and the cursor lands on the topmost
		// usable option. For example, if option 1 is marked and option 2 is not, the cursor ends
		// at y -15. The test reads the material's current colour, so a colour set before this
		// method also counts.
		if (GameObject.Find("GuTr2B").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4])
		{
			GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -100f);
		}
		if (GameObject.Find("GuTr1B").GetComponent<GUIText>().material.color != (Color)KDB.Iro[4])
		{
			GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -100f);
		}
		// 対象者＝寄進者で治療対象外だったときは 
		if (JinTryID == JinKsnID && JinNyinF == 1)
		{
			// This applies only when the chosen character is also the donor and JinNyinF is 1; the
			// fourth option is then marked unavailable.
			GameObject.Find("GuTr4B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
		}
	}
	//----------------------------------------------------------------------------
	// オフィオーナまたは司祭の捜索費用表示
	//----------------------------------------------------------------------------
	void ObjSosakuKingaku()
	{
		// The fee string here needs four fields. Nothing is parsed, so any text is shown as is,
		// and no option is marked unavailable. Field 3 is written into UDB.wkArea.wkAreaStr[0],
		// replacing what was there.
		JiinTiryoSyaEzyStatus(JinTryID, 1);
		JiinKiSinSyaEzyStatus(JinKsnID);
		string[] moneyStr = JiinSosakuOFuseStr(JinTryID).Split(',');
		// The cursor is fixed on the first option because this screen disables nothing.
		GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -100f);
		GameObject.Find("GuTr1B").GetComponent<GUIText>().text = " 捜索者の座標探知 " + '\n' + "御布施：" + moneyStr[0] + "Ｇ";
		// As in the treatment variant, the first character of field 2 is dropped before display.
		GameObject.Find("GuTr2B").GetComponent<GUIText>().text = " 　救出隊の派遣　 " + '\n' + "御布施：" + moneyStr[1] + "Ｇ" + '\n' + "救出率：" + moneyStr[2].Substring(1);
		GameObject.Find("GuTr2B").GetComponent<GUIText>().lineSpacing = 0.67f;
		// 捜索メッセージ用
		UDB.wkArea.wkAreaStr[0] = moneyStr[3];
	}
	//----------------------------------------------------------------------------
	// オフィオーナ寺院の治療画面設定
	//----------------------------------------------------------------------------
	void ObjSetting(short OptSW)
	{
		// -2 only places the party name block and the save and HaikText labels; it does not fall
		// into any block below.
		if (OptSW == -2) {
			GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), GNmLbl);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), GNm1Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), GNm2Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), GNm3Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), GNm4Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), GNm5Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), GNm6Ps);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("SaveText"), new Vector2(875.0f, 628.0f));
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("HaikText"), new Vector2(734.0f, 238.0f));
		}

		// -1 resets every button with 0f and then continues as the main menu.
		if (OptSW == -1)
		{
			CPositionSet.GUIButtonPositionSetting(Btn01T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btn02T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btn03T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btn04T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btn05T, 0f);
			CPositionSet.GUIButtonPositionSetting(Btn06T, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf1B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf2B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf3B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf4B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf5B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf6B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf7B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtOf8B, 0f);
			CPositionSet.GUIButtonPositionSetting(BtTr1T, 0f);
			CPositionSet.GUIButtonPositionSetting(BtTr2T, 0f);
			CPositionSet.GUIButtonPositionSetting(BtTr3T, 0f);
			CPositionSet.GUIButtonPositionSetting(BtTr4T, 0f);
			CPositionSet.GUIButtonPositionSetting(BtTr5T, 0f);
			// Changing the parameter makes the OptSW == 0 block run in the same call; it only
			// alters the local copy.
			OptSW = 0;
		}
		//----------------------------------------------------------------------
		// 選択メニットメイン画面の場合			
		//----------------------------------------------------------------------
		if (OptSW == 0)
		{
			// メニュー項目内容の設定
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "センド寺院";
			// サイドカーソル
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, -100f);
			// z -15 brings the frame forward; ObjVisible case 0 moves the same frame back to z
			// 100.
			GameObject.Find("JiinSelWaku").transform.position = new Vector3(0f, 140.0f, -15f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00T"), Gtp00T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"), Gtp01B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"), Gtp02B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"), Gtp03B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"), Gtp04B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05B"), Gtp05B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06B"), Gtp06B);
			CPositionSet.KeyImageDepth(0);

			// The party count and the two character lists decide which menu items are marked
			// unavailable.
			short JiinNnzu = JiinNinzu();     // パーティ人数
			HnListSnd = CKansu.PcList(2);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			// With no party members, items 2 and 3 are unavailable. Item 3 is also unavailable
			// with six or more members, or when PcList(2) is empty.
			if (JiinNnzu <= 0)
			{
				GameObject.Find("Gui02B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			if (JiinNnzu <= 0)
			{
				GameObject.Find("Gui03B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			if (JiinNnzu >= 6)
			{
				GameObject.Find("Gui03B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			// The string is compared rather than HnListLen, because "".Split(',') returns one
			// empty element, so the length would be 1, not 0.
			if (HnListSnd == string.Empty)
			{
				GameObject.Find("Gui03B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			// This overwrites the list fields, so after the main menu is set up they hold the
			// PcList(3) values.
			HnListSnd = CKansu.PcList(3);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			if (JiinNnzu <= 0)
			{
				GameObject.Find("Gui05B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
			if (HnListSnd == string.Empty)
			{
				GameObject.Find("Gui05B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
		}
		//----------------------------------------------------------------------
		// パーティ選択メニュー画面の場合			
		//----------------------------------------------------------------------
		if (OptSW == 1 || OptSW == 5 || OptSW == 6 || OptSW == 8 || OptSW == 12)
		{
			// The sub camera and layer 9 set here are undone by ObjVisible for the same OptSW.
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			// サイドカーソル
			GameObject.Find("Cursor270").transform.position = new Vector3(-135f, 140f, -100f);
			GameObject.Find("JiinSelWaku1").transform.position = new Vector3(0f, 60.0f, -15f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf0B"), GtOf0B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf1B"), GtOf1B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf2B"), GtOf2B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf3B"), GtOf3B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf4B"), GtOf4B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf5B"), GtOf5B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf6B"), GtOf6B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf7B"), GtOf7B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuOf8B"), GtOf8B);
			GameObject.Find("Cursor270").layer = 9;
			GameObject.Find("JiinSelWaku1").layer = 9;
			// Indices 0 to 8 are used, so PtObjNm needs at least nine names.
			for (short i = 0; i < 9; i++)
			{
				GameObject.Find(PtObjNm[i]).layer = 9;
			}
			short Kiki1 = 0;
			// Kiki1 chooses the line spacing: 0.7 for OptSW 5, 8 and 12, and 0.62 for 1 and 6.
			// Only entries 1 to 6 change.
			if (OptSW == 5 || OptSW == 8 || OptSW == 12)
			{
				Kiki1 = 1;
			}
			if (Kiki1 == 0)
			{
				for (short i = 1; i < 7; i++)
				{
					GameObject.Find(PtObjNm[i]).GetComponent<GUIText>().lineSpacing = 0.62f;
				}
			}
			if (Kiki1 == 1)
			{
				for (short i = 1; i < 7; i++)
				{
					GameObject.Find(PtObjNm[i]).GetComponent<GUIText>().lineSpacing = 0.7f;
				}
			}
			CPositionSet.KeyImageDepth(9);
			// Each party selection variant starts from PcList(2) at position 0 before JiinPTMember
			// fills the entries.
			HnListSnd = CKansu.PcList(2);
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			// OptSW maps to the JiinPTMember mode as follows: 1 to 1, 5 to 2, 6 to 3, and 8 and 12
			// both to 4.
			if (OptSW == 1)
			{
				JiinPTMember(1);
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "治療者の選択";
			}
			if (OptSW == 5)
			{
				JiinPTMember(2);
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "寄進者の選択";
			}
			if (OptSW == 6)
			{
				JiinPTMember(3);
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "仲間を預ける";
			}
			if (OptSW == 8)
			{
				JiinPTMember(4);
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "寄進者の選択";
			}

			if (OptSW == 12)
			{
				JiinPTMember(4);
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "寄進者の選択";
			}
		}
		//----------------------------------------------------------------------
		// 引き渡しｏｒ捜索依頼リスト画面の場合
		//----------------------------------------------------------------------
		if (OptSW == 2 || OptSW == 7 || OptSW == 10)
		{
			// メニュー項目内容の設定
			if (OptSW == 2)
			{
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "治療者の選択";
			}
			if (OptSW == 7)
			{
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "引き取る";
			}
			if (OptSW == 10)
			{
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "捜索依頼";
			}
			// Within this block, OptSW <= 7 covers 2 and 7, which both use PcList(2).
			if (OptSW <= 7)
			{
				HnListSnd = CKansu.PcList(2);
			}
			if (OptSW == 10)
			{
				HnListSnd = CKansu.PcList(3);
			}
			HnListStr = HnListSnd.Split(',');
			HnListLen = (short)HnListStr.Length;
			HnListPos = 0;
			// The list is given as "1," plus the position plus the raw list; for a list "A,B" at
			// position 0 the call gets "1,0,A,B".
			ItiranHyouReady("1," + HnListPos + "," + HnListSnd);
		}

		//----------------------------------------------------------------------
		// 寄進選択メニットメイン画面の場合			
		//----------------------------------------------------------------------
		if (OptSW == 3 || OptSW == 4 || OptSW == 11)
		{
			// These seven labels are raised to layer 9 below; ObjVisible drops the same names back
			// to layer 0.
			string[] obj1Name_Array = new string[7] {
				"GuTrM1", "GuTrM2", "GuTr1B", "GuTr2B", "GuTr3B", "GuTr4B", "GuTr5B"
			};
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			// The cursor starts on the third option; ObjTiryoKingaku may move it up.
			GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -100f);
			GameObject.Find("JiinSelWaku2").transform.position = new Vector3(0f, -15.0f, -15f);
			GameObject.Find("SelectLine").transform.position = new Vector3(0f, 110f, -20f);
			GameObject.Find("JiinSelWaku2").layer = 9;
			GameObject.Find("SelectLine").layer = 9;
			GameObject.Find("Cursor420").layer = 9;
			if (OptSW <= 4)
			{
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "治療";
			}
			if (OptSW == 11)
			{
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "捜索";
			}
			for (short i = 0; i < 7; i++)
			{
				GameObject.Find(obj1Name_Array[i]).layer = 9;
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTrM1"), GtTrM1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTrM2"), GtTrM2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr1B"), GtTr1B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr2B"), GtTr2B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr3B"), GtTr3B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr4B"), GtTr4B);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuTr5B"), GtTr5B);
			// 対象者＝寄進者で寄進対象外だったときは 
			if (OptSW == 11 && JinTryID == JinKsnID)
			{
				// On the search screen, a chosen character who is also the donor disables the
				// fourth option; unlike ObjTiryoKingaku, JinNyinF is not checked.
				GameObject.Find("GuTr4B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
			}
		}
	}
	//----------------------------------------------------------------------------
	// メニットの表示状態（非表示）を変更
	// OptSW = 0 : メインメニュー
	// OptSW = 1 : 治療パーティ選択
	// OptSW = 2 : 治療引き渡し選択
	// OptSW = 3 : 治療選択メニュー
	// OptSW = 4 : 寄進選択メニュー
	// OptSW = 5 : 寄進対象パーティ選択
	// OptSW = 6 : 25Ｆで仲間に預けるための選択 
	// OptSW = 7 : 25Ｆで仲間を預かるためのリスト 
	//----------------------------------------------------------------------------

	void ObjVisible(short OptSW)
	{
		// Besides the values listed above, 8 and 12 hide the party screen and 11 hides the option
		// menu. For 2, 7 and 10 no block runs, so in this method the list is cleared only by case
		// -1.
		if (OptSW == -1)
		{
			CPositionSet.KeyImageDepth(0);
			// SendMessage calls ItiranEraser on components of that object; with Unity's default
			// options it logs an error if no component has that method.
			GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");
			GameObject.Find("JiinTitWaku").layer = 0;
			GameObject.Find("BackScreen").layer = 0;
			GameObject.Find("Gui00T").layer = 0;
			GameObject.Find("Cursor580").layer = 0;
			// The main camera is switched back on, and Cursor580 is pushed to z 100.
			GameObject.Find("Camera").GetComponent<Camera>().enabled = true;
			GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);

		}
		//----------------------------------------------------------------------
		// 選択メニットメイン画面の場合
		//----------------------------------------------------------------------
		if (OptSW == 0)
		{
			// サイドカーソル
			GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
			// The cursor and frame go back to z 100, and the labels move to pixel offset (-99,
			// -99) until ObjSetting places them again.
			GameObject.Find("JiinSelWaku").transform.position = new Vector3(0f, 140f, 100f);
			GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui05B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui06B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		}
		//----------------------------------------------------------------------
		// パーティ選択メニュー画面の場合			
		//----------------------------------------------------------------------
		if (OptSW == 1 || OptSW == 5 || OptSW == 6 || OptSW == 8 || OptSW == 12)
		{
			// サイドカーソル
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			// The sub camera that ObjSetting enabled for this screen is switched off here.
			GameObject.Find("Cursor270").transform.position = new Vector3(-135f, 140f, 100f);
			GameObject.Find("JiinSelWaku1").transform.position = new Vector3(0f, 60.0f, 15f);
			GameObject.Find("GuOf0B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf1B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf2B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf3B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf4B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf5B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf6B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf7B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuOf8B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			// Layers are reset by the names GuOf0B to GuOf8B, while ObjSetting raised the objects
			// named in PtObjNm.
			GameObject.Find("Cursor270").layer = 0;
			GameObject.Find("JiinSelWaku1").layer = 0;
			GameObject.Find("GuOf0B").layer = 0;
			GameObject.Find("GuOf1B").layer = 0;
			GameObject.Find("GuOf2B").layer = 0;
			GameObject.Find("GuOf3B").layer = 0;
			GameObject.Find("GuOf4B").layer = 0;
			GameObject.Find("GuOf5B").layer = 0;
			GameObject.Find("GuOf6B").layer = 0;
			GameObject.Find("GuOf7B").layer = 0;
			GameObject.Find("GuOf8B").layer = 0;
		}
		//----------------------------------------------------------------------
		// 寄進選択メニットメイン画面の場合			
		//----------------------------------------------------------------------
		if (OptSW == 3 || OptSW == 4 || OptSW == 11)
		{
			// Cursor, frame and select line move to z 100, matching their front positions in
			// ObjSetting.
			GameObject.Find("Cursor420").transform.position = new Vector3(0f, 220f, 100f);
			GameObject.Find("JiinSelWaku2").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("SelectLine").transform.position = new Vector3(0f, 110f, 100f);
			// This block resets offsets and layers only; text, line spacing and any KDB.Iro[4]
			// colour set earlier stay on the labels.
			GameObject.Find("GuTrM1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTrM2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTr1B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTr2B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTr3B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTr4B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GuTr5B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("JiinSelWaku2").layer = 0;
			GameObject.Find("SelectLine").layer = 0;
			GameObject.Find("Cursor420").layer = 0;
			GameObject.Find("GuTrM1").layer = 0;
			GameObject.Find("GuTrM2").layer = 0;
			GameObject.Find("GuTr1B").layer = 0;
			GameObject.Find("GuTr2B").layer = 0;
			GameObject.Find("GuTr3B").layer = 0;
			GameObject.Find("GuTr4B").layer = 0;
			GameObject.Find("GuTr5B").layer = 0;
		}
	}

}
