/*
 * Lays out the weapon shop's screens for one menu state. The caller passes a code in OptSW, and
 * ObjSetting finds scene objects by name, moves them, sets their render layers and fills their
 * GUIText labels. Each code range has its own if-block and the ranges do not overlap, so one call
 * runs one block. The exception is -1: it resets the listed buttons through CPositionSet, then
 * rewrites OptSW to 0 so the party-selection block runs in the same call. Positions come from
 * Vector2 fields and from BukPcIx and BukPcID, which are shared with the rest of CBukiya. Some
 * blocks hand work to other scripts through SendMessage.
 */
using System;
using UnityEngine;

public partial class CBukiya : MonoBehaviour {

	/// <summary>
	/// OptSW is a screen code, and a value that no block matches (for example 5 or 17) changes
	/// nothing. Every name passed to GameObject.Find must match an active object: Find returns null
	/// otherwise, and the member access that follows throws NullReferenceException.
	/// </summary>
	void ObjSetting(short OptSW)
	{
		// Code -2 moves the party-name frame PNmWk to y -205, z -10, and passes each name line
		// with its stored Vector2 to CPositionSet. No other block runs in the same call.
		if ((OptSW == -2)) {
				//////////パーティメンバー名、お金の位置//////////
			GameObject.Find("PNmWk").transform.position = new Vector3 ((0), (0) - 205, 0 - 10);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLbl"), GNmLbl);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn1"), GNm1Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn2"), GNm2Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn3"), GNm3Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn4"), GNm4Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn5"), GNm5Ps);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("PNmLn6"), GNm6Ps);
			// SaveText and HaikText are given literal coordinates rather than fields: SaveText
			// gets (875, 628) and HaikText gets (734, 238).
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("SaveText"), new Vector2(875,(float)(650-22)) );
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("HaikText"), new Vector2(700+34,(float)(222+16)) );
		}
		// Code -1 passes every button field to GUIButtonPositionSetting with argument 0. That
		// covers the Btn, BtpC, BtpS, BLt/BLst, BSel and Bsz groups and the two Err buttons.
		if ((OptSW == -1)) {
			//チェックしたボタン座標を元に戻す
			CPositionSet.GUIButtonPositionSetting(Btn01T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn02T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn03T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn04T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn05T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn06T, 0);
			CPositionSet.GUIButtonPositionSetting(Btn07T, 0);
			
			CPositionSet.GUIButtonPositionSetting(BtpC01T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC02T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC03T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC04T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC05T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC06T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC07T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC08T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC09T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC10T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC11T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC12T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC13T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC14T, 0);
			CPositionSet.GUIButtonPositionSetting(BtpC15T, 0);
			
			CPositionSet.GUIButtonPositionSetting(BtpS01K, 0);
			CPositionSet.GUIButtonPositionSetting(BtpS02K, 0);
			CPositionSet.GUIButtonPositionSetting(BtpS03K, 0);

			CPositionSet.GUIButtonPositionSetting(BLt01A, 0);
			CPositionSet.GUIButtonPositionSetting(BLstS1, 0);
			CPositionSet.GUIButtonPositionSetting(BLt02A, 0);
			CPositionSet.GUIButtonPositionSetting(BLstS2, 0);
			CPositionSet.GUIButtonPositionSetting(BLt03A, 0);
			CPositionSet.GUIButtonPositionSetting(BLstS3, 0);
			CPositionSet.GUIButtonPositionSetting(BLt04A, 0);
			CPositionSet.GUIButtonPositionSetting(BLt05A, 0);

			CPositionSet.GUIButtonPositionSetting(BSel01, 0);
			CPositionSet.GUIButtonPositionSetting(BSel02, 0);
			CPositionSet.GUIButtonPositionSetting(BSel03, 0);
			CPositionSet.GUIButtonPositionSetting(BSel04, 0);
			CPositionSet.GUIButtonPositionSetting(BSel05, 0);
			CPositionSet.GUIButtonPositionSetting(BSel06, 0);
			CPositionSet.GUIButtonPositionSetting(BSel07, 0);
			CPositionSet.GUIButtonPositionSetting(BSel08, 0);
			CPositionSet.GUIButtonPositionSetting(BSel09, 0);
			CPositionSet.GUIButtonPositionSetting(BSel10, 0);
			CPositionSet.GUIButtonPositionSetting(BSel11, 0);
			CPositionSet.GUIButtonPositionSetting(BSel12, 0);

			CPositionSet.GUIButtonPositionSetting(Bsz01B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz02B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz03B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz04B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz05B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz06B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz07B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz08B, 0);
			CPositionSet.GUIButtonPositionSetting(Bsz09B, 0);

			CPositionSet.GUIButtonPositionSetting(ErrBty, 0);
			CPositionSet.GUIButtonPositionSetting(ErrBtn, 0);
			
			// Reassigning the parameter makes the OptSW == 0 test below true, so a -1 call also
			// redraws the party-selection screen. Without this line the buttons would be reset but
			// nothing would be drawn.
			OptSW = 0;
		}

		// Code 0 enables CameraSub, sets the prompt, puts the frame and Cursor420 on layer 9 and
		// places Gui00T through Gui07B. Gui01B to Gui06B get line spacing 0.75, while Gui07B keeps
		// its own.
		if ((OptSW == 0)) {
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			
			//mes表示
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "誰が入りますか？";
			
			//武器メニュー
			GameObject.Find("BukiMenWaku").transform.position = new Vector3 ((0), (0-15), 0 - 100);
			GameObject.Find("Cursor420").layer = 9;	//カーソル 
			GameObject.Find("BukiMenWaku").layer = 9;	//枠0 

			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui00T"), Gtp00T);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui01B"), Gtp01B);
			GameObject.Find("Gui01B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui02B"), Gtp02B);
			GameObject.Find("Gui02B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui03B"), Gtp03B);
			GameObject.Find("Gui03B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui04B"), Gtp04B);
			GameObject.Find("Gui04B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui05B"), Gtp05B);
			GameObject.Find("Gui05B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui06B"), Gtp06B);
			GameObject.Find("Gui06B").GetComponent<GUIText>().lineSpacing = 0.75f;
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("Gui07B"), Gtp07B);

			//システムメニュー選択位置による表示
			if ((BukPcIx == 0)) {
				// The cursor row steps down 80 units per party slot: BukPcIx 0 gives y 225, 1
				// gives 145, 2 gives 65, and so on down to 5 at -175. A BukPcIx outside 0 to 5
				// leaves Cursor420 where it was.
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80+60), 0 - 110);
			}
			if ((BukPcIx == 1)) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80-20), 0 - 110);
			}
			if ((BukPcIx == 2)) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80-100), 0 - 110);
			}
			if ((BukPcIx == 3)) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80-180), 0 - 110);
			}
			if ((BukPcIx == 4)) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80-260), 0 - 110);
			}
			if ((BukPcIx == 5)) {
				GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+80-340), 0 - 110);
			}

		}

		///////武器メニュー
		if ((OptSW >= 1 && OptSW <= 4)) {
			// Codes 1 to 4 map to MenuKey 0 to 3, the column read from every Lband array. For
			// example, OptSW 3 gives MenuKey 2, so row 3 shows Lband03[2], "盾･小手･腕輪", and row 5
			// shows an empty string.
			short MenuKey = (short)(OptSW-1);	//Lbandの値は0-
			// Each LbandNN array is one row of the list across the four menus, so each array needs
			// at least four entries or indexing by MenuKey throws. An empty entry leaves that row
			// blank for that menu.
			string[] Lband01 = new string[]{"武器を買う","短刀･短剣","衣類･革鎧","マナ魔法の呪文書"};
			string[] Lband02 = new string[]{"防具を買う","長剣･片刃剣","金属鎧･侍鎧","神聖魔法の呪文書"};
			string[] Lband03 = new string[]{"道具･呪文書を買う","両手剣･刀","盾･小手･腕輪","精霊魔法の呪文書"};
			string[] Lband04 = new string[]{"所持品を売る","槍･長柄武器･杖","兜･帽子",""};
			string[] Lband05 = new string[]{"","斧･打撃武器","",""};
			string[] Lband06 = new string[]{"鑑定･呪いを解く","射撃武器･投石器","靴･履物","練気術の呪文書"};
			string[] Lband07 = new string[]{"強化･生成","投擲武器","装飾品","道具"};
			string[] Lband08 = new string[]{"集金","その他の武器","全て表示する","ひとつ戻る"};
			string[] Lband09 = new string[]{"ひとつ戻る","全て表示する","ひとつ戻る",""};
			string[] Lband10 = new string[]{"","ひとつ戻る","",""};
			// Index 0 is the title row and indexes 1 to 10 are the rows filled from Lband01 to
			// Lband10. The layer loop and the positioning calls below both depend on this order.
			string[] mesKeys = new string[]{"GuiC00T","GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B","GuiC06B","GuiC07B","GuiC08B","GuiC09B","GuiC10B"};
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			
			// In this block the cursor and selection line are set unconditionally to the first
			// row, so any previous row choice is not kept.
			GameObject.Find("Cursor210").transform.position = new Vector3(0 - 360/3 + 15,(float)(100+40), 0 - 110);		//カーソルがLLsの１項目目へ移動
			GameObject.Find("SelectLine").transform.position = new Vector3(0,(float)(130+57), 0 - 140);			//項目選択線がLLsの１項目目へ移動
			
			//mes表示
			if (OptSW == 1) {
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "武器屋ゴルドラ";
			}
			if (OptSW == 2) {
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "武器を買う";
			}
			if (OptSW == 3) {
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "防具を買う";
			}
			if (OptSW == 4) {
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "道具･呪文書を買う";
			}
			
			// The loop bound 11 must equal the length of mesKeys; a larger bound would index past
			// the array.
			for (short i = 0; i < 11; i++) {
				GameObject.Find(mesKeys[i]).layer = 9;	//メニュー文字表示 
			}
			GameObject.Find("Cursor210").layer = 9;	//カーソル 
			GameObject.Find("SelectLine").layer = 9;	//項目選択線 
			
			//メニュー表示
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[0]), GtpC00T);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[1]), GtpC01B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[2]), GtpC02B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[3]), GtpC03B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[4]), GtpC04B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[5]), GtpC05B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[6]), GtpC06B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[7]), GtpC07B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[8]), GtpC08B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[9]), GtpC09B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find(mesKeys[10]), GtpC10B);
			
			GameObject.Find("GuiC01B").GetComponent<GUIText>().text = Lband01[MenuKey];
			GameObject.Find("GuiC02B").GetComponent<GUIText>().text = Lband02[MenuKey];
			GameObject.Find("GuiC03B").GetComponent<GUIText>().text = Lband03[MenuKey];
			GameObject.Find("GuiC04B").GetComponent<GUIText>().text = Lband04[MenuKey];
			GameObject.Find("GuiC05B").GetComponent<GUIText>().text = Lband05[MenuKey];
			GameObject.Find("GuiC06B").GetComponent<GUIText>().text = Lband06[MenuKey];
			GameObject.Find("GuiC07B").GetComponent<GUIText>().text = Lband07[MenuKey];
			GameObject.Find("GuiC08B").GetComponent<GUIText>().text = Lband08[MenuKey];
			GameObject.Find("GuiC09B").GetComponent<GUIText>().text = Lband09[MenuKey];
			GameObject.Find("GuiC10B").GetComponent<GUIText>().text = Lband10[MenuKey];
			
			// Codes 1 and 3 share BukiBuyWaku at y 60, code 2 uses BukiSyuWaku at y 20, and code 4
			// uses BukiSyuWak1 at y 100. Each frame is set to layer 9 and then moved.
			if (OptSW == 1) {
				GameObject.Find("BukiBuyWaku").layer = 9;	//枠 
				GameObject.Find("BukiBuyWaku").transform.position = new Vector3 ((0), (0+60), 0 - 100);
			}
			if (OptSW == 2) {
				GameObject.Find("BukiSyuWaku").layer = 9;	//枠 
				GameObject.Find("BukiSyuWaku").transform.position = new Vector3 ((0), (0+20), 0 - 100);
			}
			if (OptSW == 3) {
				GameObject.Find("BukiBuyWaku").layer = 9;	//枠 
				GameObject.Find("BukiBuyWaku").transform.position = new Vector3 ((0), (0+60), 0 - 100);
			}
			if (OptSW == 4) {
				GameObject.Find("BukiSyuWak1").layer = 9;	//枠 
				GameObject.Find("BukiSyuWak1").transform.position = new Vector3 ((0), (0+100), 0 - 100);
			}
		}

		////////LLing//////////
		if ((OptSW >= 14 && OptSW <= 16 || OptSW >= 31 && OptSW <= 32 || OptSW == 37)) {
			// Codes 14 to 16, 31, 32 and 37 open the small action box. Lband1 and Lband2 give its
			// two action labels, picked by SWa below.
			string[] Lband1 = new string[]{"買う","強化する","生成する"};
			string[] Lband2 = new string[]{"商品詳細","集金","集金"};

			// Cursor580's position is read before it changes. Cursor58w takes that spot, and
			// Cursor580 keeps x and y but moves to z 100. Swapping the order would copy the
			// already-moved position.
			Vector3 tmp = GameObject.Find("Cursor580").transform.position;
			// SWa starts at 2, which only code 37 keeps; 14 to 16 set it to 0 and 31 to 32 set it
			// to 1. For example, OptSW 32 gives "強化する" and "集金", and 37 gives "生成する" and "集金".
			short SWa = 2;
			GameObject.Find("Cursor58w").transform.position = tmp;
			GameObject.Find("Cursor580").transform.position = new Vector3(tmp.x,tmp.y,100);
			
			GameObject.Find("BukiSmlWaku").transform.position = new Vector3 ((0), (0), 0 - 140);	//枠3 
			GameObject.Find("SelectLin1").transform.position = new Vector3 ((0),(68), 0 - 145);	//項目選択線 
			GameObject.Find("Cursor210").transform.position = new Vector3 ((0), (20), 0 - 150);	//カーソル 

			// The generic anchor and spacing set here for IEda01 and IEda02 are overwritten for
			// code 37 further down, so the code 37 branch must stay after this setup.
			GameObject.Find("IEda01").GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
			GameObject.Find("IEda02").GetComponent<GUIText>().lineSpacing = 0.9f;


			// GUI.depth変更
			GameObject.Find("BukiSmlWaku").layer = 10;	//枠3
			GameObject.Find("SelectLin1").layer = 10;	//項目選択線
			GameObject.Find("Cursor210").layer = 10;	//カーソル 
			GameObject.Find("Cursor580").layer = 0;	//カーソル 

			
			//mess位置調整
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda01"), GtpS01T);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda02"), GtpS02T);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda03"), GtpS01B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda04"), GtpS02B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda05"), GtpS03B);
			
			if (OptSW >= 14 && OptSW <= 16) {
				SWa = 0;
			}
			if (OptSW >= 31 && OptSW <= 32) {
				SWa = 1;
			}

			GameObject.Find("IEda03").GetComponent<GUIText>().text = Lband1[SWa];
			GameObject.Find("IEda04").GetComponent<GUIText>().text = Lband2[SWa];
			GameObject.Find("IEda05").GetComponent<GUIText>().text = "ひとつ戻る";

			// Code 37 repositions IEda01 and IEda02 with the U position fields, centres IEda01 and
			// changes both line spacings, replacing the values set earlier in this block.
			if (OptSW == 37) {
				CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda01"), GtpS01U);
				CPositionSet.GUItextPositionSetTantai (GameObject.Find("IEda02"), GtpS02U);
				GameObject.Find("IEda01").GetComponent<GUIText>().lineSpacing = 1f;
				GameObject.Find("IEda01").GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
				GameObject.Find("IEda02").GetComponent<GUIText>().lineSpacing = 0.7f;
			}
			
		}

		/////ページ送り/持ち物////
		if ((OptSW == 21 || OptSW == 22 || OptSW == 26 || OptSW == 33)) {
			// Codes 21, 22, 26 and 33 show a member's item pages. The page value is read from
			// BukPcID at the BukPcIx slot, so BukPcIx must be a valid index into BukPcID.
			short page;
			page = BukPcID[BukPcIx];
			
			string[] data;
			// Only the first comma-separated field is shown in ItiPage. Split always returns at
			// least one element, so data[0] exists even when the string has no comma.
			data = BukiyaPartyMembers().Split(',');
			GameObject.Find("ItiPage").GetComponent<GUIText>().text = data[0];
			
			GameObject.Find("PcItemWaku").transform.position = new Vector3 ((0), (0), 0 - 100);	//枠0 
			GameObject.Find("Cursor290").transform.position = new Vector3 ((0 - 145), (65+65), 0 - 110);	//カーソル 
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
			CPositionSet.KeyImageDepth(10);
			
			if (OptSW == 21) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "所持品を売る";
			}
			if (OptSW == 22) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "鑑定･呪いを解く";
			}
			if (OptSW == 26) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "強化する";
			}
			if (OptSW == 33) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "生成する";
			}
			// Gui00T goes to layer 0 and ItiPage to layer 8 after the title text is written, so
			// these two labels stay on different layers from the layer 9 menu labels.
			GameObject.Find("Gui00T").layer = 0;	//mes 
			GameObject.Find("ItiPage").layer = 8;	//mes 
			
			//mess位置調整
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("ItiPage"), GPageD);
			
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeA01"), GSeA01p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeA02"), GSeA02p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeA03"), GSeA03p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeBf1"), xSeBPs1);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeBf2"), xSeBPs2);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeBf3"), xSeBPs3);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeAt1"), xSeAPs1);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeAt2"), xSeAPs2);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeAt3"), xSeAPs3);
			
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB01"), GSeB01p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB02"), GSeB02p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB03"), GSeB03p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB04"), GSeB04p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB05"), GSeB05p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB06"), GSeB06p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB07"), GSeB07p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB08"), GSeB08p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB09"), GSeB09p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeB10"), GSeB10p);
			
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeC01"), GSeC01p);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GSeC02"), GSeC02p);
			
			// The receiver gets one string rather than two values; for example, page 3 sends
			// "3,1". SendMessage runs SyojiDisplay synchronously, before the offsets below are
			// read.
			GameObject.Find("Script_BukiHojo").SendMessage("SyojiDisplay", (System.Object)(page+","+1));
			
			// Slot 0 of each x...Pos array stores its label's pixelOffset. It is read after the
			// positioning calls and SyojiDisplay, so reading it earlier would store the previous
			// layout.
			xCnPosA[0]=GameObject.Find("GSeA01").GetComponent<GUIText>().pixelOffset;
			xCnPosB[0]=GameObject.Find("GSeA02").GetComponent<GUIText>().pixelOffset;
			xCnPosC[0]=GameObject.Find("GSeA03").GetComponent<GUIText>().pixelOffset;
			xBfPosA[0]=GameObject.Find("GSeBf1").GetComponent<GUIText>().pixelOffset;
			xBfPosB[0]=GameObject.Find("GSeBf2").GetComponent<GUIText>().pixelOffset;
			xBfPosC[0]=GameObject.Find("GSeBf3").GetComponent<GUIText>().pixelOffset;
			xAtPosA[0]=GameObject.Find("GSeAt1").GetComponent<GUIText>().pixelOffset;
			xAtPosB[0]=GameObject.Find("GSeAt2").GetComponent<GUIText>().pixelOffset;
			xAtPosC[0]=GameObject.Find("GSeAt3").GetComponent<GUIText>().pixelOffset;
		}

		//////////強化生成/////////
		if ((OptSW == 25)) {
			// Code 25 builds the enhance and create menu. BukiyaPTMemberStr() runs first. Then the
			// text of the chosen party row is copied into the GuiC00T title: Gui01B for BukPcIx 0
			// up to Gui06B for BukPcIx 5. Any other index leaves the title unchanged.
			BukiyaPTMemberStr();
			if ((BukPcIx == 0)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui01B").GetComponent<GUIText>().text;
			}
			if ((BukPcIx == 1)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui02B").GetComponent<GUIText>().text;
			}
			if ((BukPcIx == 2)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui03B").GetComponent<GUIText>().text;
			}
			if ((BukPcIx == 3)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui04B").GetComponent<GUIText>().text;
			}
			if ((BukPcIx == 4)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui05B").GetComponent<GUIText>().text;
			}
			if ((BukPcIx == 5)) {
				GameObject.Find("GuiC00T").GetComponent<GUIText>().text = GameObject.Find("Gui06B").GetComponent<GUIText>().text;
			}
			
			// Only six labels are used here. GuiC06B to GuiC10B keep whatever layer, text and
			// position they already had.
			string[] mesKeys = new string[]{"GuiC00T","GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B"};
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			
			// Cursor420 lands at y 140 (85+25+30) and the selection line at y 187, the first of
			// the five rows.
			GameObject.Find("Cursor420").transform.position = new Vector3(0,(float)(85+25+30), 0 - 110);		//カーソルがalzuの１項目目へ移動
			GameObject.Find("SelectLine").transform.position = new Vector3(0,(float)(130+57), 0 - 140);			//項目選択線がalzuの１項目目へ移動
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3 ((0), (0+20), 0 - 100);	//枠3
			
			//mes表示
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "強化・生成";
			
			GameObject.Find("GuiC01B").GetComponent<GUIText>().text = "所持品を強化する";
			GameObject.Find("GuiC02B").GetComponent<GUIText>().text = "生成する";
			GameObject.Find("GuiC03B").GetComponent<GUIText>().text = "素材を合成する";
			GameObject.Find("GuiC04B").GetComponent<GUIText>().text = "素材を分解する";
			GameObject.Find("GuiC05B").GetComponent<GUIText>().text = "ひとつ戻る";
			
			for (short i = 0; i < 6; i++) {
				GameObject.Find(mesKeys[i]).layer = 9;	//メニュー文字表示 
			}
			GameObject.Find("Cursor420").layer = 9;	//カーソル 
			GameObject.Find("SelectLine").layer = 9;	//項目選択線 
			GameObject.Find("BukiSyuWaku").layer = 9;	//枠3 
			
			//メニュー表示
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC00T"), GtpC00T);
			// The rows use GtpC11B to GtpC15B instead of GtpC01B to GtpC05B, so the same GuiC
			// labels sit at different positions than in the 1 to 4 menus.
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC01B"), GtpC11B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC02B"), GtpC12B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC03B"), GtpC13B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC04B"), GtpC14B);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find("GuiC05B"), GtpC15B);	
		}

		/////素材使用
		if ((OptSW == 29 || OptSW == 35 || OptSW == 38 || OptSW == 40)) {
			// Codes 29, 35, 38 and 40 hand positioning and then colouring to Script_Sozai, and set
			// only the title here. Codes 29 and 35 share the same title.
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting");
			GameObject.Find("Script_Sozai").SendMessage("SozaiDispColor");
			if (OptSW == 29) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "素材確認";
			}
			if (OptSW == 35) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "素材確認";
			}
			if (OptSW == 38) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "素材の合成";
			}
			if (OptSW == 40) {
				GameObject.Find("Gui00T").GetComponent<GUIText>().text = "素材の分解";
			}
			
		}

	}
}
