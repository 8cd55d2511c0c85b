/*
 * Holds the shop-screen routines. Each one reads a comma-separated option string, looks up master
 * rows under UDB and save rows under CDB by Array.IndexOf on their ID arrays, and reports back
 * through UDB.wkArea: a result code in wkAreaInt[0] and list or message text in wkAreaStr. Item
 * IDs are grouped by thousand: 2000s weapons, 3000s armor, 4000s materials, 5000s spellbooks,
 * 6000s other items. ItemPrice is the shared price helper and also writes its price into
 * wkAreaInt[0], so each caller sets its own result code after calling it. Several routines split
 * comma lists that an earlier step left in wkAreaStr and index them by a cursor or recipe number.
 * Successful transactions deduct GP, change stock or material counts, and send SE27Play to the
 * SEPlayer object.
 */
using UnityEngine;

public class CBukiya2 : MonoBehaviour {

	//*******************************
	//アイテム屋画面表示リスト作成(セリフ作成内)
	//*******************************
	void ItemListSyohin (string optStr){
		//装備リスト作成
		//[0]:左側取得アイテムリスト（ID+)
		//[1]:装備可否
		string[] sGetListStr=new string[2]{"",""};
		
		// optStr is "PosID,category". A category of 371 or more packs a two-digit category and a
		// one-digit subtype. For example "372" gives wCategory 37 and wShoKBN 2+1 = 3, and only
		// spellbooks whose Syubetu equals 3 are then listed. A plain "37" keeps wShoKBN at 0.
		string[] CommandStr=optStr.Split(',');
		short PosID     =System.Int16.Parse(CommandStr[0]);//†選択PosID
		short wCategory =System.Int16.Parse(CommandStr[1]);//†カテゴリ
		short wShoKBN=0;

		//補正区分
		if (wCategory>=371){
			wCategory=System.Int16.Parse(CommandStr[1].Substring(0,2));
			
			//少し難しいかも、細分化ができないので、補正を入れる
			wShoKBN=     System.Int16.Parse(CommandStr[1].Substring(2,1));
			wShoKBN+=1;
		}
		
		// Walks the shop stock table in order and stops at the first slot whose ItemID is 0 or
		// less, so stock entries are expected to be packed at the front of the array.
		short DSIindex=(short)CDB.CDB10Zaiko.ItemID.Length;
		for (short i=0;i<DSIindex;i++){
			if (CDB.CDB10Zaiko.ItemID[i]<=0){
				break;
			}
			
			//マスターISの取得（合致するカテゴリのアイテムのみを取得）
			short MISindex=0;
			// Each category branch drops stock outside its ID range with continue and reads Bunrui
			// from the matching master row. The ranges are exclusive, so for weapons ID 2000
			// itself is rejected. A category outside every branch leaves UseBunrui at 0.
			short UseBunrui=0;
		
			//1 -20 武器
			//21-36 防具
			//37    呪文書
			//38    その他
			if (wCategory>=1 && wCategory<=20){
				//第1カテゴリのブキを判別する
				if ((CDB.CDB10Zaiko.ItemID[i]>2000 && CDB.CDB10Zaiko.ItemID[i]<3000)==false){
					continue;
				}
				// The master lookup assumes the stocked ID exists in the weapon table, because the
				// index from IndexOf is used directly.
				MISindex=(short)System.Array.IndexOf(UDB.UDB06Buki.ID,CDB.CDB10Zaiko.ItemID[i]);
				UseBunrui=(short)UDB.UDB06Buki.Bunrui[MISindex];
			}
			
			if (wCategory>=21 && wCategory<=36){
				//第2カテゴリの防具を判別する
				if ((CDB.CDB10Zaiko.ItemID[i]>3000 && CDB.CDB10Zaiko.ItemID[i]<4000)==false){
					continue;
				}
				MISindex=(short)System.Array.IndexOf(UDB.UDB07Bougu.ID,CDB.CDB10Zaiko.ItemID[i]);
				UseBunrui=(short)UDB.UDB07Bougu.Bunrui[MISindex];
			}
			
			//カテゴリ=37(呪文書)
			if (wCategory==37){
				//呪文書を判別する
				if ((CDB.CDB10Zaiko.ItemID[i]>5000 && CDB.CDB10Zaiko.ItemID[i]<6000)==false){
					continue;
				}
				
				MISindex=(short)System.Array.IndexOf(UDB.UDB09Jumonsyo.ID,CDB.CDB10Zaiko.ItemID[i]);
				UseBunrui=(short)UDB.UDB09Jumonsyo.Bunrui[MISindex];
				
				//呪文の種別を判別する
				short MSindex=(short)System.Array.IndexOf(UDB.UDB05Action.ItemID,CDB.CDB10Zaiko.ItemID[i]);
				short SyuID=(short)UDB.UDB05Action.Syubetu[MSindex];
				if (SyuID!=wShoKBN){
					continue;
				}
			}
			
			//カテゴリ=38(その他アイテム)
			if (wCategory==38){
				//その他アイテムを判別する
				if ((CDB.CDB10Zaiko.ItemID[i]>6000 && CDB.CDB10Zaiko.ItemID[i]<7000)==false){
					continue;
				}
				
				MISindex=(short)System.Array.IndexOf(UDB.UDB10Item.ID,CDB.CDB10Zaiko.ItemID[i]);
				UseBunrui=(short)UDB.UDB10Item.Bunrui[MISindex];
			}
			
			//分類番号チェック
			if (wCategory!= UseBunrui){
				continue;
			}
			
			//装備可否チェックをかける
			short NowSoubiKBN=0;
			// Flag codes written per item: 0 or 1 from the equip check for categories up to 36,
			// 2/3/4 from the spell learn check for 37, and 5/6 from ActID for 38. If the equip
			// check returns neither expected string, the flag stays 0.
			if (wCategory<=36){
				string[] StrtoSoubiKKaku=CKansu2.KakuninSoubi(PosID,CDB.CDB10Zaiko.ItemID[i]).Split(',');
				if (StrtoSoubiKKaku[0]=="装備可"){
					NowSoubiKBN=0;
				}
				if (StrtoSoubiKKaku[0]=="装備不可"){
					NowSoubiKBN=1;
				}
			}
			
			//スキル修得確認チェックをかける
			//カテゴリ=37(呪文書)
			if (wCategory==37){
				string StrtoSkillKKaku=CKansu2.KakuninSyutoku(PosID,CDB.CDB10Zaiko.ItemID[i]);
				if (StrtoSkillKKaku=="修得可"){
					NowSoubiKBN=2;
				}
				if (StrtoSkillKKaku=="修得済"){
					NowSoubiKBN=3;
				}
				if (StrtoSkillKKaku=="修得不可"){
					NowSoubiKBN=4;
				}
			}
			
			//カテゴリ=38(その他アイテム)はActIDで区分する
			if (wCategory==38){
				// For other items, an ActID of 0 or more gives flag 5 and exactly -99 gives flag
				// 6. Any other negative ActID keeps flag 0.
				short GetID=CDB.CDB10Zaiko.ItemID[i];
				short GetISindex=(short)System.Array.IndexOf(UDB.UDB10Item.ID,GetID);
				short GetActID  =(short)UDB.UDB10Item.ActID[GetISindex];
				
				if (GetActID>=0){
					NowSoubiKBN=5;
				}
				if (GetActID==-99){
					NowSoubiKBN=6;
				}
			}
			
			//装備可否を入れる
			if (sGetListStr[0]!=""){
				sGetListStr[0]=sGetListStr[0]+",";				
			}
			if (sGetListStr[1]!=""){
				sGetListStr[1]=sGetListStr[1]+",";				
			}
			
			sGetListStr[0]=sGetListStr[0]+CDB.CDB10Zaiko.ItemID[i];
			sGetListStr[1]=sGetListStr[1]+NowSoubiKBN;
		}
		
		//String型に直して、ワークに格納
		if (sGetListStr[0]!=""){
			if (UDB.wkArea.wkAreaStr[0]!=""){
				UDB.wkArea.wkAreaStr[0]=UDB.wkArea.wkAreaStr[0]+",";				
			}
			if (UDB.wkArea.wkAreaStr[1]!=""){
				UDB.wkArea.wkAreaStr[1]=UDB.wkArea.wkAreaStr[1]+",";				
			}
			UDB.wkArea.wkAreaStr[0]=UDB.wkArea.wkAreaStr[0]+sGetListStr[0];
			UDB.wkArea.wkAreaStr[1]=UDB.wkArea.wkAreaStr[1]+sGetListStr[1];
		}
	}
	
	//*******************************
	//アイテム購入
	//*******************************
	void ItemBuy (string optStr){
		// optStr is "PosID,itemID,mainSub". The checks run in this order: not enough GP gives code
		// 3, ten or more items carried gives 2, and the main character being unable to equip gives
		// 1. Only when all pass does the code become 0 and the purchase go through.
		string[] CommandStr=optStr.Split(',');
		short PosID=        System.Int16.Parse(CommandStr[0]);	//†人物ID
		short FocusID=      System.Int16.Parse(CommandStr[1]);	//†アイテムID
		short MainSub=      System.Int16.Parse(CommandStr[2]);	//†メイン:0/サブ:1
		short PosIndex=(short)  System.Array.IndexOf(CDB.CDB01PC.ID,PosID);
		
		//購入金額調査
		int KONyu_kane=ItemPrice(CommandStr[1]+",0");
		
		//主人公所持金額調査
		int ALLMoney=CDB.CDB01PC.GP[PosIndex];
		
		//金が足りない場合、商談不成立に飛ばす
		if (KONyu_kane>ALLMoney){
			UDB.wkArea.wkAreaInt[0]=3;
			return;
		}
		
		//持ち物10種類以上の場合は「アイテムがいっぱいです」に飛ばす
		string[] StrtoAllItem=CKansu.HaveItem2(PosID,1).Split(',');
		short ItemCount=System.Int16.Parse(StrtoAllItem[0]);
		if (ItemCount>=10){
			UDB.wkArea.wkAreaInt[0]=2;
			return;
		}
		
		string[] StrtoSoubiKKaku=CKansu2.KakuninSoubi(PosID,FocusID).Split(',');
		// Only MainSub 0 is blocked, and only for IDs up to 3999. Spellbooks and other items skip
		// the equip refusal even when the check says unequippable.
		if (MainSub==0 && StrtoSoubiKKaku[0]=="装備不可" && FocusID<=3999){
			UDB.wkArea.wkAreaInt[0]=1;
			return;
		}
		//得アイテムを追加/在庫数を減らす制御
		short ZaikoIndex=(short)System.Array.IndexOf(CDB.CDB10Zaiko.ItemID,FocusID);
		
		//商談＆商品購入成立（後続処理はここから）
		UDB.wkArea.wkAreaInt[0]=0;
		
		//所持金から購入金額を引く
		CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]-KONyu_kane;
		
		// Each purchase removes one unit from shop stock, after GP has already been reduced by the
		// full price.
		CDB.CDB10Zaiko.Zai[ZaikoIndex]=(short)(CDB.CDB10Zaiko.Zai[ZaikoIndex]-1);
		
		// The bought item goes to the buyer's inventory, the save tables selected by "1,2,10" are
		// re-sorted, and then the purchase sound plays.
		CDBSort.CDB02Insert(PosID,FocusID,0,1);
		CPositionSet.ManualSaveSort("1,2,10");
		GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
	}
	
	//*******************************
	//アイテム売却
	//*******************************
	void ItemSell(string optStr){
		// Clears the code, price and message first so an early return never shows stale values.
		// Final codes are 3 unappraised, 2 cursed, 1 equipped (quote only), 0 sellable, and 4
		// sold.
		UDB.wkArea.wkAreaInt[0]=0;		//処理コード
		UDB.wkArea.wkAreaInt[1]=0;		//買取値段
		UDB.wkArea.wkAreaStr[0]=string.Empty;	//メッセージ
		
		// optStr is "PosID,cursorSlot,mode", where mode 0 only quotes a price and mode 1 completes
		// the sale.
		string[] CommandStr=optStr.Split(',');
		short PosID=        System.Int16.Parse(CommandStr[0]);	//†人物ID
		short FocusID=      System.Int16.Parse(CommandStr[1]);	//†カーソル番号
		short UriSH=        System.Int16.Parse(CommandStr[2]);	//†0:査定/1:売却
		short PosIndex=(short)System.Array.IndexOf(CDB.CDB01PC.ID,PosID);
		
		// The first character of the display name is used as a status mark. A full-width C stops
		// the sale with code 2, and a full-width E marks the item as equipped.
		string StrtoItemName=        CKansu.HaveItem0(PosID,FocusID);
		
		//フォーカスされたアイテムの状態チェック
		string[] StrtoItemMini=	CKansu.HaveItem1(PosID,FocusID).Split(',');
		short HaveItemID=	System.Int16.Parse(StrtoItemMini[0]);
		// A value of "0" in field 1 of HaveItem1 is treated as unappraised and returns code 3
		// before any price is computed.
		if (StrtoItemMini[1]=="0"){
			UDB.wkArea.wkAreaInt[0]=3;
			return;
		}
		
		//0 売却可
		//1 Ｅ…装備中
		//2 Ｃ…呪われている（売却不可）
		//3 未鑑定（売却不可）
		//4 売却完了
		
		string SyohinShusei=StrtoItemName.Substring(0,1);
		if (SyohinShusei=="Ｃ"){
			UDB.wkArea.wkAreaInt[0]=2;
			return;
		}
		// The name drops the one-character mark and is trimmed. Price kind 1 halves the master
		// price with integer division, so a price of 155 sells for 77.
		string NameGet=StrtoItemName.Substring(1).Trim();
		int NedoriInt=ItemPrice(HaveItemID+",1");
		if (SyohinShusei=="Ｅ"){
			UDB.wkArea.wkAreaInt[0]=1;
		}
		if (SyohinShusei!="Ｅ"){
			UDB.wkArea.wkAreaInt[0]=0;
		}
		
		UDB.wkArea.wkAreaInt[1]=NedoriInt;
		// The quote line is built for both modes, so a completed sale still leaves the name and
		// price in wkAreaStr[0].
		UDB.wkArea.wkAreaStr[0]=NameGet+"　 買取価格:"+NedoriInt+"Ｇ"+'\n';
		
		//査定、売却が成立した場合、制御を入れる
		if (UriSH==1){
			CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]+NedoriInt;
			if (CDB.CDB01PC.GP[PosIndex]>99999999){
				CDB.CDB01PC.GP[PosIndex]=99999999;
			}
			
			//武器や防具は装備外して、削除する。
			if (UDB.wkArea.wkAreaInt[0]==1){
				CDBSort.CDB02SoubiKaijo(PosID,FocusID,0);	//ポジションによる装備外し
				CDBSort.CDB02SoubiGen(PosID);	//ポジションに影響を与える装備に含むすべてのアイテムを装備外し
			}
			CDBSort.CDB02DeleteKobetu(PosID,FocusID);	//アイテム種類による装備外し
			
			//破損品は素材扱いにする
			if (HaveItemID==6001){
				HaveItemID=4000;
			}
			if (HaveItemID>=6101){
				HaveItemID=4000;
			}
			
			//例外　素材の場合は、在庫数を増やさない
			if (HaveItemID<=3999 || HaveItemID>=5000){
				short MJZids=(short)System.Array.IndexOf(CDB.CDB10Zaiko.ItemID,HaveItemID);
				if (MJZids>=0){
					CDB.CDB10Zaiko.Zai[MJZids]++;
					if (CDB.CDB10Zaiko.Zai[MJZids]>100){
						CDB.CDB10Zaiko.Zai[MJZids]=100;
					}
				}
				
				//在庫になかったアイテムを追加する場合
				if (MJZids<=-1){
					short DSIindex=(short)CDB.CDB10Zaiko.ItemID.Length;
					for (short i=0;i<DSIindex;i++){
						if (CDB.CDB10Zaiko.ItemID[i]<=0){
							CDB.CDB10Zaiko.ItemID[i]=HaveItemID;
							CDB.CDB10Zaiko.Zai[i]=1;
							break;
						}
					}
				}
			}
	// Code 4 overwrites the 0 or 1 set above and marks the sale as done. These lines sit inside
	// the sale branch, so a quote never saves or plays the sound.
	UDB.wkArea.wkAreaInt[0]=4;
	CPositionSet.ManualSaveSort("1,2,10");
	GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
			
		}
		
	}
	
	//*******************************
	//アイテム鑑定
	//*******************************
	void ItemKnte(string optStr){
		// optStr is "PosID,cursorSlot,mode", where mode 0 quotes and 1 performs the work. Price
		// kind 2 makes the fee half the master price, using integer division.
		string[] CommandStr=optStr.Split(',');
		short PosID=        System.Int16.Parse(CommandStr[0]);	//†人物ID
		short FocusID=      System.Int16.Parse(CommandStr[1]);	//†カーソル
		short Sbi=          System.Int16.Parse(CommandStr[2]);	//†0:見積り/1:依頼
		short PosIndex=     (short)System.Array.IndexOf(CDB.CDB01PC.ID,PosID);

		string StrtoItemName=        CKansu.HaveItem0(PosID,FocusID);
		string[] StrtoItemMini=	CKansu.HaveItem1(PosID,FocusID).Split(',');
		int KNteKaneAll=	ItemPrice(StrtoItemMini[0]+",2");

	// The shown name is field 7 of HaveItem1, replaced by field 8 when field 8 is not empty.
	string SNameGet    =        StrtoItemMini[ 7];
	string SyohinShusei=        StrtoItemName.Substring(0,1);
		
		//0 鑑定価格の提示
		//1 Ｃ…解呪価格の提示
		//2 鑑定・解呪の必要なし
		//3 所持金不足
		//依頼が成立した場合は、上記の値に4を加算
		
		UDB.wkArea.wkAreaInt[0]=-1;
		UDB.wkArea.wkAreaStr[0]=string.Empty;
		if (StrtoItemMini[8]!=string.Empty){
			//鑑定表示名に専用名前付の
			SNameGet=StrtoItemMini[8];
		}
		
		//0 　鑑定値段　鑑定OK
		if (StrtoItemMini[1]=="0"){
			UDB.wkArea.wkAreaInt[0]=0;
			UDB.wkArea.wkAreaStr[0]=SNameGet+"　 鑑定価格:"+KNteKaneAll+"Ｇ"+'\n';
		}
		
		//1 Ｃ…解呪価格
		if (SyohinShusei=="Ｃ"){
			UDB.wkArea.wkAreaInt[0]=1;
			UDB.wkArea.wkAreaStr[0]=SNameGet+"　 解呪価格:"+KNteKaneAll+"Ｇ"+'\n';
		}
		// A quote for an item that needs neither service returns code 2 without touching GP.
		if (Sbi==0 && UDB.wkArea.wkAreaInt[0]==-1){
			UDB.wkArea.wkAreaInt[0]=2;
			return;
		}
		
		//鑑定・解呪の実施
		if (Sbi==1){
			// When performing, too little GP returns 3 without the +4. Otherwise the code rises by
			// 4 (0 becomes 4 for appraised, 1 becomes 5 for uncursed), GP is charged, and the
			// first inventory row owned by PosID at slot FocusID gets Siki set to 1.
			int NowGP=CDB.CDB01PC.GP[PosIndex];
			if (KNteKaneAll>NowGP){
				UDB.wkArea.wkAreaInt[0]=3;
				return;
			}
			short DSIimax=(short)CDB.CDB02SyojiItem.ID.Length;
			UDB.wkArea.wkAreaInt[0]=UDB.wkArea.wkAreaInt[0]+4;
			CDB.CDB01PC.GP[PosIndex]=	NowGP-KNteKaneAll;
			for (short i=0;i<DSIimax;i++){
				if (PosID==CDB.CDB02SyojiItem.ID[i] && FocusID==CDB.CDB02SyojiItem.Pos[i]){
					CDB.CDB02SyojiItem.Siki[i]=1;
					// If that row is equipped, it is taken off with flag 1, then SoubiGen and
					// SortKojin run for the character. The sound plays only when a matching row
					// was found.
					if (CDB.CDB02SyojiItem.Soubi[i]==1){
						CDBSort.CDB02SoubiKaijo(PosID,FocusID,1);
						CDBSort.CDB02SoubiGen(PosID);
						CDBSort.CDB02SortKojin(PosID);
					}
					GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
					break;
				}
			}
		}
	}
	
	//*******************************
	//アイテム強化
	//*******************************
	void ItemKyuka(string optStr){
		// optStr is "PosID,slot,enhanceItem". Checks run in order: GP (code 1), growth count used
		// up (5), materials (3), armor resistance maxed (4). Only after these pass are materials
		// spent and the break roll decides between 2 and 0. The price is kind 3, half the master
		// price.
		short DSIimax=      (short)CDB.CDB02SyojiItem.ID.Length;
		
		string[]  CommandStr=    optStr.Split(',');
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†人物ID
		short     PosIndex=   (short)System.Array.IndexOf (CDB.CDB01PC.ID,PosID);	//ポジションのIndexへ変換
		short     wbIDPosi=   System.Int16.Parse(CommandStr[1]);	//†強化するアイテムの位置
		short     wKouID=     System.Int16.Parse(CommandStr[2]);	//†強化項目
		
		string[]  StrtoItemMini=	CKansu.HaveItem1(PosID,wbIDPosi).Split(',');
		short     ItemB=      System.Int16.Parse(StrtoItemMini[0]);
		short     ItemC=      0;	//マスターのIndex
		short     wPutCnt=    0;	//所持品のIndex
		short     wKOSuu=     0;	//失敗率
		short     KOUKA_Now=  0;
		short     KOUKA_Max=  0;
		short     wNajSziKosu=0;	//11:武器／12:防具
		short     KyoukaVal=  0;	//強化値
		short     wJubaku=    0;	//呪縛
		int       KONyu_kane= ItemPrice(ItemB+",3");
		int       ALLMoney=   CDB.CDB01PC.GP[PosIndex];
		string    GNameNow=   StrtoItemMini[7];
		// The shown name switches from field 7 to field 8 when field 8 is neither null nor empty.
		if (StrtoItemMini[8]!=null && StrtoItemMini[8]!=string.Empty){
			GNameNow=StrtoItemMini[8];
		}
		UDB.wkArea.wkAreaStr[4]=string.Empty;
		
		//0 強化成功
		//1 所持金不足
		//2 強化失敗、アイテム破損
		//3 素材不足
		//4 これ以上強化できない
		//5 強化回数の上限
		
		if (KONyu_kane>ALLMoney){
			UDB.wkArea.wkAreaInt[0]=1;
			return;
		}
		
		// IDs up to 2999 use the weapon table and kind 11, and IDs from 3000 use the armor table
		// and kind 12. SeiHson is read as the break chance in percent.
		if (ItemB<=2999){
			ItemC= (short)System.Array.IndexOf (UDB.UDB06Buki.ID,ItemB);
			wKOSuu=     (short)UDB.UDB06Buki.SeiHson[ItemC];
			wNajSziKosu=11;
		}
		if (ItemB>=3000){
			ItemC= (short)System.Array.IndexOf (UDB.UDB07Bougu.ID,ItemB);
			wKOSuu=     (short)UDB.UDB07Bougu.SeiHson[ItemC];
			wNajSziKosu=12;
		}
		
		//強化するアイテムの所持品Indexを取得
		for (short i=0;i<DSIimax;i++){
			if (CDB.CDB02SyojiItem.ID[i]==PosID && CDB.CDB02SyojiItem.Pos[i]==wbIDPosi){
				wPutCnt=i;
				break;
			}
		}
		
		KOUKA_Now=  CDB.CDB02SyojiItem.SeiNow[wPutCnt];
		KOUKA_Max=  CDB.CDB02SyojiItem.SeiMax[wPutCnt];
		// Enhancement is refused with code 5 once SeiNow has reached SeiMax for this row.
		if (KOUKA_Max<=KOUKA_Now){
			UDB.wkArea.wkAreaInt[0]=5;
			return;
		}
		
		//必要素材の確認
		short     wSziIdx=      (short)(wKouID-1);
		string[]  wSozai1IDs=   UDB.wkArea.wkAreaStr[0].Split(',');
		string[]  wSozai1Kosus= UDB.wkArea.wkAreaStr[1].Split(',');
		string[]  wSozai2IDs=   UDB.wkArea.wkAreaStr[2].Split(',');
		string[]  wSozai2Kosus= UDB.wkArea.wkAreaStr[3].Split(',');
		short     Sozai1ID=     short.Parse(wSozai1IDs[wSziIdx]);
		short     Sozai1Kosu=   short.Parse(wSozai1Kosus[wSziIdx]);
		short     Sozai2ID=     short.Parse(wSozai2IDs[wSziIdx]);
		short     Sozai2Kosu=   short.Parse(wSozai2Kosus[wSziIdx]);
		short     wSozaiIdx=    0;
		
		if (Sozai1ID>0){
			wSozaiIdx=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,Sozai1ID);
			if (CDB.CDB06Sozai.Kosu[wSozaiIdx]<Sozai1Kosu){
				UDB.wkArea.wkAreaInt[0]=3;
				return;
			}
		}
		if (Sozai2ID>0){
			wSozaiIdx=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,Sozai2ID);
			if (CDB.CDB06Sozai.Kosu[wSozaiIdx]<Sozai2Kosu){
				UDB.wkArea.wkAreaInt[0]=3;
				return;
			}
		}
		//同じ素材の場合は合計数で確認
		if (Sozai1ID==Sozai2ID){
			short wGoukei=(short)(Sozai1Kosu+Sozai2Kosu);
			if (CDB.CDB06Sozai.Kosu[wSozaiIdx]<wGoukei){
				UDB.wkArea.wkAreaInt[0]=3;
				return;
			}
		}
		
		//強化値を決める（呪縛ありは上がりやすい）
		CRan.SeedChange();
		short gouRan=CRan.CreRan(1,100);
		if (wNajSziKosu==11){
			wJubaku=(short)UDB.UDB06Buki.Jubaku[ItemC];
		}
		if (wNajSziKosu==12){
			wJubaku=(short)UDB.UDB07Bougu.Jubaku[ItemC];
		}
		if (wJubaku==0){
			if (gouRan>=0 && gouRan<=75){
				KyoukaVal=1;
			}
			if (gouRan>=76 && gouRan<=98){
				KyoukaVal=2;
			}
			if (gouRan>=99 && gouRan<=100){
				KyoukaVal=3;
			}
		}
		if (wJubaku>=1){
			if (gouRan>=0 && gouRan<=40){
				KyoukaVal=1;
			}
			if (gouRan>=41 && gouRan<=90){
				KyoukaVal=2;
			}
			if (gouRan>=91 && gouRan<=100){
				KyoukaVal=3;
			}
		}
		
		//強化項目3～28の対象データ
		short[][] wAdList=new short[][]{
			CDB.CDB02SyojiItem.AdPow, CDB.CDB02SyojiItem.AdDex, CDB.CDB02SyojiItem.AdQui, CDB.CDB02SyojiItem.AdDur,
			CDB.CDB02SyojiItem.AdVit, CDB.CDB02SyojiItem.AdInt, CDB.CDB02SyojiItem.AdMap, CDB.CDB02SyojiItem.AdFai,
			CDB.CDB02SyojiItem.AdSpp, CDB.CDB02SyojiItem.AdMen, CDB.CDB02SyojiItem.AdLuc,
			CDB.CDB02SyojiItem.AdMana, CDB.CDB02SyojiItem.AdHono, CDB.CDB02SyojiItem.AdKoor, CDB.CDB02SyojiItem.AdKaze,
			CDB.CDB02SyojiItem.AdKami, CDB.CDB02SyojiItem.AdDait, CDB.CDB02SyojiItem.AdSeik, CDB.CDB02SyojiItem.AdYami,
			CDB.CDB02SyojiItem.AdSuim, CDB.CDB02SyojiItem.AdTinm, CDB.CDB02SyojiItem.AdKyof, CDB.CDB02SyojiItem.AdDoku,
			CDB.CDB02SyojiItem.AdMahi, CDB.CDB02SyojiItem.AdSeki, CDB.CDB02SyojiItem.AdSoku
		};
		// Items 14 to 28 are the attribute items, which weapons raise by points and armor moves
		// through resistance states.
		bool wZokusei=(wKouID>=14 && wKouID<=28);
		
		//防具の属性は耐性が変化する（9:これ以上強化不可）
		short wTeikou=0;
		// For armor attributes the next state comes from ItemKyukaTeikou. A result of 9 returns
		// code 4 before any material or GP is spent.
		if (wNajSziKosu==12 && wZokusei){
			wTeikou=ItemKyukaTeikou(wAdList[wKouID-3][wPutCnt]);
		}
		if (wTeikou==9){
			UDB.wkArea.wkAreaInt[0]=4;
			return;
		}
		
		//素材を消費する
		if (Sozai1ID>0){
			wSozaiIdx=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,Sozai1ID);
			CDB.CDB06Sozai.Kosu[wSozaiIdx]=(short)(CDB.CDB06Sozai.Kosu[wSozaiIdx]-Sozai1Kosu);
			if (CDB.CDB06Sozai.Kosu[wSozaiIdx]<0){
				CDB.CDB06Sozai.Kosu[wSozaiIdx]=0;
			}
		}
		if (Sozai2ID>0){
			wSozaiIdx=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,Sozai2ID);
			CDB.CDB06Sozai.Kosu[wSozaiIdx]=(short)(CDB.CDB06Sozai.Kosu[wSozaiIdx]-Sozai2Kosu);
			if (CDB.CDB06Sozai.Kosu[wSozaiIdx]<0){
				CDB.CDB06Sozai.Kosu[wSozaiIdx]=0;
			}
		}
		
		//攻撃力・命中力（武器）／守備力・回避力（防具）
		if (wNajSziKosu==11 && wKouID==1){
			CDB.CDB02SyojiItem.Dageki[wPutCnt]=(short)(CDB.CDB02SyojiItem.Dageki[wPutCnt]+KyoukaVal);
		}
		if (wNajSziKosu==11 && wKouID==2){
			CDB.CDB02SyojiItem.Meityu[wPutCnt]=(short)(CDB.CDB02SyojiItem.Meityu[wPutCnt]+KyoukaVal);
		}
		if (wNajSziKosu==12 && wKouID==1){
			CDB.CDB02SyojiItem.Bougo[wPutCnt]=(short)(CDB.CDB02SyojiItem.Bougo[wPutCnt]+KyoukaVal);
		}
		if (wNajSziKosu==12 && wKouID==2){
			CDB.CDB02SyojiItem.Kaihi[wPutCnt]=(short)(CDB.CDB02SyojiItem.Kaihi[wPutCnt]+KyoukaVal);
		}
		
		//能力値は武器防具共通
		if (wKouID>=3 && wKouID<=13){
			wAdList[wKouID-3][wPutCnt]=(short)(wAdList[wKouID-3][wPutCnt]+KyoukaVal);
		}
		
		//属性は武器なら加算、防具なら耐性を変化
		if (wNajSziKosu==11 && wZokusei){
			wAdList[wKouID-3][wPutCnt]=(short)(wAdList[wKouID-3][wPutCnt]+KyoukaVal);
		}
		// An armor attribute takes the new resistance state instead of points. KyoukaVal is set to
		// 0 so the message below uses the wording without a point count.
		if (wNajSziKosu==12 && wZokusei){
			wAdList[wKouID-3][wPutCnt]=wTeikou;
			KyoukaVal=0;
		}
		
		//破損判定
		CRan.SeedChange();
		gouRan=CRan.CreRan(1,100);
		if (wKOSuu>gouRan){
			ItemBreak (wPutCnt);
			UDB.wkArea.wkAreaInt[0]=2;
			CDBSort.CDB02SoubiGen(PosID);
			return;
		}
		
		// The result line goes to wkAreaStr[4]. A gain of 1 or more states the points added, and a
		// resistance change (gain 0) states only that the item was enhanced.
		if (KyoukaVal>=1){
			UDB.wkArea.wkAreaStr[4]="【"+GNameNow+"】は"+CKansu.HojoMeisyo(wNajSziKosu,wKouID)+"が "+KyoukaVal+"点強化されました。";
		}
		if (KyoukaVal==0){
			UDB.wkArea.wkAreaStr[4]="【"+GNameNow+"】は"+CKansu.HojoMeisyo(wNajSziKosu,wKouID)+"が強化されました。";
		}
		
		//成長回数を増やすスキル
		short K_Seityou=KOUKA_Max;
		short Buki_Seityou=0;
		short wKoukisin=0;	//好奇心発動済
		//6面スキルステータス
		short MenkyoS6Status=		    CKansu2.SkillCheckPC(PosID,19,1);
		//8面スキルステータス
		short MenkyoS8Status=		    CKansu2.SkillCheckPC(PosID,20,1);
		string PCName=CDB.CDB01PC.Name[PosIndex].Trim();
		Vector2 SpoSE=new Vector2 (480f,420f);
		
		//スキル【好奇心】
		CRan.SeedChange();
		gouRan=CRan.CreRan(1,100);
		// The first skill fires on a roll of 20 or less when its status is at least 1 and SeiMax
		// is at most 99. It adds a d6+3 bonus (4 to 9), capped so SeiMax reaches at most 99. For
		// example, SeiMax 95 with a bonus of 7 reaches 102, is capped to 99, and adds 4.
		if (MenkyoS6Status>=1 && gouRan<=20 && KOUKA_Max<=99){
			wKoukisin=1;
			gouRan=(short)(CRan.CreDice(1,6)+3);
			K_Seityou+=gouRan;
			if (K_Seityou>=99){
				K_Seityou=99;
			}
			Buki_Seityou=(short)(K_Seityou-KOUKA_Max);
			
			// A 1–2 roll chooses which of two flavor lines is appended. Four line breaks are added
			// first to separate the skill lines from the enhancement result.
			gouRan=CRan.CreRan(1,2);
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("wSklTxt"), SpoSE);
			GameObject.Find("wSklTxt").GetComponent<GUIText>().text="スキル【好奇心】発動！";
			GameObject.Find("wSklTxt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[13];
			UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+'\n'+'\n'+'\n'+'\n';
			if (gouRan<=1){
				UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+PCName+"はイタズラで奇妙な素材を追加しました。"+'\n';
			}
			if (gouRan>=2){
				UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+PCName+"はイタズラで怪しい素材を追加しました。"+'\n';
			}
			UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+"成長回数が "+Buki_Seityou+"回 増えました！";
			GameObject.Find("ErrText").GetComponent<GUIText>().lineSpacing=0.8f;
			CDB.CDB02SyojiItem.SeiMax[wPutCnt]=	(short)(CDB.CDB02SyojiItem.SeiMax[wPutCnt]+Buki_Seityou);
		}
		
		//スキル【伝家の宝刀】（武器限定、好奇心と重複しない）
		CRan.SeedChange();
		gouRan=CRan.CreRan(1,100);
		// The second skill applies to weapons only and only when the first skill did not fire. It
		// uses a 30% roll and the same d6+3 bonus capped at 99, with the same on-screen skill
		// label and message.
		if (MenkyoS8Status>=1 && wKoukisin==0 && gouRan<=30 && wNajSziKosu==11 && KOUKA_Max<=99){
			gouRan=(short)(CRan.CreDice(1,6)+3);
			K_Seityou+=gouRan;
			if (K_Seityou>=99){
				K_Seityou=99;
			}
			Buki_Seityou=(short)(K_Seityou-KOUKA_Max);
			
			CPositionSet.GUItextPositionSetTantai (GameObject.Find ("wSklTxt"), SpoSE);
			GameObject.Find("wSklTxt").GetComponent<GUIText>().text="スキル【伝家の宝刀】発動！";
			GameObject.Find("wSklTxt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[13];
			UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+'\n'+'\n'+'\n'+'\n';
			UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+PCName+"の想いが武器に伝わったようです。"+'\n';
			UDB.wkArea.wkAreaStr[4]=UDB.wkArea.wkAreaStr[4]+"成長回数が "+Buki_Seityou+"回 増えました！";
			GameObject.Find("ErrText").GetComponent<GUIText>().lineSpacing=0.8f;
			CDB.CDB02SyojiItem.SeiMax[wPutCnt]=	(short)(CDB.CDB02SyojiItem.SeiMax[wPutCnt]+Buki_Seityou);
		}
		
		//所持金から強化費用を引く
		CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]-KONyu_kane;
		
		//アイテム強化回数＋１
		CDB.CDB02SyojiItem.SeiNow[wPutCnt]=	(short)(CDB.CDB02SyojiItem.SeiNow[wPutCnt]+1);
		
		GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
		UDB.wkArea.wkAreaInt[0]=0;
	}
	
	//*******************************
	//強化用素材リスト作成
	//*******************************
	void ItemKyokaSozai(string optStr){
		// Fields 2 and 3 of optStr are the item ID and the inventory row index. On entry
		// wkAreaStr[0] holds the list of enhancement item numbers. It is split before the four
		// output slots are cleared, so clearing does not lose the input.
		string[]  CommandStr=optStr.Split(',');
		string[]  wAllKosu=   UDB.wkArea.wkAreaStr[0].Split(',');	//†強化項目リスト
		short     IndexCmd=   System.Int16.Parse(CommandStr[3]);	//†所持品のIndex
		short     IndexItemID=System.Int16.Parse(CommandStr[2]);	//†アイテムID
		
		
		short wSyurui=-1;			//武器（1）／防具（2）
		short wBukiID=-1;			//マスターのIndex
		short[] wKsozai=new short[15];
		
		//素材増減情報をクリアする
		UDB.wkArea.wkAreaStr[0]=string.Empty;
		UDB.wkArea.wkAreaStr[1]=string.Empty;
		UDB.wkArea.wkAreaStr[2]=string.Empty;
		UDB.wkArea.wkAreaStr[3]=string.Empty;
		
		// Only weapon and armor IDs set wSyurui. Any other ID leaves wSyurui at -1 and every
		// wKsozai value at 0.
		if (IndexItemID>=2000 && IndexItemID<=2999){
			wSyurui=1;
			wBukiID=(short)System.Array.IndexOf(UDB.UDB06Buki.ID,IndexItemID);
		}
		if (IndexItemID>=3000 && IndexItemID<=3999){
			wSyurui=2;
			wBukiID=(short)System.Array.IndexOf(UDB.UDB07Bougu.ID,IndexItemID);
		}
		
		//選択した装備アイテムの属性値に、付着済みの値を加算する
		if (wSyurui==1){
			// Weapon attribute values are the inventory Ad column plus the master At column. Armor
			// uses only the inventory values, which hold the resistance states that
			// ItemKyukaTeikou steps through.
			wKsozai[0] =(short)(CDB.CDB02SyojiItem.AdMana[IndexCmd]+UDB.UDB06Buki.AtMana[wBukiID]);
			wKsozai[1] =(short)(CDB.CDB02SyojiItem.AdHono[IndexCmd]+UDB.UDB06Buki.AtHi[wBukiID]);
			wKsozai[2] =(short)(CDB.CDB02SyojiItem.AdKoor[IndexCmd]+UDB.UDB06Buki.AtKori[wBukiID]);
			wKsozai[3] =(short)(CDB.CDB02SyojiItem.AdKaze[IndexCmd]+UDB.UDB06Buki.AtKaze[wBukiID]);
			wKsozai[4] =(short)(CDB.CDB02SyojiItem.AdKami[IndexCmd]+UDB.UDB06Buki.AtDen[wBukiID]);
			wKsozai[5] =(short)(CDB.CDB02SyojiItem.AdDait[IndexCmd]+UDB.UDB06Buki.AtTi[wBukiID]);
			wKsozai[6] =(short)(CDB.CDB02SyojiItem.AdSeik[IndexCmd]+UDB.UDB06Buki.AtSei[wBukiID]);
			wKsozai[7] =(short)(CDB.CDB02SyojiItem.AdYami[IndexCmd]+UDB.UDB06Buki.AtYami[wBukiID]);
			wKsozai[8] =(short)(CDB.CDB02SyojiItem.AdSuim[IndexCmd]+UDB.UDB06Buki.AtSuim[wBukiID]);
			wKsozai[9] =(short)(CDB.CDB02SyojiItem.AdTinm[IndexCmd]+UDB.UDB06Buki.AtTinm[wBukiID]);
			wKsozai[10]=(short)(CDB.CDB02SyojiItem.AdKyof[IndexCmd]+UDB.UDB06Buki.AtKyof[wBukiID]);
			wKsozai[11]=(short)(CDB.CDB02SyojiItem.AdDoku[IndexCmd]+UDB.UDB06Buki.AtMoud[wBukiID]);
			wKsozai[12]=(short)(CDB.CDB02SyojiItem.AdMahi[IndexCmd]+UDB.UDB06Buki.AtMahi[wBukiID]);
			wKsozai[13]=(short)(CDB.CDB02SyojiItem.AdSeki[IndexCmd]+UDB.UDB06Buki.AtSeki[wBukiID]);
			wKsozai[14]=(short)(CDB.CDB02SyojiItem.AdSoku[IndexCmd]+UDB.UDB06Buki.AtSoku[wBukiID]);
		}
		if (wSyurui==2){
			wKsozai[0] =(short)CDB.CDB02SyojiItem.AdMana[IndexCmd];
			wKsozai[1] =(short)CDB.CDB02SyojiItem.AdHono[IndexCmd];
			wKsozai[2] =(short)CDB.CDB02SyojiItem.AdKoor[IndexCmd];
			wKsozai[3] =(short)CDB.CDB02SyojiItem.AdKaze[IndexCmd];
			wKsozai[4] =(short)CDB.CDB02SyojiItem.AdKami[IndexCmd];
			wKsozai[5] =(short)CDB.CDB02SyojiItem.AdDait[IndexCmd];
			wKsozai[6] =(short)CDB.CDB02SyojiItem.AdSeik[IndexCmd];
			wKsozai[7] =(short)CDB.CDB02SyojiItem.AdYami[IndexCmd];
			wKsozai[8] =(short)CDB.CDB02SyojiItem.AdSuim[IndexCmd];
			wKsozai[9] =(short)CDB.CDB02SyojiItem.AdTinm[IndexCmd];
			wKsozai[10]=(short)CDB.CDB02SyojiItem.AdKyof[IndexCmd];
			wKsozai[11]=(short)CDB.CDB02SyojiItem.AdDoku[IndexCmd];
			wKsozai[12]=(short)CDB.CDB02SyojiItem.AdMahi[IndexCmd];
			wKsozai[13]=(short)CDB.CDB02SyojiItem.AdSeki[IndexCmd];
			wKsozai[14]=(short)CDB.CDB02SyojiItem.AdSoku[IndexCmd];
		}
		
		short wEKosu= (short)wAllKosu.Length;
		for  (short i=0;i<wEKosu;i++){
			// Reading stops at the first empty entry, so a trailing comma ends the list there.
			if (wAllKosu[i]==string.Empty){
				break;
			}
			
			//強化項目を取得
			short wSzkSyozokuVal=System.Int16.Parse(wAllKosu[i]);
			
			short wKyousiti=-1;
			short wSozaiID=-1;
			short wkAllKosu=0;
			short wKensaSyozoku=0;
			short wNJSziID=0;
			
			//武器
			if (wSyurui==1){
				// Every enhancement item starts from the item's own base material and count from
				// KyoSzi and KyoSziK. Item 2 doubles that count.
				wKyousiti=(short)UDB.UDB06Buki.KyoSzi[wBukiID];
				wkAllKosu=(short)UDB.UDB06Buki.KyoSziK[wBukiID];
			}
			//防具
			if (wSyurui==2){
				wKyousiti=(short)UDB.UDB07Bougu.KyoSzi[wBukiID];
				wkAllKosu=(short)UDB.UDB07Bougu.KyoSziK[wBukiID];
			}
			
			if (wSzkSyozokuVal==2){
				wkAllKosu*=2;
			}
			
			//属性の強化項目（14以上）
			if (wSzkSyozokuVal>=14){
				wNJSziID=(short)(wSzkSyozokuVal-14);
				wSozaiID=(short)(4071+wSzkSyozokuVal);
				
				//武器：属性なしの場合は素材倍
				if (wSyurui==1 && wKsozai[wNJSziID]<=0){
					wkAllKosu*=2;
					wKensaSyozoku=3;
				}
				if (wSyurui==1 && wKsozai[wNJSziID]>=1){
					wKensaSyozoku=1;
				}
				if (wSyurui==1 && wSzkSyozokuVal==28){
					wkAllKosu*=2;
					wKensaSyozoku=5;
				}
				
				//防具：耐性の状態で判別（1,4は強化不可）
				if (wSyurui==2 && (wKsozai[wNJSziID]==0 || wKsozai[wNJSziID]==2 || wKsozai[wNJSziID]==3)){
					wkAllKosu*=5;
					wKensaSyozoku=10;
				}
				if (wSyurui==2 && (wKsozai[wNJSziID]==1 || wKsozai[wNJSziID]==4)){
					wkAllKosu=-1;
					wKensaSyozoku=-1;
				}
			}
			
			// A comma is added only when the list already has an entry, which keeps all four lists
			// aligned entry by entry.
			if (UDB.wkArea.wkAreaStr[0]!=string.Empty){
				UDB.wkArea.wkAreaStr[0]=UDB.wkArea.wkAreaStr[0]+",";				
			}
			if (UDB.wkArea.wkAreaStr[1]!=string.Empty){
				UDB.wkArea.wkAreaStr[1]=UDB.wkArea.wkAreaStr[1]+",";				
			}
			if (UDB.wkArea.wkAreaStr[2]!=string.Empty){
				UDB.wkArea.wkAreaStr[2]=UDB.wkArea.wkAreaStr[2]+",";				
			}
			if (UDB.wkArea.wkAreaStr[3]!=string.Empty){
				UDB.wkArea.wkAreaStr[3]=UDB.wkArea.wkAreaStr[3]+",";				
			}
			UDB.wkArea.wkAreaStr[0]=UDB.wkArea.wkAreaStr[0]+wKyousiti;
			UDB.wkArea.wkAreaStr[1]=UDB.wkArea.wkAreaStr[1]+wkAllKosu;
			UDB.wkArea.wkAreaStr[2]=UDB.wkArea.wkAreaStr[2]+wSozaiID;
			UDB.wkArea.wkAreaStr[3]=UDB.wkArea.wkAreaStr[3]+wKensaSyozoku;
			
		}
		
	}
	
	//*******************************
	//防具耐性の変化
	//*******************************
	short ItemKyukaTeikou(short NowTeik){
		//2 ⇒ 0
		//0 ⇒ 3
		//3 ⇒ 4
		//4 ⇒ 9
		//1 ⇒ 9
		//9はこれ以上強化不可
		if (NowTeik==2 ){
			// Steps an armor resistance state along 2 to 0 to 3 to 4 to 9, and 1 to 9. ItemKyuka
			// treats 9 as cannot rise further. Any input not listed, 9 included, returns 0.
			return 0;
		}
		if (NowTeik==0 ){
			return 3;
		}
		if (NowTeik==3 ){
			return 4;
		}
		if (NowTeik==4 ){
			return 9;
		}
		if (NowTeik==1 ){
			return 9;
		}
		return 0;
	}
	
	//*******************************
	//アイテム精製
	//*******************************
	void ItemSeisei(string optStr){
		// optStr is "PosID,slot,resultID,recipeRow,unequipFlag". Price kind 4 hits no halving
		// branch in ItemPrice, so the full price of the result item is charged. Codes are 1 too
		// little GP, 4 equipped and cursed, 3 equipped without permission to unequip, 2 broken,
		// and 0 success.
		UDB.wkArea.wkAreaStr[6]=string.Empty;
		
		//コマンド内容を取得する
		string[]  CommandStr=optStr.Split(',');
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†人物ID
		short     PosIndex=   (short)  System.Array.IndexOf (CDB.CDB01PC.ID,PosID);	//ポジションのIndexへ変換
		
		int       ALLMoney=   CDB.CDB01PC.GP[PosIndex];
		short     wbIDPosi=   System.Int16.Parse(CommandStr[1]);	//†精製するアイテムの位置
		short     wGouID=     System.Int16.Parse(CommandStr[2]);	//†精製後のアイテムID
		int       KONyu_kane= ItemPrice(CommandStr[2]+",4");
		short     YKCouID=    System.Int16.Parse(CommandStr[4]);	//†装備中なら外して精製する(1)
		short     wKouID=     System.Int16.Parse(CommandStr[3]);	//†精製レシピの行
		short     wMotoIndex= 0;	//精製前アイテムのマスターIndex
		short     wMotoKBN=   0;	//精製前アイテムの区分
		
		short     DefaultID=  0;	//精製前アイテムID
		short     NoSoubiKBN= 0;	//装備中(1)
		short     wNonSozaID= 0;	//素材ID
		short     wNonSozaID2=0;	//素材Index
		short     wSozaKosuu= 0;	//素材個数
		
		//0 精製成功
		//1 所持金不足
		//2 失敗：アイテム破損
		//3 装備中
		//4 呪縛された装備品
		
		//所持金額調査
		if (ALLMoney<KONyu_kane){
			UDB.wkArea.wkAreaInt[0]=1;
			return;
		}
		//精製するアイテムの所持品Indexを取得
		short DSIimax=(short)CDB.CDB02SyojiItem.ID.Length;
		short wPutCnt=0;
		string wUName=string.Empty;
		// Finds the source row for this character and slot. Its ID, equip flag and custom name are
		// read next, and a null name is treated as empty.
		for (short i=0;i<DSIimax;i++){
			if (CDB.CDB02SyojiItem.ID[i]==PosID && CDB.CDB02SyojiItem.Pos[i]==wbIDPosi){
				wPutCnt=i;
				break;
			}
		}
		DefaultID=  CDB.CDB02SyojiItem.ItemID[wPutCnt];
		NoSoubiKBN= CDB.CDB02SyojiItem.Soubi[wPutCnt];
		wUName=     CDB.CDB02SyojiItem.UseName[wPutCnt];	//識別用の名前
		if (wUName==null){
			wUName=string.Empty;
		}
		
		//2000番　武器ID
		//3000番　防具ID
		//4000番　素材ID
		//5000番　呪文書ID
		//6000番　その他
		if (DefaultID>=2000 && DefaultID<=2999){
			wMotoKBN=    11;
			wMotoIndex=  (short)System.Array.IndexOf (UDB.UDB06Buki.ID,DefaultID);
		}
		if (DefaultID>=3000 && DefaultID<=3999){
			wMotoKBN=    12;
			wMotoIndex=  (short)System.Array.IndexOf (UDB.UDB07Bougu.ID,DefaultID);
		}
		if (DefaultID>=4000 && DefaultID<=4999){
			wMotoKBN=    13;
			wMotoIndex=  (short)System.Array.IndexOf (UDB.UDB08Sozai.ID,DefaultID);
		}
		if (DefaultID>=5000 && DefaultID<=5999){
			wMotoKBN=    14;
			wMotoIndex=  (short)System.Array.IndexOf (UDB.UDB09Jumonsyo.ID,DefaultID);
		}
		if (DefaultID>=6000 && DefaultID<=6999){
			wMotoKBN=    15;
			wMotoIndex=  (short)System.Array.IndexOf (UDB.UDB10Item.ID,DefaultID);
		}
		
		//識別名がない場合は、既定名を取得
		if (wMotoKBN==11 && wUName==string.Empty){
			wUName = UDB.UDB06Buki.KName[wMotoIndex];
		}
		if (wMotoKBN==12 && wUName==string.Empty){
			wUName = UDB.UDB07Bougu.KName[wMotoIndex];
		}
		if (wMotoKBN==13 && wUName==string.Empty){
			wUName = UDB.UDB08Sozai.KName[wMotoIndex];
		}
		if (wMotoKBN==14 && wUName==string.Empty){
			wUName = UDB.UDB09Jumonsyo.KName[wMotoIndex];
		}
		if (wMotoKBN==15 && wUName==string.Empty){
			wUName = UDB.UDB10Item.KName[wMotoIndex];
		}
		
		//精製後アイテムの名前と破損率
		short wGouPID=  0;	//精製後アイテムのマスターIndex
		short GouBrkR=  0;	//破損率
		string GouName=string.Empty;
		if (wGouID>=2000 && wGouID<=2999){
			wGouPID=(short)System.Array.IndexOf(UDB.UDB06Buki.ID,wGouID);
			GouName=UDB.UDB06Buki.KName[wGouPID];
			GouBrkR=(short)UDB.UDB06Buki.SeiHson[wGouPID];
		}
		if (wGouID>=3000 && wGouID<=3999){
			wGouPID=(short)System.Array.IndexOf(UDB.UDB07Bougu.ID,wGouID);
			GouName=UDB.UDB07Bougu.KName[wGouPID];
			GouBrkR=(short)UDB.UDB07Bougu.SeiHson[wGouPID];
		}
		if (wGouID>=4000 && wGouID<=4999){
			wGouPID=(short)System.Array.IndexOf(UDB.UDB08Sozai.ID,wGouID);
			GouName=UDB.UDB08Sozai.KName[wGouPID];
			GouBrkR=0;
		}
		if (wGouID>=5000 && wGouID<=5999){
			wGouPID=(short)System.Array.IndexOf(UDB.UDB09Jumonsyo.ID,wGouID);
			GouName=UDB.UDB09Jumonsyo.KName[wGouPID];
			GouBrkR=10;
		}
		if (wGouID>=6000 && wGouID<=6999){
			wGouPID=(short)System.Array.IndexOf(UDB.UDB10Item.ID,wGouID);
			GouName=UDB.UDB10Item.KName[wGouPID];
			GouBrkR=10;
		}
		
		//装備中の呪縛された装備品は精製できない
		short MaemajBukai=  0;
		if (NoSoubiKBN==1 && wMotoKBN==11){
			MaemajBukai=  (short)UDB.UDB06Buki.Jubaku[wMotoIndex];
		}
		if (NoSoubiKBN==1 && wMotoKBN==12){
			MaemajBukai=  (short)UDB.UDB07Bougu.Jubaku[wMotoIndex];
		}
		if (MaemajBukai>=1){
			UDB.wkArea.wkAreaInt[0]=4;
			return;
		}
		
		// An equipped item with unequipFlag 0 stops with code 3 and a notice in wkAreaStr[6]. With
		// flag 1 it is unequipped and SoubiGen runs before refining continues.
		if (NoSoubiKBN==1 && YKCouID==0){
			UDB.wkArea.wkAreaStr[6]="＊"+wUName+" は装備中です＊"+'\n';
			UDB.wkArea.wkAreaInt[0]=3;
			return;
		}
		//装備を解除
		if (NoSoubiKBN==1 && YKCouID==1){
			CDB.CDB02SyojiItem.Soubi[wPutCnt]=	0;
			CDBSort.CDB02SoubiGen(PosID);	//ポジションに影響を与える装備に含むすべてのアイテムを装備外し
		}
		
		//素材を消費する（1つ目）
		string[]  wNAllKosu=       UDB.wkArea.wkAreaStr[0].Split(',');	//素材ID
		string[]  wNJSzi1=         UDB.wkArea.wkAreaStr[1].Split(',');	//素材数
		wNonSozaID=         short.Parse(wNAllKosu[wKouID]);
		if (wNonSozaID>0){
			wNonSozaID2=    (short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,wNonSozaID);
			wSozaKosuu=     short.Parse(wNJSzi1[wKouID]);
			CDB.CDB06Sozai.Kosu[wNonSozaID2]= (short)(CDB.CDB06Sozai.Kosu[wNonSozaID2]-wSozaKosuu);
		}
		
		//素材を消費する（2つ目）
		string[]  wNJSzi1Kosu=     UDB.wkArea.wkAreaStr[2].Split(',');	//素材ID
		string[]  wNJSzi1Set=      UDB.wkArea.wkAreaStr[3].Split(',');	//素材数
		wNonSozaID=         short.Parse(wNJSzi1Kosu[wKouID]);
		if (wNonSozaID>0){
			wNonSozaID2=    (short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,wNonSozaID);
			wSozaKosuu=     short.Parse(wNJSzi1Set[wKouID]);
			CDB.CDB06Sozai.Kosu[wNonSozaID2]= (short)(CDB.CDB06Sozai.Kosu[wNonSozaID2]-wSozaKosuu);
		}
		
		//素材を消費する（3つ目）
		string[]  wNJSzi2KosuA=    UDB.wkArea.wkAreaStr[4].Split(',');	//素材ID
		string[]  wNJSzi2SetA=     UDB.wkArea.wkAreaStr[5].Split(',');	//素材数
		wNonSozaID=         short.Parse(wNJSzi2KosuA[wKouID]);
		if (wNonSozaID>0){
			wNonSozaID2=    (short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,wNonSozaID);
			wSozaKosuu=     short.Parse(wNJSzi2SetA[wKouID]);
			CDB.CDB06Sozai.Kosu[wNonSozaID2]= (short)(CDB.CDB06Sozai.Kosu[wNonSozaID2]-wSozaKosuu);
		}
		
		//所持金から精製費用を引く
		CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]-KONyu_kane;
		
		//破損率による成功確認
		CRan.SeedChange();
		// The item breaks when a 1–100 roll is below the break chance, so a chance of 10 breaks on
		// rolls 1–9 and a chance of 0 never breaks. A broken source becomes item 6001 in place,
		// and no result is created.
		if (CRan.CreRan(1,100)<GouBrkR){
			ItemBreak (wPutCnt);
			UDB.wkArea.wkAreaInt[0]=2;
			return;
		}
		
		//精製前のアイテムを精製後のアイテムに入れ替える
		CDBSort.CDB02DeleteKobetu(PosID,wbIDPosi);
		CDBSort.CDB02Insert(PosID,wGouID,0,1);
		
		//在庫になかったアイテムを追加する場合
		short wZaikoIdx=(short)System.Array.IndexOf(CDB.CDB10Zaiko.ItemID,wGouID);
		if (wZaikoIdx<=-1){
			short DSIindex=(short)CDB.CDB10Zaiko.ItemID.Length;
			for (short i=0;i<DSIindex;i++){
				if (CDB.CDB10Zaiko.ItemID[i]<=0){
					CDB.CDB10Zaiko.ItemID[i]=wGouID;
					CDB.CDB10Zaiko.Zai[i]=0;
					break;
				}
			}
		}
		
		//追加されたアイテムの位置（最後の位置）を取得
		short wLastPos=0;
		for (short i=0;i<DSIimax;i++){
			if (CDB.CDB02SyojiItem.ID[i]<=0){
				break;
			}
			if (CDB.CDB02SyojiItem.ID[i]==PosID && CDB.CDB02SyojiItem.Pos[i]>wLastPos){
				wLastPos=CDB.CDB02SyojiItem.Pos[i];
			}
		}
		
		//カーソルを追加されたアイテムに合わせる（1-5:左列／6-10:右列）
		Vector3 CursorPos=new Vector3(0f,0f,0f);
		if (wLastPos>=1 && wLastPos<=10){
			float wPosX=(wLastPos<=5)?-145f:145f;
			float wPosY=130f-((wLastPos-1)%5)*80f;
			CursorPos=new Vector3(wPosX,wPosY,100f);
		}
		GameObject.Find("Cursor290").transform.position=CursorPos;
		GameObject.Find("Cursor29w").transform.position=CursorPos;
		
		//精製結果メッセージ
		UDB.wkArea.wkAreaStr[6]="【"+wUName+"】は"+'\n'+"【"+GouName+"】になりました！";
		
		UDB.wkArea.wkAreaInt[0]=0;
		
		//精製成功ＳＥ
		GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
	}
	
	//*******************************
	//素材をGPで合成
	//*******************************
	void ItemSozaiGouse(string optStr){
		// Reads three lists at index FocusID: wkAreaStr[0] is the source material ID, [1] the
		// result material ID, and [2] the source count needed for one result. Checks run in order:
		// no target (-1) gives 3, too few source gives 4, result already at 999 or more gives 2,
		// too little GP gives 1.
		UDB.wkArea.wkAreaStr[3]=string.Empty;	//[3]の作られたものを表示
		
		//コマンド内容を取得する
		string[]  CommandStr=    optStr.Split(',');
		string[]  wSozaiIDKosu0= UDB.wkArea.wkAreaStr[0].Split(',');
		string[]  wSozaiIDKosu1= UDB.wkArea.wkAreaStr[1].Split(',');
		string[]  wSozaiIDKosu2= UDB.wkArea.wkAreaStr[2].Split(',');
		
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†人物ID
		short     PosIndex=   (short)  System.Array.IndexOf (CDB.CDB01PC.ID,PosID);	//ポジションのIndexへ変換
		int       ALLMoney=   CDB.CDB01PC.GP[PosIndex];
		short     FocusID=    System.Int16.Parse(CommandStr[1]);	//†素材カーソル
		
		short     MotoID1=    short.Parse(wSozaiIDKosu0[FocusID]);	//元の素材ID
		// The source index from IndexOf is used directly, so the source material is assumed to be
		// held.
		short     wMotoID2=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID1);
		
		short     MotoID2=    short.Parse(wSozaiIDKosu1[FocusID]);	//合成後の素材ID
		short     wMotoID2b=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID2);
		
		short     MotoID2Kosu=short.Parse(wSozaiIDKosu2[FocusID]);//必要な元の素材個数
		
		//0 　合成成功
		//1 　所持金不足
		//2 　所持上限
		//3 　合成先なし
		//4 　素材数不足
		
		if (MotoID2==-1){
			UDB.wkArea.wkAreaInt[0]=3;
			return;
		}
		
		if (CDB.CDB06Sozai.Kosu[wMotoID2]<MotoID2Kosu){
			UDB.wkArea.wkAreaInt[0]=4;
			return;
		}
		if (wMotoID2b>=0){
			if (CDB.CDB06Sozai.Kosu[wMotoID2b]>=999){
				UDB.wkArea.wkAreaInt[0]=2;
				return;
			}
		}
		
		short     wNnSozaiZaiko=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID2);
		// The fee is the full master Kakaku of the result material.
		int       KONyu_kane= UDB.UDB08Sozai.Kakaku[wNnSozaiZaiko];
		if (KONyu_kane>ALLMoney){
			UDB.wkArea.wkAreaInt[0]=1;
			return;
		}
		//所持していない素材の場合
		if (wMotoID2b<=-1){
			short  MzcZAmds=      (short)CDB.CDB06Sozai.SozaiID.Length;
			short  wNAmd=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID2);
			short  wNnFURUI=      (short)UDB.UDB08Sozai.Bunrui[wNAmd];
			
			//素材を追加する
			for (short i=0;i<MzcZAmds;i++){
				if (CDB.CDB06Sozai.SozaiID[i]<=0){
					CDB.CDB06Sozai.SozaiID[i]=MotoID2;
					CDB.CDB06Sozai.Bunrui[i]= wNnFURUI;
					CDB.CDB06Sozai.Kosu[i]=   0;
					wMotoID2b=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID2);
					break;
				}
			}
		}
		
		//素材数の増減
		CDB.CDB06Sozai.Kosu[wMotoID2]= (short)(CDB.CDB06Sozai.Kosu[wMotoID2]-MotoID2Kosu);
		CDB.CDB06Sozai.Kosu[wMotoID2b]=(short)(CDB.CDB06Sozai.Kosu[wMotoID2b]+1);
		
		CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]-KONyu_kane;
		
		//合成成功ＥＮＤ
		UDB.wkArea.wkAreaInt[0]=0;
		// Re-sorts the save table selected by "6" after the counts change.
		CPositionSet.ManualSaveSort("6");
		
		//つくられたものを表示
		string SozaiYomi=  string.Empty;
		
		// The message is built result line first, then the source name is put in front, so it
		// reads source, line break, result.
		SozaiYomi= "【"+UDB.UDB08Sozai.KName[wNnSozaiZaiko]+"】になりました";
		
		wNnSozaiZaiko=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID1);
		SozaiYomi= "【"+UDB.UDB08Sozai.KName[wNnSozaiZaiko]+"】は"+'\n'+SozaiYomi;
		UDB.wkArea.wkAreaStr[3]=SozaiYomi;
		GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
	}
	
	//*******************************
	//素材をGPで分解
	//*******************************
	void ItemSozaiBukai(string optStr){
		// Reverses ItemSozaiGouse: one source unit becomes MotoID2Kosu result units, and the fee
		// is the source material's Kakaku. The same three wkAreaStr lists are read at FocusID, and
		// the codes have the same meanings.
		UDB.wkArea.wkAreaStr[3]=string.Empty;	//[3]の作られたものを表示
		
		//コマンド内容を取得する
		string[]  CommandStr=    optStr.Split(',');
		string[]  wSozaiIDKosu0= UDB.wkArea.wkAreaStr[0].Split(',');
		string[]  wSozaiIDKosu1= UDB.wkArea.wkAreaStr[1].Split(',');
		string[]  wSozaiIDKosu2= UDB.wkArea.wkAreaStr[2].Split(',');
		
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†人物ID
		short     PosIndex=   (short)  System.Array.IndexOf (CDB.CDB01PC.ID,PosID);	//ポジションのIndexへ変換
		int       ALLMoney=   CDB.CDB01PC.GP[PosIndex];
		short     FocusID=    System.Int16.Parse(CommandStr[1]);	//†素材カーソル
		
		short     MotoID1=    short.Parse(wSozaiIDKosu0[FocusID]);	//元の素材ID
		short     wMotoID2=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID1);
		
		short     MotoID2=    short.Parse(wSozaiIDKosu1[FocusID]);	//分解後の素材ID
		short     wMotoID2b=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID2);
		
		short     MotoID2Kosu=short.Parse(wSozaiIDKosu2[FocusID]);//分解後の素材個数
		
		//0 　分解成功
		//1 　所持金不足
		//2 　所持上限
		//3 　分解先なし
		//4 　素材数不足
		
		if (MotoID2==-1){
			UDB.wkArea.wkAreaInt[0]=3;
			return;
		}
		
		// At least one source unit must be held, otherwise code 4.
		if (CDB.CDB06Sozai.Kosu[wMotoID2]<1){
			UDB.wkArea.wkAreaInt[0]=4;
			return;
		}
		// A held result material is refused when the sum would pass 999. For example, 995 held
		// plus 5 yielded is 1000, which gives code 2.
		if (wMotoID2b>=0){	//999を超える為、制御
			if (CDB.CDB06Sozai.Kosu[wMotoID2b]+MotoID2Kosu>999){
				UDB.wkArea.wkAreaInt[0]=2;
				return;
			}
		}
		
		short     wNnSozaiZaiko=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID1);
		int       KONyu_kane= UDB.UDB08Sozai.Kakaku[wNnSozaiZaiko];
		if (KONyu_kane>ALLMoney){
			UDB.wkArea.wkAreaInt[0]=1;
			return;
		}
		//所持していない素材の場合
		if (wMotoID2b<=-1){
			short  MzcZAmds=      (short)CDB.CDB06Sozai.SozaiID.Length;
			short  wNAmd=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID2);
			short  wNnFURUI=      (short)UDB.UDB08Sozai.Bunrui[wNAmd];
			
			//素材を追加する
			for (short i=0;i<MzcZAmds;i++){
				if (CDB.CDB06Sozai.SozaiID[i]<=0){
					CDB.CDB06Sozai.SozaiID[i]=MotoID2;
					CDB.CDB06Sozai.Bunrui[i]= wNnFURUI;
					CDB.CDB06Sozai.Kosu[i]=   0;
					wMotoID2b=(short)System.Array.IndexOf (CDB.CDB06Sozai.SozaiID,MotoID2);
					break;
				}
			}
		}
		
		//素材数の増減
		CDB.CDB06Sozai.Kosu[wMotoID2]=  (short)(CDB.CDB06Sozai.Kosu[wMotoID2]-1);
		CDB.CDB06Sozai.Kosu[wMotoID2b]= (short)(CDB.CDB06Sozai.Kosu[wMotoID2b]+MotoID2Kosu);
		CDB.CDB01PC.GP[PosIndex]=	CDB.CDB01PC.GP[PosIndex]-KONyu_kane;
		
		//分解成功ＥＮＤ
		UDB.wkArea.wkAreaInt[0]=0;
		// The count is clamped to 999 after adding. This limits a result that was newly added,
		// since the 999 check above ran only for materials already held.
		if (CDB.CDB06Sozai.Kosu[wMotoID2b]>999){
			CDB.CDB06Sozai.Kosu[wMotoID2b]=999;
		}
		CPositionSet.ManualSaveSort("6");
		
		//つくられたものを表示
		string SozaiYomi=  string.Empty;
		
		// The message names the source on the first line and the result material on the second,
		// reusing wNnSozaiZaiko for both lookups.
		SozaiYomi= "【"+UDB.UDB08Sozai.KName[wNnSozaiZaiko]+"】は"+'\n';
		wNnSozaiZaiko=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,MotoID2);
		SozaiYomi= SozaiYomi+"【"+UDB.UDB08Sozai.KName[wNnSozaiZaiko]+"】になりました";
		UDB.wkArea.wkAreaStr[3]=SozaiYomi;
		GameObject.Find ("SEPlayer").SendMessage ("SE27Play");
	}
	
	//*******************************
	//アイテム価格算出
	//*******************************
	int ItemPrice(string optStr){
		// optStr is "itemID,kind". The ID's thousand range selects the master Kakaku. Kinds 1
		// (sale), 2 (appraisal) and 3 (enhancement) halve it with integer division, so 301 becomes
		// 150. Kind 0, kind 4 and any other kind give the full price. IDs outside 2000–6999 price
		// at 0.
		string[] CommandStr=optStr.Split(',');
		short CItemID=      System.Int16.Parse(CommandStr[0]);	//†アイテムID
		short ZeroReval=    System.Int16.Parse(CommandStr[1]);	//†価格区分
		
		short wKBNkubun=0;		//種別による指定
		short HaveIndex=0;		//マスターのIndex
		int   wRecordPrice=0;	//価格
		
		//データの取得先の判別制御
		if (CItemID>=2000 && CItemID<=2999){
			wKBNkubun=1;
		}
		if (CItemID>=3000 && CItemID<=3999){
			wKBNkubun=2;
		}
		if (CItemID>=4000 && CItemID<=4999){
			wKBNkubun=3;
		}
		if (CItemID>=5000 && CItemID<=5999){
			wKBNkubun=4;
		}
		if (CItemID>=6000 && CItemID<=6999){
			wKBNkubun=5;
		}
		
		if (wKBNkubun==1){
			HaveIndex=(short)System.Array.IndexOf (UDB.UDB06Buki.ID,CItemID);
			wRecordPrice=UDB.UDB06Buki.Kakaku[HaveIndex];
		}
		if (wKBNkubun==2){
			HaveIndex=(short)System.Array.IndexOf (UDB.UDB07Bougu.ID,CItemID);
			wRecordPrice=UDB.UDB07Bougu.Kakaku[HaveIndex];
		}
		if (wKBNkubun==3){
			HaveIndex=(short)System.Array.IndexOf (UDB.UDB08Sozai.ID,CItemID);
			wRecordPrice=UDB.UDB08Sozai.Kakaku[HaveIndex];
		}
		if (wKBNkubun==4){
			HaveIndex=(short)System.Array.IndexOf (UDB.UDB09Jumonsyo.ID,CItemID);
			wRecordPrice=UDB.UDB09Jumonsyo.Kakaku[HaveIndex];
		}
		if (wKBNkubun==5){
			HaveIndex=(short)System.Array.IndexOf (UDB.UDB10Item.ID,CItemID);
			wRecordPrice=UDB.UDB10Item.Kakaku[HaveIndex];
		}
		//売却価格は半額
		if (ZeroReval==1){
			wRecordPrice=wRecordPrice/2;
		}
		
		//鑑定料は半額
		if (ZeroReval==2){
			wRecordPrice=wRecordPrice/2;
		}
		
		//強化費用は半額
		if (ZeroReval==3){
			wRecordPrice=wRecordPrice/2;
		}
		
		// The price is also written to wkAreaInt[0], so any caller that calls this after setting
		// its own result code loses that code.
		UDB.wkArea.wkAreaInt[0]=wRecordPrice;
		return wRecordPrice;
	}
	
	//*******************************
	//アイテム破壊
	//*******************************
	void ItemBreak(short wSJIx){
		// Turns an inventory row in place into item 6001. It zeroes the appraisal, equip, growth,
		// combat, stat, attribute and DwDex/DwQui columns and clears UseName. The owner ID and
		// slot are left alone, so the broken item stays in the same slot.
		CDB.CDB02SyojiItem.ItemID[wSJIx]=	6001;
		CDB.CDB02SyojiItem.Siki[wSJIx]=	0;
		CDB.CDB02SyojiItem.Soubi[wSJIx]=	0;
		CDB.CDB02SyojiItem.SeiMax[wSJIx]=	0;
		CDB.CDB02SyojiItem.SeiNow[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.Dageki[wSJIx]=	0;
		CDB.CDB02SyojiItem.Meityu[wSJIx]=	0;
		CDB.CDB02SyojiItem.Bougo[wSJIx]=	0;
		CDB.CDB02SyojiItem.Kaihi[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdPow[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdDex[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.AdQui[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdDur[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdVit[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdInt[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdMap[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdFai[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.AdSpp[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdMen[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdLuc[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdMana[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdHono[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdKoor[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.AdKaze[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdKami[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdDait[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdSeik[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdYami[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdSuim[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.AdTinm[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdKyof[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdDoku[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdMahi[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdSeki[wSJIx]=	0;
		CDB.CDB02SyojiItem.AdSoku[wSJIx]=	0;
		
		CDB.CDB02SyojiItem.DwDex[wSJIx]=	0;
		CDB.CDB02SyojiItem.DwQui[wSJIx]=	0;
		CDB.CDB02SyojiItem.UseName[wSJIx]=	string.Empty;
		
	}
	
	//*******************************
	//アイテム見出し作成
	//*******************************
	void ItemMidashiCre(string optStr){
		// optStr is "PosID,itemID". HaveItem1 is called with -1 as owner, and fields 7, 5 and 6
		// supply name, price and a trimmed note. Weapons and armor add the first field of the
		// equip check, spellbooks add the learn check, and other items add neither. Material IDs
		// leave both texts empty.
		string[]  CommandStr=    optStr.Split(',');
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†データを表示する人ＰＯＳ
		short     SItemID=    System.Int16.Parse(CommandStr[1]);	//†アイテムＩＤ
		
		string    ItemMidashi=        string.Empty;
		string    ItemMidashiList=    string.Empty;
		
		//武器・防具
		if (SItemID>=2000 && SItemID<=3999){
			string[] StrtoItemMini=	CKansu.HaveItem1(-1,SItemID).Split(',');
			string[] StrtoSoubiKKaku=CKansu2.KakuninSoubi(PosID,SItemID).Split(',');
			
			ItemMidashi=        "【"+      StrtoItemMini[7]+"】";
			ItemMidashiList=    "価格:"+   StrtoItemMini[5]+'\n'
							   +"["+
							   		StrtoSoubiKKaku[0]+
							   	"]"
							   +"["+
							   		StrtoItemMini[6].Trim()+
							   	"]"
			;
		}
		//呪文書
		if (SItemID>=5000 && SItemID<=5999){
			string[] StrtoItemMini=	CKansu.HaveItem1(-1,SItemID).Split(',');
			string StrtoSyutokuKaku=CKansu2.KakuninSyutoku(PosID,SItemID);
			
			ItemMidashi=        "【"+      StrtoItemMini[7]+"】";
			ItemMidashiList=    "価格:"+   StrtoItemMini[5]+'\n'
							   +"["+
							   		StrtoSyutokuKaku+
							   	"]"
							   +"["+
							   		StrtoItemMini[6].Trim()+
							   	"]";
		}
		//その他
		if (SItemID>=6000 && SItemID<=6999){
			string[] StrtoItemMini=	CKansu.HaveItem1(-1,SItemID).Split(',');
			
			ItemMidashi=        "【"+      StrtoItemMini[7]+"】";
			ItemMidashiList=    "価格:"+   StrtoItemMini[5]+'\n'
							   +"["+
							   		StrtoItemMini[6].Trim()+
							   	"]";
		}
		// Both header texts are always written, so an ID in no branch clears whatever IEda01 and
		// IEda02 showed before.
		GameObject.Find("IEda01").GetComponent<GUIText>().text=ItemMidashi;
		GameObject.Find("IEda02").GetComponent<GUIText>().text=ItemMidashiList;
	}

	//*******************************
	//アイテム見出し作成★武器防具強化用
	//*******************************

	void ItemMidashiCreKyk(string optStr){
		// optStr is "PosID,slot,enhanceItem". Non-weapon, non-armor IDs return without touching
		// the display. ItemC first holds the master index for SeiHson and is then reused for the
		// inventory row.
		short DSIimax=      (short)CDB.CDB02SyojiItem.ID.Length;
		
		string[]  CommandStr=    optStr.Split(',');
		short     wIDPosi=    System.Int16.Parse(CommandStr[0]);
		short     wbIDPosi=   System.Int16.Parse(CommandStr[1]);
		short     wKouID=     System.Int16.Parse(CommandStr[2]);
		
		string[]  StrtoItemMini=	CKansu.HaveItem1(wIDPosi,wbIDPosi).Split(',');
		short     ItemB=    System.Int16.Parse(StrtoItemMini[0]);
		short     ItemC=              0;
		short     KOUKA_Now=  0;
		short     KOUKA_Max=  0;
		short     wKOSuu=     0;
		short     wNajSziKosu=0;
		string    GKName=     string.Empty;
		string    GKouMei=    string.Empty;
		
		if (ItemB<=1999 || ItemB>=4000){
			return;
		}
		
		if (ItemB>=2000 && ItemB<=2999){
			ItemC= (short)System.Array.IndexOf (UDB.UDB06Buki.ID,ItemB);
			wKOSuu=     (short)UDB.UDB06Buki.SeiHson[ItemC];
			wNajSziKosu=11;
		}
		if (ItemB>=3000 && ItemB<=3999){
			ItemC= (short)System.Array.IndexOf (UDB.UDB07Bougu.ID,ItemB);
			wKOSuu=     (short)UDB.UDB07Bougu.SeiHson[ItemC];
			wNajSziKosu=12;
		}
		
		//強化するアイテムの所持品Indexを取得
		for (short i=0;i<DSIimax;i++){
			if (CDB.CDB02SyojiItem.ID[i]==wIDPosi && CDB.CDB02SyojiItem.Pos[i]==wbIDPosi){
				ItemC=i;
				break;
			}
		}
		
		KOUKA_Now=  CDB.CDB02SyojiItem.SeiNow[ItemC];
		KOUKA_Max=  CDB.CDB02SyojiItem.SeiMax[ItemC];
		
		// The first line shows the enhancement item name and its kind-3 price, half the master
		// price. That call also leaves the price in wkAreaInt[0].
		GKouMei=     GKouMei+"･"+ CKansu.HojoMeisyo(wNajSziKosu,wKouID)
					 +" ["+
					 ItemPrice(ItemB+",3")+  "Ｇ]";
					 
		GKName=GKName+"強化回数:"+KOUKA_Now+"(Max:"+KOUKA_Max+")回"+'\n';
		// KDBRateSW 1 appends the break chance as a failure percentage, and 0 appends only a
		// full-width space.
		if (KDB.KDBRateSW==1){
			GKName=     GKName+"　失敗率:"+wKOSuu+"％";
		}
		if (KDB.KDBRateSW==0){
			GKName=     GKName+"　";
		}
		
		//TextArea1の中身
		GameObject.Find("IEda01").GetComponent<GUIText>().text=GKouMei;
		//TextArea2の中身
		GameObject.Find("IEda02").GetComponent<GUIText>().text=GKName;
		
	}
	
	//*******************************
	//アイテム見出し作成★武器防具生成用
	//*******************************
	void ItemMidashiCreSei(short BSeiID){
		// BSeiID is an item ID. Its thousand range picks the master table and a kind code from 11
		// to 15, matching the codes ItemSeisei uses.
		short ItemNoID=     0;
		short GetSziID=     0;
		string GetSziName=  string.Empty;
		string EditSHK=     string.Empty;	//価額
		string EditARL=     string.Empty;	//破損
		
		if (BSeiID>=2000 && BSeiID<=2999){
			GetSziID=   (short)System.Array.IndexOf (UDB.UDB06Buki.ID,BSeiID);
			ItemNoID=   11;
		}
		if (BSeiID>=3000 && BSeiID<=3999){
			GetSziID=   (short)System.Array.IndexOf (UDB.UDB07Bougu.ID,BSeiID);
			ItemNoID=   12;
		}
		if (BSeiID>=4000 && BSeiID<=4999){
			GetSziID=   (short)System.Array.IndexOf (UDB.UDB08Sozai.ID,BSeiID);
			ItemNoID=   13;
		}
		if (BSeiID>=5000 && BSeiID<=5999){
			GetSziID=   (short)System.Array.IndexOf (UDB.UDB09Jumonsyo.ID,BSeiID);
			ItemNoID=   14;
		}
		if (BSeiID>=6000 && BSeiID<=6999){
			GetSziID=   (short)System.Array.IndexOf (UDB.UDB10Item.ID,BSeiID);
			ItemNoID=   15;
		}
		
		//在庫にないアイテムはFName、あるアイテムはKName
		short wArrayID=(short)System.Array.IndexOf (CDB.CDB10Zaiko.ItemID,BSeiID);
		if (wArrayID==-1 && ItemNoID==11){
			GetSziName="【"+UDB.UDB06Buki.FName[GetSziID]+"】";
		}
		if (wArrayID==-1 && ItemNoID==12){
			GetSziName="【"+UDB.UDB07Bougu.FName[GetSziID]+"】";
		}
		if (wArrayID==-1 && ItemNoID==13){
			GetSziName="【"+UDB.UDB08Sozai.FName[GetSziID]+"】";
		}
		if (wArrayID==-1 && ItemNoID==14){
			GetSziName="【"+UDB.UDB09Jumonsyo.FName[GetSziID]+"】";
		}
		if (wArrayID==-1 && ItemNoID==15){
			GetSziName="【"+UDB.UDB10Item.FName[GetSziID]+"】";
		}
		if (wArrayID>=0 && ItemNoID==11){
			GetSziName="【"+UDB.UDB06Buki.KName[GetSziID]+"】";
		}
		if (wArrayID>=0 && ItemNoID==12){
			GetSziName="【"+UDB.UDB07Bougu.KName[GetSziID]+"】";
		}
		if (wArrayID>=0 && ItemNoID==13){
			GetSziName="【"+UDB.UDB08Sozai.KName[GetSziID]+"】";
		}
		if (wArrayID>=0 && ItemNoID==14){
			GetSziName="【"+UDB.UDB09Jumonsyo.KName[GetSziID]+"】";
		}
		if (wArrayID>=0 && ItemNoID==15){
			GetSziName="【"+UDB.UDB10Item.KName[GetSziID]+"】";
		}
		
		// Break chances match ItemSeisei: SeiHson for weapons and armor, 0 for materials, and 10
		// for spellbooks and other items.
		short wHason=0;		//破損値
		short SziNowA=  0;	//価額の文字数
		short SziNowA2= 0;	//破損値の文字数
		
		//破損率
		if (ItemNoID==11){
			wHason= (short)UDB.UDB06Buki.SeiHson[GetSziID];
		}
		if (ItemNoID==12){
			wHason= (short)UDB.UDB07Bougu.SeiHson[GetSziID];
		}
		if (ItemNoID==13){
			wHason= 0;
		}
		if (ItemNoID>=14){
			wHason= 10;
		}
		
		// Kind 4 gives the full price, the same amount ItemSeisei charges.
		EditSHK=    string.Empty+ItemPrice(BSeiID+",4");
		EditARL=    string.Empty+wHason;

		SziNowA=    (short)EditSHK.Length;
		SziNowA2=    (short)EditARL.Length;
		
		//文字数を揃える
		if (SziNowA>=SziNowA2){
			short DSIimax=(short)(SziNowA-SziNowA2);
			if (DSIimax==1){
				EditARL=" "+EditARL;
			}
			if (DSIimax==2){
				EditARL="  "+EditARL;
			}
			if (DSIimax==3){
				EditARL="   "+EditARL;
			}
			if (DSIimax==4){
				EditARL="    "+EditARL;
			}
			if (DSIimax==5){
				EditARL="     "+EditARL;
			}
			if (DSIimax==6){
				EditARL="      "+EditARL;
			}
			if (DSIimax==7){
				EditARL="       "+EditARL;
			}
			if (DSIimax==8){
				EditARL="        "+EditARL;
			}
		}
		if (SziNowA<SziNowA2){
			short DSimax=(short)(SziNowA2-SziNowA);
			if (DSimax==1){
				EditSHK=" "+EditSHK;
			}
			if (DSimax==2){
				EditSHK="  "+EditSHK;
			}
			if (DSimax==3){
				EditSHK="   "+EditSHK;
			}
		}
		// KDBRateSW 1 labels the price and shows the break chance line. KDBRateSW 0 uses the
		// production cost label and replaces the break line with a full-width space.
		if (KDB.KDBRateSW==1){
			EditSHK="[　価格: "+EditSHK+"Ｇ]";
		}
		if (KDB.KDBRateSW==0){
			EditSHK="[生成費用: "+EditSHK+"Ｇ]";
		}
		
		//明細1
		if (KDB.KDBRateSW==1){
			EditARL="[破損率: "+EditARL+"％]";
		}
		if (KDB.KDBRateSW==0){
			EditARL="　";
		}
		
		GameObject.Find("IEda01").GetComponent<GUIText>().text=GetSziName.Trim();
		GameObject.Find("IEda02").GetComponent<GUIText>().text= 
		EditSHK
		+'\n'+
		EditARL
		;
		
	}
	
	//*******************************
	//生成可能性上限チェック
	//*******************************
	void SeiseiKanouNandoGet(){
		//在庫品の識別難度の最大値に補正値を加え、ワークに格納
		
		short SBGNRAlpha=0;
		// Finds the highest Sikibet among stocked weapons, armor, materials and spellbooks with a
		// count above 0, adds an offset of -2 to +3, caps the total at 90, and writes it to
		// wkAreaInt[0]. Other items (6000s) have no branch, so they add 0.
		short KHeavy=0;
		short DSiMax=        (short)CDB.CDB10Zaiko.ItemID.Length;
		// UnityEngine.Random's seed is set from CDB51ETC.SW[0]*100 plus SW[1]/10000 with integer
		// division. For example, SW[0]=3 and SW[1]=25000 give seed 302.
		int tanVal=CDB.CDB51ETC.SW[0]*100+(CDB.CDB51ETC.SW[1]/10000);
		UnityEngine.Random.seed =tanVal;
		
		//補正値は-2～+3
		SBGNRAlpha=    (short)(CRan.CreDice(1,6)-3);
		
		for (short i=0;i<DSiMax;i++){
			short it=  CDB.CDB10Zaiko.ItemID[i];	//†アイテムID
			short zai=CDB.CDB10Zaiko.Zai[i];	//†在庫
			short jub=0;
			short jya=0;
			
			// Stops at the first empty stock slot and skips stocked items whose count is 0 or
			// less.
			if (it<=0){
				break;
			}
			
			//もし在庫＝0なら何もせず次のループへ行く
			if (zai<=0){
				continue;
			}
			
			if (it>=2000 && it<=2999){
				jub=   (short)System.Array.IndexOf (UDB.UDB06Buki.ID,it);
				jya=(short)UDB.UDB06Buki.Sikibet[jub];
			}
			
			if (it>=3000 && it<=3999){
				jub=   (short)System.Array.IndexOf (UDB.UDB07Bougu.ID,it);
				jya=(short)UDB.UDB07Bougu.Sikibet[jub];
			}
			
			if (it>=4000 && it<=4999){
				jub=   (short)System.Array.IndexOf (UDB.UDB08Sozai.ID,it);
				jya=(short)UDB.UDB08Sozai.Sikibet[jub];
			}
			
			if (it>=5000 && it<=5999){
				jub=   (short)System.Array.IndexOf (UDB.UDB09Jumonsyo.ID,it);
				jya=(short)UDB.UDB09Jumonsyo.Sikibet[jub];
			}
			
			if (KHeavy<jya){
				KHeavy=jya;
			}
		}
		// Only an upper cap applies. Empty stock leaves the offset alone, -2 to +3, and a top
		// Sikibet of 88 plus 3 is capped to 90.
		UDB.wkArea.wkAreaInt[0]=SBGNRAlpha+KHeavy;
		if (UDB.wkArea.wkAreaInt[0]>=90){
			UDB.wkArea.wkAreaInt[0]=90;
		}
	}
	
	//*******************************
	//手持ちアイテム表示
	//*******************************
	void SyojiDisplay(string optStr){
		// optStr is "PosID,mode". Builds three header lines (name, level and age; race, class and
		// alignment; GP) and writes them to the GSeAt, GSeBf or GSeA text sets for modes 3, 2 and
		// 1. Mode 1 also sets two command labels and fills the ten inventory slots.
		string[]  CommandStr=    optStr.Split(',');
		short     SyojiKBN=   System.Int16.Parse(CommandStr[1]);	//表示区分
		short     PosID=      System.Int16.Parse(CommandStr[0]);	//†データを表示する人ＰＯＳ
		short     iPosID=     (short)System.Array.IndexOf (CDB.CDB01PC.ID,PosID);	//ポジションのIndexへ変換
		
		// The digit count of the age picks the trailing padding, more spaces for fewer digits, so
		// the header keeps a similar width for ages of 1 to 4 digits.
		short Age=			   (short)(string.Empty+CDB.CDB01PC.Age[iPosID]).Length;
		short SzkPosition=     (short)System.Array.IndexOf (UDB.UDB01Szk.ID,CDB.CDB01PC.SzkCD[iPosID]);
		short ClassPosition=   (short)System.Array.IndexOf (UDB.UDB02Class.ID,CDB.CDB01PC.ClsCD[iPosID]);
		// The parity of SzkCD picks the label: odd gives the male label and even the female label.
		short SzkSEXKBN=       (short)(CDB.CDB01PC.SzkCD[iPosID]%2);
		
		string ItemMidashiFrame1=   string.Empty;
		string ItemMidashiFrame2=   string.Empty;
		string ItemMidashiFrame3=   string.Empty;
		
		// Each field is padded with full-width spaces and cut with Substring to a fixed width (15,
		// 11, 16). Longer names are cut off, and the padding keeps the string long enough to cut.
		ItemMidashiFrame1+=("　名前："+CDB.CDB01PC.Name[iPosID]+
			"　　　　　　　　　　").Substring(0,15);
		
		ItemMidashiFrame1+=("Ｌｖ："+CMoji.HenMoji((string.Empty+CDB.CDB01PC.Lv[iPosID]))+"　　　　　　　　　").Substring(0,11);
		ItemMidashiFrame1+="年齢："+CDB.CDB01PC.Age[iPosID]+"歳";
		if (Age==1){
			ItemMidashiFrame1+="   　　　";
		}
		if (Age==2){
			ItemMidashiFrame1+="  　　　";
		}
		if (Age==3){
			ItemMidashiFrame1+=" 　　　";
		}
		if (Age==4){
			ItemMidashiFrame1+="　　　";
		}
		
		if (SzkSEXKBN==1){
			ItemMidashiFrame2+=("　種族："+UDB.UDB01Szk.KName[SzkPosition]+"(男)　　　　　　　　　　　　　　").Substring(0,16);
		}
		if (SzkSEXKBN==0){
			ItemMidashiFrame2+=("　種族："+UDB.UDB01Szk.KName[SzkPosition]+"(女)　　　　　　　　　　　　　　").Substring(0,16);
		}
		
		ItemMidashiFrame2+=("職業："+UDB.UDB02Class.KName[ClassPosition]+"　　　　　　　　　").Substring(0,11);
		// Alignment values 1, 2 and 3 add fixed-width labels. Any other value adds no alignment
		// text.
		if (CDB.CDB01PC.Seikak[iPosID]==1){
			ItemMidashiFrame2+="性格：善　　";
		}
		if (CDB.CDB01PC.Seikak[iPosID]==2){
			ItemMidashiFrame2+="性格：中立　";
		}
		if (CDB.CDB01PC.Seikak[iPosID]==3){
			ItemMidashiFrame2+="性格：悪　　";
		}
		
		ItemMidashiFrame3+="　所持金： "+CDB.CDB01PC.GP[iPosID]+"Ｇ";
		
		if (SyojiKBN==3){
			GameObject.Find("GSeAt1").GetComponent<GUIText>().text=ItemMidashiFrame1;
			GameObject.Find("GSeAt2").GetComponent<GUIText>().text=ItemMidashiFrame2;
			GameObject.Find("GSeAt3").GetComponent<GUIText>().text=ItemMidashiFrame3;
		}
		
		if (SyojiKBN==2){
			GameObject.Find("GSeBf1").GetComponent<GUIText>().text=ItemMidashiFrame1;
			GameObject.Find("GSeBf2").GetComponent<GUIText>().text=ItemMidashiFrame2;
			GameObject.Find("GSeBf3").GetComponent<GUIText>().text=ItemMidashiFrame3;
		}
		
		if (SyojiKBN==1){
			GameObject.Find("GSeA01").GetComponent<GUIText>().text=ItemMidashiFrame1;
			GameObject.Find("GSeA02").GetComponent<GUIText>().text=ItemMidashiFrame2;
			GameObject.Find("GSeA03").GetComponent<GUIText>().text=ItemMidashiFrame3;
			GameObject.Find("GSeC01").GetComponent<GUIText>().text="表示変更";
			GameObject.Find("GSeC02").GetComponent<GUIText>().text="ひとつ戻る";
			//所持品1～10
			string[] GObjName=new string[]{
				"GSeB01","GSeB02","GSeB03","GSeB04","GSeB05","GSeB06","GSeB07","GSeB08","GSeB09","GSeB10"
			};
			
			// Slots 1 to 10 map to GSeB01 through GSeB10. When a slot holds an item, KDBItemSW 1
			// adds field 3 and KDBItemSW 2 adds field 4 of HaveItem1 on a second line.
			for (short i=0;i<10;i++){
				short PSD=(short)(i+1);
				string wgsName=CKansu.HaveItem0(PosID,PSD);
				
				string[] StrAfterChkName=	CKansu.HaveItem1(PosID,PSD).Split(',');
				
				if (StrAfterChkName[0]!=string.Empty && KDB.KDBItemSW==1){
					wgsName=wgsName+'\n'+StrAfterChkName[3];
				}
				
				if (StrAfterChkName[0]!=string.Empty && KDB.KDBItemSW==2){
					wgsName=wgsName+'\n'+StrAfterChkName[4];
				}
				
				GameObject.Find(GObjName[i]).GetComponent<GUIText>().text=wgsName;
				
				// Field 1 set to "0" colors the slot with KDB.Iro[5] as unappraised, and "1" uses
				// KDB.Iro[0]. Empty slots keep their previous color.
				if (StrAfterChkName[0]!=string.Empty && StrAfterChkName[1]=="0"){
					//未鑑定
					GameObject.Find(GObjName[i]).GetComponent<GUIText>().material.color=(Color)KDB.Iro[5];
				}
				
				if (StrAfterChkName[0]!=string.Empty && StrAfterChkName[1]=="1"){
					//鑑定済
					GameObject.Find(GObjName[i]).GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
				}
			}
		}
	}
}
