/*
 * Fills the item status panel with the details of one item. StatusItemSet parses a "Hi,ItIDa,Pos"
 * string, places every border, text label and key image, and then finds the item's row. Hi picks
 * the master table: weapons 0–2999, armor 3000–3999, materials 4000–4999, scrolls 5000–5999, other
 * items 6000–6999. ItIDa picks whether per-instance values from the held table CDB02SyojiItem or
 * the stored table CDB12Souko are added to the master numbers. Columns line up because the digit
 * count of each number decides how many half-width spaces go around it. Layout always runs first,
 * and an Hi outside all five ranges leaves every label's text as it was.
 */
using UnityEngine;
// ステータス用アイテム・スクリプト
public partial class CStatusItem : MonoBehaviour {
/// <summary>
/// Expects three comma-separated integers: item number, source code and position. ItIDa 0 or more
/// means a held item, searched by ID and Pos. ItIDa -1 means an equipped item located through
/// CDB10Zaiko, and -2 means a stored item located through CDB12Souko. The method returns nothing
/// and writes its result straight into scene GUIText components found by name, so every label named
/// below must exist in the loaded scene.
/// </summary>
void StatusItemSet(string ItIDEtc){
	// Indexing a one-character string gives the char ',', so this calls the Split overload that
	// takes separator characters. A string with fewer than three fields makes the next three
	// indexings throw IndexOutOfRangeException.
	string[] ItIDEtcs=ItIDEtc.Split(","[0]);
	string[] BunruiNahen;
	string ItemName="",SpaceOnly="";
	// These are scratch variables shared across every branch below. ItemName and SpaceOnly are
	// rebuilt many times per label. klng always holds the character count of a number's decimal
	// text, minus sign included, and that count selects the padding. jj and jjj are loop counters
	// reused by several searches.
	short Hi=0,ItIDa=0,Pos=0,cnt=0,jj=0,jjj=0,klng=0;
	// short.Parse throws FormatException on text that is not an integer and OverflowException
	// outside -32768..32767. The parse therefore fails before any label is touched when the input
	// is malformed.
	Hi=short.Parse(ItIDEtcs[0]);
	ItIDa=short.Parse(ItIDEtcs[1]);
	Pos=short.Parse(ItIDEtcs[2]);
	// -1 marks "no row found". Every held or stored branch below indexes per-instance arrays with
	// j1, so the caller must pass an ItIDa/Pos pair that matches an existing row.
	short j1=-1;
	// Row count of the held-item table, read once and used as the bound of the linear search
	// below.
	short jdb=(short)CDB.CDB02SyojiItem.ID.Length;

	// The category string for Hi is split on commas. Element 0 is shown in the title bracket and
	// element 1 after the equip-part label. Element 1 is later reused as a scratch padding buffer,
	// so the equip-part line must keep being built before the use-effect block overwrites it.
	BunruiNahen=CKansu.ItemBunrui(Hi).Split(","[0]);

	//枠線（ステータス欄）を左へ３００の位置にあるはずであるが、ステータスアイテムのフォント座標が原点なので
	GameObject.Find("BorderItemStatus").transform.position=new Vector3(0,0,-100);
	//枠線（アイテムタイトル欄）をbarShohinTitleの直前のため-100から-101へ変更する
	GameObject.Find("BorderItemTitle").transform.position=new Vector3(0,295,-101);
	//フォント座標を変更する
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui000iTitle"),Gtp000);
	// Each call pairs one label, found by its object name, with the Gtp value whose number
	// matches. GameObject.Find returns null when no active object has that name, so renaming a
	// scene object needs the string here changed too. The 0xx group is the top info rows, 1xx the
	// weapon stat column, 2xx–5xx the class/sex/race/alignment flags, 6xx the bonus and attribute
	// column, and 7xx the combat values and price.
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui001iName"),Gtp001);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui002iBui"),Gtp002);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui003iSya"),Gtp003);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui004iCom"),Gtp004);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui005iKais"),Gtp005);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui006iHist"),Gtp006);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui007iHPup"),Gtp007);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui008iJubk"),Gtp008);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui009iSiki"),Gtp009);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui010iUse"),Gtp010);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui011iSP"),Gtp011);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui012iEtc"),Gtp012);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui101iParTitle"),Gtp101);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui102iPow"),Gtp102);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui103iDex"),Gtp103);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui104iQui"),Gtp104);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui105iDur"),Gtp105);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui106iVit"),Gtp106);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui107iInt"),Gtp107);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui108iMap"),Gtp108);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui109iFai"),Gtp109);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui110iSpp"),Gtp110);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui111iMen"),Gtp111);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui112iLuc"),Gtp112);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui201iClsTitle"),Gtp201);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui202iWar"),Gtp202);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui203iMag"),Gtp203);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui204iPri"),Gtp204);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui205iSha"),Gtp205);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui206iThi"),Gtp206);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui207iArc"),Gtp207);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui208iMon"),Gtp208);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui209iBis"),Gtp209);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui210iSag"),Gtp210);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui211iFen"),Gtp211);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui212iPal"),Gtp212);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui213iSam"),Gtp213);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui214iNin"),Gtp214);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui301iSex"),Gtp301);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui302iMale"),Gtp302);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui303iFemale"),Gtp303);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui401iSzkTitle"),Gtp401);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui402iHum"),Gtp402);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui403iElf"),Gtp403);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui404iHel"),Gtp404);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui405iDel"),Gtp405);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui406iDwf"),Gtp406);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui407iGnm"),Gtp407);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui408iLil"),Gtp408);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui409iWbt"),Gtp409);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui410iFae"),Gtp410);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui411iLmn"),Gtp411);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui501iAraTitle"),Gtp501);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui502iGod"),Gtp502);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui503iNut"),Gtp503);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui504iEvl"),Gtp504);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui601iParTitle"),Gtp601);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui602iPow"),Gtp602);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui603iDex"),Gtp603);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui604iQui"),Gtp604);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui605iDur"),Gtp605);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui606iVit"),Gtp606);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui607iInt"),Gtp607);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui608iMap"),Gtp608);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui609iFai"),Gtp609);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui610iSpp"),Gtp610);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui611iMen"),Gtp611);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui612iLuc"),Gtp612);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui613iZok"),Gtp613);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui614iZok"),Gtp614);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui615iZok"),Gtp615);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui616iZok"),Gtp616);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui617iZok"),Gtp617);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui618iZok"),Gtp618);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui619iZok"),Gtp619);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui620iZok"),Gtp620);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui621iZok"),Gtp621);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui622iZok"),Gtp622);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui623iZok"),Gtp623);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui624iZok"),Gtp624);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui625iZok"),Gtp625);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui626iZok"),Gtp626);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui627iZok"),Gtp627);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui701iDgk"),Gtp701);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui702iMei"),Gtp702);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui703iKai"),Gtp703);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui704iBou"),Gtp704);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui705iKak"),Gtp705);
	CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui706iSei"),Gtp706);
	CPositionSet.KeyImagePositionSetting();
	//キーコマンドにステータスアイテムをのせる。15はOverWindowのプレイヤーより上位とする。
	CPositionSet.KeyImageDepth(15);
	
	//所持アイテムの場合、アイテムＩＤを探索する
	if(ItIDa>=0){
		// Linear scan for the first row whose ID equals ItIDa and whose Pos equals the parsed
		// position. The break keeps the earliest match if duplicates exist. If nothing matches, j1
		// stays -1.
		for(jj=0;jj<jdb;jj++){
			if(CDB.CDB02SyojiItem.ID[jj]==ItIDa && CDB.CDB02SyojiItem.Pos[jj]==Pos){
				j1=jj;
				break;
			}
		}
	}
	//装備アイテムの場合アイテムＩＤを探索する
	if(ItIDa==-1){
		// For equipped items Pos is looked up as a value in CDB10Zaiko.ItemID. Array.IndexOf
		// returns -1 when absent, and the cast to short keeps that -1.
		j1=(short)System.Array.IndexOf(CDB.CDB10Zaiko.ItemID,Pos);
	}
	//倉庫アイテムの場合アイテムＩＤを探索する
	if(ItIDa==-2){
		// For stored items Pos is matched against the stored table's sID column. The resulting
		// index is what every CDB12Souko[j1] read below relies on.
		j1=(short)System.Array.IndexOf(CDB.CDB12Souko.sID,Pos);
	}
	
	// Weapon branch. cnt is the row of Hi in UDB06Buki found by Array.IndexOf. Every weapon array
	// below is read at cnt, so Hi must be present in that table or the first read throws.
	if(Hi>=0 && Hi<=2999){
		//武器
		cnt=(short)System.Array.IndexOf(UDB.UDB06Buki.ID,Hi);
		// For a stored weapon a non-empty custom UseName replaces the master name and adds a
		// trailing "＃". A nonzero SeiNow is appended as a signed suffix. For example, name "A"
		// with SeiNow 3 gives "A＋3", and with SeiNow -2 the number's own minus sign gives "A-2".
		if(ItIDa==-2){
			//倉庫アイテム
			ItemName=UDB.UDB06Buki.KName[cnt];
			SpaceOnly="";
			if(CDB.CDB12Souko.UseName[j1]!=null && CDB.CDB12Souko.UseName[j1]!=""){
				ItemName=CDB.CDB12Souko.UseName[j1];
				SpaceOnly="＃";
			}
			if(CDB.CDB12Souko.SeiNow[j1]>0){
				ItemName=ItemName+"＋"+CDB.CDB12Souko.SeiNow[j1];
			}
			if(CDB.CDB12Souko.SeiNow[j1]<0){
				ItemName=ItemName+CDB.CDB12Souko.SeiNow[j1];
			}
		}
		// An equipped weapon always shows the plain master name. Held items (ItIDa 1 or more)
		// follow the stored logic with the held table instead. ItIDa 0 takes neither path here, so
		// ItemName keeps its empty starting value.
		if(ItIDa==-1){
			//装備アイテム
			ItemName=UDB.UDB06Buki.KName[cnt];
			SpaceOnly="";
		}
		else if(ItIDa>=1){
			//所持アイテム
			ItemName=UDB.UDB06Buki.KName[cnt];
			SpaceOnly="";
			if(CDB.CDB02SyojiItem.UseName[j1]!=null && CDB.CDB02SyojiItem.UseName[j1]!=""){
				ItemName=CDB.CDB02SyojiItem.UseName[j1];
				SpaceOnly="＃";
			}
			if(CDB.CDB02SyojiItem.SeiNow[j1]>0){
				ItemName=ItemName+"＋"+CDB.CDB02SyojiItem.SeiNow[j1];
			}
			if(CDB.CDB02SyojiItem.SeiNow[j1]<0){
				ItemName=ItemName+CDB.CDB02SyojiItem.SeiNow[j1];
			}
		}
		// The "＃" mark is placed after the growth suffix. A held weapon named "A" with SeiNow 2
		// and a custom name therefore becomes "【A＋2＃】（武器・" followed by category element 0 and "）".
		ItemName="【"+ItemName+SpaceOnly+"】（武器・"+BunruiNahen[0]+"）";
		// The whole title goes through CMoji.HenMoji before display. The same call is applied to
		// other composed strings below before their lengths are measured.
		ItemName=CMoji.HenMoji(ItemName);
		GameObject.Find("Gui001iName").GetComponent<GUIText>().text=ItemName;

		ItemName="装備部位："+BunruiNahen[1];
		// The converted equip-part text gets eight full-width spaces appended and is then cut to
		// exactly 8 characters. The label therefore has a fixed width whether the part name is
		// short or long, and any excess is cut off.
		ItemName=(CMoji.HenMoji(ItemName)+"　　　　　　　　").Substring(0,8);
		GameObject.Find("Gui002iBui").GetComponent<GUIText>().text=ItemName;
		
		//射程距離を文字化する
		ItemName="射程距離：S 　　";
		// Syatei 2 shows M and 3 shows L. Any other value, including 1 or 0, keeps the S text set
		// just above.
		if(UDB.UDB06Buki.Syatei[cnt]==2){
			ItemName="射程距離：M 　　";
		}
		if(UDB.UDB06Buki.Syatei[cnt]==3){
			ItemName="射程距離：L 　　";
		}
		GameObject.Find("Gui003iSya").GetComponent<GUIText>().text=ItemName;

		//攻撃回数を整形する
		klng=(short)(""+UDB.UDB06Buki.Kaisu[cnt]).Length;
		// Attack count is padded so number plus spaces is always 4 characters. For example, 3
		// becomes "3   " and 12 becomes "12  ". A count of five or more digits matches no branch,
		// and ItemName keeps the range text it held before.
		if(klng==1){
			ItemName=UDB.UDB06Buki.Kaisu[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB06Buki.Kaisu[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB06Buki.Kaisu[cnt]+" ";
		}
		if(klng==4){
			ItemName=UDB.UDB06Buki.Kaisu[cnt]+"";
		}
		GameObject.Find("Gui004iCom").GetComponent<GUIText>().text="攻撃回数："+ItemName+"　";
		//会心率を整形する
		if(KDB.KDBRateSW==1){
			// With KDBRateSW 1 the critical rate is shown as a percentage padded to 3 characters:
			// 5 becomes "5％ " and 25 becomes "25％". A value of three digits such as 100 matches
			// neither branch and reuses the attack-count text left in ItemName.
			klng=(short)(""+UDB.UDB06Buki.Kaishin[cnt]).Length;
			if(klng==1){
				ItemName=UDB.UDB06Buki.Kaishin[cnt]+"％ ";
			}
			if(klng==2){
				ItemName=UDB.UDB06Buki.Kaishin[cnt]+"％";
			}
			GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　："+ItemName+"　";
		}
		//会心率無しの場合
		if(KDB.KDBRateSW==0){
			// With KDBRateSW 0 only presence is shown. Any value of 1 or more gives 有, and zero or
			// below gives 無.
			if(UDB.UDB06Buki.Kaishin[cnt]>=1){
				GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：有　　";
			}
			if(UDB.UDB06Buki.Kaishin[cnt]<=0){
				GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：無　　";
			}
		}
		//必殺率を整形する
		if(KDB.KDBRateSW==1){
			// The instant-kill rate uses exactly the same two display modes and the same 1- or
			// 2-digit padding as the critical rate above.
			klng=(short)(""+UDB.UDB06Buki.Hisatu[cnt]).Length;
			if(klng==1){
				ItemName=UDB.UDB06Buki.Hisatu[cnt]+"％ ";
			}
			if(klng==2){
				ItemName=UDB.UDB06Buki.Hisatu[cnt]+"％";
			}
			GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　："+ItemName+"　";
		}
		//必殺率無しの場合
		if(KDB.KDBRateSW==0){
			if(UDB.UDB06Buki.Hisatu[cnt]>=1){
				GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：有　　";
			}
			if(UDB.UDB06Buki.Hisatu[cnt]<=0){
				GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：無　　";
			}
		}
		//ＨＰ回復を整形する
		if(UDB.UDB06Buki.HPKaihf[cnt]==0){
			// Zero HP recovery shows dashes. Positive values get an explicit "+" and are padded to
			// 4 characters: 5 becomes "+5  " and 120 becomes "+120".
			ItemName="ＨＰ回復：───";
		}
		if(UDB.UDB06Buki.HPKaihf[cnt]>0){
			klng=(short)(""+UDB.UDB06Buki.HPKaihf[cnt]).Length;
			if(klng==1){
				ItemName="+"+UDB.UDB06Buki.HPKaihf[cnt]+"  ";
			}
			if(klng==2){
				ItemName="+"+UDB.UDB06Buki.HPKaihf[cnt]+" ";
			}
			if(klng==3){
				ItemName="+"+UDB.UDB06Buki.HPKaihf[cnt]+"";
			}
			ItemName="ＨＰ回復："+ItemName+"　";
		}
		if(UDB.UDB06Buki.HPKaihf[cnt]<0){
			// For negative values the minus sign takes the place of "+", so the digit count
			// includes it. -5 has length 2 and gets two spaces; -50 has length 3 and gets one
			// space. Both end up the same width as the positive forms.
			klng=(short)(""+UDB.UDB06Buki.HPKaihf[cnt]).Length;
			if(klng==2){
				ItemName=UDB.UDB06Buki.HPKaihf[cnt]+"  ";
			}
			if(klng==3){
				ItemName=UDB.UDB06Buki.HPKaihf[cnt]+" ";
			}
			ItemName="ＨＰ回復："+ItemName+"　";
		}
		GameObject.Find("Gui007iHPup").GetComponent<GUIText>().text=ItemName;
		//呪縛を整形する
		ItemName="呪縛　　：なし　";
		// Any positive Jubaku value shows あり; zero or negative keeps なし.
		if(UDB.UDB06Buki.Jubaku[cnt]>0){
			ItemName="呪縛　　：あり　";
		}
		GameObject.Find("Gui008iJubk").GetComponent<GUIText>().text=ItemName;
		//識別難度を整形する
		klng=(short)(""+UDB.UDB06Buki.Sikibet[cnt]).Length;
		// Identify difficulty is padded to 4 characters like the attack count. Four or more digits
		// match no branch and leave the previous HP text in ItemName.
		if(klng==1){
			ItemName=UDB.UDB06Buki.Sikibet[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB06Buki.Sikibet[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB06Buki.Sikibet[cnt]+" ";
		}
		GameObject.Find("Gui009iSiki").GetComponent<GUIText>().text="識別難度："+ItemName+"　";
		//使用効果Ｉｄを整形する
		ItemName="使用効果：──────────　　　　　　　　　　";
		// The dashed default stays when the weapon has no use effect. SpaceOnly and BunruiNahen[1]
		// are cleared because they are about to carry the percentage and the padding for this
		// line.
		SpaceOnly="";
		BunruiNahen[1]="";
		// ActID values 0 and -1 both mean "no effect". Any other value must exist in
		// UDB05Action.ID, since jUseAct indexes ActName directly.
		if(UDB.UDB06Buki.ActID[cnt]!=0 && UDB.UDB06Buki.ActID[cnt]!=-1){
			short jUseAct=(short)System.Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB06Buki.ActID[cnt]);
			if(KDB.KDBRateSW==1){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果（";
			}
			if(KDB.KDBRateSW==0){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果　";
			}
			ItemName=CMoji.HenMoji(ItemName);
			klng=(short)ItemName.Length;
			// The full-width space run is 21 characters long. Taking 21 minus the converted label
			// length pads the label part to 21 characters; for example, a 15-character label gets
			// 6 spaces. A converted label longer than 21 characters makes Substring throw
			// ArgumentOutOfRangeException.
			BunruiNahen[1]=("　　　　　　　　　　　　　　　　　　　　　").Substring(0,21-klng);
			// The trigger percentage is written after the "（" that ended the label. It is padded
			// so that the digits, "％）" and trailing spaces together are 6 characters: 5 becomes
			// "5％）   ".
			klng=(short)(""+UDB.UDB06Buki.ActHson[cnt]).Length;
			if(klng==1){
				SpaceOnly=UDB.UDB06Buki.ActHson[cnt]+"％）   ";
			}
			if(klng==2){
				SpaceOnly=UDB.UDB06Buki.ActHson[cnt]+"％）  ";
			}
			if(klng==3){
				SpaceOnly=UDB.UDB06Buki.ActHson[cnt]+"％） ";
			}
			// In switch-0 mode the label ended with a full-width space instead of "（", and the
			// percentage is replaced by four full-width spaces so the line width stays comparable.
			if(KDB.KDBRateSW==0){
				SpaceOnly=("　　　　").ToString();
			}
		}
		GameObject.Find("Gui010iUse").GetComponent<GUIText>().text=ItemName+SpaceOnly+BunruiNahen[1];
		//ＳＰ効果Ｉｄを整形する
		ItemName="ＳＰ効果：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		// SP effects are resolved through UDB12Hojo rows whose ID is 5 and whose IDa equals the
		// weapon's SP value. The first matching row wins because of the break. With no match the
		// dashed default stays.
		if(UDB.UDB06Buki.SP[cnt]!=0 && UDB.UDB06Buki.SP[cnt]!=-1){
			for(jjj=0;jjj<UDB.UDB12Hojo.ID.Length;jjj++){
				if(UDB.UDB12Hojo.ID[jjj]==5 && UDB.UDB12Hojo.IDa[jjj]==UDB.UDB06Buki.SP[cnt]){
					if(KDB.KDBRateSW==1){
						ItemName="ＳＰ効果："+UDB.UDB12Hojo.Name[jjj]+"（";
					}
					if(KDB.KDBRateSW==0){
						ItemName="ＳＰ効果："+UDB.UDB12Hojo.Name[jjj]+"　";
					}
					ItemName=CMoji.HenMoji(ItemName);
					klng=(short)ItemName.Length;
					// Same 21-character padding rule as the use-effect line, measured after
					// CMoji.HenMoji, so the SP line lines up with the use-effect line above it.
					BunruiNahen[1]=("　　　　　　　　　　　　　　　　　　　　　").Substring(0,21-klng);
					klng=(short)(""+UDB.UDB06Buki.SPHson[cnt]).Length;
					if(klng==1){
						SpaceOnly=UDB.UDB06Buki.SPHson[cnt]+"％）   ";
					}
					if(klng==2){
						SpaceOnly=UDB.UDB06Buki.SPHson[cnt]+"％）  ";
					}
					if(klng==3){
						SpaceOnly=UDB.UDB06Buki.SPHson[cnt]+"％） ";
					}
					if(KDB.KDBRateSW==0){
						SpaceOnly=("　　　　").ToString();
					}
					break;
				}
			}
		}
		GameObject.Find("Gui011iSP").GetComponent<GUIText>().text=ItemName+SpaceOnly+BunruiNahen[1];
		//その他Ｉｄを整形する
		ItemName="その他　：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		if(UDB.UDB06Buki.EtcID[cnt]!=0 && UDB.UDB06Buki.EtcID[cnt]!=-1){
			// The "other" property uses UDB12Hojo rows with ID 6. There is no percentage here, and
			// the first match is written at once.
			for(jj=0;jj<UDB.UDB12Hojo.ID.Length;jj++){
				if(UDB.UDB12Hojo.ID[jj]==6 && UDB.UDB12Hojo.IDa[jj]==UDB.UDB06Buki.EtcID[cnt]){
					ItemName="その他　："+UDB.UDB12Hojo.Name[jj];
					ItemName=CMoji.HenMoji(ItemName);
					ItemName=ItemName+("　　　　　　　　　　　　　　　　　　　　　　　　　").ToString();
					// The converted text gets 25 full-width spaces appended and is cut to 25
					// characters, giving a fixed-width line whatever the name length.
					ItemName=ItemName.Substring(0,25);
					break;
				}
			}
		}
		GameObject.Find("Gui012iEtc").GetComponent<GUIText>().text=ItemName;
		//補正値の行頭ｐｏｗの整形
		short PowH=(short)(""+UDB.UDB06Buki.HtyPow[cnt]).Length;
		//行頭ｄｅｘの整形
		short DexH=(short)(""+UDB.UDB06Buki.HtyDex[cnt]).Length;
		// MaxH is the wider of the two digit counts, minus signs included, of HtyPow and HtyDex.
		// It sets the column width used to right-align both numbers and the zero rows below.
		short MaxH=0;
		if(PowH>DexH){
			MaxH=PowH;
		}
		if(PowH<=DexH){
			MaxH=DexH;
		}
		if(MaxH==PowH){
			ItemName="筋力　："+UDB.UDB06Buki.HtyPow[cnt];
		}
		if(MaxH==PowH+1){
			ItemName="筋力　： "+UDB.UDB06Buki.HtyPow[cnt];
		}
		if(MaxH==PowH+2){
			ItemName="筋力　：  "+UDB.UDB06Buki.HtyPow[cnt];
		}
		// Trailing spaces are added from the value's own digit count, not from MaxH. In the
		// example above, "  5" gets two more spaces, while dexterity "-10" gets none.
		klng=(short)(""+UDB.UDB06Buki.HtyPow[cnt]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui102iPow").GetComponent<GUIText>().text=ItemName;
		if(MaxH==DexH){
			ItemName="器用さ："+UDB.UDB06Buki.HtyDex[cnt];
		}
		if(MaxH==DexH+1){
			ItemName="器用さ： "+UDB.UDB06Buki.HtyDex[cnt];
		}
		if(MaxH==DexH+2){
			ItemName="器用さ："+"  "+UDB.UDB06Buki.HtyDex[cnt];
		}
		klng=(short)(""+UDB.UDB06Buki.HtyDex[cnt]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui103iDex").GetComponent<GUIText>().text=ItemName;
		// The remaining nine stats of the weapon column are always zero, drawn in the width MaxH.
		// MaxH 3 gives "  0", 2 gives " 0 " and 1 gives "0  ". A MaxH of 4 or more matches
		// nothing, and each label then receives whatever ItemName last held.
		if(MaxH==3){
			ItemName="素早さ：  0";
		}
		if(MaxH==2){
			ItemName="素早さ： 0 ";
		}
		if(MaxH==1){
			ItemName="素早さ：0  ";
		}
		GameObject.Find("Gui104iQui").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="耐久力：  0";
		}
		if(MaxH==2){
			ItemName="耐久力： 0 ";
		}
		if(MaxH==1){
			ItemName="耐久力：0  ";
		}
		GameObject.Find("Gui105iDur").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="生命力：  0";
		}
		if(MaxH==2){
			ItemName="生命力： 0 ";
		}
		if(MaxH==1){
			ItemName="生命力：0  ";
		}
		GameObject.Find("Gui106iVit").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="知力　：  0";
		}
		if(MaxH==2){
			ItemName="知力　： 0 ";
		}
		if(MaxH==1){
			ItemName="知力　：0  ";
		}
		GameObject.Find("Gui107iInt").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="魔力　：  0";
		}
		if(MaxH==2){
			ItemName="魔力　： 0 ";
		}
		if(MaxH==1){
			ItemName="魔力　：0  ";
		}
		GameObject.Find("Gui108iMap").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="信仰心：  0";
		}
		if(MaxH==2){
			ItemName="信仰心： 0 ";
		}
		if(MaxH==1){
			ItemName="信仰心：0  ";
		}
		GameObject.Find("Gui109iFai").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="精霊力：  0";
		}
		if(MaxH==2){
			ItemName="精霊力： 0 ";
		}
		if(MaxH==1){
			ItemName="精霊力：0  ";
		}
		GameObject.Find("Gui110iSpp").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="精神力：  0";
		}
		if(MaxH==2){
			ItemName="精神力： 0 ";
		}
		if(MaxH==1){
			ItemName="精神力：0  ";
		}
		GameObject.Find("Gui111iMen").GetComponent<GUIText>().text=ItemName;
		if(MaxH==3){
			ItemName="幸運　：  0";
		}
		if(MaxH==2){
			ItemName="幸運　： 0 ";
		}
		if(MaxH==1){
			ItemName="幸運　：0  ";
		}
		GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text=ItemName;
		
		// Each flag of 1 colours its label with KDB.Iro[0] and each flag of 0 with KDB.Iro[1]. A
		// flag with any other value leaves the label's material colour from a previous display.
		GameObject.Find("Gui201iClsTitle").GetComponent<GUIText>().text="－装備クラス－";
		//戦士が可能
		if(UDB.UDB06Buki.EWar[cnt]==1){
			// Colour is set on the label's material, not its text. The label text itself (class
			// name) is whatever the scene already holds.
			GameObject.Find("Gui202iWar").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EWar[cnt]==0){
			GameObject.Find("Gui202iWar").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//魔法使いが可能
		if(UDB.UDB06Buki.EMag[cnt]==1){
			GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EMag[cnt]==0){
			GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//僧侶が可能
		if(UDB.UDB06Buki.EPri[cnt]==1){
			GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EPri[cnt]==0){
			GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//修験者が可能
		if(UDB.UDB06Buki.ESha[cnt]==1){
			GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ESha[cnt]==0){
			GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//盗賊が可能
		if(UDB.UDB06Buki.EThi[cnt]==1){
			GameObject.Find("Gui206iThi").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EThi[cnt]==0){
			GameObject.Find("Gui206iThi").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//武闘家が可能
		if(UDB.UDB06Buki.EArc[cnt]==1){
			GameObject.Find("Gui207iArc").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EArc[cnt]==0){
			GameObject.Find("Gui207iArc").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//モンスターが可能
		if(UDB.UDB06Buki.EMon[cnt]==1){
			GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EMon[cnt]==0){
			GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//賢者が可能
		if(UDB.UDB06Buki.EBis[cnt]==1){
			GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EBis[cnt]==0){
			GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//賞金稼ぎが可能
		if(UDB.UDB06Buki.ESag[cnt]==1){
			GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ESag[cnt]==0){
			GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//フェンサーが可能
		if(UDB.UDB06Buki.EFen[cnt]==1){
			GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EFen[cnt]==0){
			GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//パラディンが可能
		if(UDB.UDB06Buki.EPal[cnt]==1){
			GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EPal[cnt]==0){
			GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//侍が可能
		if(UDB.UDB06Buki.ESam[cnt]==1){
			GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ESam[cnt]==0){
			GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//忍者が可能
		if(UDB.UDB06Buki.ENin[cnt]==1){
			GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ENin[cnt]==0){
			GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		GameObject.Find("Gui301iSex").GetComponent<GUIText>().text="－装備性別－";
		//男が可能
		if(UDB.UDB06Buki.EMale[cnt]==1){
			GameObject.Find("Gui302iMale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EMale[cnt]==0){
			GameObject.Find("Gui302iMale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//女が可能
		if(UDB.UDB06Buki.EFemale[cnt]==1){
			GameObject.Find("Gui303iFemale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EFemale[cnt]==0){
			GameObject.Find("Gui303iFemale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		GameObject.Find("Gui401iSzkTitle").GetComponent<GUIText>().text="－装備種族－";
		//ヒューマンが可能
		if(UDB.UDB06Buki.EHum[cnt]==1){
			GameObject.Find("Gui402iHum").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EHum[cnt]==0){
			GameObject.Find("Gui402iHum").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//エルフが可能
		if(UDB.UDB06Buki.EElf[cnt]==1){
			GameObject.Find("Gui403iElf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EElf[cnt]==0){
			GameObject.Find("Gui403iElf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//ハーフエルフが可能
		if(UDB.UDB06Buki.EHEl[cnt]==1){
			GameObject.Find("Gui404iHel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EHEl[cnt]==0){
			GameObject.Find("Gui404iHel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//ダークエルフが可能
		if(UDB.UDB06Buki.EDEl[cnt]==1){
			GameObject.Find("Gui405iDel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EDEl[cnt]==0){
			GameObject.Find("Gui405iDel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//ドワーフが可能
		if(UDB.UDB06Buki.EDwf[cnt]==1){
			GameObject.Find("Gui406iDwf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EDwf[cnt]==0){
			GameObject.Find("Gui406iDwf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//ノームが可能
		if(UDB.UDB06Buki.EGnm[cnt]==1){
			GameObject.Find("Gui407iGnm").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EGnm[cnt]==0){
			GameObject.Find("Gui407iGnm").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//小さい人が可能
		if(UDB.UDB06Buki.ELil[cnt]==1){
			GameObject.Find("Gui408iLil").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ELil[cnt]==0){
			GameObject.Find("Gui408iLil").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//ウォーベットが可能
		if(UDB.UDB06Buki.EWbt[cnt]==1){
			GameObject.Find("Gui409iWbt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EWbt[cnt]==0){
			GameObject.Find("Gui409iWbt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//フェアリーが可能
		if(UDB.UDB06Buki.EFae[cnt]==1){
			GameObject.Find("Gui410iFae").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EFae[cnt]==0){
			GameObject.Find("Gui410iFae").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//蝋魔が可能
		if(UDB.UDB06Buki.ELmn[cnt]==1){
			GameObject.Find("Gui411iLmn").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ELmn[cnt]==0){
			GameObject.Find("Gui411iLmn").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		GameObject.Find("Gui501iAraTitle").GetComponent<GUIText>().text="－装備性格－";
		//善が可能
		if(UDB.UDB06Buki.EGood[cnt]==1){
			GameObject.Find("Gui502iGod").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EGood[cnt]==0){
			GameObject.Find("Gui502iGod").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//中立が可能
		if(UDB.UDB06Buki.ENeut[cnt]==1){
			GameObject.Find("Gui503iNut").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.ENeut[cnt]==0){
			GameObject.Find("Gui503iNut").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		//悪が可能
		if(UDB.UDB06Buki.EEvil[cnt]==1){
			GameObject.Find("Gui504iEvl").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		if(UDB.UDB06Buki.EEvil[cnt]==0){
			GameObject.Find("Gui504iEvl").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		}
		// SizInt and SizLen have 26 slots. Slots 0–10 hold the eleven stat bonuses and 11–25 the
		// fifteen attribute values in the order of the labels written from Gui602 to Gui627.
		// MaxSiz becomes the widest digit count among them.
		short MaxSiz=0;
		short[] SizLen=new short[26];
		short[] SizInt=new short[26];
		// An equipped weapon shows master values only. Each slot stores the value and its printed
		// length, and MaxSiz tracks the longest length seen.
		if(ItIDa==-1){
			//装備アイテムの場合
			MaxSiz=0;
			// The cast to short keeps the lengths in the short array; a value such as -120 stores
			// length 4 because the minus sign counts.
			SizLen[0]=(short)(""+UDB.UDB06Buki.HPow[cnt]).Length;
			SizInt[0]=(short)UDB.UDB06Buki.HPow[cnt];
			if(MaxSiz<SizLen[0]){
				MaxSiz=SizLen[0];
			}
			SizLen[1]=(short)(""+UDB.UDB06Buki.HDex[cnt]).Length;
			SizInt[1]=(short)UDB.UDB06Buki.HDex[cnt];
			if(MaxSiz<SizLen[1]){
				MaxSiz=SizLen[1];
			}
			SizLen[2]=(short)(""+UDB.UDB06Buki.HQui[cnt]).Length;
			SizInt[2]=(short)UDB.UDB06Buki.HQui[cnt];
			if(MaxSiz<SizLen[2]){
				MaxSiz=SizLen[2];
			}
			SizLen[3]=(short)(""+UDB.UDB06Buki.HDur[cnt]).Length;
			SizInt[3]=(short)UDB.UDB06Buki.HDur[cnt];
			if(MaxSiz<SizLen[3]){
				MaxSiz=SizLen[3];
			}
			SizLen[4]=(short)(""+UDB.UDB06Buki.HVit[cnt]).Length;
			SizInt[4]=(short)UDB.UDB06Buki.HVit[cnt];
			if(MaxSiz<SizLen[4]){
				MaxSiz=SizLen[4];
			}
			SizLen[5]=(short)(""+UDB.UDB06Buki.HInt[cnt]).Length;
			SizInt[5]=(short)UDB.UDB06Buki.HInt[cnt];
			if(MaxSiz<SizLen[5]){
				MaxSiz=SizLen[5];
			}
			SizLen[6]=(short)(""+UDB.UDB06Buki.HMap[cnt]).Length;
			SizInt[6]=(short)UDB.UDB06Buki.HMap[cnt];
			if(MaxSiz<SizLen[6]){
				MaxSiz=SizLen[6];
			}
			SizLen[7]=(short)(""+UDB.UDB06Buki.HFai[cnt]).Length;
			SizInt[7]=(short)UDB.UDB06Buki.HFai[cnt];
			if(MaxSiz<SizLen[7]){
				MaxSiz=SizLen[7];
			}
			SizLen[8]=(short)(""+UDB.UDB06Buki.HSpp[cnt]).Length;
			SizInt[8]=(short)UDB.UDB06Buki.HSpp[cnt];
			if(MaxSiz<SizLen[8]){
				MaxSiz=SizLen[8];
			}
			SizLen[9]=(short)(""+UDB.UDB06Buki.HMen[cnt]).Length;
			SizInt[9]=(short)UDB.UDB06Buki.HMen[cnt];
			if(MaxSiz<SizLen[9]){
				MaxSiz=SizLen[9];
			}
			SizLen[10]=(short)(""+UDB.UDB06Buki.HLuc[cnt]).Length;
			SizInt[10]=(short)UDB.UDB06Buki.HLuc[cnt];
			if(MaxSiz<SizLen[10]){
				MaxSiz=SizLen[10];
			}
			SizLen[11]=(short)(""+UDB.UDB06Buki.AtMana[cnt]).Length;
			SizInt[11]=(short)UDB.UDB06Buki.AtMana[cnt];
			if(MaxSiz<SizLen[11]){
				MaxSiz=SizLen[11];
			}
			SizLen[12]=(short)(""+UDB.UDB06Buki.AtHi[cnt]).Length;
			SizInt[12]=(short)UDB.UDB06Buki.AtHi[cnt];
			if(MaxSiz<SizLen[12]){
				MaxSiz=SizLen[12];
			}
			SizLen[13]=(short)(""+UDB.UDB06Buki.AtKori[cnt]).Length;
			SizInt[13]=(short)UDB.UDB06Buki.AtKori[cnt];
			if(MaxSiz<SizLen[13]){
				MaxSiz=SizLen[13];
			}
			SizLen[14]=(short)(""+UDB.UDB06Buki.AtKaze[cnt]).Length;
			SizInt[14]=(short)UDB.UDB06Buki.AtKaze[cnt];
			if(MaxSiz<SizLen[14]){
				MaxSiz=SizLen[14];
			}
			SizLen[15]=(short)(""+UDB.UDB06Buki.AtDen[cnt]).Length;
			SizInt[15]=(short)UDB.UDB06Buki.AtDen[cnt];
			if(MaxSiz<SizLen[15]){
				MaxSiz=SizLen[15];
			}
			SizLen[16]=(short)(""+UDB.UDB06Buki.AtTi[cnt]).Length;
			SizInt[16]=(short)UDB.UDB06Buki.AtTi[cnt];
			if(MaxSiz<SizLen[16]){
				MaxSiz=SizLen[16];
			}
			SizLen[17]=(short)(""+UDB.UDB06Buki.AtSei[cnt]).Length;
			SizInt[17]=(short)UDB.UDB06Buki.AtSei[cnt];
			if(MaxSiz<SizLen[17]){
				MaxSiz=SizLen[17];
			}
			SizLen[18]=(short)(""+UDB.UDB06Buki.AtYami[cnt]).Length;
			SizInt[18]=(short)UDB.UDB06Buki.AtYami[cnt];
			if(MaxSiz<SizLen[18]){
				MaxSiz=SizLen[18];
			}
			SizLen[19]=(short)(""+UDB.UDB06Buki.AtSuim[cnt]).Length;
			SizInt[19]=(short)UDB.UDB06Buki.AtSuim[cnt];
			if(MaxSiz<SizLen[19]){
				MaxSiz=SizLen[19];
			}
			SizLen[20]=(short)(""+UDB.UDB06Buki.AtTinm[cnt]).Length;
			SizInt[20]=(short)UDB.UDB06Buki.AtTinm[cnt];
			if(MaxSiz<SizLen[20]){
				MaxSiz=SizLen[20];
			}
			SizLen[21]=(short)(""+UDB.UDB06Buki.AtKyof[cnt]).Length;
			SizInt[21]=(short)UDB.UDB06Buki.AtKyof[cnt];
			if(MaxSiz<SizLen[21]){
				MaxSiz=SizLen[21];
			}
			SizLen[22]=(short)(""+UDB.UDB06Buki.AtMoud[cnt]).Length;
			SizInt[22]=(short)UDB.UDB06Buki.AtMoud[cnt];
			if(MaxSiz<SizLen[22]){
				MaxSiz=SizLen[22];
			}
			SizLen[23]=(short)(""+UDB.UDB06Buki.AtMahi[cnt]).Length;
			SizInt[23]=(short)UDB.UDB06Buki.AtMahi[cnt];
			if(MaxSiz<SizLen[23]){
				MaxSiz=SizLen[23];
			}
			SizLen[24]=(short)(""+UDB.UDB06Buki.AtSeki[cnt]).Length;
			SizInt[24]=(short)UDB.UDB06Buki.AtSeki[cnt];
			if(MaxSiz<SizLen[24]){
				MaxSiz=SizLen[24];
			}
			SizLen[25]=(short)(""+UDB.UDB06Buki.AtSoku[cnt]).Length;
			SizInt[25]=(short)UDB.UDB06Buki.AtSoku[cnt];
			if(MaxSiz<SizLen[25]){
				MaxSiz=SizLen[25];
			}
		}
		// For held and stored weapons each slot is the master value plus the per-instance addition
		// from the matching table at row j1. The sum is cast to short, so a total outside the
		// short range wraps.
		if(ItIDa>=1 || ItIDa==-2){
			//所持アイテムか倉庫の場合
			if(ItIDa>=1){
				// Only one of the two assignments below runs, chosen by ItIDa, so SizInt[0] always
				// comes from exactly one source table.
				SizInt[0]=(short)(UDB.UDB06Buki.HPow[cnt]+CDB.CDB02SyojiItem.AdPow[j1]);
			}
			if(ItIDa==-2){
				SizInt[0]=(short)(UDB.UDB06Buki.HPow[cnt]+CDB.CDB12Souko.AdPow[j1]);
			}
			SizLen[0]=(short)(""+SizInt[0]).Length;
			// Seeding MaxSiz with the first length gives the same result as starting at 0 and
			// comparing, since every length is at least 1.
			MaxSiz=(short)(""+SizInt[0]).Length;
			if(ItIDa>=1){
				SizInt[1]=(short)(UDB.UDB06Buki.HDex[cnt]+CDB.CDB02SyojiItem.AdDex[j1]);
			}
			if(ItIDa==-2){
				SizInt[1]=(short)(UDB.UDB06Buki.HDex[cnt]+CDB.CDB12Souko.AdDex[j1]);
			}
			SizLen[1]=(short)(""+SizInt[1]).Length;
			if(MaxSiz<SizLen[1]){
				MaxSiz=SizLen[1];
			}
			if(ItIDa>=1){
				SizInt[2]=(short)(UDB.UDB06Buki.HQui[cnt]+CDB.CDB02SyojiItem.AdQui[j1]);
			}
			if(ItIDa==-2){
				SizInt[2]=(short)(UDB.UDB06Buki.HQui[cnt]+CDB.CDB12Souko.AdQui[j1]);
			}
			SizLen[2]=(short)(""+SizInt[2]).Length;
			if(MaxSiz<SizLen[2]){
				MaxSiz=SizLen[2];
			}
			if(ItIDa>=1){
				SizInt[3]=(short)(UDB.UDB06Buki.HDur[cnt]+CDB.CDB02SyojiItem.AdDur[j1]);
			}
			if(ItIDa==-2){
				SizInt[3]=(short)(UDB.UDB06Buki.HDur[cnt]+CDB.CDB12Souko.AdDur[j1]);
			}
			SizLen[3]=(short)(""+SizInt[3]).Length;
			if(MaxSiz<SizLen[3]){
				MaxSiz=SizLen[3];
			}
			if(ItIDa>=1){
				SizInt[4]=(short)(UDB.UDB06Buki.HVit[cnt]+CDB.CDB02SyojiItem.AdVit[j1]);
			}
			if(ItIDa==-2){
				SizInt[4]=(short)(UDB.UDB06Buki.HVit[cnt]+CDB.CDB12Souko.AdVit[j1]);
			}
			SizLen[4]=(short)(""+SizInt[4]).Length;
			if(MaxSiz<SizLen[4]){
				MaxSiz=SizLen[4];
			}
			if(ItIDa>=1){
				SizInt[5]=(short)(UDB.UDB06Buki.HInt[cnt]+CDB.CDB02SyojiItem.AdInt[j1]);
			}
			if(ItIDa==-2){
				SizInt[5]=(short)(UDB.UDB06Buki.HInt[cnt]+CDB.CDB12Souko.AdInt[j1]);
			}
			SizLen[5]=(short)(""+SizInt[5]).Length;
			if(MaxSiz<SizLen[5]){
				MaxSiz=SizLen[5];
			}
			if(ItIDa>=1){
				SizInt[6]=(short)(UDB.UDB06Buki.HMap[cnt]+CDB.CDB02SyojiItem.AdMap[j1]);
			}
			if(ItIDa==-2){
				SizInt[6]=(short)(UDB.UDB06Buki.HMap[cnt]+CDB.CDB12Souko.AdMap[j1]);
			}
			SizLen[6]=(short)(""+SizInt[6]).Length;
			if(MaxSiz<SizLen[6]){
				MaxSiz=SizLen[6];
			}
			if(ItIDa>=1){
				SizInt[7]=(short)(UDB.UDB06Buki.HFai[cnt]+CDB.CDB02SyojiItem.AdFai[j1]);
			}
			if(ItIDa==-2){
				SizInt[7]=(short)(UDB.UDB06Buki.HFai[cnt]+CDB.CDB12Souko.AdFai[j1]);
			}
			SizLen[7]=(short)(""+SizInt[7]).Length;
			if(MaxSiz<SizLen[7]){
				MaxSiz=SizLen[7];
			}
			if(ItIDa>=1){
				SizInt[8]=(short)(UDB.UDB06Buki.HSpp[cnt]+CDB.CDB02SyojiItem.AdSpp[j1]);
			}
			if(ItIDa==-2){
				SizInt[8]=(short)(UDB.UDB06Buki.HSpp[cnt]+CDB.CDB12Souko.AdSpp[j1]);
			}
			SizLen[8]=(short)(""+SizInt[8]).Length;
			if(MaxSiz<SizLen[8]){
				MaxSiz=SizLen[8];
			}
			if(ItIDa>=1){
				SizInt[9]=(short)(UDB.UDB06Buki.HMen[cnt]+CDB.CDB02SyojiItem.AdMen[j1]);
			}
			if(ItIDa==-2){
				SizInt[9]=(short)(UDB.UDB06Buki.HMen[cnt]+CDB.CDB12Souko.AdMen[j1]);
			}
			SizLen[9]=(short)(""+SizInt[9]).Length;
			if(MaxSiz<SizLen[9]){
				MaxSiz=SizLen[9];
			}
			if(ItIDa>=1){
				SizInt[10]=(short)(UDB.UDB06Buki.HLuc[cnt]+CDB.CDB02SyojiItem.AdLuc[j1]);
			}
			if(ItIDa==-2){
				SizInt[10]=(short)(UDB.UDB06Buki.HLuc[cnt]+CDB.CDB12Souko.AdLuc[j1]);
			}
			SizLen[10]=(short)(""+SizInt[10]).Length;
			if(MaxSiz<SizLen[10]){
				MaxSiz=SizLen[10];
			}
			if(ItIDa>=1){
				SizInt[11]=(short)(UDB.UDB06Buki.AtMana[cnt]+CDB.CDB02SyojiItem.AdMana[j1]);
			}
			if(ItIDa==-2){
				SizInt[11]=(short)(UDB.UDB06Buki.AtMana[cnt]+CDB.CDB12Souko.AdMana[j1]);
			}
			SizLen[11]=(short)(""+SizInt[11]).Length;
			if(MaxSiz<SizLen[11]){
				MaxSiz=SizLen[11];
			}
			if(ItIDa>=1){
				SizInt[12]=(short)(UDB.UDB06Buki.AtHi[cnt]+CDB.CDB02SyojiItem.AdHono[j1]);
			}
			if(ItIDa==-2){
				SizInt[12]=(short)(UDB.UDB06Buki.AtHi[cnt]+CDB.CDB12Souko.AdHono[j1]);
			}
			SizLen[12]=(short)(""+SizInt[12]).Length;
			if(MaxSiz<SizLen[12]){
				MaxSiz=SizLen[12];
			}
			if(ItIDa>=1){
				SizInt[13]=(short)(UDB.UDB06Buki.AtKori[cnt]+CDB.CDB02SyojiItem.AdKoor[j1]);
			}
			if(ItIDa==-2){
				SizInt[13]=(short)(UDB.UDB06Buki.AtKori[cnt]+CDB.CDB12Souko.AdKoor[j1]);
			}
			SizLen[13]=(short)(""+SizInt[13]).Length;
			if(MaxSiz<SizLen[13]){
				MaxSiz=SizLen[13];
			}
			if(ItIDa>=1){
				SizInt[14]=(short)(UDB.UDB06Buki.AtKaze[cnt]+CDB.CDB02SyojiItem.AdKaze[j1]);
			}
			if(ItIDa==-2){
				SizInt[14]=(short)(UDB.UDB06Buki.AtKaze[cnt]+CDB.CDB12Souko.AdKaze[j1]);
			}
			SizLen[14]=(short)(""+SizInt[14]).Length;
			if(MaxSiz<SizLen[14]){
				MaxSiz=SizLen[14];
			}
			if(ItIDa>=1){
				SizInt[15]=(short)(UDB.UDB06Buki.AtDen[cnt]+CDB.CDB02SyojiItem.AdKami[j1]);
			}
			if(ItIDa==-2){
				SizInt[15]=(short)(UDB.UDB06Buki.AtDen[cnt]+CDB.CDB12Souko.AdKami[j1]);
			}
			SizLen[15]=(short)(""+SizInt[15]).Length;
			if(MaxSiz<SizLen[15]){
				MaxSiz=SizLen[15];
			}
			if(ItIDa>=1){
				SizInt[16]=(short)(UDB.UDB06Buki.AtTi[cnt]+CDB.CDB02SyojiItem.AdDait[j1]);
			}
			if(ItIDa==-2){
				SizInt[16]=(short)(UDB.UDB06Buki.AtTi[cnt]+CDB.CDB12Souko.AdDait[j1]);
			}
			SizLen[16]=(short)(""+SizInt[16]).Length;
			if(MaxSiz<SizLen[16]){
				MaxSiz=SizLen[16];
			}
			if(ItIDa>=1){
				SizInt[17]=(short)(UDB.UDB06Buki.AtSei[cnt]+CDB.CDB02SyojiItem.AdSeik[j1]);
			}
			if(ItIDa==-2){
				SizInt[17]=(short)(UDB.UDB06Buki.AtSei[cnt]+CDB.CDB12Souko.AdSeik[j1]);
			}
			SizLen[17]=(short)(""+SizInt[17]).Length;
			if(MaxSiz<SizLen[17]){
				MaxSiz=SizLen[17];
			}
			if(ItIDa>=1){
				SizInt[18]=(short)(UDB.UDB06Buki.AtYami[cnt]+CDB.CDB02SyojiItem.AdYami[j1]);
			}
			if(ItIDa==-2){
				SizInt[18]=(short)(UDB.UDB06Buki.AtYami[cnt]+CDB.CDB12Souko.AdYami[j1]);
			}
			SizLen[18]=(short)(""+SizInt[18]).Length;
			if(MaxSiz<SizLen[18]){
				MaxSiz=SizLen[18];
			}
			if(ItIDa>=1){
				SizInt[19]=(short)(UDB.UDB06Buki.AtSuim[cnt]+CDB.CDB02SyojiItem.AdSuim[j1]);
			}
			if(ItIDa==-2){
				SizInt[19]=(short)(UDB.UDB06Buki.AtSuim[cnt]+CDB.CDB12Souko.AdSuim[j1]);
			}
			SizLen[19]=(short)(""+SizInt[19]).Length;
			if(MaxSiz<SizLen[19]){
				MaxSiz=SizLen[19];
			}
			if(ItIDa>=1){
				SizInt[20]=(short)(UDB.UDB06Buki.AtTinm[cnt]+CDB.CDB02SyojiItem.AdTinm[j1]);
			}
			if(ItIDa==-2){
				SizInt[20]=(short)(UDB.UDB06Buki.AtTinm[cnt]+CDB.CDB12Souko.AdTinm[j1]);
			}
			SizLen[20]=(short)(""+SizInt[20]).Length;
			if(MaxSiz<SizLen[20]){
				MaxSiz=SizLen[20];
			}
			if(ItIDa>=1){
				SizInt[21]=(short)(UDB.UDB06Buki.AtKyof[cnt]+CDB.CDB02SyojiItem.AdKyof[j1]);
			}
			if(ItIDa==-2){
				SizInt[21]=(short)(UDB.UDB06Buki.AtKyof[cnt]+CDB.CDB12Souko.AdKyof[j1]);
			}
			SizLen[21]=(short)(""+SizInt[21]).Length;
			if(MaxSiz<SizLen[21]){
				MaxSiz=SizLen[21];
			}
			if(ItIDa>=1){
				SizInt[22]=(short)(UDB.UDB06Buki.AtMoud[cnt]+CDB.CDB02SyojiItem.AdDoku[j1]);
			}
			if(ItIDa==-2){
				SizInt[22]=(short)(UDB.UDB06Buki.AtMoud[cnt]+CDB.CDB12Souko.AdDoku[j1]);
			}
			SizLen[22]=(short)(""+SizInt[22]).Length;
			if(MaxSiz<SizLen[22]){
				MaxSiz=SizLen[22];
			}
			if(ItIDa>=1){
				SizInt[23]=(short)(UDB.UDB06Buki.AtMahi[cnt]+CDB.CDB02SyojiItem.AdMahi[j1]);
			}
			if(ItIDa==-2){
				SizInt[23]=(short)(UDB.UDB06Buki.AtMahi[cnt]+CDB.CDB12Souko.AdMahi[j1]);
			}
			SizLen[23]=(short)(""+SizInt[23]).Length;
			if(MaxSiz<SizLen[23]){
				MaxSiz=SizLen[23];
			}
			if(ItIDa>=1){
				SizInt[24]=(short)(UDB.UDB06Buki.AtSeki[cnt]+CDB.CDB02SyojiItem.AdSeki[j1]);
			}
			if(ItIDa==-2){
				SizInt[24]=(short)(UDB.UDB06Buki.AtSeki[cnt]+CDB.CDB12Souko.AdSeki[j1]);
			}
			SizLen[24]=(short)(""+SizInt[24]).Length;
			if(MaxSiz<SizLen[24]){
				MaxSiz=SizLen[24];
			}
			if(ItIDa>=1){
				SizInt[25]=(short)(UDB.UDB06Buki.AtSoku[cnt]+CDB.CDB02SyojiItem.AdSoku[j1]);
			}
			if(ItIDa==-2){
				SizInt[25]=(short)(UDB.UDB06Buki.AtSoku[cnt]+CDB.CDB12Souko.AdSoku[j1]);
			}
			SizLen[25]=(short)(""+SizInt[25]).Length;
			if(MaxSiz<SizLen[25]){
				MaxSiz=SizLen[25];
			}
		}
		//補正値行頭の整形
		GameObject.Find("Gui601iParTitle").GetComponent<GUIText>().text="－補正値－";
		// Every bonus row right-aligns its value to MaxSiz with 0, 1 or 2 leading spaces. For
		// example, with values 5, -12 and 120 the widths are 1, 3 and 3, so MaxSiz is 3 and they
		// print as "  5", "-12" and "120". ItIDa 0 fills neither block above, so every slot stays
		// 0 with width 0.
		if(MaxSiz==SizLen[0]){
			ItemName="筋力　："+SizInt[0];
		}
		if(MaxSiz==SizLen[0]+1){
			ItemName="筋力　： "+SizInt[0];
		}
		if(MaxSiz==SizLen[0]+2){
			ItemName="筋力　：  "+SizInt[0];
		}
		GameObject.Find("Gui602iPow").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[1]){
			ItemName="器用さ："+SizInt[1];
		}
		if(MaxSiz==SizLen[1]+1){
			ItemName="器用さ： "+SizInt[1];
		}
		if(MaxSiz==SizLen[1]+2){
			ItemName="器用さ：  "+SizInt[1];
		}
		GameObject.Find("Gui603iDex").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[2]){
			ItemName="素早さ："+SizInt[2];
		}
		if(MaxSiz==SizLen[2]+1){
			ItemName="素早さ： "+SizInt[2];
		}
		if(MaxSiz==SizLen[2]+2){
			ItemName="素早さ：  "+SizInt[2];
		}
		GameObject.Find("Gui604iQui").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[3]){
			ItemName="耐久力："+SizInt[3];
		}
		if(MaxSiz==SizLen[3]+1){
			ItemName="耐久力： "+SizInt[3];
		}
		if(MaxSiz==SizLen[3]+2){
			ItemName="耐久力：  "+SizInt[3];
		}
		GameObject.Find("Gui605iDur").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[4]){
			ItemName="生命力："+SizInt[4];
		}
		if(MaxSiz==SizLen[4]+1){
			ItemName="生命力： "+SizInt[4];
		}
		if(MaxSiz==SizLen[4]+2){
			ItemName="生命力：  "+SizInt[4];
		}
		GameObject.Find("Gui606iVit").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[5]){
			ItemName="知力　："+SizInt[5];
		}
		if(MaxSiz==SizLen[5]+1){
			ItemName="知力　： "+SizInt[5];
		}
		if(MaxSiz==SizLen[5]+2){
			ItemName="知力　：  "+SizInt[5];
		}
		GameObject.Find("Gui607iInt").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[6]){
			ItemName="魔力　："+SizInt[6];
		}
		if(MaxSiz==SizLen[6]+1){
			ItemName="魔力　： "+SizInt[6];
		}
		if(MaxSiz==SizLen[6]+2){
			ItemName="魔力　：  "+SizInt[6];
		}
		GameObject.Find("Gui608iMap").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[7]){
			ItemName="信仰心："+SizInt[7];
		}
		if(MaxSiz==SizLen[7]+1){
			ItemName="信仰心： "+SizInt[7];
		}
		if(MaxSiz==SizLen[7]+2){
			ItemName="信仰心：  "+SizInt[7];
		}
		GameObject.Find("Gui609iFai").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[8]){
			ItemName="精霊力："+SizInt[8];
		}
		if(MaxSiz==SizLen[8]+1){
			ItemName="精霊力： "+SizInt[8];
		}
		if(MaxSiz==SizLen[8]+2){
			ItemName="精霊力：  "+SizInt[8];
		}
		GameObject.Find("Gui610iSpp").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[9]){
			ItemName="精神力："+SizInt[9];
		}
		if(MaxSiz==SizLen[9]+1){
			ItemName="精神力： "+SizInt[9];
		}
		if(MaxSiz==SizLen[9]+2){
			ItemName="精神力：  "+SizInt[9];
		}
		GameObject.Find("Gui611iMen").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[10]){
			ItemName="幸運　："+SizInt[10];
		}
		if(MaxSiz==SizLen[10]+1){
			ItemName="幸運　： "+SizInt[10];
		}
		if(MaxSiz==SizLen[10]+2){
			ItemName="幸運　：  "+SizInt[10];
		}
		GameObject.Find("Gui612iLuc").GetComponent<GUIText>().text=ItemName;
		// The fifteen attribute rows use the same alignment rule as the stat rows, sharing one
		// MaxSiz. A very wide stat bonus therefore also shifts every attribute value to the right.
		if(MaxSiz==SizLen[11]){
			ItemName="マナ　："+SizInt[11];
		}
		if(MaxSiz==SizLen[11]+1){
			ItemName="マナ　： "+SizInt[11];
		}
		if(MaxSiz==SizLen[11]+2){
			ItemName="マナ　："+"  "+SizInt[11];
		}
		GameObject.Find("Gui613iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[12]){
			ItemName="火　　："+SizInt[12];
		}
		if(MaxSiz==SizLen[12]+1){
			ItemName="火　　： "+SizInt[12];
		}
		if(MaxSiz==SizLen[12]+2){
			ItemName="火　　："+"  "+SizInt[12];
		}
		GameObject.Find("Gui614iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[13]){
			ItemName="氷　　："+SizInt[13];
		}
		if(MaxSiz==SizLen[13]+1){
			ItemName="氷　　： "+SizInt[13];
		}
		if(MaxSiz==SizLen[13]+2){
			ItemName="氷　　："+"  "+SizInt[13];
		}
		GameObject.Find("Gui615iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[14]){
			ItemName="風　　："+SizInt[14];
		}
		if(MaxSiz==SizLen[14]+1){
			ItemName="風　　： "+SizInt[14];
		}
		if(MaxSiz==SizLen[14]+2){
			ItemName="風　　："+"  "+SizInt[14];
		}
		GameObject.Find("Gui616iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[15]){
			ItemName="雷　　："+SizInt[15];
		}
		if(MaxSiz==SizLen[15]+1){
			ItemName="雷　　： "+SizInt[15];
		}
		if(MaxSiz==SizLen[15]+2){
			ItemName="雷　　："+"  "+SizInt[15];
		}
		GameObject.Find("Gui617iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[16]){
			ItemName="地　　："+SizInt[16];
		}
		if(MaxSiz==SizLen[16]+1){
			ItemName="地　　： "+SizInt[16];
		}
		if(MaxSiz==SizLen[16]+2){
			ItemName="地　　："+"  "+SizInt[16];
		}
		GameObject.Find("Gui618iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[17]){
			ItemName="聖　　："+SizInt[17];
		}
		if(MaxSiz==SizLen[17]+1){
			ItemName="聖　　： "+SizInt[17];
		}
		if(MaxSiz==SizLen[17]+2){
			ItemName="聖　　："+"  "+SizInt[17];
		}
		GameObject.Find("Gui619iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[18]){
			ItemName="闇　　："+SizInt[18];
		}
		if(MaxSiz==SizLen[18]+1){
			ItemName="闇　　： "+SizInt[18];
		}
		if(MaxSiz==SizLen[18]+2){
			ItemName="闇　　："+"  "+SizInt[18];
		}
		GameObject.Find("Gui620iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[19]){
			ItemName="昏睡　："+SizInt[19];
		}
		if(MaxSiz==SizLen[19]+1){
			ItemName="昏睡　： "+SizInt[19];
		}
		if(MaxSiz==SizLen[19]+2){
			ItemName="昏睡　："+"  "+SizInt[19];
		}
		GameObject.Find("Gui621iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[20]){
			ItemName="沈黙　："+SizInt[20];
		}
		if(MaxSiz==SizLen[20]+1){
			ItemName="沈黙　： "+SizInt[20];
		}
		if(MaxSiz==SizLen[20]+2){
			ItemName="沈黙　："+"  "+SizInt[20];
		}
		GameObject.Find("Gui622iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[21]){
			ItemName="恐怖　："+SizInt[21];
		}
		if(MaxSiz==SizLen[21]+1){
			ItemName="恐怖　： "+SizInt[21];
		}
		if(MaxSiz==SizLen[21]+2){
			ItemName="恐怖　："+"  "+SizInt[21];
		}
		GameObject.Find("Gui623iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[22]){
			ItemName="猛毒　："+SizInt[22];
		}
		if(MaxSiz==SizLen[22]+1){
			ItemName="猛毒　： "+SizInt[22];
		}
		if(MaxSiz==SizLen[22]+2){
			ItemName="猛毒　："+"  "+SizInt[22];
		}
		GameObject.Find("Gui624iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[23]){
			ItemName="麻痺　："+SizInt[23];
		}
		if(MaxSiz==SizLen[23]+1){
			ItemName="麻痺　： "+SizInt[23];
		}
		if(MaxSiz==SizLen[23]+2){
			ItemName="麻痺　："+"  "+SizInt[23];
		}
		GameObject.Find("Gui625iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[24]){
			ItemName="石化　："+SizInt[24];
		}
		if(MaxSiz==SizLen[24]+1){
			ItemName="石化　： "+SizInt[24];
		}
		if(MaxSiz==SizLen[24]+2){
			ItemName="石化　："+"  "+SizInt[24];
		}
		GameObject.Find("Gui626iZok").GetComponent<GUIText>().text=ItemName;
		if(MaxSiz==SizLen[25]){
			ItemName="即死　："+SizInt[25];
		}
		if(MaxSiz==SizLen[25]+1){
			ItemName="即死　： "+SizInt[25];
		}
		if(MaxSiz==SizLen[25]+2){
			ItemName="即死　："+"  "+SizInt[25];
		}
		GameObject.Find("Gui627iZok").GetComponent<GUIText>().text=ItemName;
		//打撃力を整形する
		short DgkMax=0;
		// Maximum damage adds the per-instance Dageki for stored and held weapons. Minimum damage
		// is always the master DmgMin.
		if(ItIDa==-2){
			DgkMax=(short)(UDB.UDB06Buki.DmgMax[cnt]+CDB.CDB12Souko.Dageki[j1]);
		}
		if(ItIDa==-1){
			DgkMax=(short)(UDB.UDB06Buki.DmgMax[cnt]);
		}
		if(ItIDa>=1){
			DgkMax=(short)(UDB.UDB06Buki.DmgMax[cnt]+CDB.CDB02SyojiItem.Dageki[j1]);
		}
		ItemName="打撃力　："+UDB.UDB06Buki.DmgMin[cnt]+"～"+DgkMax;
		// Padding is computed separately for min and max, each to 4 characters, and the two space
		// runs are joined. With min 3 and max 12, three plus two spaces are appended.
		klng=(short)(""+UDB.UDB06Buki.DmgMin[cnt]).Length;
		if(klng==1){
			SpaceOnly="   ";
		}
		if(klng==2){
			SpaceOnly="  ";
		}
		if(klng==3){
			SpaceOnly=" ";
		}
		if(klng==4){
			SpaceOnly="";
		}
		// A max of five or more digits adds nothing here, and SpaceOnly keeps only the min
		// padding.
		klng=(short)(""+DgkMax).Length;
		if(klng==1){
			SpaceOnly=SpaceOnly+"   ";
		}
		if(klng==2){
			SpaceOnly=SpaceOnly+"  ";
		}
		if(klng==3){
			SpaceOnly=SpaceOnly+" ";
		}
		if(klng==4){
			SpaceOnly=SpaceOnly+"";
		}
		GameObject.Find("Gui701iDgk").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
		//命中値の整形
		short MeiMax=0;
		// Hit value adds the per-instance Meityu only for stored and held weapons. Equipped items
		// and ItIDa 0 show the master value.
		if(ItIDa==-1){
			MeiMax=(short)(UDB.UDB06Buki.Meityu[cnt]);
		}
		if(ItIDa==-2){
			MeiMax=(short)(UDB.UDB06Buki.Meityu[cnt]+CDB.CDB12Souko.Meityu[j1]);
		}
		if(ItIDa==0){
			MeiMax=(short)(UDB.UDB06Buki.Meityu[cnt]);
		}
		if(ItIDa>=1){
			MeiMax=(short)(UDB.UDB06Buki.Meityu[cnt]+CDB.CDB02SyojiItem.Meityu[j1]);
		}
		ItemName="命中値　："+MeiMax;
		klng=(short)(""+MeiMax).Length;
		// BunruiNahen[1] serves as the padding buffer here, filling the hit value out to 4
		// characters. The category text it once held was already used for the equip-part line.
		if(klng==1){
			BunruiNahen[1]="   ";
		}
		if(klng==2){
			BunruiNahen[1]="  ";
		}
		if(klng==3){
			BunruiNahen[1]=" ";
		}
		if(klng==4){
			BunruiNahen[1]="";
		}
		GameObject.Find("Gui702iMei").GetComponent<GUIText>().text=ItemName+BunruiNahen[1]+"　　　　　";
		//回避値と防護値の整形
		GameObject.Find("Gui703iKai").GetComponent<GUIText>().text="回避値　：───　　　　";
		// Weapons have no evasion or defence, so both labels show fixed dashed text.
		GameObject.Find("Gui704iBou").GetComponent<GUIText>().text="防護値　：───　　　　";
		//価格の整形
		ItemName="価格　　："+UDB.UDB06Buki.Kakaku[cnt]+"Ｇ";
		klng=(short)(""+UDB.UDB06Buki.Kakaku[cnt]).Length;
		if(klng==1){
			SpaceOnly="       ";
		}
		if(klng==2){
			SpaceOnly="      ";
		}
		if(klng==3){
			SpaceOnly="     ";
		}
		if(klng==4){
			SpaceOnly="    ";
		}
		if(klng==5){
			SpaceOnly="   ";
		}
		if(klng==6){
			SpaceOnly="  ";
		}
		if(klng==7){
			SpaceOnly=" ";
		}
		if(klng==8){
			SpaceOnly="";
		}
		GameObject.Find("Gui705iKak").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
		//成長回数の整形
		ItemName="";
		// Both buffers are reset, because the growth text is built by appending and must not carry
		// over the price padding.
		SpaceOnly="";
		// In switch-1 mode the line shows SeiMax and the growth percentage SeiHson. SeiMax of 1 or
		// 2 digits adds 2 or 1 spaces, and SeiHson of 1, 2 or 3 digits adds 2, 1 or 0 half-width
		// spaces before a final full-width space.
		if(ItIDa==-2){
			if(KDB.KDBRateSW==1){
				klng=(short)(""+CDB.CDB12Souko.SeiMax[j1]).Length;
				if(klng==1){
					SpaceOnly="  ";
				}
				if(klng==2){
					SpaceOnly=" ";
				}
				klng=(short)(""+UDB.UDB06Buki.SeiHson[cnt]).Length;
				if(klng==1){
					SpaceOnly=SpaceOnly+"  　";
				}
				if(klng==2){
					SpaceOnly=SpaceOnly+" 　";
				}
				if(klng==3){
					SpaceOnly=SpaceOnly+"　";
				}
				ItemName=ItemName+"成長回数："+CDB.CDB12Souko.SeiMax[j1];
				ItemName=ItemName+"（"+UDB.UDB06Buki.SeiHson[cnt]+"％）";
				ItemName=ItemName+SpaceOnly;
			}
			// In switch-0 mode only SeiMax is printed, with a fixed run of spaces. The run is one
			// shorter for two digits so both widths match; three or more digits leave ItemName
			// empty.
			if(KDB.KDBRateSW==0){
				klng=(short)(""+CDB.CDB12Souko.SeiMax[j1]).Length;
				if(klng==1){
					ItemName="成長回数："+CDB.CDB12Souko.SeiMax[j1]+"           　";
				}
				if(klng==2){
					ItemName="成長回数："+CDB.CDB12Souko.SeiMax[j1]+"          　";
				}
			}
		}
		// Equipped weapons show dashes for the growth count.
		if(ItIDa==-1){
			ItemName="成長回数：───　　　　";
		}
		if(ItIDa>=1){
			if(KDB.KDBRateSW==1){
				klng=(short)(""+CDB.CDB02SyojiItem.SeiMax[j1]).Length;
				if(klng==1){
					SpaceOnly="  ";
				}
				if(klng==2){
					SpaceOnly=" ";
				}
				klng=(short)(""+UDB.UDB06Buki.SeiHson[cnt]).Length;
				if(klng==1){
					SpaceOnly=SpaceOnly+"  　";
				}
				if(klng==2){
					SpaceOnly=SpaceOnly+" 　";
				}
				if(klng==3){
					SpaceOnly=SpaceOnly+"　";
				}
				ItemName=ItemName+"成長回数："+CDB.CDB02SyojiItem.SeiMax[j1];
				ItemName=ItemName+"（"+UDB.UDB06Buki.SeiHson[cnt]+"％）";
				// The held case appends one extra half-width space after the padding; the stored
				// case above does not.
				ItemName=ItemName+SpaceOnly+" ";
			}
			if(KDB.KDBRateSW==0){
				klng=(short)(""+CDB.CDB02SyojiItem.SeiMax[j1]).Length;
				if(klng==1){
					ItemName="成長回数："+CDB.CDB02SyojiItem.SeiMax[j1]+"           　";
				}
				if(klng==2){
					ItemName="成長回数："+CDB.CDB02SyojiItem.SeiMax[j1]+"          　";
				}
			}
		}
		GameObject.Find("Gui706iSei").GetComponent<GUIText>().text=ItemName;
	}
	//防具
	if(Hi>=3000 && Hi<=3999){
		// Armor branch. It follows the weapon layout, but range, attack count, critical and
		// instant-kill rows are fixed dashes. The bonus and attribute columns are built from
		// arrays. cnt is the row of Hi in UDB07Bougu and must exist.
		cnt=(short)System.Array.IndexOf(UDB.UDB07Bougu.ID,Hi);
		// Name building for armor uses the same rules as for weapons: a custom UseName replaces
		// the master name and adds "＃", and a nonzero SeiNow is appended with its sign.
		if(ItIDa==-2){
			//倉庫アイテム
			ItemName=UDB.UDB07Bougu.KName[cnt];
			SpaceOnly="";
			if(CDB.CDB12Souko.UseName[j1]!=null && CDB.CDB12Souko.UseName[j1]!=""){
				ItemName=CDB.CDB12Souko.UseName[j1];
				SpaceOnly="＃";
			}
			if(CDB.CDB12Souko.SeiNow[j1]>0){
				ItemName=ItemName+"＋"+CDB.CDB12Souko.SeiNow[j1];
			}
			if(CDB.CDB12Souko.SeiNow[j1]<0){
				ItemName=ItemName+CDB.CDB12Souko.SeiNow[j1];
			}
		}
		if(ItIDa==-1){
			//装備アイテム
			ItemName=UDB.UDB07Bougu.KName[cnt];
			SpaceOnly="";
		}
		else if(ItIDa>=1){
			//所持アイテム
			ItemName=UDB.UDB07Bougu.KName[cnt];
			SpaceOnly="";
			if(CDB.CDB02SyojiItem.UseName[j1]!=null && CDB.CDB02SyojiItem.UseName[j1]!=""){
				ItemName=CDB.CDB02SyojiItem.UseName[j1];
				SpaceOnly="＃";
			}
			if(CDB.CDB02SyojiItem.SeiNow[j1]>0){
				ItemName=ItemName+"＋"+CDB.CDB02SyojiItem.SeiNow[j1];
			}
			if(CDB.CDB02SyojiItem.SeiNow[j1]<0){
				ItemName=ItemName+CDB.CDB02SyojiItem.SeiNow[j1];
			}
		}
		// The category tag reads 防具 instead of 武器, with the same bracket and conversion steps as
		// the weapon title.
		ItemName="【"+ItemName+SpaceOnly+"】（防具・"+BunruiNahen[0]+"）";
		ItemName=CMoji.HenMoji(ItemName);
		GameObject.Find("Gui001iName").GetComponent<GUIText>().text=ItemName;

		ItemName="装備部位："+BunruiNahen[1];
		ItemName=(CMoji.HenMoji(ItemName)+"　　　　　　　　").Substring(0,8);
		GameObject.Find("Gui002iBui").GetComponent<GUIText>().text=ItemName;
		//防具には射程距離、攻撃回数、会心率、必殺率がない
		GameObject.Find("Gui003iSya").GetComponent<GUIText>().text="射程距離：───";
		// These four weapon-only rows are given dashed text, so no values from a previously shown
		// weapon remain.
		GameObject.Find("Gui004iCom").GetComponent<GUIText>().text="攻撃回数：───";
		GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：───";
		GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：───";
		//ＨＰ回復を整形する
		if(UDB.UDB07Bougu.HPKaihf[cnt]==0){
			ItemName="ＨＰ回復：───";
		}
		// HP recovery for armor uses the same sign-aware 4-character padding as for weapons.
		if(UDB.UDB07Bougu.HPKaihf[cnt]>0){
			klng=(short)(""+UDB.UDB07Bougu.HPKaihf[cnt]).Length;
			if(klng==1){
				ItemName="+"+UDB.UDB07Bougu.HPKaihf[cnt]+"  ";
			}
			if(klng==2){
				ItemName="+"+UDB.UDB07Bougu.HPKaihf[cnt]+" ";
			}
			if(klng==3){
				ItemName="+"+UDB.UDB07Bougu.HPKaihf[cnt]+"";
			}
			ItemName="ＨＰ回復："+ItemName+"　";
		}
		if(UDB.UDB07Bougu.HPKaihf[cnt]<0){
			klng=(short)(""+UDB.UDB07Bougu.HPKaihf[cnt]).Length;
			if(klng==2){
				ItemName=UDB.UDB07Bougu.HPKaihf[cnt]+"  ";
			}
			if(klng==3){
				ItemName=UDB.UDB07Bougu.HPKaihf[cnt]+" ";
			}
			ItemName="ＨＰ回復："+ItemName+"　";
		}
		GameObject.Find("Gui007iHPup").GetComponent<GUIText>().text=ItemName;
		//呪縛を整形する
		ItemName="呪縛　　：なし　";
		if(UDB.UDB07Bougu.Jubaku[cnt]>0){
			ItemName="呪縛　　：あり　";
		}
		GameObject.Find("Gui008iJubk").GetComponent<GUIText>().text=ItemName;
		//識別難度を整形する
		klng=(short)(""+UDB.UDB07Bougu.Sikibet[cnt]).Length;
		if(klng==1){
			ItemName=UDB.UDB07Bougu.Sikibet[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB07Bougu.Sikibet[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB07Bougu.Sikibet[cnt]+" ";
		}
		GameObject.Find("Gui009iSiki").GetComponent<GUIText>().text="識別難度："+ItemName+"　";
		//使用効果Ｉｄを整形する
		ItemName="使用効果：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		// The use effect of armor follows the same lookup, 21-character padding and percentage
		// rules as the weapon's.
		if(UDB.UDB07Bougu.ActID[cnt]!=0 && UDB.UDB07Bougu.ActID[cnt]!=-1){
			short jUseAct=(short)System.Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB07Bougu.ActID[cnt]);
			if(KDB.KDBRateSW==1){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果（";
			}
			if(KDB.KDBRateSW==0){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果　";
			}
			ItemName=CMoji.HenMoji(ItemName);
			klng=(short)ItemName.Length;
			BunruiNahen[1]=("　　　　　　　　　　　　　　　　　　　　　").Substring(0,21-klng);
			klng=(short)(""+UDB.UDB07Bougu.ActHson[cnt]).Length;
			if(klng==1){
				SpaceOnly=UDB.UDB07Bougu.ActHson[cnt]+"％）   ";
			}
			if(klng==2){
				SpaceOnly=UDB.UDB07Bougu.ActHson[cnt]+"％）  ";
			}
			if(klng==3){
				SpaceOnly=UDB.UDB07Bougu.ActHson[cnt]+"％） ";
			}
			if(KDB.KDBRateSW==0){
				SpaceOnly="　　　　";
			}
		}
		GameObject.Find("Gui010iUse").GetComponent<GUIText>().text=ItemName+SpaceOnly+BunruiNahen[1];
		//ＳＰ効果Ｉｄを整形する
		ItemName="ＳＰ効果：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		if(UDB.UDB07Bougu.SP[cnt]!=0 && UDB.UDB07Bougu.SP[cnt]!=-1){
			for(jjj=0;jjj<UDB.UDB12Hojo.ID.Length;jjj++){
				if(UDB.UDB12Hojo.ID[jjj]==5 && UDB.UDB12Hojo.IDa[jjj]==UDB.UDB07Bougu.SP[cnt]){
					// Unlike the weapon branch, the SP label for armor always ends with "（"
					// whatever KDBRateSW is. In switch-0 mode only the percentage part is replaced
					// by spaces.
					ItemName="ＳＰ効果："+UDB.UDB12Hojo.Name[jjj]+"（";
					ItemName=CMoji.HenMoji(ItemName);
					klng=(short)ItemName.Length;
					BunruiNahen[1]=("　　　　　　　　　　　　　　　　　　　　　").Substring(0,21-klng);
					klng=(short)(""+UDB.UDB07Bougu.SPHson[cnt]).Length;
					if(klng==1){
						SpaceOnly=UDB.UDB07Bougu.SPHson[cnt]+"％）   ";
					}
					if(klng==2){
						SpaceOnly=UDB.UDB07Bougu.SPHson[cnt]+"％）  ";
					}
					if(klng==3){
						SpaceOnly=UDB.UDB07Bougu.SPHson[cnt]+"％） ";
					}
					if(KDB.KDBRateSW==0){
						SpaceOnly="　　　　";
					}
					break;
				}
			}
		}
		GameObject.Find("Gui011iSP").GetComponent<GUIText>().text=ItemName+SpaceOnly+BunruiNahen[1];
		//その他Ｉｄを整形する
		ItemName="その他　：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		if(UDB.UDB07Bougu.EtcID[cnt]!=0 && UDB.UDB07Bougu.EtcID[cnt]!=-1){
			for(jj=0;jj<UDB.UDB12Hojo.ID.Length;jj++){
				if(UDB.UDB12Hojo.ID[jj]==6 && UDB.UDB12Hojo.IDa[jj]==UDB.UDB07Bougu.EtcID[cnt]){
					ItemName="その他　："+UDB.UDB12Hojo.Name[jj];
					ItemName=CMoji.HenMoji(ItemName);
					// The "other" line is padded to 25 full-width spaces and cut to 25 characters
					// in one expression.
					ItemName=(ItemName+"　　　　　　　　　　　　　　　　　　　　　　　　　").Substring(0,25);
					break;
				}
			}
		}
		GameObject.Find("Gui012iEtc").GetComponent<GUIText>().text=ItemName;
		//補正値の行頭ｐｏｗの整形
		short PowH=(short)(""+UDB.UDB07Bougu.HtyPow[cnt]).Length;
		//行頭ｄｅｘの整形
		short DexH=(short)(""+UDB.UDB07Bougu.HtyDex[cnt]).Length;
		// The column width comes from HtyPow and HtyDex as in the weapon branch. Here the trailing
		// padding only covers 1- and 2-digit values, and a 3-digit value gets no extra space.
		short MaxH=0;
		if(PowH>DexH){
			MaxH=PowH;
		}
		if(PowH<=DexH){
			MaxH=DexH;
		}
		if(MaxH==PowH){
			ItemName="筋力　："+UDB.UDB07Bougu.HtyPow[cnt];
		}
		if(MaxH==PowH+1){
			ItemName="筋力　： "+UDB.UDB07Bougu.HtyPow[cnt];
		}
		if(MaxH==PowH+2){
			ItemName="筋力　：  "+UDB.UDB07Bougu.HtyPow[cnt];
		}
		klng=(short)(""+UDB.UDB07Bougu.HtyPow[cnt]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		GameObject.Find("Gui102iPow").GetComponent<GUIText>().text=ItemName;
		if(MaxH==DexH){
			ItemName="器用さ："+UDB.UDB07Bougu.HtyDex[cnt];
		}
		if(MaxH==DexH+1){
			ItemName="器用さ： "+UDB.UDB07Bougu.HtyDex[cnt];
		}
		if(MaxH==DexH+2){
			ItemName="器用さ：  "+UDB.UDB07Bougu.HtyDex[cnt];
		}
		klng=(short)(""+UDB.UDB07Bougu.HtyDex[cnt]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		GameObject.Find("Gui103iDex").GetComponent<GUIText>().text=ItemName;
		//残りの項目は０
		string[] ZeroGui={"Gui104iQui","Gui105iDur","Gui106iVit","Gui107iInt","Gui108iMap","Gui109iFai","Gui110iSpp","Gui111iMen","Gui112iLuc"};
		string[] ZeroMei={"素早さ","耐久力","生命力","知力　","魔力　","信仰心","精霊力","精神力","幸運　"};
		// ZeroGui and ZeroMei are parallel nine-entry arrays matched by index, so adding a row
		// means adding to both at the same position. Each row shows 0 aligned to MaxH as in the
		// weapon branch.
		for(jj=0;jj<ZeroGui.Length;jj++){
			if(MaxH==3){
				ItemName=ZeroMei[jj]+"：  0";
			}
			if(MaxH==2){
				ItemName=ZeroMei[jj]+"： 0 ";
			}
			if(MaxH==1){
				ItemName=ZeroMei[jj]+"：0  ";
			}
			GameObject.Find(ZeroGui[jj]).GetComponent<GUIText>().text=ItemName;
		}
		//装備可能なクラス、性別、種族、性格
		GameObject.Find("Gui201iClsTitle").GetComponent<GUIText>().text="－装備クラス－";
		// The four section titles are written every time, because the scroll branch replaces them
		// with its own titles and another branch may have run on a previous call.
		GameObject.Find("Gui301iSex").GetComponent<GUIText>().text="－装備性別－";
		GameObject.Find("Gui401iSzkTitle").GetComponent<GUIText>().text="－装備種族－";
		GameObject.Find("Gui501iAraTitle").GetComponent<GUIText>().text="－装備性格－";
		// EquipGui holds 28 label names: 13 classes, 2 sexes, 10 races and 3 alignments. EquipFlg
		// lists the matching flags in the same order.
		string[] EquipGui={"Gui202iWar","Gui203iMag","Gui204iPri","Gui205iSha","Gui206iThi","Gui207iArc","Gui208iMon",
			"Gui209iBis","Gui210iSag","Gui211iFen","Gui212iPal","Gui213iSam","Gui214iNin",
			"Gui302iMale","Gui303iFemale",
			"Gui402iHum","Gui403iElf","Gui404iHel","Gui405iDel","Gui406iDwf","Gui407iGnm","Gui408iLil","Gui409iWbt","Gui410iFae","Gui411iLmn",
			"Gui502iGod","Gui503iNut","Gui504iEvl"};
		// EquipFlg has to stay the same length and order as EquipGui, because the loop below
		// indexes both with jj up to EquipGui.Length.
		int[] EquipFlg={UDB.UDB07Bougu.EWar[cnt],UDB.UDB07Bougu.EMag[cnt],UDB.UDB07Bougu.EPri[cnt],UDB.UDB07Bougu.ESha[cnt],
			UDB.UDB07Bougu.EThi[cnt],UDB.UDB07Bougu.EArc[cnt],UDB.UDB07Bougu.EMon[cnt],UDB.UDB07Bougu.EBis[cnt],
			UDB.UDB07Bougu.ESag[cnt],UDB.UDB07Bougu.EFen[cnt],UDB.UDB07Bougu.EPal[cnt],UDB.UDB07Bougu.ESam[cnt],
			UDB.UDB07Bougu.ENin[cnt],
			UDB.UDB07Bougu.EMale[cnt],UDB.UDB07Bougu.EFemale[cnt],
			UDB.UDB07Bougu.EHum[cnt],UDB.UDB07Bougu.EElf[cnt],UDB.UDB07Bougu.EHEl[cnt],UDB.UDB07Bougu.EDEl[cnt],
			UDB.UDB07Bougu.EDwf[cnt],UDB.UDB07Bougu.EGnm[cnt],UDB.UDB07Bougu.ELil[cnt],UDB.UDB07Bougu.EWbt[cnt],
			UDB.UDB07Bougu.EFae[cnt],UDB.UDB07Bougu.ELmn[cnt],
			UDB.UDB07Bougu.EGood[cnt],UDB.UDB07Bougu.ENeut[cnt],UDB.UDB07Bougu.EEvil[cnt]};
		// A flag of 1 selects KDB.Iro[0] and 0 selects KDB.Iro[1]. Other values leave the label
		// colour unchanged.
		for(jj=0;jj<EquipGui.Length;jj++){
			if(EquipFlg[jj]==1){
				GameObject.Find(EquipGui[jj]).GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			}
			if(EquipFlg[jj]==0){
				GameObject.Find(EquipGui[jj]).GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
			}
		}
		//補正値（１１項）
		short MaxSiz=0;
		// The armor bonus column covers only the eleven stats. The attribute rows are filled
		// separately from the Resist values.
		short[] SizLen=new short[11];
		short[] SizInt=new short[11];
		// HoseiH holds the master stat bonuses in label order, Pow first and Luc last.
		int[] HoseiH={UDB.UDB07Bougu.HPow[cnt],UDB.UDB07Bougu.HDex[cnt],UDB.UDB07Bougu.HQui[cnt],UDB.UDB07Bougu.HDur[cnt],
			UDB.UDB07Bougu.HVit[cnt],UDB.UDB07Bougu.HInt[cnt],UDB.UDB07Bougu.HMap[cnt],UDB.UDB07Bougu.HFai[cnt],
			UDB.UDB07Bougu.HSpp[cnt],UDB.UDB07Bougu.HMen[cnt],UDB.UDB07Bougu.HLuc[cnt]};
		// HoseiAd starts as eleven zeros, so an equipped item keeps zero additions and shows
		// master values only.
		int[] HoseiAd=new int[11];
		// Held and stored items replace the zero array with their per-instance additions, in the
		// same order as HoseiH.
		if(ItIDa>=1){
			HoseiAd=new int[]{CDB.CDB02SyojiItem.AdPow[j1],CDB.CDB02SyojiItem.AdDex[j1],CDB.CDB02SyojiItem.AdQui[j1],
				CDB.CDB02SyojiItem.AdDur[j1],CDB.CDB02SyojiItem.AdVit[j1],CDB.CDB02SyojiItem.AdInt[j1],
				CDB.CDB02SyojiItem.AdMap[j1],CDB.CDB02SyojiItem.AdFai[j1],CDB.CDB02SyojiItem.AdSpp[j1],
				CDB.CDB02SyojiItem.AdMen[j1],CDB.CDB02SyojiItem.AdLuc[j1]};
		}
		if(ItIDa==-2){
			HoseiAd=new int[]{CDB.CDB12Souko.AdPow[j1],CDB.CDB12Souko.AdDex[j1],CDB.CDB12Souko.AdQui[j1],
				CDB.CDB12Souko.AdDur[j1],CDB.CDB12Souko.AdVit[j1],CDB.CDB12Souko.AdInt[j1],
				CDB.CDB12Souko.AdMap[j1],CDB.CDB12Souko.AdFai[j1],CDB.CDB12Souko.AdSpp[j1],
				CDB.CDB12Souko.AdMen[j1],CDB.CDB12Souko.AdLuc[j1]};
		}
		// Each displayed value is master plus addition, and MaxSiz is the widest printed length.
		// ItIDa 0 is not in this condition, so all slots stay 0 with length 0.
		if(ItIDa==-1 || ItIDa>=1 || ItIDa==-2){
			for(jj=0;jj<11;jj++){
				SizInt[jj]=(short)(HoseiH[jj]+HoseiAd[jj]);
				SizLen[jj]=(short)(""+SizInt[jj]).Length;
				if(MaxSiz<SizLen[jj]){
					MaxSiz=SizLen[jj];
				}
			}
		}
		// The armor bonus title has full-width spaces around it, unlike the plain weapon title.
		GameObject.Find("Gui601iParTitle").GetComponent<GUIText>().text="　－補正値－　";
		// HoseiGui and HoseiMei are parallel 11-entry arrays that must stay in the same order as
		// HoseiH.
		string[] HoseiGui={"Gui602iPow","Gui603iDex","Gui604iQui","Gui605iDur","Gui606iVit","Gui607iInt","Gui608iMap","Gui609iFai","Gui610iSpp","Gui611iMen","Gui612iLuc"};
		string[] HoseiMei={"筋力　","器用さ","素早さ","耐久力","生命力","知力　","魔力　","信仰心","精霊力","精神力","幸運　"};
		// Each value is right-aligned to MaxSiz and then padded to 4 characters. For example, with
		// values 3 and -15, MaxSiz is 3; 3 becomes "  3" and then "  3 ", and -15 becomes "-15 ".
		for(jj=0;jj<11;jj++){
			if(MaxSiz==SizLen[jj]){
				ItemName=""+SizInt[jj];
			}
			if(MaxSiz==SizLen[jj]+1){
				ItemName=" "+SizInt[jj];
			}
			if(MaxSiz==SizLen[jj]+2){
				ItemName="  "+SizInt[jj];
			}
			// The length measured here includes the leading spaces, so the trailing padding brings
			// every row to the same total width of 4.
			klng=(short)ItemName.Length;
			if(klng==1){
				ItemName=ItemName+"   ";
			}
			if(klng==2){
				ItemName=ItemName+"  ";
			}
			if(klng==3){
				ItemName=ItemName+" ";
			}
			GameObject.Find(HoseiGui[jj]).GetComponent<GUIText>().text=HoseiMei[jj]+"："+ItemName+"　";
		}
		//属性耐性
		short[] Resist=new short[15];
		// Held armor takes its attribute values only from the per-instance Ad columns of
		// CDB02SyojiItem. The master Re columns are not added for it.
		if(ItIDa>=1){
			Resist=new short[]{CDB.CDB02SyojiItem.AdMana[j1],CDB.CDB02SyojiItem.AdHono[j1],CDB.CDB02SyojiItem.AdKoor[j1],
				CDB.CDB02SyojiItem.AdKaze[j1],CDB.CDB02SyojiItem.AdKami[j1],CDB.CDB02SyojiItem.AdDait[j1],
				CDB.CDB02SyojiItem.AdSeik[j1],CDB.CDB02SyojiItem.AdYami[j1],CDB.CDB02SyojiItem.AdSuim[j1],
				CDB.CDB02SyojiItem.AdTinm[j1],CDB.CDB02SyojiItem.AdKyof[j1],CDB.CDB02SyojiItem.AdDoku[j1],
				CDB.CDB02SyojiItem.AdMahi[j1],CDB.CDB02SyojiItem.AdSeki[j1],CDB.CDB02SyojiItem.AdSoku[j1]};
		}
		// Equipped armor uses the master Re columns, each cast to short to fit the Resist array.
		if(ItIDa==-1){
			Resist=new short[]{(short)UDB.UDB07Bougu.ReMana[cnt],(short)UDB.UDB07Bougu.ReHi[cnt],(short)UDB.UDB07Bougu.ReKori[cnt],
				(short)UDB.UDB07Bougu.ReKaze[cnt],(short)UDB.UDB07Bougu.ReDen[cnt],(short)UDB.UDB07Bougu.ReTi[cnt],
				(short)UDB.UDB07Bougu.ReSei[cnt],(short)UDB.UDB07Bougu.ReYami[cnt],(short)UDB.UDB07Bougu.ReSuim[cnt],
				(short)UDB.UDB07Bougu.ReTinm[cnt],(short)UDB.UDB07Bougu.ReKyof[cnt],(short)UDB.UDB07Bougu.ReMoud[cnt],
				(short)UDB.UDB07Bougu.ReMahi[cnt],(short)UDB.UDB07Bougu.ReSeki[cnt],(short)UDB.UDB07Bougu.ReSoku[cnt]};
		}
		// Stored armor takes the per-instance Ad columns of CDB12Souko, in the same order as the
		// held case.
		if(ItIDa==-2){
			Resist=new short[]{CDB.CDB12Souko.AdMana[j1],CDB.CDB12Souko.AdHono[j1],CDB.CDB12Souko.AdKoor[j1],
				CDB.CDB12Souko.AdKaze[j1],CDB.CDB12Souko.AdKami[j1],CDB.CDB12Souko.AdDait[j1],
				CDB.CDB12Souko.AdSeik[j1],CDB.CDB12Souko.AdYami[j1],CDB.CDB12Souko.AdSuim[j1],
				CDB.CDB12Souko.AdTinm[j1],CDB.CDB12Souko.AdKyof[j1],CDB.CDB12Souko.AdDoku[j1],
				CDB.CDB12Souko.AdMahi[j1],CDB.CDB12Souko.AdSeki[j1],CDB.CDB12Souko.AdSoku[j1]};
		}
		// ZokuGui and ZokuMei list the fifteen attribute rows in the same order as the Resist
		// entries. All three arrays must stay aligned by index.
		string[] ZokuGui={"Gui613iZok","Gui614iZok","Gui615iZok","Gui616iZok","Gui617iZok","Gui618iZok","Gui619iZok","Gui620iZok",
			"Gui621iZok","Gui622iZok","Gui623iZok","Gui624iZok","Gui625iZok","Gui626iZok","Gui627iZok"};
		string[] ZokuMei={"マナ　","火　　","氷　　","風　　","雷　　","地　　","聖　　","闇　　",
			"昏睡　","沈黙　","恐怖　","猛毒　","麻痺　","石化　","即死　"};
		// Each value is turned into display text by ZokuResist, so these rows show that method's
		// output rather than the raw number.
		for(jj=0;jj<15;jj++){
			ItemName=ZokuMei[jj]+"："+ZokuResist(Resist[jj]);
			// The converted text gets full-width spaces appended and is cut to 7 characters, which
			// fixes the row width.
			ItemName=(CMoji.HenMoji(ItemName)+"　　　　　　　").Substring(0,7);
			GameObject.Find(ZokuGui[jj]).GetComponent<GUIText>().text=ItemName;
		}
		//防具には打撃値と命中値がない
		GameObject.Find("Gui701iDgk").GetComponent<GUIText>().text="打撃力　：───　　　　";
		// Armor has no damage or hit value, so these rows are given fixed dashed text.
		GameObject.Find("Gui702iMei").GetComponent<GUIText>().text="命中値　：───　　　　";
		//回避値と防護値の整形
		short KaiMax=0;
		short BouMax=0;
		// Stored and held armor add their per-instance Kaihi and Bougo to the master values.
		// Equipped armor shows master values only.
		if(ItIDa==-2){
			KaiMax=(short)(UDB.UDB07Bougu.Kaihi[cnt]+CDB.CDB12Souko.Kaihi[j1]);
			BouMax=(short)(UDB.UDB07Bougu.Bougo[cnt]+CDB.CDB12Souko.Bougo[j1]);
		}
		if(ItIDa==-1){
			KaiMax=(short)(UDB.UDB07Bougu.Kaihi[cnt]);
			BouMax=(short)(UDB.UDB07Bougu.Bougo[cnt]);
		}
		if(ItIDa>=1){
			KaiMax=(short)(UDB.UDB07Bougu.Kaihi[cnt]+CDB.CDB02SyojiItem.Kaihi[j1]);
			BouMax=(short)(UDB.UDB07Bougu.Bougo[cnt]+CDB.CDB02SyojiItem.Bougo[j1]);
		}
		// The printed lengths of the two values decide which one gets leading spaces, so both end
		// at the same column.
		short KaiH=(short)(""+KaiMax).Length;
		short BouH=(short)(""+BouMax).Length;
		// The shorter value gets one or two leading spaces. For example, with Kaihi 5 and Bougo
		// 120, KaiH is 1 and BouH is 3, so KaiH+2==BouH gives "  5" and "120". A length gap of
		// three or more matches no branch, and both buffers keep their earlier contents.
		if(KaiH==BouH){
			ItemName=""+KaiMax;
			SpaceOnly=""+BouMax;
		}
		if(KaiH==BouH+1){
			ItemName=""+KaiMax;
			SpaceOnly=" "+BouMax;
		}
		if(KaiH==BouH+2){
			ItemName=""+KaiMax;
			SpaceOnly="  "+BouMax;
		}
		if(KaiH+1==BouH){
			ItemName=" "+KaiMax;
			SpaceOnly=""+BouMax;
		}
		if(KaiH+2==BouH){
			ItemName="  "+KaiMax;
			SpaceOnly=""+BouMax;
		}
		// Each aligned value is then padded to 4 characters, so "  5" becomes "  5 " and "120"
		// becomes "120 ".
		klng=(short)ItemName.Length;
		if(klng==1){
			ItemName=ItemName+"   ";
		}
		if(klng==2){
			ItemName=ItemName+"  ";
		}
		if(klng==3){
			ItemName=ItemName+" ";
		}
		klng=(short)SpaceOnly.Length;
		if(klng==1){
			SpaceOnly=SpaceOnly+"   ";
		}
		if(klng==2){
			SpaceOnly=SpaceOnly+"  ";
		}
		if(klng==3){
			SpaceOnly=SpaceOnly+" ";
		}
		GameObject.Find("Gui703iKai").GetComponent<GUIText>().text="回避値　："+ItemName+"　　　　　";
		GameObject.Find("Gui704iBou").GetComponent<GUIText>().text="防護値　："+SpaceOnly+"　　　　　";
		//価格の整形
		ItemName="価格　　："+UDB.UDB07Bougu.Kakaku[cnt]+"Ｇ";
		// Armor price uses the same 8-digit padding as weapon price. A price of 9 or more digits
		// leaves SpaceOnly holding the defence text built above.
		klng=(short)(""+UDB.UDB07Bougu.Kakaku[cnt]).Length;
		if(klng==1){
			SpaceOnly="       ";
		}
		if(klng==2){
			SpaceOnly="      ";
		}
		if(klng==3){
			SpaceOnly="     ";
		}
		if(klng==4){
			SpaceOnly="    ";
		}
		if(klng==5){
			SpaceOnly="   ";
		}
		if(klng==6){
			SpaceOnly="  ";
		}
		if(klng==7){
			SpaceOnly=" ";
		}
		if(klng==8){
			SpaceOnly="";
		}
		GameObject.Find("Gui705iKak").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
		//成長回数の整形
		ItemName="";
		// The growth count for armor follows the weapon rules, but the held case here does not add
		// the extra trailing half-width space.
		SpaceOnly="";
		if(ItIDa==-2){
			if(KDB.KDBRateSW==1){
				klng=(short)(""+CDB.CDB12Souko.SeiMax[j1]).Length;
				if(klng==1){
					SpaceOnly="  ";
				}
				if(klng==2){
					SpaceOnly=" ";
				}
				klng=(short)(""+UDB.UDB07Bougu.SeiHson[cnt]).Length;
				if(klng==1){
					SpaceOnly=SpaceOnly+"  　";
				}
				if(klng==2){
					SpaceOnly=SpaceOnly+" 　";
				}
				if(klng==3){
					SpaceOnly=SpaceOnly+"　";
				}
				ItemName=ItemName+"成長回数："+CDB.CDB12Souko.SeiMax[j1];
				ItemName=ItemName+"（"+UDB.UDB07Bougu.SeiHson[cnt]+"％）";
				ItemName=ItemName+SpaceOnly;
			}
			if(KDB.KDBRateSW==0){
				klng=(short)(""+CDB.CDB12Souko.SeiMax[j1]).Length;
				if(klng==1){
					ItemName="成長回数："+CDB.CDB12Souko.SeiMax[j1]+"           　";
				}
				if(klng==2){
					ItemName="成長回数："+CDB.CDB12Souko.SeiMax[j1]+"          　";
				}
			}
		}
		if(ItIDa==-1){
			ItemName="成長回数：───　　　　";
		}
		if(ItIDa>=1){
			if(KDB.KDBRateSW==1){
				klng=(short)(""+CDB.CDB02SyojiItem.SeiMax[j1]).Length;
				if(klng==1){
					SpaceOnly="  ";
				}
				if(klng==2){
					SpaceOnly=" ";
				}
				klng=(short)(""+UDB.UDB07Bougu.SeiHson[cnt]).Length;
				if(klng==1){
					SpaceOnly=SpaceOnly+"  　";
				}
				if(klng==2){
					SpaceOnly=SpaceOnly+" 　";
				}
				if(klng==3){
					SpaceOnly=SpaceOnly+"　";
				}
				ItemName=ItemName+"成長回数："+CDB.CDB02SyojiItem.SeiMax[j1];
				ItemName=ItemName+"（"+UDB.UDB07Bougu.SeiHson[cnt]+"％）";
				ItemName=ItemName+SpaceOnly;
			}
			if(KDB.KDBRateSW==0){
				klng=(short)(""+CDB.CDB02SyojiItem.SeiMax[j1]).Length;
				if(klng==1){
					ItemName="成長回数："+CDB.CDB02SyojiItem.SeiMax[j1]+"           　";
				}
				if(klng==2){
					ItemName="成長回数："+CDB.CDB02SyojiItem.SeiMax[j1]+"          　";
				}
			}
		}
		GameObject.Find("Gui706iSei").GetComponent<GUIText>().text=ItemName;
	}
	//素材
	if(Hi>=4000 && Hi<=4999){
		// Material branch. cnt is the row of Hi in UDB08Sozai. Materials show only a name,
		// identify difficulty and price; every other row gets dashes or zeros.
		cnt=(short)System.Array.IndexOf(UDB.UDB08Sozai.ID,Hi);
		if(ItIDa==-2){
			//倉庫アイテムの場合
			ItemName=UDB.UDB08Sozai.KName[cnt];
			if(CDB.CDB12Souko.UseName[j1]!=null && CDB.CDB12Souko.UseName[j1]!=""){
				ItemName=CDB.CDB12Souko.UseName[j1]+"＃";
			}
		}
		if(ItIDa==-1){
			//当人アイテムの場合
			ItemName=UDB.UDB08Sozai.KName[cnt];
		}
		else if(ItIDa>=1){
			//所持アイテムの場合
			ItemName=UDB.UDB08Sozai.KName[cnt];
			if(CDB.CDB02SyojiItem.UseName[j1]!=null && CDB.CDB02SyojiItem.UseName[j1]!=""){
				ItemName=CDB.CDB02SyojiItem.UseName[j1]+"＃";
			}
		}
		// Material names get no growth suffix. The "＃" is attached straight to a custom UseName,
		// and the title is not passed through CMoji.HenMoji.
		ItemName="【"+ItemName+"】（素材・"+BunruiNahen[0]+"）";
		GameObject.Find("Gui001iName").GetComponent<GUIText>().text=ItemName;
		//素材には装備部位がない
		GameObject.Find("Gui002iBui").GetComponent<GUIText>().text="装備部位：───";
		//素材には射程距離がない
		GameObject.Find("Gui003iSya").GetComponent<GUIText>().text="射程距離：───";
		//素材には攻撃速度がない
		GameObject.Find("Gui004iCom").GetComponent<GUIText>().text="攻撃回数：───";
		//素材には会心がない
		GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：───";
		//素材には必殺がない
		GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：───";
		//素材にはＨＰ増減がない
		GameObject.Find("Gui007iHPup").GetComponent<GUIText>().text="ＨＰ回復：───";
		//素材には呪縛がない
		GameObject.Find("Gui008iJubk").GetComponent<GUIText>().text="呪縛　　：なし　";
		//識別難度の整形
		klng=(short)(""+UDB.UDB08Sozai.Sikibet[cnt]).Length;
		// Identify difficulty is padded to 4 characters as in the other branches.
		if(klng==1){
			ItemName=UDB.UDB08Sozai.Sikibet[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB08Sozai.Sikibet[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB08Sozai.Sikibet[cnt]+" ";
		}
		GameObject.Find("Gui009iSiki").GetComponent<GUIText>().text="識別難度："+ItemName+"　";
		//素材には使用効果、ＳＰ上昇、その他がない
		GameObject.Find("Gui010iUse").GetComponent<GUIText>().text="使用効果：──────────　　　　　　　　　　";
		GameObject.Find("Gui011iSP").GetComponent<GUIText>().text="ＳＰ効果：──────────　　　　　　　　　　";
		GameObject.Find("Gui012iEtc").GetComponent<GUIText>().text="その他　：──────────　　　　　　　　　　";
		// The stat column of a material shows fixed zero text that starts with a full-width space.
		// Its layout differs from the right-aligned zeros of weapons and armor.
		GameObject.Find("Gui102iPow").GetComponent<GUIText>().text="　筋力　：0　";
		GameObject.Find("Gui103iDex").GetComponent<GUIText>().text="　器用さ：0　";
		GameObject.Find("Gui104iQui").GetComponent<GUIText>().text="　素早さ：0　";
		GameObject.Find("Gui105iDur").GetComponent<GUIText>().text="　耐久力：0　";
		GameObject.Find("Gui106iVit").GetComponent<GUIText>().text="　生命力：0　";
		GameObject.Find("Gui107iInt").GetComponent<GUIText>().text="　知力　：0　";
		GameObject.Find("Gui108iMap").GetComponent<GUIText>().text="　魔力　：0　";
		GameObject.Find("Gui109iFai").GetComponent<GUIText>().text="　信仰心：0　";
		GameObject.Find("Gui110iSpp").GetComponent<GUIText>().text="　精霊力：0　";
		GameObject.Find("Gui111iMen").GetComponent<GUIText>().text="　精神力：0　";
		GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text="　幸運　：0　";
		//素材にはクラス、性別、種族、性格がない
		GameObject.Find("Gui201iClsTitle").GetComponent<GUIText>().text="－装備クラス－";
		// Materials are never equippable, so every class, sex, race and alignment label gets
		// KDB.Iro[1] whatever its earlier colour.
		GameObject.Find("Gui202iWar").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui206iThi").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui207iArc").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui301iSex").GetComponent<GUIText>().text="－装備性別－";
		GameObject.Find("Gui302iMale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui303iFemale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui401iSzkTitle").GetComponent<GUIText>().text="－装備種族－";
		GameObject.Find("Gui402iHum").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui403iElf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui404iHel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui405iDel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui406iDwf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui407iGnm").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui408iLil").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui409iWbt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui410iFae").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui411iLmn").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui501iAraTitle").GetComponent<GUIText>().text="－装備性格－";
		GameObject.Find("Gui502iGod").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui503iNut").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui504iEvl").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		// All 26 bonus and attribute rows get fixed zero text, overwriting values left by a
		// previously shown weapon or armor.
		GameObject.Find("Gui601iParTitle").GetComponent<GUIText>().text="　－補正値－　";
		GameObject.Find("Gui602iPow").GetComponent<GUIText>().text="　筋力　：0 　";
		GameObject.Find("Gui603iDex").GetComponent<GUIText>().text="　器用さ：0 　";
		GameObject.Find("Gui604iQui").GetComponent<GUIText>().text="　素早さ：0 　";
		GameObject.Find("Gui605iDur").GetComponent<GUIText>().text="　耐久力：0 　";
		GameObject.Find("Gui606iVit").GetComponent<GUIText>().text="　生命力：0 　";
		GameObject.Find("Gui607iInt").GetComponent<GUIText>().text="　知力　：0 　";
		GameObject.Find("Gui608iMap").GetComponent<GUIText>().text="　魔力　：0 　";
		GameObject.Find("Gui609iFai").GetComponent<GUIText>().text="　信仰心：0 　";
		GameObject.Find("Gui610iSpp").GetComponent<GUIText>().text="　精霊力：0 　";
		GameObject.Find("Gui611iMen").GetComponent<GUIText>().text="　精神力：0 　";
		GameObject.Find("Gui612iLuc").GetComponent<GUIText>().text="　幸運　：0 　";
		GameObject.Find("Gui613iZok").GetComponent<GUIText>().text="　マナ　：0 　";
		GameObject.Find("Gui614iZok").GetComponent<GUIText>().text="　火　　：0 　";
		GameObject.Find("Gui615iZok").GetComponent<GUIText>().text="　氷　　：0 　";
		GameObject.Find("Gui616iZok").GetComponent<GUIText>().text="　風　　：0 　";
		GameObject.Find("Gui617iZok").GetComponent<GUIText>().text="　雷　　：0 　";
		GameObject.Find("Gui618iZok").GetComponent<GUIText>().text="　地　　：0 　";
		GameObject.Find("Gui619iZok").GetComponent<GUIText>().text="　聖　　：0 　";
		GameObject.Find("Gui620iZok").GetComponent<GUIText>().text="　闇　　：0 　";
		GameObject.Find("Gui621iZok").GetComponent<GUIText>().text="　昏睡　：0 　";
		GameObject.Find("Gui622iZok").GetComponent<GUIText>().text="　沈黙　：0 　";
		GameObject.Find("Gui623iZok").GetComponent<GUIText>().text="　恐怖　：0 　";
		GameObject.Find("Gui624iZok").GetComponent<GUIText>().text="　猛毒　：0 　";
		GameObject.Find("Gui625iZok").GetComponent<GUIText>().text="　麻痺　：0 　";
		GameObject.Find("Gui626iZok").GetComponent<GUIText>().text="　石化　：0 　";
		GameObject.Find("Gui627iZok").GetComponent<GUIText>().text="　即死　：0 　";
		//素材には打撃値がない
		GameObject.Find("Gui701iDgk").GetComponent<GUIText>().text="打撃力　：───　　　　";
		//素材には命中値がない
		GameObject.Find("Gui702iMei").GetComponent<GUIText>().text="命中値　：───　　　　";
		//素材には回避値がない
		GameObject.Find("Gui703iKai").GetComponent<GUIText>().text="回避値　：───　　　　";
		//素材には防護値がない
		GameObject.Find("Gui704iBou").GetComponent<GUIText>().text="防護値　：───　　　　";
		//素材には成長回数がない
		GameObject.Find("Gui706iSei").GetComponent<GUIText>().text="強化回数：───　　　　";
		//価格の整形
		ItemName="価格　　："+UDB.UDB08Sozai.Kakaku[cnt]+"Ｇ";
		// Same 8-digit price padding as the other branches.
		klng=(short)(""+UDB.UDB08Sozai.Kakaku[cnt]).Length;
		if(klng==1){
			SpaceOnly="       ";
		}
		if(klng==2){
			SpaceOnly="      ";
		}
		if(klng==3){
			SpaceOnly="     ";
		}
		if(klng==4){
			SpaceOnly="    ";
		}
		if(klng==5){
			SpaceOnly="   ";
		}
		if(klng==6){
			SpaceOnly="  ";
		}
		if(klng==7){
			SpaceOnly=" ";
		}
		if(klng==8){
			SpaceOnly="";
		}
		GameObject.Find("Gui705iKak").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
	}
	//呪文スクロール
	if(Hi>=5000 && Hi<=5999){
		// Scroll branch. cnt is the row of Hi in UDB09Jumonsyo. The stat column is filled from the
		// UDB05Action row whose ItemID is Hi, and the class labels are lit by ID range.
		cnt=(short)System.Array.IndexOf(UDB.UDB09Jumonsyo.ID,Hi);
		if(ItIDa==-2){
			//倉庫アイテム
			ItemName=UDB.UDB09Jumonsyo.KName[cnt];
			if(CDB.CDB12Souko.UseName[j1]!=null && CDB.CDB12Souko.UseName[j1]!=""){
				ItemName=CDB.CDB12Souko.UseName[j1]+"＃";
			}
		}
		if(ItIDa==-1){
			//装備アイテム
			ItemName=UDB.UDB09Jumonsyo.KName[cnt];
		}
		if(ItIDa>=1){
			//所持アイテム
			ItemName=UDB.UDB09Jumonsyo.KName[cnt];
			if(CDB.CDB02SyojiItem.UseName[j1]!=null && CDB.CDB02SyojiItem.UseName[j1]!=""){
				ItemName=CDB.CDB02SyojiItem.UseName[j1]+"＃";
			}
		}
		// The scroll title uses only category element 0, with no fixed type word, and the "＃" mark
		// follows a custom name directly.
		ItemName="【"+ItemName+"】（"+BunruiNahen[0]+"）";
		GameObject.Find("Gui001iName").GetComponent<GUIText>().text=ItemName;
		GameObject.Find("Gui002iBui").GetComponent<GUIText>().text="装備部位：───";
		GameObject.Find("Gui003iSya").GetComponent<GUIText>().text="射程距離：───";
		GameObject.Find("Gui004iCom").GetComponent<GUIText>().text="攻撃回数：───";
		GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：───";
		GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：───";
		GameObject.Find("Gui007iHPup").GetComponent<GUIText>().text="ＨＰ回復：───";
		GameObject.Find("Gui008iJubk").GetComponent<GUIText>().text="呪縛　　：なし　";
		//識別難度の整形
		klng=(short)(""+UDB.UDB09Jumonsyo.Sikibet[cnt]).Length;
		if(klng==1){
			ItemName=UDB.UDB09Jumonsyo.Sikibet[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB09Jumonsyo.Sikibet[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB09Jumonsyo.Sikibet[cnt]+" ";
		}
		GameObject.Find("Gui009iSiki").GetComponent<GUIText>().text="識別難度："+ItemName+"　";
		//スクロールには使用効果、ＳＰ上昇、その他がない
		GameObject.Find("Gui010iUse").GetComponent<GUIText>().text="使用効果：──────────　　　　　　　　　　";
		GameObject.Find("Gui011iSP").GetComponent<GUIText>().text="ＳＰ効果：──────────　　　　　　　　　　";
		GameObject.Find("Gui012iEtc").GetComponent<GUIText>().text="その他　：──────────　　　　　　　　　　";
		//スクロールは５項のためアイテムＩＤから配列番号を検索する
		short nUseAct=(short)System.Array.IndexOf(UDB.UDB05Action.ItemID,Hi);
		// Five digit widths are taken from the action's HtyInt, HtyMap, HtyFai, HtySpp and HtyMen,
		// in that order. The UDB05Action row at nUseAct must exist, since all five reads index it.
		short PowH=(short)(""+UDB.UDB05Action.HtyInt[nUseAct]).Length;
		short DexH=(short)(""+UDB.UDB05Action.HtyMap[nUseAct]).Length;
		short QuiH=(short)(""+UDB.UDB05Action.HtyFai[nUseAct]).Length;
		short DurH=(short)(""+UDB.UDB05Action.HtySpp[nUseAct]).Length;
		short VitH=(short)(""+UDB.UDB05Action.HtyMen[nUseAct]).Length;
		// MaxH is the widest of the five lengths. It sets the alignment of the five shown values
		// and of the six zero rows below.
		short MaxH=0;
		if(MaxH<PowH){
			MaxH=PowH;
		}
		if(MaxH<DexH){
			MaxH=DexH;
		}
		if(MaxH<QuiH){
			MaxH=QuiH;
		}
		if(MaxH<DurH){
			MaxH=DurH;
		}
		if(MaxH<VitH){
			MaxH=VitH;
		}
		// Each of the five values is right-aligned to MaxH with up to two leading spaces. Trailing
		// spaces are then added from its own width, so a 1-digit value gets two and a 3-digit
		// value none.
		if(MaxH==PowH){
			ItemName="知力　："+UDB.UDB05Action.HtyInt[nUseAct];
		}
		if(MaxH==PowH+1){
			ItemName="知力　： "+UDB.UDB05Action.HtyInt[nUseAct];
		}
		if(MaxH==PowH+2){
			ItemName="知力　：  "+UDB.UDB05Action.HtyInt[nUseAct];
		}
		klng=(short)(""+UDB.UDB05Action.HtyInt[nUseAct]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui107iInt").GetComponent<GUIText>().text=ItemName;
		if(MaxH==DexH){
			ItemName="魔力　："+UDB.UDB05Action.HtyMap[nUseAct];
		}
		if(MaxH==DexH+1){
			ItemName="魔力　： "+UDB.UDB05Action.HtyMap[nUseAct];
		}
		if(MaxH==DexH+2){
			ItemName="魔力　："+"  "+UDB.UDB05Action.HtyMap[nUseAct];
		}
		klng=(short)(""+UDB.UDB05Action.HtyMap[nUseAct]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui108iMap").GetComponent<GUIText>().text=ItemName;
		if(MaxH==QuiH){
			ItemName="信仰心："+UDB.UDB05Action.HtyFai[nUseAct];
		}
		if(MaxH==QuiH+1){
			ItemName="信仰心： "+UDB.UDB05Action.HtyFai[nUseAct];
		}
		if(MaxH==QuiH+2){
			ItemName="信仰心：  "+UDB.UDB05Action.HtyFai[nUseAct];
		}
		klng=(short)(""+UDB.UDB05Action.HtyFai[nUseAct]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui109iFai").GetComponent<GUIText>().text=ItemName;
		if(MaxH==DurH){
			ItemName="精霊力："+UDB.UDB05Action.HtySpp[nUseAct];
		}
		if(MaxH==DurH+1){
			ItemName="精霊力： "+UDB.UDB05Action.HtySpp[nUseAct];
		}
		if(MaxH==DurH+2){
			ItemName="精霊力："+"  "+UDB.UDB05Action.HtySpp[nUseAct];
		}
		klng=(short)(""+UDB.UDB05Action.HtySpp[nUseAct]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui110iSpp").GetComponent<GUIText>().text=ItemName;
		if(MaxH==VitH){
			ItemName="精神力："+UDB.UDB05Action.HtyMen[nUseAct];
		}
		if(MaxH==VitH+1){
			ItemName="精神力： "+UDB.UDB05Action.HtyMen[nUseAct];
		}
		if(MaxH==VitH+2){
			ItemName="精神力："+"  "+UDB.UDB05Action.HtyMen[nUseAct];
		}
		klng=(short)(""+UDB.UDB05Action.HtyMen[nUseAct]).Length;
		if(klng==1){
			ItemName=ItemName+"  ";
		}
		if(klng==2){
			ItemName=ItemName+" ";
		}
		if(klng==3){
			ItemName=ItemName+"";
		}
		GameObject.Find("Gui111iMen").GetComponent<GUIText>().text=ItemName;
		// The six stats the action does not use show zero in the width MaxH. These rows pair with
		// the five written above to fill labels Gui102 through Gui112.
		if(MaxH==3){
			GameObject.Find("Gui102iPow").GetComponent<GUIText>().text="筋力　：  0";
			GameObject.Find("Gui103iDex").GetComponent<GUIText>().text="器用さ：  0";
			GameObject.Find("Gui104iQui").GetComponent<GUIText>().text="素早さ：  0";
			GameObject.Find("Gui105iDur").GetComponent<GUIText>().text="耐久力：  0";
			GameObject.Find("Gui106iVit").GetComponent<GUIText>().text="生命力：  0";
			GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text="幸運　：  0";
		}
		if(MaxH==2){
			GameObject.Find("Gui102iPow").GetComponent<GUIText>().text="筋力　： 0 ";
			GameObject.Find("Gui103iDex").GetComponent<GUIText>().text="器用さ： 0 ";
			GameObject.Find("Gui104iQui").GetComponent<GUIText>().text="素早さ： 0 ";
			GameObject.Find("Gui105iDur").GetComponent<GUIText>().text="耐久力： 0 ";
			GameObject.Find("Gui106iVit").GetComponent<GUIText>().text="生命力： 0 ";
			GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text="幸運　： 0 ";
		}
		if(MaxH==1){
			GameObject.Find("Gui102iPow").GetComponent<GUIText>().text="筋力　：0  ";
			GameObject.Find("Gui103iDex").GetComponent<GUIText>().text="器用さ：0  ";
			GameObject.Find("Gui104iQui").GetComponent<GUIText>().text="素早さ：0  ";
			GameObject.Find("Gui105iDur").GetComponent<GUIText>().text="耐久力：0  ";
			GameObject.Find("Gui106iVit").GetComponent<GUIText>().text="生命力：0  ";
			GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text="幸運　：0  ";
		}

		// The section titles switch to the 修得 wording. Every class label is first set to
		// KDB.Iro[1], and then only the ranges below relight some of them.
		GameObject.Find("Gui201iClsTitle").GetComponent<GUIText>().text="－修得クラス－";
		GameObject.Find("Gui202iWar").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui206iThi").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui207iArc").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		// Scroll IDs from 5001 to 5042 light the Mag, Bis, Sag and Fen labels with KDB.Iro[0].
		if(UDB.UDB09Jumonsyo.ID[cnt]>=5001 && UDB.UDB09Jumonsyo.ID[cnt]<=5042){
			GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		// IDs from 5043 to 5088 light Pri, Bis and Pal.
		if(UDB.UDB09Jumonsyo.ID[cnt]>=5043 && UDB.UDB09Jumonsyo.ID[cnt]<=5088){
			GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		// IDs from 5089 to 5134 light Sha, Sag and Sam. The four ranges do not overlap, so at most
		// one of these blocks runs.
		if(UDB.UDB09Jumonsyo.ID[cnt]>=5089 && UDB.UDB09Jumonsyo.ID[cnt]<=5134){
			GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		// IDs from 5135 to 5153 light Mon and Nin. An ID outside all four ranges leaves every
		// class label in KDB.Iro[1].
		if(UDB.UDB09Jumonsyo.ID[cnt]>=5135 && UDB.UDB09Jumonsyo.ID[cnt]<=5153){
			GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
			GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		}
		// For scrolls every sex, race and alignment label is coloured KDB.Iro[0], with no per-item
		// flags.
		GameObject.Find("Gui301iSex").GetComponent<GUIText>().text="－修得性別－";
		GameObject.Find("Gui302iMale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui303iFemale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui401iSzkTitle").GetComponent<GUIText>().text="－修得種族－";
		GameObject.Find("Gui402iHum").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui403iElf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui404iHel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui405iDel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui406iDwf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui407iGnm").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui408iLil").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui409iWbt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui410iFae").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui411iLmn").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui501iAraTitle").GetComponent<GUIText>().text="－修得性格－";
		GameObject.Find("Gui502iGod").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui503iNut").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		GameObject.Find("Gui504iEvl").GetComponent<GUIText>().material.color=(Color)KDB.Iro[0];
		// The bonus and attribute column of a scroll is always fixed zero text, like that of
		// materials.
		GameObject.Find("Gui601iParTitle").GetComponent<GUIText>().text="　－補正値－　";
		GameObject.Find("Gui602iPow").GetComponent<GUIText>().text="　筋力　：0 　";
		GameObject.Find("Gui603iDex").GetComponent<GUIText>().text="　器用さ：0 　";
		GameObject.Find("Gui604iQui").GetComponent<GUIText>().text="　素早さ：0 　";
		GameObject.Find("Gui605iDur").GetComponent<GUIText>().text="　耐久力：0 　";
		GameObject.Find("Gui606iVit").GetComponent<GUIText>().text="　生命力：0 　";
		GameObject.Find("Gui607iInt").GetComponent<GUIText>().text="　知力　：0 　";
		GameObject.Find("Gui608iMap").GetComponent<GUIText>().text="　魔力　：0 　";
		GameObject.Find("Gui609iFai").GetComponent<GUIText>().text="　信仰心：0 　";
		GameObject.Find("Gui610iSpp").GetComponent<GUIText>().text="　精霊力：0 　";
		GameObject.Find("Gui611iMen").GetComponent<GUIText>().text="　精神力：0 　";
		GameObject.Find("Gui612iLuc").GetComponent<GUIText>().text="　幸運　：0 　";
		GameObject.Find("Gui613iZok").GetComponent<GUIText>().text="　マナ　：0 　";
		GameObject.Find("Gui614iZok").GetComponent<GUIText>().text="　火　　：0 　";
		GameObject.Find("Gui615iZok").GetComponent<GUIText>().text="　氷　　：0 　";
		GameObject.Find("Gui616iZok").GetComponent<GUIText>().text="　風　　：0 　";
		GameObject.Find("Gui617iZok").GetComponent<GUIText>().text="　雷　　：0 　";
		GameObject.Find("Gui618iZok").GetComponent<GUIText>().text="　地　　：0 　";
		GameObject.Find("Gui619iZok").GetComponent<GUIText>().text="　聖　　：0 　";
		GameObject.Find("Gui620iZok").GetComponent<GUIText>().text="　闇　　：0 　";
		GameObject.Find("Gui621iZok").GetComponent<GUIText>().text="　昏睡　：0 　";
		GameObject.Find("Gui622iZok").GetComponent<GUIText>().text="　沈黙　：0 　";
		GameObject.Find("Gui623iZok").GetComponent<GUIText>().text="　恐怖　：0 　";
		GameObject.Find("Gui624iZok").GetComponent<GUIText>().text="　猛毒　：0 　";
		GameObject.Find("Gui625iZok").GetComponent<GUIText>().text="　麻痺　：0 　";
		GameObject.Find("Gui626iZok").GetComponent<GUIText>().text="　石化　：0 　";
		GameObject.Find("Gui627iZok").GetComponent<GUIText>().text="　即死　：0 　";
		//スクロールには打撃値がない
		GameObject.Find("Gui701iDgk").GetComponent<GUIText>().text="打撃力　：───　　　　";
		//スクロールには命中値がない
		GameObject.Find("Gui702iMei").GetComponent<GUIText>().text="命中値　：───　　　　";
		//スクロールには回避値がない
		GameObject.Find("Gui703iKai").GetComponent<GUIText>().text="回避値　：───　　　　";
		//スクロールには防護値がない
		GameObject.Find("Gui704iBou").GetComponent<GUIText>().text="防護値　：───　　　　";
		//スクロールには成長回数がない
		GameObject.Find("Gui706iSei").GetComponent<GUIText>().text="強化回数：───　　　　";
		//価格の整形
		ItemName="価格　　："+UDB.UDB09Jumonsyo.Kakaku[cnt]+"Ｇ";
		klng=(short)(""+UDB.UDB09Jumonsyo.Kakaku[cnt]).Length;
		if(klng==1){
			SpaceOnly="       ";
		}
		if(klng==2){
			SpaceOnly="      ";
		}
		if(klng==3){
			SpaceOnly="     ";
		}
		if(klng==4){
			SpaceOnly="    ";
		}
		if(klng==5){
			SpaceOnly="   ";
		}
		if(klng==6){
			SpaceOnly="  ";
		}
		if(klng==7){
			SpaceOnly=" ";
		}
		if(klng==8){
			SpaceOnly="";
		}
		GameObject.Find("Gui705iKak").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
	}
	//その他アイテム
	if(Hi>=6000 && Hi<=6999){
		// Other-item branch. cnt is the row of Hi in UDB10Item. Only the name, identify
		// difficulty, use effect and price come from data; every other row is fixed text.
		cnt=(short)System.Array.IndexOf(UDB.UDB10Item.ID,Hi);
		if(ItIDa==-2){
			//倉庫アイテム
			ItemName=UDB.UDB10Item.KName[cnt];
			if(CDB.CDB12Souko.UseName[j1]!=null && CDB.CDB12Souko.UseName[j1]!=""){
				ItemName=CDB.CDB12Souko.UseName[j1]+"＃";
			}
		}
		if(ItIDa==-1){
			//装備アイテム
			ItemName=UDB.UDB10Item.KName[cnt];
		}
		if(ItIDa>=1){
			//所持アイテム
			ItemName=UDB.UDB10Item.KName[cnt];
			if(CDB.CDB02SyojiItem.UseName[j1]!=null && CDB.CDB02SyojiItem.UseName[j1]!=""){
				ItemName=CDB.CDB02SyojiItem.UseName[j1]+"＃";
			}
		}
		// The title is built like the scroll title, from category element 0 with no type word and
		// no CMoji conversion.
		ItemName="【"+ItemName+"】（"+BunruiNahen[0]+"）";
		GameObject.Find("Gui001iName").GetComponent<GUIText>().text=ItemName;
		GameObject.Find("Gui002iBui").GetComponent<GUIText>().text="装備部位：───";
		GameObject.Find("Gui003iSya").GetComponent<GUIText>().text="射程距離：───";
		GameObject.Find("Gui004iCom").GetComponent<GUIText>().text="攻撃回数：───";
		GameObject.Find("Gui005iKais").GetComponent<GUIText>().text="会心率　：───";
		GameObject.Find("Gui006iHist").GetComponent<GUIText>().text="必殺率　：───";
		GameObject.Find("Gui007iHPup").GetComponent<GUIText>().text="ＨＰ回復：───";
		GameObject.Find("Gui008iJubk").GetComponent<GUIText>().text="呪縛　　：なし　";
		//識別難度の整形
		klng=(short)(""+UDB.UDB10Item.Sikibet[cnt]).Length;
		if(klng==1){
			ItemName=UDB.UDB10Item.Sikibet[cnt]+"   ";
		}
		if(klng==2){
			ItemName=UDB.UDB10Item.Sikibet[cnt]+"  ";
		}
		if(klng==3){
			ItemName=UDB.UDB10Item.Sikibet[cnt]+" ";
		}
		GameObject.Find("Gui009iSiki").GetComponent<GUIText>().text="識別難度："+ItemName+"　";
		//使用効果Ｉｄを整形する
		ItemName="使用効果：──────────　　　　　　　　　　";
		SpaceOnly="";
		BunruiNahen[1]="";
		// The use effect follows the weapon rules: ActID 0 or -1 means none, the label part is
		// padded to 21 characters, and the percentage is shown only when KDBRateSW is 1.
		if(UDB.UDB10Item.ActID[cnt]!=0 && UDB.UDB10Item.ActID[cnt]!=-1){
			short jUseAct=(short)System.Array.IndexOf(UDB.UDB05Action.ID,UDB.UDB10Item.ActID[cnt]);
			if(KDB.KDBRateSW==1){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果（";
			}
			if(KDB.KDBRateSW==0){
				ItemName="使用効果："+UDB.UDB05Action.ActName[jUseAct]+"の効果　";
			}
			ItemName=CMoji.HenMoji(ItemName);
			klng=(short)ItemName.Length;
			// As in the other branches, a converted label longer than 21 characters makes
			// Substring throw.
			BunruiNahen[1]=("　　　　　　　　　　　　　　　　　　　　　").Substring(0,21-klng);
			klng=(short)(""+UDB.UDB10Item.ActHson[cnt]).Length;
			if(klng==1){
				SpaceOnly=UDB.UDB10Item.ActHson[cnt]+"％）   ";
			}
			if(klng==2){
				SpaceOnly=UDB.UDB10Item.ActHson[cnt]+"％）  ";
			}
			if(klng==3){
				SpaceOnly=UDB.UDB10Item.ActHson[cnt]+"％） ";
			}
			if(KDB.KDBRateSW==0){
				SpaceOnly=("　　　　").ToString();
			}
		}
		GameObject.Find("Gui010iUse").GetComponent<GUIText>().text=ItemName+SpaceOnly+BunruiNahen[1];
		GameObject.Find("Gui011iSP").GetComponent<GUIText>().text="ＳＰ効果：──────────　　　　　　　　　　";
		GameObject.Find("Gui012iEtc").GetComponent<GUIText>().text="その他　：──────────　　　　　　　　　　";
		// All stat rows, equip flags and bonus rows get the same fixed zero text and KDB.Iro[1]
		// colours as materials, clearing values from any earlier display.
		GameObject.Find("Gui102iPow").GetComponent<GUIText>().text="　筋力　：0 　";
		GameObject.Find("Gui103iDex").GetComponent<GUIText>().text="　器用さ：0 　";
		GameObject.Find("Gui104iQui").GetComponent<GUIText>().text="　素早さ：0 　";
		GameObject.Find("Gui105iDur").GetComponent<GUIText>().text="　耐久力：0 　";
		GameObject.Find("Gui106iVit").GetComponent<GUIText>().text="　生命力：0 　";
		GameObject.Find("Gui107iInt").GetComponent<GUIText>().text="　知力　：0 　";
		GameObject.Find("Gui108iMap").GetComponent<GUIText>().text="　魔力　：0 　";
		GameObject.Find("Gui109iFai").GetComponent<GUIText>().text="　信仰心：0 　";
		GameObject.Find("Gui110iSpp").GetComponent<GUIText>().text="　精霊力：0 　";
		GameObject.Find("Gui111iMen").GetComponent<GUIText>().text="　精神力：0 　";
		GameObject.Find("Gui112iLuc").GetComponent<GUIText>().text="　幸運　：0 　";
		GameObject.Find("Gui201iClsTitle").GetComponent<GUIText>().text="－装備クラス－";
		GameObject.Find("Gui202iWar").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui203iMag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui204iPri").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui205iSha").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui206iThi").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui207iArc").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui208iMon").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui209iBis").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui210iSag").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui211iFen").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui212iPal").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui213iSam").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui214iNin").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui301iSex").GetComponent<GUIText>().text="－装備性別－";
		GameObject.Find("Gui302iMale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui303iFemale").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui401iSzkTitle").GetComponent<GUIText>().text="－装備種族－";
		GameObject.Find("Gui402iHum").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui403iElf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui404iHel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui405iDel").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui406iDwf").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui407iGnm").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui408iLil").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui409iWbt").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui410iFae").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui411iLmn").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui501iAraTitle").GetComponent<GUIText>().text="－装備性格－";
		GameObject.Find("Gui502iGod").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui503iNut").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui504iEvl").GetComponent<GUIText>().material.color=(Color)KDB.Iro[1];
		GameObject.Find("Gui601iParTitle").GetComponent<GUIText>().text="　－補正値－　";
		GameObject.Find("Gui602iPow").GetComponent<GUIText>().text="　筋力　：0 　";
		GameObject.Find("Gui603iDex").GetComponent<GUIText>().text="　器用さ：0 　";
		GameObject.Find("Gui604iQui").GetComponent<GUIText>().text="　素早さ：0 　";
		GameObject.Find("Gui605iDur").GetComponent<GUIText>().text="　耐久力：0 　";
		GameObject.Find("Gui606iVit").GetComponent<GUIText>().text="　生命力：0 　";
		GameObject.Find("Gui607iInt").GetComponent<GUIText>().text="　知力　：0 　";
		GameObject.Find("Gui608iMap").GetComponent<GUIText>().text="　魔力　：0 　";
		GameObject.Find("Gui609iFai").GetComponent<GUIText>().text="　信仰心：0 　";
		GameObject.Find("Gui610iSpp").GetComponent<GUIText>().text="　精霊力：0 　";
		GameObject.Find("Gui611iMen").GetComponent<GUIText>().text="　精神力：0 　";
		GameObject.Find("Gui612iLuc").GetComponent<GUIText>().text="　幸運　：0 　";
		GameObject.Find("Gui613iZok").GetComponent<GUIText>().text="　マナ　：0 　";
		GameObject.Find("Gui614iZok").GetComponent<GUIText>().text="　火　　：0 　";
		GameObject.Find("Gui615iZok").GetComponent<GUIText>().text="　氷　　：0 　";
		GameObject.Find("Gui616iZok").GetComponent<GUIText>().text="　風　　：0 　";
		GameObject.Find("Gui617iZok").GetComponent<GUIText>().text="　雷　　：0 　";
		GameObject.Find("Gui618iZok").GetComponent<GUIText>().text="　地　　：0 　";
		GameObject.Find("Gui619iZok").GetComponent<GUIText>().text="　聖　　：0 　";
		GameObject.Find("Gui620iZok").GetComponent<GUIText>().text="　闇　　：0 　";
		GameObject.Find("Gui621iZok").GetComponent<GUIText>().text="　昏睡　：0 　";
		GameObject.Find("Gui622iZok").GetComponent<GUIText>().text="　沈黙　：0 　";
		GameObject.Find("Gui623iZok").GetComponent<GUIText>().text="　恐怖　：0 　";
		GameObject.Find("Gui624iZok").GetComponent<GUIText>().text="　猛毒　：0 　";
		GameObject.Find("Gui625iZok").GetComponent<GUIText>().text="　麻痺　：0 　";
		GameObject.Find("Gui626iZok").GetComponent<GUIText>().text="　石化　：0 　";
		GameObject.Find("Gui627iZok").GetComponent<GUIText>().text="　即死　：0 　";
		GameObject.Find("Gui701iDgk").GetComponent<GUIText>().text="打撃力　：───　　　　";
		GameObject.Find("Gui702iMei").GetComponent<GUIText>().text="命中値　：───　　　　";
		GameObject.Find("Gui703iKai").GetComponent<GUIText>().text="回避値　：───　　　　";
		GameObject.Find("Gui704iBou").GetComponent<GUIText>().text="防護値　：───　　　　";
		GameObject.Find("Gui706iSei").GetComponent<GUIText>().text="強化回数：───　　　　";
		//価格の整形
		ItemName="価格　　："+UDB.UDB10Item.Kakaku[cnt]+"Ｇ";
		// Price padding fills the number to 8 digits. For example, 250 has 3 digits and gets 5
		// spaces.
		klng=(short)(""+UDB.UDB10Item.Kakaku[cnt]).Length;
		if(klng==1){
			SpaceOnly="       ";
		}
		if(klng==2){
			SpaceOnly="      ";
		}
		if(klng==3){
			SpaceOnly="     ";
		}
		if(klng==4){
			SpaceOnly="    ";
		}
		if(klng==5){
			SpaceOnly="   ";
		}
		if(klng==6){
			SpaceOnly="  ";
		}
		if(klng==7){
			SpaceOnly=" ";
		}
		if(klng==8){
			SpaceOnly="";
		}
		GameObject.Find("Gui705iKak").GetComponent<GUIText>().text=ItemName+SpaceOnly+"　　";
	}
}
}
