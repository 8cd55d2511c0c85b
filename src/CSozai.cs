/*
 * Drives the material list screen by switching scene objects, found by name, in and out of view
 * through their layer and z position and by enabling the CameraSub camera. SozaiDispPosSetting
 * shows the nine category labels Szi01–Szi09 and the cursor, and SozaiDispEraser hides them again.
 * SozaiDispPosSetTextOnly builds one category's owned-material list from the static CDB and UDB
 * tables into SziTxt, and SozaiDispEraserTextOnly clears it. SozaiDispColor recolours category
 * labels that have no entries, and SozaiHyoButtonPos publishes the button rectangles as text in
 * UDB.wkArea.wkAreaStr[0].
 */
using System;
using UnityEngine;

/// <summary>
/// 素材リスト表示の処理をするClassです
/// </summary>
public class CSozai : MonoBehaviour
{
	//class宣言-----------------------------
	//GUIText表示位置 UnityのGUI座標 x 0 - 1024, y 0 - 768
	private Vector2 Gsz01B = new Vector2(330f, 499f);
	/// <summary>
	/// Labels form a 3x3 grid with columns at x 330/480/630 and rows at y 499/419/339; the middle
	/// column sits half a unit higher.
	/// </summary>
	private Vector2 Gsz02B = new Vector2(480f, 499.5f);
	private Vector2 Gsz03B = new Vector2(630f, 499f);
	private Vector2 Gsz04B = new Vector2(330f, 419f);
	private Vector2 Gsz05B = new Vector2(480f, 419.5f);
	private Vector2 Gsz06B = new Vector2(630f, 419f);
	private Vector2 Gsz07B = new Vector2(330f, 339f);
	private Vector2 Gsz08B = new Vector2(480f, 339.5f);
	private Vector2 Gsz09B = new Vector2(630f, 339f);
	/// <summary>
	/// Position of the SziTxt list panel, centred above the grid.
	/// </summary>
	private Vector2 GszTxt = new Vector2(480f, 570f);
	//Button配置用------↓ X, Y, Width, Height
	private float[] Bsz01B = { 255f, 100f, 150f, 80f };
	/// <summary>
	/// Each column is 150 wide and starts 150 after the last (255, 405, 555), so the buttons touch;
	/// rows step by their 80 height (100, 180, 260).
	/// </summary>
	private float[] Bsz02B = { 405f, 100f, 150f, 80f };
	private float[] Bsz03B = { 555f, 100f, 150f, 80f };
	private float[] Bsz04B = { 255f, 180f, 150f, 80f };
	private float[] Bsz05B = { 405f, 180f, 150f, 80f };
	private float[] Bsz06B = { 555f, 180f, 150f, 80f };
	private float[] Bsz07B = { 255f, 260f, 150f, 80f };
	private float[] Bsz08B = { 405f, 260f, 150f, 80f };
	private float[] Bsz09B = { 555f, 260f, 150f, 80f };


	/// <summary>
	/// 素材表示処理（通常表示）
	/// </summary>
	void SozaiDispPosSetting()
	{
		//カメラを表示
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
		//表示
		GameObject.Find("SozaiWaku").layer = 9;
		// Layer 9 here and layer 0 in SozaiDispEraser are the show/hide pair for these two
		// objects.
		GameObject.Find("Cursor150").layer = 9;
	
		//位置変更(checkboxの位置変更あり)
		GameObject.Find("SozaiWaku").transform.position = new Vector3(0, 100, -100);
		// A z of -100/-120 here against 100 in SozaiDispEraser is the other half of the switch; x
		// and y stay the same.
		GameObject.Find("Cursor150").transform.position = new Vector3(-150, 180, -120);
		
		// Each label is placed at its grid position; SozaiDispEraser later pushes them aside with
		// a pixelOffset of (-99, -99).
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi01"), Gsz01B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi02"), Gsz02B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi03"), Gsz03B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi04"), Gsz04B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi05"), Gsz05B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi06"), Gsz06B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi07"), Gsz07B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi08"), Gsz08B);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Szi09"), Gsz09B);
	}


	/// <summary>
	/// 素材表示処理（テキスト表示のみ）
	/// </summary>
	void SozaiDispPosSetTextOnly(short optSW)
	{
		//カメラを表示
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
		//表示
		GameObject.Find("SozaiWaku1").layer = 9;
		// Shows the list frame and ErrPoint; the next lines hide the grid frame and cursor, but
		// the Szi labels are not moved.
		GameObject.Find("ErrPoint").layer = 9;
		//その他素材部分閉じる
		GameObject.Find("SozaiWaku").layer = 0;
		GameObject.Find("Cursor150").layer = 0;
		//位置変更(checkboxの位置変更あり)
		GameObject.Find("SozaiWaku").transform.position = new Vector3(0, 100, 100);
		GameObject.Find("SozaiWaku1").transform.position = new Vector3(0, -15, -110);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0, -300, -160);
		// Category 8 gets the tighter spacing of 1.1 and every other category 1.3; the two tests
		// never both match.
		if (optSW == 8)
		{
			GameObject.Find("SziTxt").GetComponent<GUIText>().lineSpacing = 1.1f;
		}
		if (optSW != 8)
		{
			GameObject.Find("SziTxt").GetComponent<GUIText>().lineSpacing = 1.3f;
		}
		
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SziTxt"), GszTxt);

		//------------------------------------
		short wkShoriMax = 0;
		string wkText = string.Empty;
		string wkTextL = string.Empty;

		//素材名取得のループ文
		wkShoriMax = (short)UDB.UDB12Hojo.ID.Length;
		// Takes the first UDB12Hojo row with ID 9 and IDa equal to optSW as the header. A
		// 3-character name gets an extra ASCII space to line up with 4-character names, and a name
		// of any other length leaves the header empty.
		for (short i = 0; i < wkShoriMax; i++)
		{
			//9:素材で、Hojo.IDaが今回のものと同じID
			if (UDB.UDB12Hojo.ID[i] == 9 && UDB.UDB12Hojo.IDa[i] == optSW)
			{
				short TextNum = (short)UDB.UDB12Hojo.Name[i].Length;
				//文字数が合わなかった為、個別に調整
				if (TextNum == 3)
				{
					wkText = " 　　　【　" + UDB.UDB12Hojo.Name[i] + "　】　　　" + '\n' + '\n';
				}
				if (TextNum == 4)
				{
					wkText = "　　　【　" + UDB.UDB12Hojo.Name[i] + "　】　　　" + '\n' + '\n';
				}
				break;
			}
		}
		//素材数表示処理
		wkShoriMax = (short)CDB.CDB06Sozai.SozaiID.Length;
		// CDB06Sozai rows are read in order up to the first SozaiID of 0, which ends the list;
		// rows after it are ignored.
		for (short i = 0; i < wkShoriMax; i++)
		{
			//データが無い場合はループを抜け出す
			if (CDB.CDB06Sozai.SozaiID[i] == 0)
			{
				break;//for文終了へ
			}
			//選択された分類と判定が合った時にチェック
			if (CDB.CDB06Sozai.Bunrui[i] == optSW)
			{
				//素材SozaiIDを抽出
				short iUDB08R = CDB.CDB06Sozai.SozaiID[i];
				//素材名称をチェック↓
				short SyozaiRowPoint = (short)Array.IndexOf(UDB.UDB08Sozai.ID, iUDB08R);
				string wkField = UDB.UDB08Sozai.KName[SyozaiRowPoint] + 
				                 "　　　　　　　　　　";
				string wkSozaiSuu = string.Empty;
				// Padding with ten full-width spaces and cutting to 10 characters gives every name
				// the same width. For example, "ABC" becomes "ABC" plus seven spaces, and longer
				// names are truncated.
				wkField = wkField.Substring(0, 10);
				// Later tests overwrite earlier ones, which right-aligns the count: 7 gets three
				// spaces, 42 two and 500 one. A count of 1000 or more matches none, so only a bare
				// newline is added for that row.
				if (CDB.CDB06Sozai.Kosu[i] < 1000)
				{
					wkSozaiSuu = wkField + " " + CDB.CDB06Sozai.Kosu[i] + "個";
				}
				if (CDB.CDB06Sozai.Kosu[i] < 100)
				{
					wkSozaiSuu = wkField + "  " + CDB.CDB06Sozai.Kosu[i] + "個";
				}
				if (CDB.CDB06Sozai.Kosu[i] < 10)
				{
					wkSozaiSuu = wkField + "   " + CDB.CDB06Sozai.Kosu[i] + "個";
				}
				
				wkTextL = wkTextL + wkSozaiSuu + '\n';
			}
		}
		//データなし表示
		if (wkTextL == string.Empty)
		{
			// An empty list is replaced by a single "no matching material" line.
			wkTextL = '\n' + " ＊該当素材はありません＊";
		}
		GameObject.Find("SziTxt").GetComponent<GUIText>().text = wkText + wkTextL;
	}

	/// <summary>
	/// 素材ページ表示部分Off
	/// </summary>
	void SozaiDispEraser()
	{
		//カメラを非表示
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
		//非表示
		GameObject.Find("SozaiWaku").layer = 0;
		GameObject.Find("Cursor150").layer = 0;
		//位置変更(checkboxの位置変更あり)
		GameObject.Find("SozaiWaku").transform.position = new Vector3(0, 100, 100);
		GameObject.Find("Cursor150").transform.position = new Vector3(-150, 180, 100);
		// The labels are moved off by a pixel offset rather than by layer, so any later show must
		// reposition them.
		GameObject.Find("Szi01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi07").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi08").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		GameObject.Find("Szi09").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
	}

	/// <summary>
	/// 素材ページ表示部分Off（テキスト部分のみ）
	/// </summary>
	void SozaiDispEraserTextOnly()
	{
		//カメラを表示
		GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
		//表示
		GameObject.Find("SozaiWaku1").layer = 0;
		// Unlike SozaiDispEraser, the camera stays enabled here. ErrPoint goes to layer 28 and y
		// 2000 rather than layer 0, and SziTxt is both emptied and offset.
		GameObject.Find("ErrPoint").layer = 28;
		GameObject.Find("SziTxt").GetComponent<GUIText>().text = string.Empty;
		//位置変更(checkboxの位置変更あり)
		GameObject.Find("SozaiWaku1").transform.position = new Vector3(0, -15, 100);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0, 2000, 110);
		GameObject.Find("SziTxt").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
	}

	/// <summary>
	/// 素材の無い分類の表示色を変える
	/// </summary>
	void SozaiDispColor()
	{
		// Counts rows for categories 1–8 into slots 0–7 and ignores other values. The whole array
		// is scanned, including rows after a SozaiID of 0.
		short[] wkBunrui = new short[8];
		short wkArr = (short)CDB.CDB06Sozai.SozaiID.Length;
		for (short ii = 0; ii < wkArr; ii++)
		{
			if (CDB.CDB06Sozai.Bunrui[ii] == 1)
			{
				wkBunrui[0]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 2)
			{
				wkBunrui[1]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 3)
			{
				wkBunrui[2]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 4)
			{
				wkBunrui[3]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 5)
			{
				wkBunrui[4]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 6)
			{
				wkBunrui[5]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 7)
			{
				wkBunrui[6]++;
			}
			if (CDB.CDB06Sozai.Bunrui[ii] == 8)
			{
				wkBunrui[7]++;
			}
		}
		// Only Szi01–Szi08 are checked, so Szi09 is never recoloured, and no colour is restored
		// for categories that do have entries.
		if (wkBunrui[0] <= 0)
		{
			GameObject.Find("Szi01").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[1] <= 0)
		{
			GameObject.Find("Szi02").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[2] <= 0)
		{
			GameObject.Find("Szi03").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[3] <= 0)
		{
			GameObject.Find("Szi04").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[4] <= 0)
		{
			GameObject.Find("Szi05").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[5] <= 0)
		{
			GameObject.Find("Szi06").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[6] <= 0)
		{
			GameObject.Find("Szi07").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		if (wkBunrui[7] <= 0)
		{
			GameObject.Find("Szi08").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
	}

	/// <summary>
	/// ボタンの配置場所を素材ヘルプ用に書き換える
	/// </summary>
	void SozaiHyoButtonPos()
	{
		// Builds 36 numbers in X, Y, Width, Height order for buttons 1–9, each followed by a
		// comma, for example "255,100,150,80,405,100,150,80,...". The string keeps its trailing
		// comma.
		string wkMsg = string.Empty;
		wkMsg = wkMsg + Bsz01B[0] + "," + Bsz01B[1] + "," + Bsz01B[2] + "," + Bsz01B[3] + ",";
		wkMsg = wkMsg + Bsz02B[0] + "," + Bsz02B[1] + "," + Bsz02B[2] + "," + Bsz02B[3] + ",";
		wkMsg = wkMsg + Bsz03B[0] + "," + Bsz03B[1] + "," + Bsz03B[2] + "," + Bsz03B[3] + ",";
		wkMsg = wkMsg + Bsz04B[0] + "," + Bsz04B[1] + "," + Bsz04B[2] + "," + Bsz04B[3] + ",";
		wkMsg = wkMsg + Bsz05B[0] + "," + Bsz05B[1] + "," + Bsz05B[2] + "," + Bsz05B[3] + ",";
		wkMsg = wkMsg + Bsz06B[0] + "," + Bsz06B[1] + "," + Bsz06B[2] + "," + Bsz06B[3] + ",";
		wkMsg = wkMsg + Bsz07B[0] + "," + Bsz07B[1] + "," + Bsz07B[2] + "," + Bsz07B[3] + ",";
		wkMsg = wkMsg + Bsz08B[0] + "," + Bsz08B[1] + "," + Bsz08B[2] + "," + Bsz08B[3] + ",";
		wkMsg = wkMsg + Bsz09B[0] + "," + Bsz09B[1] + "," + Bsz09B[2] + "," + Bsz09B[3] + ",";
		// Slot 0 of the shared work area carries the layout for whatever code reads it next.
		UDB.wkArea.wkAreaStr[0] = wkMsg;
	}
}
