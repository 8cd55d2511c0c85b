/*
 * Runs an in-game debug screen that shows one record of one in-memory data table at a time and
 * lets the user edit a single field of it. Start blanks the grid of DBItem label and value GUIText
 * objects, calls the create and input routines when KDB.UDBReadSW is zero, and shows table 1.
 * OnGUI then reruns the matching Disp method whenever ChkOK is nonzero and moves ItIX to a row
 * whose label is set and whose value is usable. Buttons change DBIX, DBID or ItIX and set ChkOK
 * again; the change button passes UpdInt or UpdStr to the matching Update method, usually followed
 * by CDBOutput.CDBOutputSect.
 */
using UnityEngine;

/// <summary>
/// All screen state lives in instance fields. Every Disp method reads static CDB arrays at index
/// DBIX, and every Update method writes one element chosen by ItIX, so each table's Disp and Update
/// pair must agree on which row number maps to which array.
/// </summary>
public class CheckIt : MonoBehaviour /* Debug check data tools */
{
	/// <summary>
	/// Selects the table by position 1 to 17, not by its CDB number: 1 to 8 match CDB01 to CDB08,
	/// then 9 is CDB10, 12 is CDB20, 15 is CDB50 and 17 is CDB52, the only string table. The next
	/// and previous DB buttons wrap it at both ends.
	/// </summary>
	short DBID;				//操作中DBのＩＤ //
	/// <summary>
	/// Record index into the current table's arrays, kept in 0..DBLN by the navigation and go-to
	/// handlers. For a table whose first array holds 41 entries it runs 0 to 40.
	/// </summary>
	short DBIX;				//操作中DBの配列IX // 
	/// <summary>
	/// Last valid record index, set to the first array's Length minus 1 by whichever Disp method
	/// ran last, so it matches the current table only after that table's Disp call.
	/// </summary>
	short DBLN;				//操作中DBの最大配列数 //
	/// <summary>
	/// Row number 1 to 100 of the selected field; it names the GUIText objects DBItemNN and
	/// DBItemNNd and picks the branch taken in each Update method.
	/// </summary>
	short ItIX;				//操作中項目IX//
	/// <summary>
	/// Direction the check loop steps when a row is unusable: 1 steps backward, any other value
	/// forward. Only the previous-item button sets 1, and OnGUI puts it back to 0 after each check.
	/// </summary>
	short ItAdSW;			//移動方向（送りか戻りか）//
	
	/// <summary>
	/// Integer parsed from the selected row's value text during the check loop; it is only used to
	/// fill InKey2 for the integer tables.
	/// </summary>
	int Itemd;				//リストボックスの中身//
	/// <summary>
	/// Parsed content of InKey2 handed to the Update methods of the integer tables; cleared to 0
	/// after each change.
	/// </summary>
	int UpdInt;				//データ更新用//
	/// <summary>
	/// Raw InKey2 text handed to CDB52Update, the only string table.
	/// </summary>
	string UpdStr = string.Empty;	//データ更新用//
	/// <summary>
	/// Nonzero means the display and row check must run on the next OnGUI call. It starts at 1 so
	/// the very first call runs it, and every button handler sets it back to 1.
	/// </summary>
	short ChkOK = 1;				//項目有り無しのチェック//

	/// <summary>
	/// Text of the record-number box, refilled with DBIX after each check and parsed by the go-to
	/// button.
	/// </summary>
	string InKey1 = string.Empty;		//キーワード//
	/// <summary>
	/// Text of the value box, refilled from the selected row after each check; the change button
	/// parses or copies it.
	/// </summary>
	string InKey2 = string.Empty;		//キーワード//
	
	/// <summary>
	/// Object name of the selected row's label, e.g. DBItem07 for ItIX 7; the value object carries
	/// the same name plus d.
	/// </summary>
	string wkItName = string.Empty;		//ワーク用//
	/// <summary>
	/// Label text of the selected row. Empty means the current table has no field at that row;
	/// otherwise it is drawn beside the value box so the user sees which field is edited.
	/// </summary>
	string wkKMName = string.Empty;		//ワーク用//

	// Use this for initialization
	void Start() {
		// Blanks all 100 label and value rows before anything is shown, so no text placed on those
		// objects in the scene survives on rows the first table does not use.
		FormatDisp();

		//無かったら作る//
		if (KDB.UDBReadSW == 0)	{
			// Runs only when KDB.UDBReadSW is zero. The four routines are called in this order
			// before any Disp method reads the tables, and CDB.crashChk is then set to 1.
			UDBCreate.UDBCreateSect();		//シナリオ進行度DB//
			KDBInput.KDBInputSect();		//カウンターDB//
			KDBInput.LDBInputSect();		//その他データDB//
			CDBInput.CDBInputSect();		//キャラクターデータDB//
			CDB.crashChk = 1;
		}
		//DB読み込み//
		DBID = 1;
		// Starts on record 0 and row 1 of table position 1 (CDB01). ChkOK is still 1 from its
		// initializer, so the first OnGUI call validates this row.
		DBIX = 0;		//DBのIX//
		ItIX = 1;		//項目のＩＸ//
	
		// Shows table 1 once here so DBLN, the title and the grid are already set before OnGUI
		// runs.
		CDB01Disp(DBIX);
	}
	
	// Update is called once per frame
	void Update() {
		// Loads the scene named by UDB.DebugScene while F1 is held, but only when UDB.DebugSW is
		// true; GetKey reports true on every frame the key stays down.
		if (Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) {	//DEBUG画面に移る//
			Application.LoadLevel(UDB.DebugScene);
		}
	}

	//---------------------------------//
	//ＧＵＩ処理//
	void OnGUI() {
		// Records which button was clicked in this OnGUI call, 0 for none. It is local, so a click
		// is acted on only in the call that reports it.
		short SW = 0;
	
		// Loops until a usable row is found. Each pass redraws the current record, wraps ItIX into
		// 1..100, and moves ItIX in the ItAdSW direction past rows with no label or, outside table
		// 17, a value that is not an integer. Example for CDB06, which has three rows, going
		// forward from row 3: rows 4 to 100 are blank, 101 wraps to 1, and row 1 is accepted.
		while (ChkOK != 0) {
			//DB表示//
			if (DBID == 1)	{ CDB01Disp(DBIX); }
			if (DBID == 2)	{ CDB02Disp(DBIX); }
			if (DBID == 3)	{ CDB03Disp(DBIX); }
			if (DBID == 4)	{ CDB04Disp(DBIX); }
			if (DBID == 5)	{ CDB05Disp(DBIX); }
			if (DBID == 6)	{ CDB06Disp(DBIX); }
			if (DBID == 7)	{ CDB07Disp(DBIX); }
			if (DBID == 8)	{ CDB08Disp(DBIX); }
			if (DBID == 9)	{ CDB10Disp(DBIX); }
			if (DBID == 10)	{ CDB11Disp(DBIX); }
			if (DBID == 11)	{ CDB12Disp(DBIX); }
			if (DBID == 12)	{ CDB20Disp(DBIX); }
			if (DBID == 13)	{ CDB21Disp(DBIX); }
			if (DBID == 14)	{ CDB22Disp(DBIX); }
			if (DBID == 15)	{ CDB50Disp(DBIX); }
			if (DBID == 16)	{ CDB51Disp(DBIX); }
			if (DBID == 17)	{ CDB52Disp(DBIX); }
		
			//項目確認//
			if (ItIX < 1) { ItIX = 100; }
			if (ItIX > 100) { ItIX = 1; }
			// Builds the two-digit object name: ItIX 7 gives DBItem07, ItIX 12 gives DBItem12,
			// ItIX 100 gives DBItem100.
			if (ItIX <  10) { wkItName = "DBItem0" + ItIX; }
			if (ItIX >= 10) { wkItName = "DBItem" + ItIX; }
			// GameObject.Find returns null when no object has that name, and GetComponent on it
			// then throws, so every row DBItem01 to DBItem100 must exist in the scene with a
			// GUIText.
			wkKMName = GameObject.Find(wkItName).GetComponent<GUIText>().text;
			// A blank label marks a row the current table does not use, because FormatDisp cleared
			// it and the table's Disp method did not refill it.
			if (wkKMName == string.Empty || wkKMName == null) {		//項目が無い場合//
				if (ItAdSW == 1) { ItIX = (short)(ItIX - 1); }	//戻り//
				if (ItAdSW != 1) { ItIX = (short)(ItIX + 1); }	//送り//
				// Re-enters the loop with ChkOK still nonzero, so the record is drawn again and
				// the next row in the same direction is tested.
				continue;		//チェック先頭へ//
			} else if (DBID != 17) {
				try {
					// The value object is the label name plus d. Text that int.Parse rejects, such
					// as the name with trailing spaces on CDB01 row 2, sends the loop past the
					// row, so such rows can never be selected for a change.
					Itemd = int.Parse(GameObject.Find(wkItName + "d").GetComponent<GUIText>().text);
				} catch {					//DataがNULLの場合の対応//
					if (ItAdSW == 1) { ItIX = (short)(ItIX - 1); }	//戻り//
					if (ItAdSW != 1) { ItIX = (short)(ItIX + 1); }	//送り//
					continue;						//チェック先頭へ//
				}
			}

			//項目があった場合//
			InKey1 = DBIX.ToString();
			// Outside table 17 the box gets Itemd, so it shows the integer as parsed: stored text
			// 007 would appear as 7.
			if (DBID != 17) { InKey2 = Itemd.ToString(); }
			// For table 17 the value box gets the stored text as is.
			if (DBID == 17) { InKey2 = GameObject.Find(wkItName + "d").GetComponent<GUIText>().text; }

			// Ends the loop; until a button sets ChkOK again, later OnGUI calls skip the redraw
			// and only draw the controls.
			ChkOK = 0;	//項目ＯＫ//
		}
		// Forward is the default, so only the check that directly follows a previous-item click
		// steps backward.
		ItAdSW = 0;		//送りにしとく//
	
		//----------------//
		//操作タブ表示//
		if (GUI.Button(new Rect(750,250,200,40),"次のデータ")     ) { SW = 1; }
	    if (GUI.Button(new Rect(750,320,200,40),"前のデータ")     ) { SW = 2; }
	    if (GUI.Button(new Rect(750,540,200,40),"次のDB")         ) { SW = 3; }
	    if (GUI.Button(new Rect(750,580,200,40),"前のDB")         ) { SW = 4; }
		if (GUI.Button(new Rect(750,390,200,40),"次の項目")       ) { SW = 5; }
		if (GUI.Button(new Rect(750,460,200,40),"前の項目")       ) { SW = 6; }
		// The two small buttons sit just right of the two text boxes at x 912, one acting on the
		// record number and one on the value.
		if (GUI.Button(new Rect(912,294,38,22), "移動"         )  ) { SW = 7; }
		if (GUI.Button(new Rect(912,434,38,22), "変更"         )  ) { SW = 8; }
		// The second label shows wkKMName, the field name of the selected row, next to the value
		// box it describes.
		GUI.Label(new Rect(750,294,100,22),  "データ番号入力");
		GUI.Label(new Rect(750,434,100,22),  wkKMName);
		//データ入力項目//
		InKey1 = GUI.TextField (new Rect (850, 294, 60, 22),  InKey1, 4);	//検索キーワード入力//
		// The value box takes up to 10 characters; for the integer tables its text must parse as
		// an int when change is pressed.
		InKey2 = GUI.TextField (new Rect (850, 434, 60, 22),  InKey2, 10);	//変更用入力//

		//----------------//
		//操作処理//
		if (SW == 1) {	//次のデータ//
			// Next record wraps to 0 after the last one: with DBLN 40, record 40 goes to 41, which
			// exceeds DBLN and becomes 0.
			DBIX = (short)(DBIX + 1);			//DB表示数を増やす//
			if (DBLN < DBIX) { DBIX = 0; }	//データの入れ直し//
			// ItIX is kept, so the same field stays selected on the new record.
			ChkOK = 1;	//項目チェックＳＴＡＲＴ//
		} else  if (SW == 2) {	//前のデータ//
			// Previous record wraps from 0 to DBLN.
			DBIX = (short)(DBIX - 1);			//DB表示数を減らす//
			if (DBIX < 0) { DBIX = DBLN; }	//データの入れ直し//
			ChkOK = 1;	//項目チェックＳＴＡＲＴ//
		} else if (SW == 3) {	//次のDB//
			// DB position wraps from 17 back to 1.
			if (DBID >= 17) { DBID = 1; }
			else { DBID = (short)(DBID + 1); }
			// Switching table resets record and row to the start, since the old DBIX may exceed
			// the new table's DBLN and the old row may not exist there.
			DBIX = 0;			//DB表示数//
			ItIX = 1;			//DB項目ＩＸ//
			ChkOK = 1;	//項目チェックＳＴＡＲＴ//
			// Clears all rows so labels left from a longer table do not remain; without this the
			// check loop would accept rows the new table does not have.
			FormatDisp();
		} else if (SW == 4) {	//前のDB//
			// DB position wraps from 1 to 17.
			if (DBID <= 1) { DBID = 17; }
			else { DBID = (short)(DBID - 1); }
			DBIX = 0;			//DB表示数//
			ItIX = 1;			//DB項目ＩＸ//
			ChkOK = 1;	//項目チェックＳＴＡＲＴ//
			// Same clearing as for the next-DB button.
			FormatDisp();
		} else if (SW == 5) {	//次の項目//
			// Forward step; if the next row is blank the check loop keeps moving forward and wraps
			// after 100.
			ItIX = (short)(ItIX + 1);
			// ItAdSW stays 0 here, so the check steps forward.
			ChkOK = 1;
		} else if (SW == 6) {	//前の項目//
			ItIX = (short)(ItIX - 1);
			// Marks a backward step so the check loop passes blank rows downward, e.g. from row 1
			// it wraps to 100 and descends to the table's last used row.
			ItAdSW = 1;
			ChkOK = 1;
		} else if (SW == 7) {	//移動ボタン押下//
			try {
				// short.Parse throws on empty or non-numeric text. A parsed value is clamped into
				// 0..DBLN: with DBLN 40, 250 becomes 40 and -5 becomes 0.
				DBIX = short.Parse (InKey1);
				if (DBIX > DBLN) { DBIX = DBLN; }
				if (DBIX < 0) { DBIX = 0; }
			} catch { InKey1 = DBIX.ToString(); } //ループ防止のためのつじつま合わせ。//
			ChkOK = 1;
		} else if (SW == 8) {	//変更ボタン押下//
			
			// Integer tables read the value box with int.Parse; each Update method then casts
			// UpdInt to the field's type, and a cast to short keeps only the low 16 bits, so 40000
			// is stored as -25536.
			if (DBID != 17) { UpdInt = int.Parse(InKey2); }
			// Table 17 takes the typed text unchanged.
			if (DBID == 17) { UpdStr = InKey2; }
			// Exactly one Update method matches DBID. Each writes, at record DBIX, the field
			// chosen by ItIX; a row with no branch in that method changes nothing.
			if (DBID == 1) { CDB01Update(DBIX); }
			if (DBID == 2) { CDB02Update(DBIX); }
			if (DBID == 3) { CDB03Update(DBIX); }
			if (DBID == 4) { CDB04Update(DBIX); }
			if (DBID == 5) { CDB05Update(DBIX); }
			if (DBID == 6) { CDB06Update(DBIX); }
			if (DBID == 7) { CDB07Update(DBIX); }
			if (DBID == 8) { CDB08Update(DBIX); }
			if (DBID == 9) { CDB10Update(DBIX); }
			if (DBID == 10) { CDB11Update(DBIX); }
			if (DBID == 11) { CDB12Update(DBIX); }
			if (DBID == 12) { CDB20Update(DBIX); }
			if (DBID == 13) { CDB21Update(DBIX); }
			if (DBID == 14) { CDB22Update(DBIX); }
			if (DBID == 15) { CDB50Update(DBIX); }
			if (DBID == 16) { CDB51Update(DBIX); }
			if (DBID == 17) { CDB52Update(DBIX); }
		
			// For the held-item table, output is called only when the record's ID, Pos and ItemID
			// are all above zero; otherwise the edit stays in memory and CDBOutputSect is not
			// called.
			if (DBID == 2) {		//２：生成所持アイテムDB//
				if (CDB.CDB02SyojiItem.ID[DBIX] > 0 && CDB.CDB02SyojiItem.Pos[DBIX] > 0 && CDB.CDB02SyojiItem.ItemID[DBIX] > 0) {
					CDBOutput.CDBOutputSect();	//ファイルに書き出す//
				}
				// This branch and the next clear only UpdInt, the one buffer their integer tables
				// use.
				UpdInt = 0;
				// Restarts the check so the record is redrawn with the new value.
				ChkOK = 1;
			} else if (DBID == 6) {		//６：素材ＤＢ//
				// Same rule for the material table, tested on SozaiID, Bunrui and Kosu.
				if (CDB.CDB06Sozai.SozaiID[DBIX] > 0 && CDB.CDB06Sozai.Bunrui[DBIX] > 0 && CDB.CDB06Sozai.Kosu[DBIX] > 0) {
					CDBOutput.CDBOutputSect();	//ファイルに書き出す//
				}
				UpdInt = 0;
				ChkOK = 1;
			} else {
				// Every other table, including table 17, reaches output right after its Update
				// call, and both update buffers are cleared.
				CDBOutput.CDBOutputSect();	//ファイルに書き出す//
				UpdStr = string.Empty;
				UpdInt = 0;
				ChkOK = 1;
			}
		}
	}
	//---------------------------------//
	void FormatDisp() {
		string Item = "DBItem";

		for (short IX = 1; IX < 101; IX ++) {
			// IX 5 gives DBItem05; from 10 the number is used as is, so IX 100 gives DBItem100.
			if (IX < 10) { Item = "DBItem0" + IX; }
			if (IX >= 10) { Item = "DBItem" + IX; }
			GameObject.Find(Item).GetComponent<GUIText>().text = string.Empty;	//項目

			// The value object's name is the label name with d appended, e.g. DBItem05d.
			Item = Item + "d";
			GameObject.Find(Item).GetComponent<GUIText>().text = string.Empty;	//データ
		}
	}
	//---------------------------------//
	//--　Debug用画面データベースの表示　--//
	void CDB01Disp(short IX) {
		// DBLN is the last index of ID: an array of 101 entries gives DBLN 100.
		DBLN = (short)(CDB.CDB01PC.ID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB01 冒険者DB";
		// The record line shows IX and DBLN, e.g. record 3 with the maximum given as 40.
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		// Label rows are fixed for this table; their numbers must match the value rows below and
		// the ItIX branches in CDB01Update.
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "冒険者ID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "名前";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "レベル";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "性格";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "年齢";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "日数";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "種族コード";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "職業コード";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "経験値";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "所持金";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "筋力";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "器用さ";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "素早さ";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "耐久力";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "生命力";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "知力";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "魔力";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "信仰心";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "精霊力";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "精神力";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "幸運";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "ＨＰ最大値";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "ＨＰ現在値";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "ＭＰ最大値";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "ＭＰ現在値";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "筋力-底上";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "器用-底上";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "素早-底上";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "耐久-底上";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "生命-底上";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "知力-底上";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "魔力-底上";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "信仰-底上";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "精霊-底上";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "精神-底上";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "幸運-底上";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "所属スイッチ";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "キルマーク";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "状態異常-昏睡";
		GameObject.Find("DBItem40").GetComponent<GUIText>().text = "状態異常-呪封";
		GameObject.Find("DBItem41").GetComponent<GUIText>().text = "状態異常-恐怖";
		GameObject.Find("DBItem42").GetComponent<GUIText>().text = "状態異常-猛毒";
		GameObject.Find("DBItem43").GetComponent<GUIText>().text = "状態異常-麻痺";
		GameObject.Find("DBItem44").GetComponent<GUIText>().text = "状態異常-石化";
		GameObject.Find("DBItem45").GetComponent<GUIText>().text = "状態異常-死亡";
		GameObject.Find("DBItem46").GetComponent<GUIText>().text = "状態異常-灰化";
		GameObject.Find("DBItem47").GetComponent<GUIText>().text = "状態異常-消失";
		GameObject.Find("DBItem48").GetComponent<GUIText>().text = "状態追加-照明";
		GameObject.Find("DBItem49").GetComponent<GUIText>().text = "状態追加-浮遊";
		GameObject.Find("DBItem50").GetComponent<GUIText>().text = "状態追加-罠警";
		GameObject.Find("DBItem51").GetComponent<GUIText>().text = "状態追加-扉見";
		GameObject.Find("DBItem52").GetComponent<GUIText>().text = "状態追加-敵識";
		GameObject.Find("DBItem53").GetComponent<GUIText>().text = "状態追加-魔攻";
		GameObject.Find("DBItem54").GetComponent<GUIText>().text = "状態追加-火攻";
		GameObject.Find("DBItem55").GetComponent<GUIText>().text = "状態追加-氷攻";
		GameObject.Find("DBItem56").GetComponent<GUIText>().text = "状態追加-風攻";
		GameObject.Find("DBItem57").GetComponent<GUIText>().text = "状態追加-雷攻";
		GameObject.Find("DBItem58").GetComponent<GUIText>().text = "状態追加-地攻";
		GameObject.Find("DBItem59").GetComponent<GUIText>().text = "状態追加-光攻";
		GameObject.Find("DBItem60").GetComponent<GUIText>().text = "状態追加-闇攻";
		GameObject.Find("DBItem61").GetComponent<GUIText>().text = "状態追加-聖盾";
		GameObject.Find("DBItem62").GetComponent<GUIText>().text = "状態追加-聖鎧";
		GameObject.Find("DBItem63").GetComponent<GUIText>().text = "一覧表示順";
		GameObject.Find("DBItem64").GetComponent<GUIText>().text = "ダムド討伐SW";
		GameObject.Find("DBItem65").GetComponent<GUIText>().text = "リル･マズア討伐SW";
		
		// Each value is turned into text by concatenation with an empty string, so numbers show in
		// their default format.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.ID[IX];
		// The name is followed by a run of five full-width spaces; the resulting text is not an
		// integer, so the check loop in OnGUI never selects this row.
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Name[IX] + "　　　　　".Substring(0,5);
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Lv[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Seikak[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Age[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Day[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.SzkCD[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.ClsCD[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.EP[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.GP[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Pow[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Dex[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Qui[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Dur[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Vit[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Int[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Map[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Fai[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Spp[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Men[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Luc[IX];
		// Rows 22 to 25 hold the current and maximum HP and MP values in the order of the labels
		// above.
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.MaxHP[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.NowHP[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.MaxMP[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.NowMP[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DePow[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeDex[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeQui[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeDur[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeVit[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeInt[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeMap[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeFai[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeSpp[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeMen[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DeLuc[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.SzkSW[IX];
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Kill[IX];
		// Rows 39 to 47 show Jty01 to Jty09 and rows 48 to 62 show Jad01 to Jad15, in the same
		// order as their labels.
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty01[IX];
		GameObject.Find ("DBItem40d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty02[IX];
		GameObject.Find ("DBItem41d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty03[IX];
		GameObject.Find ("DBItem42d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty04[IX];
		GameObject.Find ("DBItem43d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty05[IX];
		GameObject.Find ("DBItem44d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty06[IX];
		GameObject.Find ("DBItem45d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty07[IX];
		GameObject.Find ("DBItem46d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty08[IX];
		GameObject.Find ("DBItem47d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jty09[IX];
		GameObject.Find ("DBItem48d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad01[IX];
		GameObject.Find ("DBItem49d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad02[IX];
		GameObject.Find ("DBItem50d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad03[IX];
		GameObject.Find ("DBItem51d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad04[IX];
		GameObject.Find ("DBItem52d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad05[IX];
		GameObject.Find ("DBItem53d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad06[IX];
		GameObject.Find ("DBItem54d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad07[IX];
		GameObject.Find ("DBItem55d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad08[IX];
		GameObject.Find ("DBItem56d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad09[IX];
		GameObject.Find ("DBItem57d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad10[IX];
		GameObject.Find ("DBItem58d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad11[IX];
		GameObject.Find ("DBItem59d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad12[IX];
		GameObject.Find ("DBItem60d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad13[IX];
		GameObject.Find ("DBItem61d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad14[IX];
		GameObject.Find ("DBItem62d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.Jad15[IX];
		// Rows 63 to 65 come last; rows 66 to 100 stay blank from FormatDisp when this table is
		// reached by a DB switch.
		GameObject.Find ("DBItem63d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.DispNo[IX];
		GameObject.Find ("DBItem64d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.TBTSW1[IX];
		GameObject.Find ("DBItem65d").GetComponent<GUIText>().text = "" +  CDB.CDB01PC.TBTSW2[IX];
	}
	/// <summary>
	/// Stores UpdInt into field ItIX of record IX. Row 2 has no branch, matching the row the check
	/// loop cannot select. Most fields take a short cast; EP and GP on rows 9 and 10 take the int
	/// as is.
	/// </summary>
	void CDB01Update(short IX) {
		// Each test is independent and at most one matches, since ItIX holds a single value.
		if (ItIX == 1) { CDB.CDB01PC.ID[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB01PC.Lv[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB01PC.Seikak[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB01PC.Age[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB01PC.Day[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB01PC.SzkCD[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB01PC.ClsCD[IX] = (short)UpdInt; }
		// Rows 9 and 10 keep the full int range, so 100000 is stored unchanged, while the same
		// value in a short field would become -31072.
		if (ItIX == 9) { CDB.CDB01PC.EP[IX] = (int)UpdInt; }
		if (ItIX == 10) { CDB.CDB01PC.GP[IX] = (int)UpdInt; }
		if (ItIX == 11) { CDB.CDB01PC.Pow[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB01PC.Dex[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB01PC.Qui[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB01PC.Dur[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB01PC.Vit[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB01PC.Int[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB01PC.Map[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB01PC.Fai[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB01PC.Spp[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB01PC.Men[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB01PC.Luc[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB01PC.MaxHP[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB01PC.NowHP[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB01PC.MaxMP[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB01PC.NowMP[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB01PC.DePow[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB01PC.DeDex[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB01PC.DeQui[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB01PC.DeDur[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB01PC.DeVit[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB01PC.DeInt[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB01PC.DeMap[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB01PC.DeFai[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB01PC.DeSpp[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB01PC.DeMen[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB01PC.DeLuc[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB01PC.SzkSW[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB01PC.Kill[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB01PC.Jty01[IX] = (short)UpdInt; }
		if (ItIX == 40) { CDB.CDB01PC.Jty02[IX] = (short)UpdInt; }
		if (ItIX == 41) { CDB.CDB01PC.Jty03[IX] = (short)UpdInt; }
		if (ItIX == 42) { CDB.CDB01PC.Jty04[IX] = (short)UpdInt; }
		if (ItIX == 43) { CDB.CDB01PC.Jty05[IX] = (short)UpdInt; }
		if (ItIX == 44) { CDB.CDB01PC.Jty06[IX] = (short)UpdInt; }
		if (ItIX == 45) { CDB.CDB01PC.Jty07[IX] = (short)UpdInt; }
		if (ItIX == 46) { CDB.CDB01PC.Jty08[IX] = (short)UpdInt; }
		if (ItIX == 47) { CDB.CDB01PC.Jty09[IX] = (short)UpdInt; }
		if (ItIX == 48) { CDB.CDB01PC.Jad01[IX] = (short)UpdInt; }
		if (ItIX == 49) { CDB.CDB01PC.Jad02[IX] = (short)UpdInt; }
		if (ItIX == 50) { CDB.CDB01PC.Jad03[IX] = (short)UpdInt; }
		if (ItIX == 51) { CDB.CDB01PC.Jad04[IX] = (short)UpdInt; }
		if (ItIX == 52) { CDB.CDB01PC.Jad05[IX] = (short)UpdInt; }
		if (ItIX == 53) { CDB.CDB01PC.Jad06[IX] = (short)UpdInt; }
		if (ItIX == 54) { CDB.CDB01PC.Jad07[IX] = (short)UpdInt; }
		if (ItIX == 55) { CDB.CDB01PC.Jad08[IX] = (short)UpdInt; }
		if (ItIX == 56) { CDB.CDB01PC.Jad09[IX] = (short)UpdInt; }
		if (ItIX == 57) { CDB.CDB01PC.Jad10[IX] = (short)UpdInt; }
		if (ItIX == 58) { CDB.CDB01PC.Jad11[IX] = (short)UpdInt; }
		if (ItIX == 59) { CDB.CDB01PC.Jad12[IX] = (short)UpdInt; }
		if (ItIX == 60) { CDB.CDB01PC.Jad13[IX] = (short)UpdInt; }
		if (ItIX == 61) { CDB.CDB01PC.Jad14[IX] = (short)UpdInt; }
		if (ItIX == 62) { CDB.CDB01PC.Jad15[IX] = (short)UpdInt; }
		if (ItIX == 63) { CDB.CDB01PC.DispNo[IX] = (short)UpdInt; }
		if (ItIX == 64) { CDB.CDB01PC.TBTSW1[IX] = (short)UpdInt; }
		if (ItIX == 65) { CDB.CDB01PC.TBTSW2[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB02Disp(short IX) {
		DBLN = (short)(CDB.CDB02SyojiItem.ID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB02 所持アイテムDB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "冒険者ID";
		// The slot range in this label is only text; OnGUI checks Pos only for being above zero
		// before output.
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "所持位置（1～10）";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "アイテムID";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "識別済";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "装備中";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "最大成長回数";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "現在成長回数";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "追加打撃力";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "追加命中力";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "追加防護力";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "追加回避力";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "補正筋力";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "補正器用さ";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "補正素早さ";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "補正耐久力";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "補正生命力";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "補正知力";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "補正魔力";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "補正信仰心";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "補正精霊力";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "補正精神力";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "補正幸運";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "追加マナ攻撃";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "追加炎攻撃";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "追加氷攻撃";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "追加風攻撃";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "追加雷攻撃";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "追加地攻撃";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "追加聖攻撃";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "追加闇攻撃";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "昏睡付加";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "沈黙付加";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "恐怖付加";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "猛毒付加";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "麻痺付加";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "石化付加";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "即死付加";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "(－)器用さ";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "(－)素早さ";
		
		// Value rows 1 to 3 hold ID, Pos and ItemID, the three fields OnGUI tests before output
		// for this table.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.ID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Pos[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.ItemID[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Siki[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Soubi[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.SeiMax[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.SeiNow[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Dageki[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Meityu[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Bougo[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.Kaihi[IX];
		// Rows 12 to 22 show the Ad stat fields in the same order as the base stats on CDB01 rows
		// 11 to 21.
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdPow[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdDex[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdQui[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdDur[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdVit[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdInt[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdMap[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdFai[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdSpp[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdMen[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdLuc[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdMana[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdHono[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdKoor[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdKaze[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdKami[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdDait[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdSeik[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdYami[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdSuim[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdTinm[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdKyof[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdDoku[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdMahi[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdSeki[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.AdSoku[IX];
		// Rows 38 and 39 show DwDex and DwQui; rows 40 to 100 are left blank.
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.DwDex[IX];
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB02SyojiItem.DwQui[IX];
	}
	/// <summary>
	/// Writes UpdInt, cast to short, into one of the 39 fields of record IX. After it returns,
	/// OnGUI calls output only if ID, Pos and ItemID of that record are all positive, so after
	/// setting one of them to 0 CDBOutputSect is not called.
	/// </summary>
	void CDB02Update(short IX) {
		if (ItIX == 1) { CDB.CDB02SyojiItem.ID[IX] = (short)UpdInt; }
		// Example: row 2 with 3 typed stores Pos[IX] = 3.
		if (ItIX == 2) { CDB.CDB02SyojiItem.Pos[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB02SyojiItem.ItemID[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB02SyojiItem.Siki[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB02SyojiItem.Soubi[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB02SyojiItem.SeiMax[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB02SyojiItem.SeiNow[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB02SyojiItem.Dageki[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB02SyojiItem.Meityu[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB02SyojiItem.Bougo[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB02SyojiItem.Kaihi[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB02SyojiItem.AdPow[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB02SyojiItem.AdDex[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB02SyojiItem.AdQui[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB02SyojiItem.AdDur[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB02SyojiItem.AdVit[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB02SyojiItem.AdInt[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB02SyojiItem.AdMap[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB02SyojiItem.AdFai[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB02SyojiItem.AdSpp[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB02SyojiItem.AdMen[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB02SyojiItem.AdLuc[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB02SyojiItem.AdMana[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB02SyojiItem.AdHono[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB02SyojiItem.AdKoor[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB02SyojiItem.AdKaze[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB02SyojiItem.AdKami[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB02SyojiItem.AdDait[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB02SyojiItem.AdSeik[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB02SyojiItem.AdYami[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB02SyojiItem.AdSuim[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB02SyojiItem.AdTinm[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB02SyojiItem.AdKyof[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB02SyojiItem.AdDoku[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB02SyojiItem.AdMahi[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB02SyojiItem.AdSeki[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB02SyojiItem.AdSoku[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB02SyojiItem.DwDex[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB02SyojiItem.DwQui[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB03Disp(short IX) {
		DBLN = (short)(CDB.CDB03Action.ActID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB03 可能アクションDB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "アクションID";
		// Row n for n from 2 to 41 shows the field numbered n minus 1, so row 2 is PC01 and row 41
		// is PC40.
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "冒険者01";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "冒険者02";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "冒険者03";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "冒険者04";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "冒険者05";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "冒険者06";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "冒険者07";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "冒険者08";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "冒険者09";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "冒険者10";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "冒険者11";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "冒険者12";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "冒険者13";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "冒険者14";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "冒険者15";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "冒険者16";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "冒険者17";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "冒険者18";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "冒険者19";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "冒険者20";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "冒険者21";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "冒険者22";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "冒険者23";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "冒険者24";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "冒険者25";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "冒険者26";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "冒険者27";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "冒険者28";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "冒険者29";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "冒険者30";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "冒険者31";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "冒険者32";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "冒険者33";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "冒険者34";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "冒険者35";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "冒険者36";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "冒険者37";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "冒険者38";
		GameObject.Find("DBItem40").GetComponent<GUIText>().text = "冒険者39";
		GameObject.Find("DBItem41").GetComponent<GUIText>().text = "冒険者40";
		GameObject.Find("DBItem42").GetComponent<GUIText>().text = "ユーザー名称";

		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.ActID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC01[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC02[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC03[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC04[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC05[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC06[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC07[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC08[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC09[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC10[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC11[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC12[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC13[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC14[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC15[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC16[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC17[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC18[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC19[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC20[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC21[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC22[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC23[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC24[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC25[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC26[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC27[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC28[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC29[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC30[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC31[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC32[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC33[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC34[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC35[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC36[IX];
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC37[IX];
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC38[IX];
		GameObject.Find ("DBItem40d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC39[IX];
		GameObject.Find ("DBItem41d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.PC40[IX];
		// Row 42 has no branch in CDB03Update, so it is view only on this screen.
		GameObject.Find ("DBItem42d").GetComponent<GUIText>().text = "" +  CDB.CDB03Action.UseName[IX];
	}
	/// <summary>
	/// Maps row 1 to ActID and rows 2 to 41 to PC01 to PC40, each cast to short.
	/// </summary>
	void CDB03Update(short IX) {
		if (ItIX == 1) { CDB.CDB03Action.ActID[IX] = (short)UpdInt; }
		// Offset by one: ItIX 2 writes PC01, ItIX 41 writes PC40.
		if (ItIX == 2) { CDB.CDB03Action.PC01[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB03Action.PC02[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB03Action.PC03[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB03Action.PC04[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB03Action.PC05[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB03Action.PC06[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB03Action.PC07[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB03Action.PC08[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB03Action.PC09[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB03Action.PC10[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB03Action.PC11[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB03Action.PC12[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB03Action.PC13[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB03Action.PC14[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB03Action.PC15[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB03Action.PC16[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB03Action.PC17[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB03Action.PC18[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB03Action.PC19[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB03Action.PC20[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB03Action.PC21[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB03Action.PC22[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB03Action.PC23[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB03Action.PC24[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB03Action.PC25[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB03Action.PC26[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB03Action.PC27[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB03Action.PC28[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB03Action.PC29[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB03Action.PC30[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB03Action.PC31[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB03Action.PC32[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB03Action.PC33[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB03Action.PC34[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB03Action.PC35[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB03Action.PC36[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB03Action.PC37[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB03Action.PC38[IX] = (short)UpdInt; }
		if (ItIX == 40) { CDB.CDB03Action.PC39[IX] = (short)UpdInt; }
		if (ItIX == 41) { CDB.CDB03Action.PC40[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB04Disp(short IX) {
		DBLN = (short)(CDB.CDB04Skill.SKID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB04 所持スキルDB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "スキルID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "冒険者01";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "冒険者02";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "冒険者03";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "冒険者04";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "冒険者05";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "冒険者06";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "冒険者07";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "冒険者08";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "冒険者09";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "冒険者10";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "冒険者11";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "冒険者12";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "冒険者13";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "冒険者14";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "冒険者15";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "冒険者16";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "冒険者17";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "冒険者18";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "冒険者19";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "冒険者20";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "冒険者21";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "冒険者22";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "冒険者23";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "冒険者24";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "冒険者25";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "冒険者26";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "冒険者27";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "冒険者28";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "冒険者29";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "冒険者30";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "冒険者31";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "冒険者32";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "冒険者33";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "冒険者34";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "冒険者35";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "冒険者36";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "冒険者37";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "冒険者38";
		GameObject.Find("DBItem40").GetComponent<GUIText>().text = "冒険者39";
		GameObject.Find("DBItem41").GetComponent<GUIText>().text = "冒険者40";
		
		// Values follow the same one-row offset as the labels, so DBItem02d shows PC01.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.SKID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC01[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC02[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC03[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC04[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC05[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC06[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC07[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC08[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC09[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC10[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC11[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC12[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC13[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC14[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC15[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC16[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC17[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC18[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC19[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC20[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC21[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC22[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC23[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC24[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC25[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC26[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC27[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC28[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC29[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC30[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC31[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC32[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC33[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC34[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC35[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC36[IX];
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC37[IX];
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC38[IX];
		GameObject.Find ("DBItem40d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC39[IX];
		GameObject.Find ("DBItem41d").GetComponent<GUIText>().text = "" +  CDB.CDB04Skill.PC40[IX];
	}
	/// <summary>
	/// Writes SKID for row 1 and PC01 to PC40 for rows 2 to 41, each cast to short.
	/// </summary>
	void CDB04Update(short IX) {
		if (ItIX == 1) { CDB.CDB04Skill.SKID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB04Skill.PC01[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB04Skill.PC02[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB04Skill.PC03[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB04Skill.PC04[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB04Skill.PC05[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB04Skill.PC06[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB04Skill.PC07[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB04Skill.PC08[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB04Skill.PC09[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB04Skill.PC10[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB04Skill.PC11[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB04Skill.PC12[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB04Skill.PC13[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB04Skill.PC14[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB04Skill.PC15[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB04Skill.PC16[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB04Skill.PC17[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB04Skill.PC18[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB04Skill.PC19[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB04Skill.PC20[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB04Skill.PC21[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB04Skill.PC22[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB04Skill.PC23[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB04Skill.PC24[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB04Skill.PC25[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB04Skill.PC26[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB04Skill.PC27[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB04Skill.PC28[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB04Skill.PC29[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB04Skill.PC30[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB04Skill.PC31[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB04Skill.PC32[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB04Skill.PC33[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB04Skill.PC34[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB04Skill.PC35[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB04Skill.PC36[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB04Skill.PC37[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB04Skill.PC38[IX] = (short)UpdInt; }
		if (ItIX == 40) { CDB.CDB04Skill.PC39[IX] = (short)UpdInt; }
		if (ItIX == 41) { CDB.CDB04Skill.PC40[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB05Disp(short IX) {
		DBLN = (short)(CDB.CDB05Syozoku.PTID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB05 所属DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "パーティID";
		// Rows 2 to 7 hold the member IDs for slots 1 to 6 and rows 8 to 13 their front or back
		// values, so slot k uses rows k+1 and k+7.
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "隊列1の冒険者ID";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "隊列2の冒険者ID";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "隊列3の冒険者ID";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "隊列4の冒険者ID";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "隊列5の冒険者ID";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "隊列6の冒険者ID";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "隊列1前後衛";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "隊列2前後衛";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "隊列3前後衛";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "隊列4前後衛";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "隊列5前後衛";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "隊列6前後衛";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "パーティ性格";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "フロア番号";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "フロアｘ座標";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "フロアｙ座標";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "(担当者ID)罠";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "(担当者ID)識別";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "パーティ名称";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "マップ表示担当1";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "マップ表示担当2";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "マップ表示担当3";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "マップ表示方法1";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "マップ表示方法2";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "マップ表示方法3";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PTID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC01[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC02[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC03[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC04[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC05[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC06[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC01FB[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC02FB[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC03FB[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC04FB[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC05FB[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PC06FB[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PTSeikak[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.FloorID[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.FloorX[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.FloorY[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.Tanto1[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.Tanto2[IX];
		// Row 20 shows PTName; CDB05Update has no branch for it, so it is view only here.
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.PTName[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpTPc1[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpTPc2[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpTPc3[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpUse1[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpUse2[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB05Syozoku.MpUse3[IX];
	}
	/// <summary>
	/// Writes rows 1 to 19 and 21 to 26 as short; row 20 has no branch.
	/// </summary>
	void CDB05Update(short IX) {
		if (ItIX == 1) { CDB.CDB05Syozoku.PTID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB05Syozoku.PC01[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB05Syozoku.PC02[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB05Syozoku.PC03[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB05Syozoku.PC04[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB05Syozoku.PC05[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB05Syozoku.PC06[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB05Syozoku.PC01FB[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB05Syozoku.PC02FB[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB05Syozoku.PC03FB[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB05Syozoku.PC04FB[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB05Syozoku.PC05FB[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB05Syozoku.PC06FB[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB05Syozoku.PTSeikak[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB05Syozoku.FloorID[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB05Syozoku.FloorX[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB05Syozoku.FloorY[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB05Syozoku.Tanto1[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB05Syozoku.Tanto2[IX] = (short)UpdInt; }
		// The jump from 19 to 21 follows the label layout, where row 20 is the party name.
		if (ItIX == 21) { CDB.CDB05Syozoku.MpTPc1[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB05Syozoku.MpTPc2[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB05Syozoku.MpTPc3[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB05Syozoku.MpUse1[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB05Syozoku.MpUse2[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB05Syozoku.MpUse3[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB06Disp(short IX) {
		DBLN = (short)(CDB.CDB06Sozai.SozaiID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB06 素材DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "素材ID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "素材分類";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "所持個数";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB06Sozai.SozaiID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB06Sozai.Bunrui[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB06Sozai.Kosu[IX];
	}
	/// <summary>
	/// Writes one of the three fields as short; OnGUI then calls output only when all three are
	/// above zero for this record.
	/// </summary>
	void CDB06Update(short IX) {
		if (ItIX == 1) { CDB.CDB06Sozai.SozaiID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB06Sozai.Bunrui[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB06Sozai.Kosu[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB07Disp(short IX) {
		DBLN = (short)(CDB.CDB07Sinrai.SnID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB07 信頼度DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "冒険者ID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "冒険者01";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "冒険者02";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "冒険者03";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "冒険者04";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "冒険者05";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "冒険者06";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "冒険者07";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "冒険者08";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "冒険者09";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "冒険者10";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "冒険者11";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "冒険者12";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "冒険者13";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "冒険者14";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "冒険者15";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "冒険者16";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "冒険者17";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "冒険者18";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "冒険者19";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "冒険者20";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "冒険者21";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "冒険者22";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "冒険者23";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "冒険者24";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "冒険者25";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "冒険者26";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "冒険者27";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "冒険者28";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "冒険者29";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "冒険者30";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "冒険者31";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "冒険者32";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "冒険者33";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "冒険者34";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "冒険者35";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "冒険者36";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "冒険者37";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "冒険者38";
		GameObject.Find("DBItem40").GetComponent<GUIText>().text = "冒険者39";
		GameObject.Find("DBItem41").GetComponent<GUIText>().text = "冒険者40";
		
		// Value rows use the same one-row offset as the labels: DBItem02d shows PC01 and DBItem41d
		// shows PC40.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.SnID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC01[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC02[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC03[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC04[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC05[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC06[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC07[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC08[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC09[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC10[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC11[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC12[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC13[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC14[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC15[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC16[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC17[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC18[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC19[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC20[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC21[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC22[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC23[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC24[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC25[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC26[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC27[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC28[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC29[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC30[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC31[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC32[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC33[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC34[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC35[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC36[IX];
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC37[IX];
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC38[IX];
		GameObject.Find ("DBItem40d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC39[IX];
		GameObject.Find ("DBItem41d").GetComponent<GUIText>().text = "" +  CDB.CDB07Sinrai.PC40[IX];
	}
	/// <summary>
	/// Maps row 1 to SnID and rows 2 to 41 to PC01 to PC40, each cast to short.
	/// </summary>
	void CDB07Update(short IX) {
		if (ItIX == 1) { CDB.CDB07Sinrai.SnID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB07Sinrai.PC01[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB07Sinrai.PC02[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB07Sinrai.PC03[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB07Sinrai.PC04[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB07Sinrai.PC05[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB07Sinrai.PC06[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB07Sinrai.PC07[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB07Sinrai.PC08[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB07Sinrai.PC09[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB07Sinrai.PC10[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB07Sinrai.PC11[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB07Sinrai.PC12[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB07Sinrai.PC13[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB07Sinrai.PC14[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB07Sinrai.PC15[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB07Sinrai.PC16[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB07Sinrai.PC17[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB07Sinrai.PC18[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB07Sinrai.PC19[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB07Sinrai.PC20[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB07Sinrai.PC21[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB07Sinrai.PC22[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB07Sinrai.PC23[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB07Sinrai.PC24[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB07Sinrai.PC25[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB07Sinrai.PC26[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB07Sinrai.PC27[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB07Sinrai.PC28[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB07Sinrai.PC29[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB07Sinrai.PC30[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB07Sinrai.PC31[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB07Sinrai.PC32[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB07Sinrai.PC33[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB07Sinrai.PC34[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB07Sinrai.PC35[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB07Sinrai.PC36[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB07Sinrai.PC37[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB07Sinrai.PC38[IX] = (short)UpdInt; }
		if (ItIX == 40) { CDB.CDB07Sinrai.PC39[IX] = (short)UpdInt; }
		if (ItIX == 41) { CDB.CDB07Sinrai.PC40[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB08Disp(short IX) {
		DBLN = (short)(CDB.CDB08ActDisp.ActID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB08 可能アクション表示順DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "アクションID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "冒険者01";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "冒険者02";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "冒険者03";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "冒険者04";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "冒険者05";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "冒険者06";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "冒険者07";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "冒険者08";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "冒険者09";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "冒険者10";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "冒険者11";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "冒険者12";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "冒険者13";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "冒険者14";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "冒険者15";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "冒険者16";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "冒険者17";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "冒険者18";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "冒険者19";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "冒険者20";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "冒険者21";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "冒険者22";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "冒険者23";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "冒険者24";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "冒険者25";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "冒険者26";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "冒険者27";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "冒険者28";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "冒険者29";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "冒険者30";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "冒険者31";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "冒険者32";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "冒険者33";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "冒険者34";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "冒険者35";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "冒険者36";
		GameObject.Find("DBItem38").GetComponent<GUIText>().text = "冒険者37";
		GameObject.Find("DBItem39").GetComponent<GUIText>().text = "冒険者38";
		GameObject.Find("DBItem40").GetComponent<GUIText>().text = "冒険者39";
		GameObject.Find("DBItem41").GetComponent<GUIText>().text = "冒険者40";

		// DBItem02d through DBItem41d show Dp01 through Dp40, one number lower than the row.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.ActID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp01[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp02[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp03[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp04[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp05[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp06[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp07[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp08[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp09[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp10[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp11[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp12[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp13[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp14[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp15[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp16[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp17[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp18[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp19[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp20[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp21[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp22[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp23[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp24[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp25[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp26[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp27[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp28[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp29[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp30[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp31[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp32[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp33[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp34[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp35[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp36[IX];
		GameObject.Find ("DBItem38d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp37[IX];
		GameObject.Find ("DBItem39d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp38[IX];
		GameObject.Find ("DBItem40d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp39[IX];
		GameObject.Find ("DBItem41d").GetComponent<GUIText>().text = "" +  CDB.CDB08ActDisp.Dp40[IX];
	}
	/// <summary>
	/// Rows 2 to 41 write Dp01 to Dp40, one index lower than the row; row 1 writes ActID.
	/// </summary>
	void CDB08Update(short IX) {
		if (ItIX == 1) { CDB.CDB08ActDisp.ActID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB08ActDisp.Dp01[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB08ActDisp.Dp02[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB08ActDisp.Dp03[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB08ActDisp.Dp04[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB08ActDisp.Dp05[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB08ActDisp.Dp06[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB08ActDisp.Dp07[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB08ActDisp.Dp08[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB08ActDisp.Dp09[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB08ActDisp.Dp10[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB08ActDisp.Dp11[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB08ActDisp.Dp12[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB08ActDisp.Dp13[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB08ActDisp.Dp14[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB08ActDisp.Dp15[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB08ActDisp.Dp16[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB08ActDisp.Dp17[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB08ActDisp.Dp18[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB08ActDisp.Dp19[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB08ActDisp.Dp20[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB08ActDisp.Dp21[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB08ActDisp.Dp22[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB08ActDisp.Dp23[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB08ActDisp.Dp24[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB08ActDisp.Dp25[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB08ActDisp.Dp26[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB08ActDisp.Dp27[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB08ActDisp.Dp28[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB08ActDisp.Dp29[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB08ActDisp.Dp30[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB08ActDisp.Dp31[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB08ActDisp.Dp32[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB08ActDisp.Dp33[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB08ActDisp.Dp34[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB08ActDisp.Dp35[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB08ActDisp.Dp36[IX] = (short)UpdInt; }
		if (ItIX == 38) { CDB.CDB08ActDisp.Dp37[IX] = (short)UpdInt; }
		if (ItIX == 39) { CDB.CDB08ActDisp.Dp38[IX] = (short)UpdInt; }
		if (ItIX == 40) { CDB.CDB08ActDisp.Dp39[IX] = (short)UpdInt; }
		if (ItIX == 41) { CDB.CDB08ActDisp.Dp40[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB10Disp(short IX) {
		DBLN = (short)(CDB.CDB10Zaiko.ItemID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB10 商品在庫DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "アイテムID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "現在の在庫数";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "次の入荷日まで";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB10Zaiko.ItemID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB10Zaiko.Zai[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB10Zaiko.Nyu[IX];
	}
	/// <summary>
	/// Writes ItemID, Zai or Nyu of record IX as short.
	/// </summary>
	void CDB10Update(short IX) {
		if (ItIX == 1) { CDB.CDB10Zaiko.ItemID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB10Zaiko.Zai[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB10Zaiko.Nyu[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB11Disp(short IX) {
		DBLN = (short)(CDB.CDB11Toubatu.BatID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB11 モンスター討伐数DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "モンスターID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "モンスター種類ID";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "討伐数";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB11Toubatu.BatID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB11Toubatu.BatSID[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB11Toubatu.BatSU[IX];
	}
	/// <summary>
	/// BatID and BatSID take a short cast; BatSU on row 3 takes the int as is, so a count above
	/// 32767 keeps its value.
	/// </summary>
	void CDB11Update(short IX) {
		if (ItIX == 1) { CDB.CDB11Toubatu.BatID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB11Toubatu.BatSID[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB11Toubatu.BatSU[IX] = (int)UpdInt; }
	}
	//---------------------------------//
	void CDB12Disp(short IX) {
		DBLN = (short)(CDB.CDB12Souko.sItID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB12 アイテム倉庫DB";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "預けているお金";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "倉庫ID";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "アイテムID";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "アイテム分類";
		// From row 6 to row 37 the fields line up row for row with CDB02, SeiMax through AdSoku.
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "識別済";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "最大成長回数";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "現在成長回数";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "追加打撃力";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "追加命中力";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "追加防護力";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "追加回避力";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "補正筋力";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "補正器用さ";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "補正素早さ";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "補正耐久力";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "補正生命力";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "補正知力";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "補正魔力";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "補正信仰心";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "補正精霊力";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "補正精神力";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "補正幸運";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "追加マナ攻撃";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "追加炎攻撃";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "追加氷攻撃";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "追加風攻撃";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "追加雷攻撃";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "追加地攻撃";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "追加聖攻撃";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "追加闇攻撃";
		GameObject.Find("DBItem31").GetComponent<GUIText>().text = "昏睡付加";
		GameObject.Find("DBItem32").GetComponent<GUIText>().text = "沈黙付加";
		GameObject.Find("DBItem33").GetComponent<GUIText>().text = "恐怖付加";
		GameObject.Find("DBItem34").GetComponent<GUIText>().text = "猛毒付加";
		GameObject.Find("DBItem35").GetComponent<GUIText>().text = "麻痺付加";
		GameObject.Find("DBItem36").GetComponent<GUIText>().text = "石化付加";
		GameObject.Find("DBItem37").GetComponent<GUIText>().text = "即死付加";
		
		// sGP is read without IX, unlike every other value row.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.sGP;
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.sID[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.sItID[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.sBunr[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.Siki[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.SeiMax[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.SeiNow[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.Dageki[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.Meityu[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.Bougo[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.Kaihi[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdPow[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdDex[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdQui[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdDur[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdVit[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdInt[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdMap[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdFai[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdSpp[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdMen[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdLuc[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdMana[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdHono[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdKoor[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdKaze[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdKami[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdDait[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdSeik[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdYami[IX];
		GameObject.Find ("DBItem31d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdSuim[IX];
		GameObject.Find ("DBItem32d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdTinm[IX];
		GameObject.Find ("DBItem33d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdKyof[IX];
		GameObject.Find ("DBItem34d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdDoku[IX];
		GameObject.Find ("DBItem35d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdMahi[IX];
		GameObject.Find ("DBItem36d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdSeki[IX];
		GameObject.Find ("DBItem37d").GetComponent<GUIText>().text = "" +  CDB.CDB12Souko.AdSoku[IX];
	}
	/// <summary>
	/// Row 1 writes sGP as an int whatever record is shown; rows 2 to 37 write element IX as short.
	/// </summary>
	void CDB12Update(short IX) {
		if (ItIX == 1) { CDB.CDB12Souko.sGP = (int)UpdInt; }
		if (ItIX == 2) { CDB.CDB12Souko.sID[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB12Souko.sItID[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB12Souko.sBunr[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB12Souko.Siki[IX] = (short)UpdInt; }
		if (ItIX == 6) { CDB.CDB12Souko.SeiMax[IX] = (short)UpdInt; }
		if (ItIX == 7) { CDB.CDB12Souko.SeiNow[IX] = (short)UpdInt; }
		if (ItIX == 8) { CDB.CDB12Souko.Dageki[IX] = (short)UpdInt; }
		if (ItIX == 9) { CDB.CDB12Souko.Meityu[IX] = (short)UpdInt; }
		if (ItIX == 10) { CDB.CDB12Souko.Bougo[IX] = (short)UpdInt; }
		if (ItIX == 11) { CDB.CDB12Souko.Kaihi[IX] = (short)UpdInt; }
		if (ItIX == 12) { CDB.CDB12Souko.AdPow[IX] = (short)UpdInt; }
		if (ItIX == 13) { CDB.CDB12Souko.AdDex[IX] = (short)UpdInt; }
		if (ItIX == 14) { CDB.CDB12Souko.AdQui[IX] = (short)UpdInt; }
		if (ItIX == 15) { CDB.CDB12Souko.AdDur[IX] = (short)UpdInt; }
		if (ItIX == 16) { CDB.CDB12Souko.AdVit[IX] = (short)UpdInt; }
		if (ItIX == 17) { CDB.CDB12Souko.AdInt[IX] = (short)UpdInt; }
		if (ItIX == 18) { CDB.CDB12Souko.AdMap[IX] = (short)UpdInt; }
		if (ItIX == 19) { CDB.CDB12Souko.AdFai[IX] = (short)UpdInt; }
		if (ItIX == 20) { CDB.CDB12Souko.AdSpp[IX] = (short)UpdInt; }
		if (ItIX == 21) { CDB.CDB12Souko.AdMen[IX] = (short)UpdInt; }
		if (ItIX == 22) { CDB.CDB12Souko.AdLuc[IX] = (short)UpdInt; }
		if (ItIX == 23) { CDB.CDB12Souko.AdMana[IX] = (short)UpdInt; }
		if (ItIX == 24) { CDB.CDB12Souko.AdHono[IX] = (short)UpdInt; }
		if (ItIX == 25) { CDB.CDB12Souko.AdKoor[IX] = (short)UpdInt; }
		if (ItIX == 26) { CDB.CDB12Souko.AdKaze[IX] = (short)UpdInt; }
		if (ItIX == 27) { CDB.CDB12Souko.AdKami[IX] = (short)UpdInt; }
		if (ItIX == 28) { CDB.CDB12Souko.AdDait[IX] = (short)UpdInt; }
		if (ItIX == 29) { CDB.CDB12Souko.AdSeik[IX] = (short)UpdInt; }
		if (ItIX == 30) { CDB.CDB12Souko.AdYami[IX] = (short)UpdInt; }
		if (ItIX == 31) { CDB.CDB12Souko.AdSuim[IX] = (short)UpdInt; }
		if (ItIX == 32) { CDB.CDB12Souko.AdTinm[IX] = (short)UpdInt; }
		if (ItIX == 33) { CDB.CDB12Souko.AdKyof[IX] = (short)UpdInt; }
		if (ItIX == 34) { CDB.CDB12Souko.AdDoku[IX] = (short)UpdInt; }
		if (ItIX == 35) { CDB.CDB12Souko.AdMahi[IX] = (short)UpdInt; }
		if (ItIX == 36) { CDB.CDB12Souko.AdSeki[IX] = (short)UpdInt; }
		if (ItIX == 37) { CDB.CDB12Souko.AdSoku[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB20Disp(short IX) {
		DBLN = (short)(CDB.CDB20MapWrt.FlrID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB20 地図記録";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "フロア番号";
		// Row n shows the Y field numbered n minus 2: row 2 is Y00 and row 30 is Y28.
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "y軸00";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "y軸01";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "y軸02";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "y軸03";
		GameObject.Find("DBItem06").GetComponent<GUIText>().text = "y軸04";
		GameObject.Find("DBItem07").GetComponent<GUIText>().text = "y軸05";
		GameObject.Find("DBItem08").GetComponent<GUIText>().text = "y軸06";
		GameObject.Find("DBItem09").GetComponent<GUIText>().text = "y軸07";
		GameObject.Find("DBItem10").GetComponent<GUIText>().text = "y軸08";
		GameObject.Find("DBItem11").GetComponent<GUIText>().text = "y軸09";
		GameObject.Find("DBItem12").GetComponent<GUIText>().text = "y軸10";
		GameObject.Find("DBItem13").GetComponent<GUIText>().text = "y軸11";
		GameObject.Find("DBItem14").GetComponent<GUIText>().text = "y軸12";
		GameObject.Find("DBItem15").GetComponent<GUIText>().text = "y軸13";
		GameObject.Find("DBItem16").GetComponent<GUIText>().text = "y軸14";
		GameObject.Find("DBItem17").GetComponent<GUIText>().text = "y軸15";
		GameObject.Find("DBItem18").GetComponent<GUIText>().text = "y軸16";
		GameObject.Find("DBItem19").GetComponent<GUIText>().text = "y軸17";
		GameObject.Find("DBItem20").GetComponent<GUIText>().text = "y軸18";
		GameObject.Find("DBItem21").GetComponent<GUIText>().text = "y軸19";
		GameObject.Find("DBItem22").GetComponent<GUIText>().text = "y軸20";
		GameObject.Find("DBItem23").GetComponent<GUIText>().text = "y軸21";
		GameObject.Find("DBItem24").GetComponent<GUIText>().text = "y軸22";
		GameObject.Find("DBItem25").GetComponent<GUIText>().text = "y軸23";
		GameObject.Find("DBItem26").GetComponent<GUIText>().text = "y軸24";
		GameObject.Find("DBItem27").GetComponent<GUIText>().text = "y軸25";
		GameObject.Find("DBItem28").GetComponent<GUIText>().text = "y軸26";
		GameObject.Find("DBItem29").GetComponent<GUIText>().text = "y軸27";
		GameObject.Find("DBItem30").GetComponent<GUIText>().text = "y軸28";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.FlrID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y00[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y01[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y02[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y03[IX];
		GameObject.Find ("DBItem06d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y04[IX];
		GameObject.Find ("DBItem07d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y05[IX];
		GameObject.Find ("DBItem08d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y06[IX];
		GameObject.Find ("DBItem09d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y07[IX];
		GameObject.Find ("DBItem10d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y08[IX];
		GameObject.Find ("DBItem11d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y09[IX];
		GameObject.Find ("DBItem12d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y10[IX];
		GameObject.Find ("DBItem13d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y11[IX];
		GameObject.Find ("DBItem14d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y12[IX];
		GameObject.Find ("DBItem15d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y13[IX];
		GameObject.Find ("DBItem16d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y14[IX];
		GameObject.Find ("DBItem17d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y15[IX];
		GameObject.Find ("DBItem18d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y16[IX];
		GameObject.Find ("DBItem19d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y17[IX];
		GameObject.Find ("DBItem20d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y18[IX];
		GameObject.Find ("DBItem21d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y19[IX];
		GameObject.Find ("DBItem22d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y20[IX];
		GameObject.Find ("DBItem23d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y21[IX];
		GameObject.Find ("DBItem24d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y22[IX];
		GameObject.Find ("DBItem25d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y23[IX];
		GameObject.Find ("DBItem26d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y24[IX];
		GameObject.Find ("DBItem27d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y25[IX];
		GameObject.Find ("DBItem28d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y26[IX];
		GameObject.Find ("DBItem29d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y27[IX];
		GameObject.Find ("DBItem30d").GetComponent<GUIText>().text = "" +  CDB.CDB20MapWrt.Y28[IX];
	}
	/// <summary>
	/// Only row 1 has a branch, storing FlrID as short; a change on a Y row stores nothing, and as
	/// for every table other than 2 and 6, output is still called afterwards.
	/// </summary>
	void CDB20Update(short IX) {
		if (ItIX == 1) { CDB.CDB20MapWrt.FlrID[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB21Disp(short IX) {
		DBLN = (short)(CDB.CDB21Trophy.ID.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB21 実績記録";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "ID";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "okSW";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "フラグ1";
		GameObject.Find("DBItem04").GetComponent<GUIText>().text = "フラグ2";
		GameObject.Find("DBItem05").GetComponent<GUIText>().text = "フラグ3";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB21Trophy.ID[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB21Trophy.okSW[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB21Trophy.flg1[IX];
		GameObject.Find ("DBItem04d").GetComponent<GUIText>().text = "" +  CDB.CDB21Trophy.flg2[IX];
		GameObject.Find ("DBItem05d").GetComponent<GUIText>().text = "" +  CDB.CDB21Trophy.flg3[IX];
	}
	/// <summary>
	/// Each of rows 1 to 5 writes its own field as short.
	/// </summary>
	void CDB21Update(short IX) {
		if (ItIX == 1) { CDB.CDB21Trophy.ID[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB21Trophy.okSW[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB21Trophy.flg1[IX] = (short)UpdInt; }
		if (ItIX == 4) { CDB.CDB21Trophy.flg2[IX] = (short)UpdInt; }
		if (ItIX == 5) { CDB.CDB21Trophy.flg3[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB22Disp(short IX) {
		DBLN = (short)(CDB.CDB22Door.Sybt.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB22シークレットドア発見・鍵付きドア解除記録";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "種別";
		GameObject.Find("DBItem02").GetComponent<GUIText>().text = "ID";
		GameObject.Find("DBItem03").GetComponent<GUIText>().text = "SW";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB22Door.Sybt[IX];
		GameObject.Find ("DBItem02d").GetComponent<GUIText>().text = "" +  CDB.CDB22Door.ID[IX];
		GameObject.Find ("DBItem03d").GetComponent<GUIText>().text = "" +  CDB.CDB22Door.SW[IX];
	}
	/// <summary>
	/// Writes Sybt, ID or SW of record IX as short.
	/// </summary>
	void CDB22Update(short IX) {
		if (ItIX == 1) { CDB.CDB22Door.Sybt[IX] = (short)UpdInt; }
		if (ItIX == 2) { CDB.CDB22Door.ID[IX] = (short)UpdInt; }
		if (ItIX == 3) { CDB.CDB22Door.SW[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB50Disp(short IX) {
		DBLN = (short)(CDB.CDB50ETC.SW.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB50 その他データ";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "各種スイッチ";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB50ETC.SW[IX];
	}
	/// <summary>
	/// Row 1 stores UpdInt as short, so a typed 70000 is stored as 4464.
	/// </summary>
	void CDB50Update(short IX) {
		if (ItIX == 1) { CDB.CDB50ETC.SW[IX] = (short)UpdInt; }
	}
	//---------------------------------//
	void CDB51Disp(short IX) {
		DBLN = (short)(CDB.CDB51ETC.SW.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB51 その他データ(int型)";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "各種スイッチ";
		
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB51ETC.SW[IX];
	}
	/// <summary>
	/// Stores the int without narrowing, so any int typed in the value box is kept as is.
	/// </summary>
	void CDB51Update(short IX) {
		if (ItIX == 1) { CDB.CDB51ETC.SW[IX] = (int)UpdInt; }
	}
	//---------------------------------//
	void CDB52Disp(short IX) {
		DBLN = (short)(CDB.CDB52ETC.Word.Length - 1);
		GameObject.Find("GUITextDBName").GetComponent<GUIText> ().text = "CDB52 その他データ(string型)";
		GameObject.Find("GUITextDBIX").GetComponent<GUIText> ().text = "データ番号: " + IX + "　（最大" + DBLN + "番まで）";
		GameObject.Find("DBItem01").GetComponent<GUIText>().text = "各種文字列";
		
		// Concatenation with an empty string turns a null entry into empty text, so the box shows
		// nothing for it.
		GameObject.Find ("DBItem01d").GetComponent<GUIText>().text = "" +  CDB.CDB52ETC.Word[IX];
	}
	/// <summary>
	/// Stores UpdStr, the value box text as typed and so at most 10 characters, into Word[IX].
	/// </summary>
	void CDB52Update(short IX) {
		if (ItIX == 1) { CDB.CDB52ETC.Word[IX] = UpdStr; }
	}
}
