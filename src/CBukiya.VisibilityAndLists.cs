/*
 * Drives the blacksmith shop screens: it shows and hides groups of scene objects and builds the
 * comma-separated item lists that the list screens page through. ObjVisible takes a mode number
 * and, for the one mode range that matches, moves named objects by position, sets their layers and
 * parks their GUIText pixelOffset at (-99,-99). ItiranHyouReady prepares a list screen: it calls
 * ObjVisible(-1), reads the command code from its message, and sends table-selection and creation
 * messages to Script_Itiran. ItiranSendMsgSyohin and ItiranSendMsgKyoka each build a keyword list,
 * one by asking Script_BukiHojo per category and the other from the CDB and UDB tables. Both then
 * write the shared yListSnd, yListStr and yListLen fields, and reset yListPos only when their
 * LstSw is 0.
 */
using UnityEngine;

public partial class CBukiya : MonoBehaviour {

	/// <summary>
	/// The mode ranges tested here are -2, -1, 0, 1..4, {14..16, 31..32, 37}, {21, 22, 26, 33} and
	/// 25, and none of them overlap, so at most one block runs per call; any other value changes
	/// nothing. Each block finds its objects by name on every call, so renaming a scene object
	/// breaks the mode that uses it.
	/// </summary>
	private void ObjVisible(short OptSW)
	{
		// Mode -2 moves PNmWk to y -205 and parks the label and all six PNmLn texts at the same
		// (-99,-99) offset.
		if(OptSW == -2){
			GameObject.Find("PNmWk").transform.position = new Vector3(0,-205,100);
			GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		}
		// Mode -1 parks the same seven texts as mode -2, but it places the frames and background
		// at fixed positions instead of moving PNmWk down.
		if(OptSW == -1){	//人選択
			string[]	StrObj	=	{"PNmLbl","PNmLn1","PNmLn2","PNmLn3","PNmLn4","PNmLn5","PNmLn6"};
			GameObject.Find("BukiAllWaku").transform.position = new Vector3(0,110,100);	//人選枠を表示
			GameObject.Find("BukiAllWakuHG").transform.position = new Vector3(0,110,100);	//人選枠を表示
			GameObject.Find("BukiHaikei").transform.position = new Vector3(0,100,100);	//背景を表示
			GameObject.Find("PNmWk").transform.position = new Vector3(0,0,100);	//人選折衷を表示
			// The bound 7 matches the StrObj array, so adding a name means raising this bound as
			// well.
			for(short ii=0;ii < 7;ii++){
				GameObject.Find(StrObj[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
		}
		if(OptSW == 0){	//お店選択
			string[]		StrObjName	=	{"Gui01B","Gui02B","Gui03B","Gui04B","Gui05B","Gui06B","Gui07B"};
			GameObject.Find("Cursor420").transform.position = new Vector3(0,225,100);	//汎用カーソルを移動させる
			GameObject.Find("BukiMenWaku").transform.position = new Vector3(0,-15,100);	//メニュー枠を移動させる
			
			// Cursor420 and BukiMenWaku are set to layer 0 here, and CameraSub is turned off.
			GameObject.Find("Cursor420").layer		= 0;
			GameObject.Find("BukiMenWaku").layer	= 0;
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled	= false;
			for(short ii=0;ii < 7;ii++){
				GameObject.Find(StrObjName[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
		}
		// Modes 1 to 4 share one layout. The eleven names are the page text followed by two rows
		// of five.
		if(OptSW >= 1 && OptSW <= 4){	//商品選択（作る、売る、買う、修理）
			string[]		StrObjName	=	{
			"GuiC00T",																			//ページ数表示

			//第二カーソル
			"GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B",									//0~

			//第三カーソル
			"GuiC06B","GuiC07B","GuiC08B","GuiC09B","GuiC10B",									//5~
			};
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled	= false;
			GameObject.Find("Cursor210").transform.position = new Vector3(-105,220,100);	//第一カーソルを移動させる
			
			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(0,20,100);	//種類説明枠のおおもと
			GameObject.Find("BukiSyuWak1").transform.position = new Vector3(0,100,100);	//枠
			GameObject.Find("BukiBuyWaku").transform.position = new Vector3(0,60,100);				//品物枠を移動させる
			GameObject.Find("SelectLine").transform.position = new Vector3(0,187,100);				//選択枠を移動させる
			// Both loops use 11, the length of StrObjName. One loop parks each text's offset and
			// the other puts the same object on layer 0.
			for(short ii=0;ii < 11;ii++){
				GameObject.Find(StrObjName[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
			//スプライト表示
			for(short ii=0;ii < 11;ii++){
				GameObject.Find(StrObjName[ii]).layer					= 0;
			}
			GameObject.Find("SelectLine").layer					= 0;
			GameObject.Find("Cursor210").layer					= 0;

			GameObject.Find("BukiSyuWaku").layer				= 0;
			GameObject.Find("BukiSyuWak1").layer				= 0;
			GameObject.Find("BukiBuyWaku").layer				= 0;
		}
		// Because && binds tighter than ||, this reads as (14..16) or (31..32) or 37.
		if(OptSW >= 14 && OptSW <= 16 || OptSW >= 31 && OptSW <= 32 || OptSW == 37){	//商品一覧
			string[]		StrObjName	=	{
			"IEda01"																			//アイテム枝
			,"IEda02"																			//アイテム枝
			,"IEda03"																			//アイテム枝
			,"IEda04"																			//アイテム枝
			,"IEda05"																			//アイテム枝
			};
			Vector3	WkVec3;
			// Cursor58w's position is read before it is rewritten. Cursor580 takes the full
			// vector, including the old z, while Cursor58w keeps only its x and y and gets z 100.
			// Swapping these steps would copy the new z instead.
			WkVec3 = GameObject.Find("Cursor58w").transform.position;							//改良可能カーソルを一旦退避し、
			GameObject.Find("Cursor580").transform.position = WkVec3;							//改良不能カーソルを改良可能カーソルと同じ位置にする
			GameObject.Find("Cursor58w").transform.position = new Vector3(WkVec3.x,WkVec3.y,100);//改良可能カーソルを再配置
			GameObject.Find("Cursor210").transform.position = new Vector3(0,20,100);	//第一カーソルを移動させる
			
			GameObject.Find("BukiSmlWaku").transform.position = new Vector3(0,0,100);	//品物枠を移動させる
			GameObject.Find("SelectLin1").transform.position = new Vector3(0,68,100);	//選択枠を移動させる
			
			GameObject.Find("BukiSmlWaku").layer				= 0;
			GameObject.Find("SelectLin1").layer					= 0;
			
			GameObject.Find("Cursor58w").layer					= 0;
			GameObject.Find("Cursor210").layer					= 0;
			// Cursor580 goes to layer 10, while every other object in this block goes to layer 0.
			GameObject.Find("Cursor580").layer					= 10;

			for(short ii=0;ii < 5;ii++){
				GameObject.Find(StrObjName[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
		}
		// Modes 21 and 22 pass the <= 22 test below, and modes 26 and 33 pass the >= 26 test, so
		// each mode in this block takes exactly one cursor branch.
		if(OptSW == 21 || OptSW == 22 || OptSW == 26 || OptSW == 33){	//商品・犯品一覧表示
			// The GSeA and GSeC texts are parked together with the left-hand GSeB items. Their
			// text is left as it is.
			string[]		StrObjGSeA	=	{"GSeA01","GSeA02","GSeA03","GSeC01","GSeC02"};		//下部子細、画面内では非表示だが値だけ書き換え
			string[]		StrObjGSeB	=	{
			"GSeB01","GSeB02","GSeB03","GSeB04","GSeB05",										//左側項目
			"GSeB06","GSeB07","GSeB08","GSeB09","GSeB10",										//左側項目
			};

			Vector3	WkVec3;
			// Cursor290's position is saved before either branch can move it, so modes 26 and 33
			// can reuse its x and y.
			WkVec3 = GameObject.Find("Cursor290").transform.position;							//現在のカーソル位置保持
			GameObject.Find("ItiPage").layer							= 10;					//頁表示非表示
			GameObject.Find("ItiPage").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);	//頁表示非表示
			GameObject.Find("PcItemWaku").transform.position = new Vector3(0,0,100);	//購入か売却の下地ｗａｋｕ

			if(OptSW <= 22){	//買うのとき
				// For modes 21 and 22 the cursor jumps to a fixed spot, and Cursor29w is not
				// moved.
				GameObject.Find("Cursor290").transform.position = new Vector3(-145,130,100);	//手動カーソルを移動させる
			}
			if(OptSW >= 26){	//売るorアイテム作成
				// For modes 26 and 33, Cursor290 keeps its x and y with z forced to 100, and
				// Cursor29w is placed on the same spot by the next block.
				GameObject.Find("Cursor290").transform.position = new Vector3(WkVec3.x,WkVec3.y,100);
			}
			if(OptSW >= 26){	//売るorアイテム作成
				GameObject.Find("Cursor29w").transform.position = new Vector3(WkVec3.x,WkVec3.y,100);
			}
			
			for(short ii=0;ii < 5;ii++){
				GameObject.Find(StrObjGSeA[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
			for(short ii=0;ii < 10;ii++){
				GameObject.Find(StrObjGSeB[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
		}
		// Mode 25 uses only the page text and the first row of five, so both loops below stop at
		// 6.
		if(OptSW == 25){	//商品、犯品一覧表示なし
			string[]		StrObjName	=	{
			"GuiC00T",																			//ページ数表示

			//第二カーソル
			"GuiC01B","GuiC02B","GuiC03B","GuiC04B","GuiC05B",									//0~
			};
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled	= false;
			GameObject.Find("Cursor420").transform.position	= new Vector3(0,225,100);		//第二カーソルを地表上に登場させる
			GameObject.Find("SelectLine").transform.position = new Vector3(0,187,100);				//選択枠を移動させる
			

			GameObject.Find("BukiSyuWaku").transform.position = new Vector3(0,20,100);	//種類説明枠のおおもと

			GameObject.Find("Cursor420").layer					= 0;
			GameObject.Find("SelectLine").layer					= 0;
			
			GameObject.Find("BukiSyuWaku").layer				= 0;
			for(short ii=0;ii < 6;ii++){
				GameObject.Find(StrObjName[ii]).GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
			}
			//スプライト表示
			for(short ii=0;ii < 6;ii++){
				GameObject.Find(StrObjName[ii]).layer					= 0;
			}
		}
	
	}

	#region 一覧表作成

	/// <summary>
	/// SndMsg is comma-separated, and its first field is the command code that chooses every branch
	/// below. The whole string is also passed on to ItiranCreate. optSW 0 adds the cursor setup for
	/// the clothing-only case.
	/// </summary>
	private void ItiranHyouReady(string SndMsg,short optSW)
	{
		CPositionSet.KeyImageDepth(10);	//スプライト表示
		ObjVisible(-1);							//各オブジェクトの表示を行なう
		GameObject.Find("BukiTit180").layer	= 10;
		GameObject.Find("Gui00T").layer		= 10;
		GameObject.Find("GuiC00T").layer	= 10;
		
		string[]	ComSplit= SndMsg.Split(',');
		// BukiyaPartyMembers() must give at least one field for ItiPage. For codes 5, 14 and 15 it
		// must give three, with the second and third numeric; otherwise indexing or short.Parse
		// throws.
		string[]	SndSplit= BukiyaPartyMembers().Split(',');
		GameObject.Find("ItiPage").GetComponent<GUIText>().text = SndSplit[0];			//下部案内
		// For codes 11 to 13 the page text that was just set is cleared again, so these codes end
		// up with an empty ItiPage.
		if(	ComSplit[0] == "11" || ComSplit[0] == "12" || ComSplit[0] == "13")			//装備品は項目名が１列なのでページ情報を消す
		{
			GameObject.Find("ItiPage").GetComponent<GUIText>().text = string.Empty;			//下部案内
		}
		if(	ComSplit[0] == "5" || ComSplit[0] == "14" || ComSplit[0] == "15")			//武器・防具改良のとき
		{
			// Slots 0, 1 and 2 under KaiSetSW receive, in order, the selected party member's PC
			// ID, the item's PC ID and the item's array position.
			KaimonoStrSet(KaiSetSW,0,BukPcID[BukPcIx]);		//衣料改良用パッケージを使用して、（人物選択画面で）選ばれたパーティー内の番号に対応するPCIDを登録
			KaimonoStrSet(KaiSetSW,1,short.Parse(SndSplit[1]));		//衣料改良用パッケージを使用して、（改良対象全体一覧画面で）選ばれたアイテムのPC_IDを登録
			KaimonoStrSet(KaiSetSW,2,short.Parse(SndSplit[2]));		//衣料改良用パッケージを使用して、（改良対象全体一覧画面で）選ばれたアイテムのPC上配列位置を登録
		}
		if(optSW == 0){																	//衣料販売だけのとき。
			GameObject.Find("Cursor580").layer	= 10;									//改良不能カーソルを画面に登場させる
			GameObject.Find("Cursor190").layer	= 10;									//持ち主選択カーソルを再度登場させる
			
			// The z of -130 here differs from the 100 that ObjVisible uses for its objects.
			GameObject.Find("Cursor580").transform.position = new Vector3(-7,162,-130);		//改良不能カーソルを移動させる
			GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,100);	//持ち主選択カーソルを移動させる
			
		}
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"),GtpI00T);								//各スプライトテキストの位置を決める
		//改良状態の判別
		if(	ComSplit[0] == "5" && KDB.KDBItemSW == 0)	//初期値ならば	
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)11);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "5" && KDB.KDBItemSW >= 1)					//初期値以外ならば
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)12);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "11")					//改良状態
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)13);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "12")					//改良状態
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)13);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "13")					//改良状態のとき
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)14);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "14")					//改良状態
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)15);			//改良型状態テーブルを読み込む
		}
		if(	ComSplit[0] == "15")					//改良販売だけのとき
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet",(short)15);			//改良型状態テーブルを読み込む
		}
		// SendMessage runs its receivers at once, so the ItiranObjSet chosen above has already
		// been handled when ItiranCreate is called.
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",SndMsg);			//専用パッケージに一覧作成を命令
		//表示位置の控え
		xCnPos[0] = GameObject.Find("GuiC00T").GetComponent<GUIText>().pixelOffset;				//初期化
		xBfPos[0] = GameObject.Find("I0bBf").GetComponent<GUIText>().pixelOffset;				//初期化
		xAtPos[0] = GameObject.Find("I0bAt").GetComponent<GUIText>().pixelOffset;				//初期化
	}

	#endregion

	#region キーワード作成
	/// <summary>
	/// optSw picks the category codes: 11 to 18 are single weapon groups, 19 is every weapon group,
	/// 21 to 26 are single armour groups, 27 is every armour group, and 31 to 35 are single groups.
	/// Each request is "&lt;buyer PC ID&gt;,&lt;code&gt;". For example, optSw 12 with buyer ID 3
	/// sends "3,3" and then "3,5".
	/// </summary>
	private void ItiranSendMsgSyohin(short optSw,short LstSw)
	{
		string		SndMsg;	//パッケージに送るメッセージ
		
		SndMsg = string.Empty + BukPcID[BukPcIx] + ",";		//購入者ID
		// Both transfer slots are cleared first, so if no branch matches, or no receiver writes a
		// result, the list ends up empty instead of showing the previous one.
		UDB.wkArea.wkAreaStr[0] = string.Empty;						//（アイテムリストへの転送）
		UDB.wkArea.wkAreaStr[1] = string.Empty;						//（アイテムリストへの転送）
		
		if(	optSw == 11 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "短刀･短剣";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "1");		//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "2");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 12 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "長剣･片刃剣";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "3");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "5");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 13 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "両手剣･刀";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "4");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "6");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 14 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "槍･長柄武器･杖";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "7");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "10");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 15 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "斧･打撃武器";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "8");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "9");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 16 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "射撃武器･投石器";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "15");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "16");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "17");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "18");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "19");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "20");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 17 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "投擲武器";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "14");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 18 || optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "その他の武器";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "12");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "13");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "11");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 21 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "衣類･革鎧";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "21");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "22");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 22 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "金属鎧･侍鎧";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "23");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "24");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "25");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "26");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 23 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "盾･小手･腕輪";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "27");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "31");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "32");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 24 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "兜･帽子";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "28");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "29");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "30");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 25 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "靴･履物";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg  + "33");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 26 || optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "装飾品";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg  + "34");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg  + "35");			//専用パッケージにデータベースからの取り出し、ソート等を命令
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg  + "36");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 31){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "マナ魔法の呪文書";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "371");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 32){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "神聖魔法の呪文書";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "372");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 33){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "精霊魔法の呪文書";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "373");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 34){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "練気術の呪文書";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "374");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		if(	optSw == 35){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "道具";		//第三カーソルのタイトル
			GameObject.Find("Script_BukiHojo").SendMessage("ItemListSyohin",SndMsg + "38");			//専用パッケージにデータベースからの取り出し、ソート等を命令
		}
		// For 19 and 27 every group block runs and each one overwrites the title, so these final
		// assignments set the combined title last.
		if(	optSw == 19){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "全ての武器";		//第三カーソルのタイトル
		}
		if(	optSw == 27){
			GameObject.Find("Gui00T").GetComponent<GUIText>().text = "全ての防具";		//第三カーソルのタイトル
		}
		
		//一覧用の配列にデータを取り込む
		if(LstSw == 0){
			yListPos = 0;
		}//一覧作成に入る前に、pageSend以外のグループ最初の送信があったかどうかで値を決め打ち
		yListSnd = UDB.wkArea.wkAreaStr[0];
		// The result is whatever the receivers left in slot 0. An empty string still splits into
		// one empty element, so yListLen is 1, not 0.
		yListStr = UDB.wkArea.wkAreaStr[0].Split(',');
		yListLen = (short)yListStr.Length;
	}

	#endregion

	#region 強化のキーワード作成
	/// <summary>
	/// optStr is "PC ID,item position,LstSw". The return value is 1 if the item is unidentified, 2
	/// if SeiNow has reached SeiMax, 3 if the item ID is outside 2000 to 3999, 11 for a weapon and
	/// 12 for armour. It returns 0 when no owned-item row matches. The early returns exit before
	/// the header, the material message and the list fields are touched.
	/// </summary>
	private short ItiranSendMsgKyoka(string optStr)
	{
		string[] CSplit = optStr.Split(',');
		short optPcID = short.Parse(CSplit[0]);		//PCID
		short optIPos = short.Parse(CSplit[1]);		//所持アイテムの配列位置
		short LstSw	  = short.Parse(CSplit[2]);		//一覧位置の初期化スイッチ
		
		// Both table lengths are cast to short, so the loops assume fewer than 32768 rows.
		short	CDBsyBoad = (short)CDB.CDB02SyojiItem.ID.Length;	//CDB02SyojiItemの配列数
		short	UDBhojoBoad = (short)UDB.UDB12Hojo.ID.Length;	//UDB12Hojoの配列数

		//ループ用ワーク
		short	ii;
		short	jj;
		
		//ベースワーク
		short	cID	= 0;		//ItemID
		short	Siki = 0;	//鑑定フラグ
		short	Smax = 0;	//製造限度
		short	Snow = 0;	//製造人数
		short	CDBno = 0;	//CDB02SyojiItemの配列位置
		short	ItemBunrui = 0;	//アイテム分類
		
		//キーワードワーク
		string	sBuf = string.Empty;
		
		//作り始め
		for(ii = 0;ii < CDBsyBoad;ii++){
			
			// The scan stops at the first row whose ID is 0 or less, so any rows after a gap are
			// never checked.
			if(CDB.CDB02SyojiItem.ID[ii] <= 0){break;}	//一覧表に存在した数分だけ行う

			// The row must match both the owner and the array position; the first such row is
			// used.
			if(CDB.CDB02SyojiItem.ID[ii] == optPcID && CDB.CDB02SyojiItem.Pos[ii] == optIPos){	//DBと現状の順番にあっているか
				cID		= CDB.CDB02SyojiItem.ItemID[ii];	//(本体と副腕で使用)
				Siki	= CDB.CDB02SyojiItem.Siki[ii];	//(副腕)鑑定済みかどうか0なら不可
				Smax	= CDB.CDB02SyojiItem.SeiMax[ii];	//(副腕)鍛冶屋で取り扱え可能な(本体として)最大数
				Snow	= CDB.CDB02SyojiItem.SeiNow[ii];	//(副腕)鍛冶屋の(本体として)取り扱い限度
					// CDBno records which owned-item row matched, for the material request sent
					// later.
					CDBno	= ii;
				if(Siki == 0){	//鑑定済みでなければ生成不能
					return 1;
				}
				if(cID <= 1999){	//杖、または不明アイテムなら改良不可。（置いてある）
					return 3;
				}
				if(cID >= 4000){	//お話アイテムなら改良不可
					return 3;
				}
				// For example, SeiMax 2 with SeiNow 2 returns 2, while SeiMax 3 with SeiNow 1 goes
				// on to classify the item.
				if(Smax <= Snow){	//現在の製造人数以上なら製造不能
					return 2;
				}
				//(本体として)武器だったら11、防具だったら12
				if(cID >=  2000 && cID <= 2999){	//武器
					ItemBunrui = (short)11;
				}
				if(cID >=  3000 && cID <= 3999){	//防具
					ItemBunrui = (short)12;
				}
				// This collects IDa from every UDB12Hojo row whose ID equals ItemBunrui. A comma
				// goes before each entry except the first; for example, three weapon rows give
				// "a,b,c".
				for(jj = 0;jj < UDBhojoBoad;jj++){
					if(UDB.UDB12Hojo.ID[jj] == ItemBunrui){
						if(sBuf != string.Empty){
							sBuf += ",";
						}
						sBuf += UDB.UDB12Hojo.IDa[jj];
					}
				}
				break;
			}
		}
		//キーワード作成
		short		iiA = (short)System.Array.IndexOf(CDB.CDB01PC.ID,optPcID);
		string		KywdTop		= "　" + CDB.CDB01PC.Name[iiA].Trim() + "　　"
					+ (CKansu.PcSzkClsStr(optPcID,0)).Trim() + "　　" + "所持金:" + CDB.CDB01PC.GP[iiA] + "Ｇ";
		// The first character of the held-item text is dropped before it is trimmed and wrapped.
		string		KywdA		= CKansu.HaveItem0(optPcID,optIPos).Substring(1);
		// When no row matched, cID is still 0, and ItemBunrui stays 0, so neither wrapper below is
		// applied.
		string[] BunruiSplit = CKansu.ItemBunrui(cID).Split(',');
		
		if(ItemBunrui == 11){			//もしも武器ならば
			//アイテム本体を改める
			KywdA = "【" + KywdA.Trim() + "】（武器・" + BunruiSplit[0] + "）";
		}
		if(ItemBunrui == 12){			//もしも防具ならば
			//アイテム本体を改める
			KywdA = "【" + KywdA.Trim() + "】（防具・" + BunruiSplit[0] + "）";
		}
		// The header line with name, class and money is shown above the item line in the page
		// text.
		GameObject.Find("GuiC00T").GetComponent<GUIText>().text = KywdTop + '\n' + KywdA;
		
		// sBuf is stored before ItemKyokaSozai is sent, so the receiving script can already read
		// it from slot 0 during that call.
		UDB.wkArea.wkAreaStr[0] = sBuf;										//専用パッケージからの転送要求に対応するために値を返送
		// The message is "PC ID,item position,item ID,row", for example "3,5,2500,7".
		string	TCmdSnd = optPcID + "," + optIPos + "," + cID + "," + CDBno;//素材呼び出しのための一括送信データを作る
		GameObject.Find("Script_BukiHojo").SendMessage("ItemKyokaSozai",TCmdSnd);			//素材呼び出しパッケージに改良用素材ワードの書き換えを命令
		
		if(LstSw == 0){
			yListPos = 0;
		}//一覧作成に入る前に、pageSend以外のグループ最初の送信があったかどうかで値を決め打ち
		yListSnd = sBuf;
		// As with ItiranSendMsgSyohin, an empty sBuf gives one empty element and a yListLen of 1.
		yListStr = sBuf.Split(',');
		yListLen = (short)yListStr.Length;
		
		return ItemBunrui;
	}
	#endregion
	
}
