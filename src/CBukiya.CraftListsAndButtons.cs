/*
 * Builds the shop screens that list what a selected character can make from an item they hold, or
 * where a material can be found. The two list builders parse a comma-separated option string, scan
 * the data tables, and collect matching rows into parallel comma-separated strings. They hand the
 * row IDs to the yList fields and park the other columns in the shared UDB.wkArea.wkAreaStr slots.
 * The two ButtonSet methods later parse numbers out of those same slots and then blank them, so a
 * builder or some other writer must fill the slots before a ButtonSet call reads them.
 * ItiranHyouHide tears the list display down again, and KaimonoStrSet writes stat lines into a
 * chosen text object.
 */
using System;
using UnityEngine;

public partial class CBukiya : MonoBehaviour
{
    //▼武器道具_商品_一覧作成
   	private Int16 ItiranSendMsgSeisei(string optStr)
    {
       	// These seven strings are parallel columns: entry n of each one belongs to the same
       	// accepted row, because every accepted row appends one value to all seven.
       	string WClsI = "";
       	string WSeiType = "";
       	string tSeiBun = "";
       	string tHtyItem = "";
       	string sSziID = "";
       	string sSziSZK = "";
       	string sSziSKK = "";
       	string sPCName = "";
       	string sHaveItem = "";
       	string sKaimonoDai = "";
       	string[] NumArray2;
       	Int16  wk2Int16;
       	Int16  XX;
       	Int16  wkCIx;
       	Int16  wPcID;
       	Int16  wClsID;
       	Int16  wPCType = 0;
       	Int16  Limitff;
       	Int16  wkCItem1;
       	Int16  wkCount1;
       	Int16  wran;
       	Int16  WarningMsg;

       	int wSeedTime;


       	// optStr must hold at least three integers, "pcID,clsID,flag", or Int16.Parse or the array
       	// index throws.
       	string[] optArray = optStr.Split(',');
       	wPcID   = Int16.Parse(optArray[0]); //選択したPC_ID
       	wClsID  = Int16.Parse(optArray[1]); //経験者かの判定
       	WarningMsg = Int16.Parse(optArray[2]); //一覧位置初期化の判定


       	// HaveItem1 is read as "itemID,count". The item ID drives both the list type and the row
       	// filter below.
       	string[] wHaveData = CKansu.HaveItem1(wPcID,wClsID).Split(',');
       	wkCItem1 = Int16.Parse(wHaveData[0]); //該当商品_ID
       	wkCount1 = Int16.Parse(wHaveData[1]); //該当商品_Count

		//該当無しの場合、1を返して終了
       	if(wkCount1 == 0)
        {
            // Return codes: 1 when the character holds no matching item, 2 when no table row
            // survives the filters, and 0 when the lists and display were built.
            return 1;
        }

       	//全体で使うので先に
       	wSeedTime = CDB.CDB51ETC.SW[0] + (System.DateTime.Now.Hour+1);


       	//商品によって一覧のタイプを分ける
       	if (wkCItem1 >= 2000 && wkCItem1 <= 2999)
        {
            // wPCType stays 0 for an item outside 2000..6999. The heading then falls back to the
            // bare held-item text, because no branch below matches.
            wPCType = 1; //武器じゃー
        }
        if (wkCItem1 >= 3000 && wkCItem1 <= 3999)
        {
            wPCType = 2; //防具じゃー
        }
        if (wkCItem1 >= 4000 && wkCItem1 <= 4999)
        {
            wPCType = 3; //素材じゃー
        }
        if (wkCItem1 >= 5000 && wkCItem1 <= 5999)
        {
            wPCType = 4; //呪文書じゃー
        }
        if (wkCItem1 >= 6000 && wkCItem1 <= 6999)
        {
            wPCType = 5; //道具じゃー
        }


        // Each scan stops at the first row whose ID is 0. Rows after that zero are never read,
        // even if the array is longer.
        Limitff = (short)UDB.UDB06Buki.ID.Length;
       	wkCIx   = 0;

       	//武器ここから
       	for (XX = 0; XX < Limitff; XX++)
        {
			//数に満たない間は存在チェックをする
        	if (UDB.UDB06Buki.ID[XX] == 0)
            {
                break;
            }

        	// A row qualifies when the item it is made from equals the held item and its Sikibet
        	// does not exceed this.BukSeiNnd.
        	if (UDB.UDB06Buki.HtyItem[XX] == wkCItem1 && UDB.UDB06Buki.Sikibet[XX] <= this.BukSeiNnd)
            {

//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				Int16 wChk_Tmp = 0;
               	Int16 wTmpID = (Int16)UDB.UDB06Buki.ID[XX];
				// ZXX is -1 when the row's ID is not in the stock table CDB10Zaiko.ItemID. Only
				// those rows go through the random gate below, and stocked rows are always listed.
				Int16 ZXX = (Int16)Array.IndexOf(CDB.CDB10Zaiko.ItemID,wTmpID);

				if(ZXX == -1)
				{
					// An unstocked row starts out excluded, and only a low enough roll puts it
					// back.
					wChk_Tmp = 1;

					// The seed depends on the hour, CDB51ETC.SW[0], the shop item ID and the row's
					// ID, so each unstocked row here gets its own roll. The
					// shop's off-stock picks therefore stay the same for a whole hour instead of
					// changing each time the list is rebuilt.
					UnityEngine.Random.seed = (wSeedTime + wkCItem1 + wTmpID);//シード値更新(時刻入り)
					// wSeedTime is SW[0] plus the current hour plus one. For example, SW[0]=10 at
					// 14:xx gives 25, and with held item 2005 and row 2103 the seed is 4133.
					wran = CRan.CreRan(1, 100);//「CRan.cs」は乱数を発生させるクラス

					if (UDB.DebugSW)
					{
           				print("wkRan:"+ wran);//デバッグ
					}

					// Rolls of 30 or less list the row here and in the armor scan. The spellbook
					// scan uses 35 and the tool scan uses 40.
					if(wran <= 30)
					{
						wChk_Tmp = 0;
					}
				}

				if(wChk_Tmp == 0)
				{
					// wkCIx counts accepted rows across all four scans. Only the test for zero
					// before the display uses it.
					wkCIx         = (Int16)(wkCIx + 1);
					//文字列保存
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応


	               	if (WClsI != "")
	                {
	                    WClsI += ",";
	                }
	               	// A comma is added only once a column is non-empty, so the columns stay
	               	// comma-aligned with each other and with WClsI.
	               	WClsI += UDB.UDB06Buki.ID[XX].ToString();

	               	if (WSeiType != "")
	                {
	                    WSeiType += ",";
	                }
	               	WSeiType += UDB.UDB06Buki.Szi1[XX].ToString();

	               	if (tSeiBun != "")
	                {
	                    tSeiBun += ",";
	                }
	               	tSeiBun += UDB.UDB06Buki.Szi1K[XX].ToString();

	               	if (tHtyItem != "")
	                {
	                    tHtyItem += ",";
	                }
	               	tHtyItem += UDB.UDB06Buki.Szi2[XX].ToString();

	               	if (sSziID != "")
	                {
	                    sSziID += ",";
	                }
	               	sSziID += UDB.UDB06Buki.Szi2K[XX].ToString();

	               	if (sSziSZK != "")
	                {
	                    sSziSZK += ",";
	                }
	               	sSziSZK += UDB.UDB06Buki.Szi3[XX].ToString();

	               	if (sSziSKK != "")
	                {
	                    sSziSKK += ",";
	                }
	               	sSziSKK += UDB.UDB06Buki.Szi3K[XX].ToString();
//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				}
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応

            }
        }

		//防具ここから
       	Limitff = (short)UDB.UDB07Bougu.ID.Length;
       	// The armor table uses the same filter, stock check and threshold as the weapon table, and
       	// appends to the same columns after the weapon rows.
       	for (XX = 0; XX < Limitff; XX++)
        {
        	if (UDB.UDB07Bougu.ID[XX] == 0)
            {
                break;
            }

        	if (UDB.UDB07Bougu.HtyItem[XX] == wkCItem1 && UDB.UDB07Bougu.Sikibet[XX] <= this.BukSeiNnd)
            {

//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				Int16 wChk_Tmp = 0;
               	Int16 wTmpID = (Int16)UDB.UDB07Bougu.ID[XX];
				Int16 ZXX = (Int16)Array.IndexOf(CDB.CDB10Zaiko.ItemID,wTmpID);

				if(ZXX == -1){
					wChk_Tmp = 1;

					// The seed formula takes no account of the table, so a row with the same ID in
					// two tables gets the same seed and therefore the same roll.
					UnityEngine.Random.seed = (wSeedTime + wkCItem1 + wTmpID);//シード値更新
					wran = CRan.CreRan(1, 100);//「CRan.cs」は乱数を発生させるクラス

					if (UDB.DebugSW)
					{
           				print("wkRan:"+ wran);//デバッグ
					}

					if(wran <= 30){
						wChk_Tmp = 0;
					}
				}

				if(wChk_Tmp == 0)
				{
					wkCIx         = (Int16)(wkCIx + 1);
					//文字列保存
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応


	               	if (WClsI != "")
	                {
	                    WClsI += ",";
	                }
	               	WClsI += UDB.UDB07Bougu.ID[XX].ToString();

	               	if (WSeiType != "")
	                {
	                    WSeiType += ",";
	                }
	               	WSeiType += UDB.UDB07Bougu.Szi1[XX].ToString();

	               	if (tSeiBun != "")
	                {
	                    tSeiBun += ",";
	                }
	               	tSeiBun += UDB.UDB07Bougu.Szi1K[XX].ToString();

	               	if (tHtyItem != "")
	                {
	                    tHtyItem += ",";
	                }
	               	tHtyItem += UDB.UDB07Bougu.Szi2[XX].ToString();

	               	if (sSziID != "")
	                {
	                    sSziID += ",";
	                }
	               	sSziID += UDB.UDB07Bougu.Szi2K[XX].ToString();

	               	if (sSziSZK != "")
	                {
	                    sSziSZK += ",";
	                }
	               	sSziSZK += UDB.UDB07Bougu.Szi3[XX].ToString();

	               	if (sSziSKK != "")
	                {
	                    sSziSKK += ",";
	                }
	               	sSziSKK += UDB.UDB07Bougu.Szi3K[XX].ToString();
//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				}
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
            }
        }


		//呪文書ここから
       	Limitff = (short)UDB.UDB09Jumonsyo.ID.Length;
       	// The spellbook rows follow the same pattern with a threshold of 35.
       	for (XX = 0; XX < Limitff; XX++)
        {
        	if (UDB.UDB09Jumonsyo.ID[XX] == 0)
            {
                break;
            }

        	if (UDB.UDB09Jumonsyo.HtyItem[XX] == wkCItem1 && UDB.UDB09Jumonsyo.Sikibet[XX] <= this.BukSeiNnd)
            {

//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				Int16 wChk_Tmp = 0;
               	Int16 wTmpID = (Int16)UDB.UDB09Jumonsyo.ID[XX];
				Int16 ZXX = (Int16)Array.IndexOf(CDB.CDB10Zaiko.ItemID,wTmpID);

				if(ZXX == -1){
					wChk_Tmp = 1;

					UnityEngine.Random.seed = (wSeedTime + wkCItem1 + wTmpID);//シード値更新
					wran = CRan.CreRan(1, 100);//「CRan.cs」は乱数を発生させるクラス

					if (UDB.DebugSW)
					{
           				print("wkRan:"+ wran);//デバッグ
					}

					// 35 here, against 30 for weapons and armor, lets a few more unstocked
					// spellbook rows through.
					if(wran <= 35){
						wChk_Tmp = 0;
					}
				}

				if(wChk_Tmp == 0)
				{
					wkCIx         = (Int16)(wkCIx + 1);
					//文字列保存
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応


	               	if (WClsI != "")
	                {
	                    WClsI += ",";
	                }
	               	WClsI += UDB.UDB09Jumonsyo.ID[XX].ToString();

	               	if (WSeiType != "")
	                {
	                    WSeiType += ",";
	                }
	               	WSeiType += UDB.UDB09Jumonsyo.Szi1[XX].ToString();

	               	if (tSeiBun != "")
	                {
	                    tSeiBun += ",";
	                }
	               	tSeiBun += UDB.UDB09Jumonsyo.Szi1K[XX].ToString();

	               	if (tHtyItem != "")
	                {
	                    tHtyItem += ",";
	                }
	               	tHtyItem += UDB.UDB09Jumonsyo.Szi2[XX].ToString();

	               	if (sSziID != "")
	                {
	                    sSziID += ",";
	                }
	               	sSziID += UDB.UDB09Jumonsyo.Szi2K[XX].ToString();

	               	if (sSziSZK != "")
	                {
	                    sSziSZK += ",";
	                }
	               	sSziSZK += UDB.UDB09Jumonsyo.Szi3[XX].ToString();

	               	if (sSziSKK != "")
	                {
	                    sSziSKK += ",";
	                }
	               	sSziSKK += UDB.UDB09Jumonsyo.Szi3K[XX].ToString();
//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				}
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
            }
        }

		//道具ここから
       	Limitff = (short)UDB.UDB10Item.ID.Length;

       	// The tool rows are the last scan and use a threshold of 40.
       	for (XX = 0; XX < Limitff; XX++)
        {
        	if (UDB.UDB10Item.ID[XX] == 0)
            {
                break;
            }

        	if (UDB.UDB10Item.HtyItem[XX] == wkCItem1 && UDB.UDB10Item.Sikibet[XX] <= this.BukSeiNnd)
            {

//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				Int16 wChk_Tmp = 0;
               	Int16 wTmpID = (Int16)UDB.UDB10Item.ID[XX];
				Int16 ZXX = (Int16)Array.IndexOf(CDB.CDB10Zaiko.ItemID,wTmpID);

				if(ZXX == -1){
					wChk_Tmp = 1;

					UnityEngine.Random.seed = (wSeedTime + wkCItem1 + wTmpID);//シード値更新(時刻入り)
					wran = CRan.CreRan(1, 100);//「CRan.cs」は乱数を発生させるクラス

					if (UDB.DebugSW)
					{
           				print("wkRan:"+ wran);//デバッグ
					}

					// A roll of 40 or less lists an unstocked tool row.
					if(wran <= 40){
						wChk_Tmp = 0;
					}
				}

				if(wChk_Tmp == 0)
				{
					wkCIx         = (Int16)(wkCIx + 1);
					//文字列保存
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応


	               	if (WClsI != "")
	                {
	                    WClsI += ",";
	                }
	               	WClsI += UDB.UDB10Item.ID[XX].ToString();

	               	if (WSeiType != "")
	                {
	                    WSeiType += ",";
	                }
	               	WSeiType += UDB.UDB10Item.Szi1[XX].ToString();

	               	if (tSeiBun != "")
	                {
	                    tSeiBun += ",";
	                }
	               	tSeiBun += UDB.UDB10Item.Szi1K[XX].ToString();

	               	if (tHtyItem != "")
	                {
	                    tHtyItem += ",";
	                }
	               	tHtyItem += UDB.UDB10Item.Szi2[XX].ToString();

	               	if (sSziID != "")
	                {
	                    sSziID += ",";
	                }
	               	sSziID += UDB.UDB10Item.Szi2K[XX].ToString();

	               	if (sSziSZK != "")
	                {
	                    sSziSZK += ",";
	                }
	               	sSziSZK += UDB.UDB10Item.Szi3[XX].ToString();

	               	if (sSziSKK != "")
	                {
	                    sSziSKK += ",";
	                }
	               	sSziSKK += UDB.UDB10Item.Szi3K[XX].ToString();

//▼2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
				}
//▲2017/07/31 店で購入する際に商品を規定値に負けた場合は一覧に乗せない対応
            }
        }


		//商品がなかったら古い表示一覧を消して戻す
        if (wkCIx == 0)
        {
            // Returning here leaves the yList fields and the wkArea slots untouched.
            return 2;
        }

		//PC名の取得(リストはPCのID順で作成される筈の為、ここではこの方式が有効)
       	wk2Int16 = (Int16)System.Array.IndexOf(CDB.CDB01PC.ID, wPcID);
       	// wPcID must be present in CDB01PC.ID: IndexOf returns -1 otherwise and the Name lookup
       	// throws. The name is padded with full-width spaces for the header line.
       	sPCName  = "　" + CDB.CDB01PC.Name[wk2Int16].Trim() + "　　";

        //所持品と戦闘符号と所持金取得
       	sHaveItem = CKansu.HaveItem0(wPcID, wClsID).Substring(1);
       	// The header line becomes name, the class string from PcSzkClsStr, and the gold in
       	// CDB01PC.GP.
       	sPCName   = sPCName + CKansu.PcSzkClsStr(wPcID,0).Trim() + "　　" + "所持金:" + CDB.CDB01PC.GP[wk2Int16] + "Ｇ";


       	// Only the first field of ItemBunrui is used, as the sub-category shown after the type
       	// word in the heading.
       	NumArray2 = CKansu.ItemBunrui(wkCItem1).Split(',');
       	sKaimonoDai = sHaveItem;

       	if (wPCType == 1)
        {
            // For a weapon-range item the heading reads as the trimmed held-item text in 【】,
            // followed by the type word and the category in full-width brackets.
            sKaimonoDai = "【" + sHaveItem.Trim() + "】" + "（武器・" + NumArray2[0] + "）";
        }

       	if (wPCType == 2)
        {
            sKaimonoDai = "【" + sHaveItem.Trim() + "】" + "（防具・" + NumArray2[0] + "）";
        }

       	if (wPCType == 3)
        {
            sKaimonoDai = "【" + sHaveItem.Trim() + "】" + "（素材・" + NumArray2[0] + "）";
        }

       	if (wPCType == 4)
        {
            sKaimonoDai = "【" + sHaveItem.Trim() + "】" + "（呪文書・" + NumArray2[0] + "）";
        }

       	if (wPCType == 5)
        {
            sKaimonoDai = "【" + sHaveItem.Trim() + "】" + "（道具・" + NumArray2[0] + "）";
        }


       	// GuiC00T shows two lines: the character header and the item heading.
       	GameObject.Find("GuiC00T").GetComponent<GUIText>().text = sPCName + '\n' + sKaimonoDai;


       	if (WarningMsg == 0)
        {
            // A flag of 0 moves the list cursor back to the top. Any other value keeps the current
            // scroll position for a rebuild.
            this.yListPos = 0;    //初期化
        }

       	this.yListSnd     = WClsI;                             //購入先リストコピー
       	// WClsI is non-empty here because wkCIx > 0, so yListLen is the accepted row count.
       	this.yListStr     = WClsI.Split(',');                  //購入先リスト_配列
       	this.yListLen     = (Int16)this.yListStr.Length;	       //リスト項目数


       	// Slots 0..5 take the six Szi columns in table order. The row IDs are not stored here and
       	// reach callers only through yListSnd and yListStr.
       	UDB.wkArea.wkAreaStr[0] = WSeiType;
       	UDB.wkArea.wkAreaStr[1] = tSeiBun;
       	UDB.wkArea.wkAreaStr[2] = tHtyItem;
       	UDB.wkArea.wkAreaStr[3] = sSziID;
       	UDB.wkArea.wkAreaStr[4] = sSziSZK;
       	UDB.wkArea.wkAreaStr[5] = sSziSKK;


       	return 0;
    }


    //▼素材_一覧作成
   	private Int16 ItiranSendMsgSozai(string optStr)
    {
       	// These are three parallel columns: material ID, a looked-up ID, and a position number,
       	// one entry per accepted material.
       	string WClsI   = "";
       	string WClsII  = "";
       	string WClsIII = "";
       	Int16  wkCIx;
       	Int16  wkCItem1;
       	Int16  link;
       	Int16  marker;

       	// optStr is "itemID,link,marker". With a link value other than 0 or 1 no row is collected
       	// and the method returns 1.
       	string[] optArray = optStr.Split(',');
       	wkCItem1 = Int16.Parse(optArray[0]); //該当商品_ID
       	link     = Int16.Parse(optArray[1]); //リンク判定
       	marker   = Int16.Parse(optArray[2]); //マーカー

       	wkCIx = 0;

		//素材ここから
       	for (var XX = 0; XX < CDB.CDB06Sozai.SozaiID.Length; XX++)
		{ //全品目分チェック

			//品目はID4000から5000の間なので、それ以外は読み飛ばす
			if (CDB.CDB06Sozai.SozaiID[XX] <= 3999)
			{
				// Only IDs from 4000 to 4999 are considered, and IDs outside that range are
				// skipped without ending the scan.
				continue;
			}
			else if (CDB.CDB06Sozai.SozaiID[XX] >= 5000)
			{
				continue;
			}

			if (CDB.CDB06Sozai.Bunrui[XX] <= 0)
			{ //種類無し＝商品なしの可能性　仮引数とか潜んでるｗ
				// The first in-range row with a Bunrui of 0 or less ends the whole scan, so
				// in-range rows after it are never checked.
				break;
			}

			if (CDB.CDB06Sozai.Bunrui[XX] == wkCItem1)
			{

				// With link 0 the material ID is looked up in UDB08Sozai.Szi, and the row's ID and
				// SziK are recorded.
				if (link == 0)
				{ //リンクＯＦＦの場合はチェックを行う

					//フィールド用マップIDの情報持ってるので、マップIDで検索
					Int16 wk2Int16 = (Int16)Array.IndexOf(UDB.UDB08Sozai.Szi, CDB.CDB06Sozai.SozaiID[XX]);

					//初期化
					Int16 sFldID = -1;
					// Both values stay -1 when the lookup fails, so a missing entry still adds a
					// "-1" to keep the columns aligned.
					Int16 SFrdNo = -1;

					if (wk2Int16 >= 0)
					{
						sFldID = (Int16)UDB.UDB08Sozai.ID[wk2Int16];					//拠点ID
					}

					if (wk2Int16 >= 0)
					{
						SFrdNo = (Int16)UDB.UDB08Sozai.SziK[wk2Int16];					//位置番号
					}

					if (WClsI != "")
					{
						WClsI += ",";
					}

					if (WClsII != "")
					{
						WClsII += ",";
					}

					if (WClsIII != "")
					{
						WClsIII += ",";
					}

					WClsI   += CDB.CDB06Sozai.SozaiID[XX];
					WClsII  += sFldID;
					WClsIII += SFrdNo;
					// Compound assignment converts back to Int16 implicitly, which a plain wkCIx =
					// wkCIx + 1 would not do.
					wkCIx   += 1;
				}

				if (link == 1)
				{ //リンクＯＮの場合はチェックしましぇん

					// With link 1 the lookup runs the other way: the material ID is matched
					// against UDB08Sozai.ID, and Szi and SziK are recorded.
					Int16 wk2Int16 = (Int16)Array.IndexOf(UDB.UDB08Sozai.ID, CDB.CDB06Sozai.SozaiID[XX]);  //指定文字列をリストから検索
					Int16 wkclsI2 = -1;
					Int16 SFrdNo = -1;
					if (wk2Int16 >= 0)
					{
						wkclsI2 = (Int16)UDB.UDB08Sozai.Szi[wk2Int16];					//出品先マップID
					}
					if (wk2Int16 >= 0)
					{
						SFrdNo = (Int16)UDB.UDB08Sozai.SziK[wk2Int16];					//位置番号
					}

					if (WClsI != "")
					{
						WClsI += ",";
					}

					if (WClsII != "")
					{
						WClsII += ",";
					}

					if (WClsIII != "")
					{
						WClsIII += ",";
					}

					WClsI   += CDB.CDB06Sozai.SozaiID[XX];
					// -1 is written here too when the ID is not found, keeping the three columns
					// the same length.
					WClsII  += wkclsI2;
					WClsIII += SFrdNo;
					wkCIx   += 1;
				}
			}
		}

		//商品がなかったら古い表示一覧を消して戻す
       	if (wkCIx == 0)
        {
            // Returning 1 leaves the yList fields and the wkArea slots as they were.
            return 1;
        }

		if (marker == 0)
		{
            // A marker of 0 resets the list cursor, and any other value keeps the scroll position.
            this.yListPos = 0;    //初期化
        }

       	this.yListSnd     = WClsI;                             //購入先リストコピー
       	this.yListStr     = WClsI.Split(',');                  //購入先リスト_配列
       	this.yListLen     = (Int16)this.yListStr.Length;	       //リスト項目数

        // Unlike ItiranSendMsgSeisei, slot 0 receives the material IDs themselves. Slots 1 and 2
        // get the looked-up IDs and the position numbers.
        UDB.wkArea.wkAreaStr[0] = WClsI;
        UDB.wkArea.wkAreaStr[1] = WClsII;
        UDB.wkArea.wkAreaStr[2] = WClsIII;


       	return 0;
    }

    //▼空白文字列セット
   	private void ItiranHyouHide()
    {
        // Resets the picture depth, then erases the item list and moves the shop frames and
        // cursors back to fixed positions.
        CPositionSet.KeyImageDepth(0);//絵の位置初期化


       	if (this.CtrlSW < 26)
        {
            // ObjSetting(-2) runs only while CtrlSW is below 26. At 26 or above the objects are
            // left as they are.
            this.ObjSetting(-2);//-2
        }

       	// SendMessage invokes ItiranEraser on the components of Script_Itiran. Each
       	// GameObject.Find here assumes the named object exists in the scene.
       	GameObject.Find("Script_Itiran").SendMessage("ItiranEraser"); //品目一覧を消す

       	GameObject.Find("BukiAllWaku").transform.position  = new Vector3(0.0F, 110.0F, -10.0F);//内枠位置
       	GameObject.Find("BukiAllWakuHG").transform.position  = new Vector3(0.0F, 110.0F, -11.0F);//内枠背景位置
       	GameObject.Find("BukiHaikei").transform.position  = new Vector3(0.0F, 100.0F, -5.0F);
       	// Both cursors are placed at z = 100, away from the frames at z = -5 to -11.
       	GameObject.Find("Cursor580").transform.position  = new Vector3(-7.0F, 155.0F, 100.0F);//品目カーソル位置
       	GameObject.Find("Cursor190").transform.position  = new Vector3(190.0F,-267.0F, 100.0F);//上下カーソル位置
       	// Moving GuiC00T's pixel offset to (-99,-99) shifts the header text instead of clearing
       	// it.
       	GameObject.Find("GuiC00T").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f,-99.0f);
       	GameObject.Find("BukiTit180").layer  = 0;
       	GameObject.Find("Gui00T").layer      = 9;             //会話枠
       	GameObject.Find("Cursor580").layer = 0;
       	GameObject.Find("Cursor190").layer = 0;
    }



    //商品ボタン登録
   	private void ButtonSetItiran()
    {
       	string[] NumArray3;

       	// Slot 3 must hold at least 20 comma-separated numbers, filling BLt01A..BLt05A four values
       	// each (x0..x3, x4..x7 and so on).
       	string[] AreaStrSzi = UDB.wkArea.wkAreaStr[3].Split(',');
       	BLt01A[0] = float.Parse(AreaStrSzi[0]);
       	BLt01A[1] = float.Parse(AreaStrSzi[1]);
       	BLt01A[2] = float.Parse(AreaStrSzi[2]);
       	BLt01A[3] = float.Parse(AreaStrSzi[3]);

       	BLt02A[0] = float.Parse(AreaStrSzi[4]);
       	BLt02A[1] = float.Parse(AreaStrSzi[5]);
       	BLt02A[2] = float.Parse(AreaStrSzi[6]);
       	BLt02A[3] = float.Parse(AreaStrSzi[7]);

       	BLt03A[0] = float.Parse(AreaStrSzi[8]);
       	BLt03A[1] = float.Parse(AreaStrSzi[9]);
       	BLt03A[2] = float.Parse(AreaStrSzi[10]);
       	BLt03A[3] = float.Parse(AreaStrSzi[11]);

       	BLt04A[0] = float.Parse(AreaStrSzi[12]);
       	BLt04A[1] = float.Parse(AreaStrSzi[13]);
       	BLt04A[2] = float.Parse(AreaStrSzi[14]);
       	BLt04A[3] = float.Parse(AreaStrSzi[15]);

       	BLt05A[0] = float.Parse(AreaStrSzi[16]);
       	BLt05A[1] = float.Parse(AreaStrSzi[17]);
       	BLt05A[2] = float.Parse(AreaStrSzi[18]);
       	BLt05A[3] = float.Parse(AreaStrSzi[19]);


       	// From slot 0 only entries 28..39 are used, so that slot needs at least 40 comma-separated
       	// fields.
       	NumArray3 = UDB.wkArea.wkAreaStr[0].Split(',');

       	this.BLstS1[0] = float.Parse(NumArray3[28]);
       	this.BLstS1[1] = float.Parse(NumArray3[29]);
       	this.BLstS1[2] = float.Parse(NumArray3[30]);
       	this.BLstS1[3] = float.Parse(NumArray3[31]);

       	this.BLstS2[0] = float.Parse(NumArray3[32]);
       	this.BLstS2[1] = float.Parse(NumArray3[33]);
       	this.BLstS2[2] = float.Parse(NumArray3[34]);
       	this.BLstS2[3] = float.Parse(NumArray3[35]);

       	this.BLstS3[0] = float.Parse(NumArray3[36]);
       	this.BLstS3[1] = float.Parse(NumArray3[37]);
       	this.BLstS3[2] = float.Parse(NumArray3[38]);
       	this.BLstS3[3] = float.Parse(NumArray3[39]);


       	// Only slots 0..3 are blanked. Slots 4 and 5 keep whatever the last writer left there.
       	UDB.wkArea.wkAreaStr[0] = "";
       	UDB.wkArea.wkAreaStr[1] = "";
       	UDB.wkArea.wkAreaStr[2] = "";
       	UDB.wkArea.wkAreaStr[3] = "";
    }



    //素材ボタン登録
   	private void ButtonSetSozai()
    {
       	string[] NumArray3;
       	// Slot 0 must hold at least 36 comma-separated numbers, giving four values to each of
       	// Bsz01B..Bsz09B in order.
       	NumArray3  = UDB.wkArea.wkAreaStr[0].Split(',');

       	Bsz01B[0] = float.Parse(NumArray3[0]);
       	Bsz01B[1] = float.Parse(NumArray3[1]);
       	Bsz01B[2] = float.Parse(NumArray3[2]);
       	Bsz01B[3] = float.Parse(NumArray3[3]);

       	Bsz02B[0] = float.Parse(NumArray3[4]);
       	Bsz02B[1] = float.Parse(NumArray3[5]);
       	Bsz02B[2] = float.Parse(NumArray3[6]);
       	Bsz02B[3] = float.Parse(NumArray3[7]);

       	Bsz03B[0] = float.Parse(NumArray3[8]);
       	Bsz03B[1] = float.Parse(NumArray3[9]);
       	Bsz03B[2] = float.Parse(NumArray3[10]);
       	Bsz03B[3] = float.Parse(NumArray3[11]);

       	Bsz04B[0] = float.Parse(NumArray3[12]);
       	Bsz04B[1] = float.Parse(NumArray3[13]);
       	Bsz04B[2] = float.Parse(NumArray3[14]);
       	Bsz04B[3] = float.Parse(NumArray3[15]);

       	Bsz05B[0] = float.Parse(NumArray3[16]);
       	Bsz05B[1] = float.Parse(NumArray3[17]);
       	Bsz05B[2] = float.Parse(NumArray3[18]);
       	Bsz05B[3] = float.Parse(NumArray3[19]);

       	Bsz06B[0] = float.Parse(NumArray3[20]);
       	Bsz06B[1] = float.Parse(NumArray3[21]);
       	Bsz06B[2] = float.Parse(NumArray3[22]);
       	Bsz06B[3] = float.Parse(NumArray3[23]);

       	Bsz07B[0] = float.Parse(NumArray3[24]);
       	Bsz07B[1] = float.Parse(NumArray3[25]);
       	Bsz07B[2] = float.Parse(NumArray3[26]);
       	Bsz07B[3] = float.Parse(NumArray3[27]);

       	Bsz08B[0] = float.Parse(NumArray3[28]);
       	Bsz08B[1] = float.Parse(NumArray3[29]);
       	Bsz08B[2] = float.Parse(NumArray3[30]);
       	Bsz08B[3] = float.Parse(NumArray3[31]);

       	Bsz09B[0] = float.Parse(NumArray3[32]);
       	Bsz09B[1] = float.Parse(NumArray3[33]);
       	Bsz09B[2] = float.Parse(NumArray3[34]);
       	Bsz09B[3] = float.Parse(NumArray3[35]);


       	// Every button rectangle is passed to GUIButtonPositionSetting with an offset of 0 once it
       	// is filled.
       	CPositionSet.GUIButtonPositionSetting(Bsz01B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz02B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz03B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz04B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz05B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz06B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz07B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz08B, 0.00f);
       	CPositionSet.GUIButtonPositionSetting(Bsz09B, 0.00f);

       	// Slots 0 and 1 are blanked once the buttons are set.
       	UDB.wkArea.wkAreaStr[0] = "";
        UDB.wkArea.wkAreaStr[1] = "";
    }


    //買物情報表示（武器・防具の装備前後）
   	private void KaimonoStrSet(Int16 optSW, Int16 BfAtSW, Int16 wPcID)
    {
       	string[] guiText = new string[6] { "Gui01B", "Gui02B", "Gui03B", "Gui04B", "Gui05B", "Gui06B" };
       	// optSW chooses which stat lines are appended. BfAtSW chooses which text object receives
       	// the result.
       	Int16  AtBfSW = optSW;
       	Int16  StrPos = BfAtSW;
       	// wPcID must exist in CDB01PC.ID, or IndexX is -1 and the stat lookups throw.
       	Int16  IndexX = (Int16)System.Array.IndexOf(CDB.CDB01PC.ID, wPcID);
       	string[] NumArray3;
       	Int16  AtK1;
       	Int16  AtK2;
       	Int16  AtK3;
       	Int16  AtK4;
       	Int16  AtK5;
       	Int16  AtK6;
       	Int16  AtK7;
       	string[] NumArray2;
       	Int16  WRang01;
       	Int16  WRang02;
       	Int16  WRang03;
       	Int16  WRang04;
       	Int16  WRang05;
       	Int16  WRang06;
       	Int16  WRang07;

       	// ItemHosei is read as a comma list of adjustments. Only fields 0, 1 and 5..9 are used
       	// here, added to the matching base stat.
       	NumArray2 = CKansu.ItemHosei(wPcID).Split(',');	  //PCの一時修正値を取得

       	// For example, Pow 12 with an adjustment of 3 gives 15. The Int16 cast wraps if the sum
       	// passes 32767.
       	AtK1 = (Int16)(CDB.CDB01PC.Pow[IndexX] + Int16.Parse(NumArray2[0]));  //筋力
       	AtK2 = (Int16)(CDB.CDB01PC.Dex[IndexX] + Int16.Parse(NumArray2[1]));  //器用
       	AtK3 = (Int16)(CDB.CDB01PC.Int[IndexX] + Int16.Parse(NumArray2[5]));  //知力
       	AtK4 = (Int16)(CDB.CDB01PC.Map[IndexX] + Int16.Parse(NumArray2[6]));  //魔力
       	AtK5 = (Int16)(CDB.CDB01PC.Fai[IndexX] + Int16.Parse(NumArray2[7]));  //信仰
       	AtK6 = (Int16)(CDB.CDB01PC.Spp[IndexX] + Int16.Parse(NumArray2[8]));  //精霊
       	AtK7 = (Int16)(CDB.CDB01PC.Men[IndexX] + Int16.Parse(NumArray2[9]));  //精神


       	// The base text comes from Gui01B..Gui06B, indexed by BukPcIx, which must be 0..5. The
       	// text needs at least two lines, or three when optSW is 1.
       	NumArray3 = GameObject.Find(guiText[BukPcIx]).GetComponent<GUIText>().text.Split('\n');

       	// The digit count sets the padding below: 1 digit gets two spaces, 2 digits get one, and 3
       	// or more get none. So 7 shows as ":  7" and 15 as ": 15". A negative value counts its
       	// sign, so -5 pads like a two-digit number.
       	WRang01 = (Int16)(AtK1.ToString()).Length;//文字数を数える	筋力
       	WRang02 = (Int16)(AtK2.ToString()).Length;//文字数を数える	器用
       	WRang03 = (Int16)(AtK3.ToString()).Length;//文字数を数える	知力
       	WRang04 = (Int16)(AtK4.ToString()).Length;//文字数を数える	魔力
       	WRang05 = (Int16)(AtK5.ToString()).Length;//文字数を数える	信仰
       	WRang06 = (Int16)(AtK6.ToString()).Length;//文字数を数える	精霊
       	WRang07 = (Int16)(AtK7.ToString()).Length;//文字数を数える	精神

       	if (AtBfSW == 0)
        {
            if (WRang01 == 1)
            {
                NumArray3[0] = NumArray3[0] + "　　　筋力:  " + AtK1 + '\n';
            }
            if (WRang01 == 2)
            {
                NumArray3[0] = NumArray3[0] + "　　　筋力: " + AtK1 + '\n';
            }
            if (WRang01 >= 3)
            {
                NumArray3[0] = NumArray3[0] + "　　　筋力:" + AtK1 + '\n';
            }
            if (WRang02 == 1)
            {
                NumArray3[1] = NumArray3[1] + "　　　器用:  " + AtK2;
            }
            if (WRang02 == 2)
            {
                NumArray3[1] = NumArray3[1] + "　　　器用: " + AtK2;
            }
            if (WRang02 >= 3)
            {
                NumArray3[1] = NumArray3[1] + "　　　器用:" + AtK2;
            }
        }
       	if (AtBfSW == 1)
        {
            NumArray3[0] = NumArray3[0] + '\n';
            NumArray3[1] = NumArray3[1] + '\n' + NumArray3[2];
        }
       	if (AtBfSW >= 2)
        {
            if (WRang03 == 1)
            {
                NumArray3[0] = NumArray3[0] + "　　　知力:  " + AtK3 + '\n';
            }
            if (WRang03 == 2)
            {
                NumArray3[0] = NumArray3[0] + "　　　知力: " + AtK3 + '\n';
            }
            if (WRang03 >= 3)
            {
                NumArray3[0] = NumArray3[0] + "　　　知力:" + AtK3 + '\n';
            }
        }
       	// optSW 2 puts 魔力 on the second line. 3, 4 and 5 below give 信仰, 精霊 and 精神.
       	if (AtBfSW == 2)
        {
            if (WRang04 == 1)
            {
                NumArray3[1] = NumArray3[1] + "　　　魔力:  " + AtK4;
            }
            if (WRang04 == 2)
            {
                NumArray3[1] = NumArray3[1] + "　　　魔力: " + AtK4;
            }
            if (WRang04 >= 3)
            {
                NumArray3[1] = NumArray3[1] + "　　　魔力:" + AtK4;
            }
        }
       	if (AtBfSW == 3)
        {
            if (WRang05 == 1)
            {
                NumArray3[1] = NumArray3[1] + "　　　信仰:  " + AtK5;
            }
            if (WRang05 == 2)
            {
                NumArray3[1] = NumArray3[1] + "　　　信仰: " + AtK5;
            }
            if (WRang05 >= 3)
            {
                NumArray3[1] = NumArray3[1] + "　　　信仰:" + AtK5;
            }
        }
       	if (AtBfSW == 4)
        {
            if (WRang06 == 1)
            {
                NumArray3[1] = NumArray3[1] + "　　　精霊:  " + AtK6;
            }
            if (WRang06 == 2)
            {
                NumArray3[1] = NumArray3[1] + "　　　精霊: " + AtK6;
            }
            if (WRang06 >= 3)
            {
                NumArray3[1] = NumArray3[1] + "　　　精霊:" + AtK6;
            }
        }
       	if (AtBfSW == 5)
        {
            if (WRang07 == 1)
            {
                NumArray3[1] = NumArray3[1] + "　　　精神:  " + AtK7;
            }
            if (WRang07 == 2)
            {
                NumArray3[1] = NumArray3[1] + "　　　精神: " + AtK7;
            }
            if (WRang07 >= 3)
            {
                NumArray3[1] = NumArray3[1] + "　　　精神:" + AtK7;
            }
        }

       	// BfAtSW 0 writes to GuiC00T, 1 to I0bBf and 2 to I0bAt. Any other value builds the text
       	// but shows it nowhere.
       	if (StrPos == 0)
        {
            GameObject.Find("GuiC00T").GetComponent<GUIText>().text = NumArray3[0] + NumArray3[1];
        }
       	if (StrPos == 1)
        {
            GameObject.Find("I0bBf").GetComponent<GUIText>().text = NumArray3[0] + NumArray3[1];
        }
       	if (StrPos == 2)
        {
            GameObject.Find("I0bAt").GetComponent<GUIText>().text = NumArray3[0] + NumArray3[1];
        }
    }
}
