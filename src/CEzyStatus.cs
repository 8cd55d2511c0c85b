/*
 * Refreshes the party status panel from the shared tables CDB, UDB and KDB: the header PNmLbl, six
 * rows PNmLn1 to PNmLn6 with their text colors, the tint of every object tagged Frame, and one of
 * PNmWk or PNmWkW. CEzyStDisp reads the selected party ID from CDB.CDB50ETC.SW[3]. When it is
 * zero, rows 3 and 4 get guidance prompts and the frames turn white. Otherwise one fixed-width row
 * is built per member from stats, equipment bonuses, battle debuff text in UDB.wkArea.wkAreaStr[9]
 * and ailment flags. KDB.KDBEzySW picks between a class/HR/AR layout and an HP/MP layout.
 */
using System;
using UnityEngine;

public class CEzyStatus : MonoBehaviour
{
	//更新
	private void CEzyStDisp()
	{
		string wkPNmLbl ="";
		string wkPNmLn1 ="";
		string wkPNmLn2 ="";
		string wkPNmLn3 ="";
		string wkPNmLn4 ="";
		string wkPNmLn5 ="";
		string wkPNmLn6 ="";
		// One ailment code per row (0 none, 1 to 9 from the Jty01 to Jty09 flags), used as an
		// index into wkcBuffColor; wkPCJty07 instead keeps the highest code of 7 or more across
		// the party and tints the frames.
		short wkPCJty01 =0;   //表示用Debuff
		short wkPCJty02 =0;   //表示用Debuff
		short wkPCJty03 =0;   //表示用Debuff
		short wkPCJty04 =0;   //表示用Debuff
		short wkPCJty05 =0;   //表示用Debuff
		short wkPCJty06 =0;   //表示用Debuff
		short wkPCJty07 =0;   //表示用Debuff
        
        Color32 wkcNoBuff = KDB.Iro[0];   
        Color32 wkcSleep  = KDB.Iro[0];
        Color32 wkcSilent = KDB.Iro[0];
        Color32 wkcKyouhu = KDB.Iro[0];
        Color32 wkcMouhoku= KDB.Iro[6];
        Color32 wkcMahi   = KDB.Iro[7];
        Color32 wkcSekika = KDB.Iro[8];
        Color32 wkcKaika  = KDB.Iro[9];
        Color32 wkcShitsuzou = KDB.Iro[9];
        Color32 wkcShitsushitsu = KDB.Iro[9];
        
		// Indexed by ailment code 0 to 9: codes 0 to 3 all use Iro[0], so sleep, silence and fear
		// do not change the row color; codes 4, 5 and 6 use Iro[6], Iro[7] and Iro[8]; codes 7, 8
		// and 9 all use Iro[9].
		Color32[] wkcBuffColor = {wkcNoBuff ,wkcSleep , wkcSilent , wkcKyouhu , wkcMouhoku , wkcMahi ,
                wkcSekika , wkcKaika , wkcShitsuzou , wkcShitsushitsu};
                
		GameObject[] objects = GameObject.FindGameObjectsWithTag("Frame");
		int wkcntGOFrame = GameObject.FindGameObjectsWithTag("Frame").Length;
		short wkStMode = CDB.CDB50ETC.SW [3];
		//0.パーティ未選択 それ以外は選択中のパーティID
		if(wkStMode == 0){
		
			short wkcntCharID = (short)CDB.CDB01PC.ID.Length;
			short wkcntPTID = (short)CDB.CDB05Syozoku.PTID.Length;
			short wkPTID = 0;
			short wkPTPoint = 0;
			short wkPTIDfoundSwsh01 = 0;   //パーティ発見スイッチ
			short wkPTIDfoundSwsh02 = 0;   //パーティ発見スイッチ
			short wkCharID = 0;
			
			//未登録キャラの表示消去↓
			for(short i=0; i < wkcntCharID ; i++){
			
				// Stops at the first zero ID, so wkCharID ends as the last ID before it; if the
				// first entry is zero it stays 0 and the register-adventurers prompt is shown
				// below.
				if(CDB.CDB01PC.ID[i] == 0){
					break;
				}//if(wkCharID == 0)
				
				wkCharID = CDB.CDB01PC.ID[i];
				
			}//for(short i=0 ; i < CDB.CDB01PC.ID.Length ; i++)
			
			//起動時のパーティ選択状況確認処理↓
			for(short i=0; i < wkcntPTID ; i++){
				//ＰＴＩＤ＝０は記入なし
				if(CDB.CDB05Syozoku.PTID[i] != 0){
				
					// wkPTID keeps the last nonzero PTID and is only tested for zero afterwards,
					// which means no party exists at all.
					wkPTID = CDB.CDB05Syozoku.PTID[i];
					
					// IndexOf returns the first slot holding this ID, so if PTIDs repeat, every
					// duplicate reads the first one's FloorID.
					wkPTPoint = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPTID);

						// Parties with FloorID above 0 are counted in Swsh02, those at 0 or below
						// in Swsh01; the pair of counts picks the prompt below.
						if(CDB.CDB05Syozoku.FloorID[wkPTPoint] > 0){
						wkPTIDfoundSwsh02 += 1;}
						if(CDB.CDB05Syozoku.FloorID[wkPTPoint] <= 0){
						wkPTIDfoundSwsh01 += 1;}
				
				}
			
			}//for(short i=0; i < CDB.CDB05Syozoku.PTID.Length ; i++)
			// The prompts are tested in order and later ones overwrite row 3: no party asks to
			// create one; only non-floor parties asks to select at the tavern; only floor parties
			// offers resuming plus creating; both kinds offer resuming or selecting at the tavern.
			if(wkPTID == 0){
				wkPNmLn3 = "＊「ルイの酒場」でパーティを作ってください＊";
			}
			if(wkPTIDfoundSwsh01 > 0 && wkPTIDfoundSwsh02 ==0){
				wkPNmLn3 = "＊「ルイの酒場」でパーティを選択して下さい＊";
			}
			if(wkPTIDfoundSwsh01 == 0 && wkPTIDfoundSwsh02 >0){
				wkPNmLn3 = "＊「冒険を再開する」でパーティを選択できます＊";
				wkPNmLn4 = "＊「ルイの酒場」でパーティを作れます＊";
			}
			if(wkPTIDfoundSwsh01 > 0 && wkPTIDfoundSwsh02 >0){
				wkPNmLn3 = "＊「冒険を再開する」でパーティを選択できます＊";
				wkPNmLn4 = "＊「ルイの酒場」でパーティを選択できます＊";
			}
			
			// Tested last, so having no adventurers overrides any party prompt in row 3, while row
			// 4 can still hold a message from above.
			if(wkCharID == 0){
				wkPNmLn3 = "＊「冒険者ギルド」で冒険者を登録してください＊";
			}
			// Values of KDBEzySW other than 0 and 1 leave the header text unchanged.
			if(KDB.KDBEzySW == 0){
				//PlayerName  CL HR AR HITS STATUS
				GameObject.Find("PNmLbl").GetComponent<GUIText>().text="\u3000\u3000NAME\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 CLASS\u3000\u3000\u3000HR\u3000\u3000AR\u3000\u3000\u3000HITS\u3000\u3000STATUS\u3000";
			}//if(KDB.KDBEzySW == 0)
			if(KDB.KDBEzySW == 1){
				//PlayerName  CL HR AR HITS STATUS
				GameObject.Find("PNmLbl").GetComponent<GUIText>().text="\u3000\u3000NAME\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000HP\u3000 MAXHP\u3000\u3000\u3000MP\u3000 MAXMP\u3000\u3000STATUS\u3000";
			}//if(KDB.KDBEzySW == 0)
			// Only this no-party path resets the font styles to normal.
			GameObject.Find("PNmLbl").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn1").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn2").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn3").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn4").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn5").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			GameObject.Find("PNmLn6").GetComponent<GUIText>().fontStyle = FontStyle.Normal;
			
			// wkPCJty01 is still 0 here, so all six rows take wkcBuffColor[0], which is Iro[0].
			GameObject.Find("PNmLn1").GetComponent<GUIText>().text = wkPNmLn1;
			GameObject.Find("PNmLn1").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn2").GetComponent<GUIText>().text = wkPNmLn2;
			GameObject.Find("PNmLn2").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn3").GetComponent<GUIText>().text = wkPNmLn3;
			GameObject.Find("PNmLn3").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn4").GetComponent<GUIText>().text = wkPNmLn4;
			GameObject.Find("PNmLn4").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn5").GetComponent<GUIText>().text = wkPNmLn5;
			GameObject.Find("PNmLn5").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn6").GetComponent<GUIText>().text = wkPNmLn6;
			GameObject.Find("PNmLn6").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			
			// Frames go white when no party is selected, instead of the ailment color used on the
			// party path.
			for(short i=0; i < wkcntGOFrame ; i++){
                objects[i].GetComponent<Renderer>().material.color = Color.white; }
			
			// Only one of the two backgrounds is tinted: PNmWkW in the Dungeon scene when
			// KDB.DgnSikaiSW is 1, PNmWk otherwise.
			if(Application.loadedLevelName == "Dungeon" && KDB.DgnSikaiSW == 1){
				GameObject.Find("PNmWkW").GetComponent<Renderer>().material.color = Color.white;
			}
			else{
				GameObject.Find("PNmWk").GetComponent<Renderer>().material.color = Color.white;}
		}//if(wkStSw == 0)
		
		if(wkStMode != 0){
		    
			// Time value compared below with the 0 to 49 and 150 to 199 windows that grant the 1.1
			// multiplier.
			short wkKyouDoTime = CDB.CDB50ETC.SW [4];
			short wkBtlMode = 0;                     //1.戦闘中
			// Position of the selected party in CDB05Syozoku; every PCnn and PCnnFB array is read
			// at this index.
			short wkSzkPTPoint = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wkStMode);
			
			// A stale party ID clears the selection and returns without touching the display, so
			// the next call takes the no-party path.
			if(wkSzkPTPoint == -1){
				CDB.CDB50ETC.SW [3] = 0;
				return;
				}
			// Writing "" back into the shared area string keeps the tests and Split below from
			// meeting null.
			if(UDB.wkArea.wkAreaStr[9] == null){
				UDB.wkArea.wkAreaStr[9] = "";}
			// Battle mode holds while the area string begins with "Btl"; the length test keeps
			// Substring from throwing on shorter strings.
			if(UDB.wkArea.wkAreaStr[9] != "" && UDB.wkArea.wkAreaStr[9].Length >= 3 && UDB.wkArea.wkAreaStr[9].Substring(0, 3) == "Btl"){
				wkBtlMode = 1;}
			// Walks member slots 1 to 6; i also picks the output row and, as i-1, the entry in the
			// Btl arrays.
			for(short i=1 ; i < 7 ; i++){
				short wkLdPCID = 0;
				short wkLdPCSts = 0;
				if(i==1){
					wkLdPCID = CDB.CDB05Syozoku.PC01[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC01FB[wkSzkPTPoint];}
				if(i==2){
					wkLdPCID = CDB.CDB05Syozoku.PC02[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC02FB[wkSzkPTPoint];}
				if(i==3){
					wkLdPCID = CDB.CDB05Syozoku.PC03[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC03FB[wkSzkPTPoint];}
				if(i==4){
					wkLdPCID = CDB.CDB05Syozoku.PC04[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC04FB[wkSzkPTPoint];}
				if(i==5){
					wkLdPCID = CDB.CDB05Syozoku.PC05[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC05FB[wkSzkPTPoint];}
				if(i==6){
					wkLdPCID = CDB.CDB05Syozoku.PC06[wkSzkPTPoint];
					wkLdPCSts = CDB.CDB05Syozoku.PC06FB[wkSzkPTPoint];}
				// An empty slot ends the walk, leaving the later rows empty and their codes 0.
				if(wkLdPCID == 0){
					break;}
				
				// Position of the member in the CDB01PC arrays; every CDB01PC lookup below uses
				// it.
				short wkPCPoint = (short)Array.IndexOf(CDB.CDB01PC.ID, wkLdPCID);
				
				// Both helpers return comma-separated values read by fixed index: ItemHosei fields
				// 1, 2, 41, 49, 51 and 52, and SzkClsHosei fields 2 and 3 as divisors.
				string[] wkItemHosei = CKansu.ItemHosei(wkLdPCID).Split(',');
				string[] wkSkClsHosei = CKansu.SzkClsHosei(wkLdPCID).Split(',');
				short wkHoseiSkDex = 0;
				short wkHoseiSkQui = 0;
				float wkPowerMly = 1;                        //さらに積の１．１
					if(wkBtlMode == 1){
						wkHoseiSkDex = Btl.PcDexMv[i-1];}    //戦闘中の素早さ補正
					if(wkBtlMode == 1){
						wkHoseiSkQui = Btl.PcQuiMv[i-1];}    //戦闘中の器用さ補正
		
				// Net item DEX and QUI are the bonus field minus the penalty field, floored at -99
				// and written back so the later parses use the floored value. Example: 5 and 120
				// give -115, stored as -99.
				short wkWkdex = (short)(short.Parse(wkItemHosei[1]) - short.Parse(wkItemHosei[51]));
				short wkWkqui = (short)(short.Parse(wkItemHosei[2]) - short.Parse(wkItemHosei[52]));
				if(wkWkdex < -99){
					wkWkdex = -99;}
				if(wkWkqui < -99){
					wkWkqui = -99;}
				wkItemHosei[1]=""+ wkWkdex;
				wkItemHosei[2]=""+ wkWkqui;
				
				string wkPCPNmLns = "";
				// Status 1 prefixes F and status 2 prefixes B; any other value leaves the name out
				// of the row.
				if(wkLdPCSts == 1){
					wkPCPNmLns = "Ｆ　" + CDB.CDB01PC.Name[wkPCPoint];            }
				if(wkLdPCSts == 2){
					wkPCPNmLns = "Ｂ　" + CDB.CDB01PC.Name[wkPCPoint];            }
					
				// Pads with nine full-width spaces and cuts to 11 characters, so each row starts
				// with a fixed-width name column and longer names are truncated.
				wkPCPNmLns = (CMoji.HenMoji(wkPCPNmLns)+"\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000"  ).Substring(0, 11);
            	
				short wkPCClassWk = CDB.CDB01PC.ClsCD [wkPCPoint];
				// The class code and SzkCD are mapped to table positions by IndexOf to fetch their
				// abbreviations, shown as Szk-Class.
				short wkPCClassPoint = (short)Array.IndexOf(UDB.UDB02Class.ID, (int)wkPCClassWk);
				
				short wkPCSeibetuWk = CDB.CDB01PC.SzkCD [wkPCPoint];
				short wkPCSeibetuPoint = (short)Array.IndexOf(UDB.UDB01Szk.ID, (int)wkPCSeibetuWk);
				
				
				string wkClsDisp = UDB.UDB01Szk.Ryaku[wkPCSeibetuPoint] + "-" + UDB.UDB02Class.Ryaku[wkPCClassPoint];
				// Seikak 1, 2 and 3 add a G, N or E prefix and two trailing spaces; any other
				// value gets neither.
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 1){
					wkClsDisp = " G-" + wkClsDisp + "  ";}
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 2){
					wkClsDisp = " N-" + wkClsDisp + "  ";}
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 3){
					wkClsDisp = " E-" + wkClsDisp + "  ";}
					
				// A member has one Seikak, so at most one window matches, and the 1.1 is applied
				// once each to DEX and QUI.
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 1 && wkKyouDoTime >= 0 && wkKyouDoTime < 50){				//夜窓晴れ
					wkPowerMly = 1.1f;}
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 2 && wkKyouDoTime >= 150 && wkKyouDoTime < 200){		//セレ月
					wkPowerMly = 1.1f;}
				if(CDB.CDB01PC.Seikak[wkPCPoint] == 3 && wkKyouDoTime >= 150 && wkKyouDoTime < 200){		//ショコ月
					wkPowerMly = 1.1f;}
                
				short wkFrameCount = (short)CDB.CDB02SyojiItem.ID.Length;
				
				short wkPCDex = 0;
				wkPCDex += CDB.CDB01PC.Dex [wkPCPoint];                            //DEX
				// DEX is base plus battle and item bonuses, then scaled, and the short cast
				// truncates. Example: 20 + 0 + 2 = 22, times 1.1 is 24.2, stored as 24.
				wkPCDex = (short)(wkPCDex + wkHoseiSkDex + short.Parse(wkItemHosei[1]));   //DEX
				wkPCDex = (short)(wkPCDex * wkPowerMly);
				
				// The default HIT uses DEX before the floor of 1 below; the floor affects only the
				// class divisions and later formulas.
				short wkHItVk = (short)(wkPCDex / 16);            //デフォHIT値
				short wkTktPCFlagsw = 0;
				
				if(wkPCDex <= 0)       wkPCDex = 1;                            //DEXAC値下限判定
								
				// Class codes 1, 5, 7 and 13 replace the default divisor 16 with 10, 8, 4 and 6.
				if(CDB.CDB01PC.ClsCD [wkPCPoint] == 1){                         //ウォーリア
					wkHItVk = (short)(wkPCDex / 10);}
				if(CDB.CDB01PC.ClsCD [wkPCPoint] == 5){                         //モンク
					wkHItVk = (short)(wkPCDex / 8);}
				if(CDB.CDB01PC.ClsCD [wkPCPoint] == 7){                         //レンジャー
					wkHItVk = (short)(wkPCDex / 4);}
				if(CDB.CDB01PC.ClsCD [wkPCPoint] == 13){                        //バード
					wkHItVk = (short)(wkPCDex / 6);}
				// Looks for any equipped item of this member with ID 2000 to 2999; the first match
				// sets the flag.
				for(short j=0; j < wkFrameCount ; j++){
					if(CDB.CDB02SyojiItem.ID [j] == wkLdPCID && CDB.CDB02SyojiItem.Soubi [j] == 1 && CDB.CDB02SyojiItem.ItemID [j] >= 2000 && CDB.CDB02SyojiItem.ItemID [j] <= 2999){
						wkTktPCFlagsw = 1;
						break;}}                                                 //盾装備判定
				// With the flag the class-based value is discarded and item field 41 is added
				// instead; without it the class-based value is kept. Example: DEX 24, class 7,
				// divisor field 8, no flag: 24/4 = 6, 24/8 = 3, HIT 9.
				if(wkTktPCFlagsw == 1){
					wkHItVk = (short)(wkPCDex / short.Parse(wkSkClsHosei[2]) + short.Parse(wkItemHosei[41]));}//盾持ちのHIT値補正
				if(wkTktPCFlagsw == 0){
					wkHItVk = (short)(wkPCDex / short.Parse(wkSkClsHosei[2]) + wkHItVk);}//非盾持ちのHIT値補正
		
				//ＡＲ値計算↓
				short wkArmorClassPoint = 0;
				
				// AR is QUI divided by SzkClsHosei field 3, plus item field 49 and Jad14; integer
				// division truncates toward zero. Example: QUI 30, divisor 5, field 49 of 2 and
				// Jad14 of 1 give 9.
				short wkPCQui = 0;
				wkPCQui += CDB.CDB01PC.Qui [wkPCPoint];                             //QUI
				wkPCQui = (short)(wkPCQui + wkHoseiSkQui + short.Parse(wkItemHosei[2]));   //QUI
				wkPCQui = (short)(wkPCQui * wkPowerMly);
				
				//ＡＲ計算はＱＵＩベース
				wkArmorClassPoint = (short)(wkPCQui / short.Parse(wkSkClsHosei[3]) + short.Parse(wkItemHosei[49]));
				wkArmorClassPoint += CDB.CDB01PC.Jad14 [wkPCPoint];                 //地特性「上上」のボーナスも追加
				
				
				
				//も一つかましてＡＲを与える
				//Debuff
				string wkSeotText = "";
				// Ailment code for this member; it chooses the row color and feeds the frame
				// color.
				short wkSutaSeot = 0;                        //ステイタスセオット
				if(wkBtlMode == 1){
					// In battle the area string is a comma list: member IDs at fields 1, 4, 7, 10,
					// 13 and 16, each followed by two text fields, with AR adders at 19 to 24 and
					// HIT adders at 25 to 30 in the same slot order.
					string[] wkBuffAC = UDB.wkArea.wkAreaStr[9].Split(',');
					short wkSeotPoint = 0;
					short wkSeotAC = 0;
					short wkSeotDeffcte = 0;                                    //ＡＲdebuff効果量
					short wkSeotDefhite = 0;                                    //ＨＩＴdebuff効果量
					// The checks are not exclusive, so if one ID sits in several slots the last
					// matching slot wins.
					if(wkLdPCID == short.Parse(wkBuffAC[1])){
						wkSeotPoint = 2;
						wkSeotAC = 3;
						wkSeotDeffcte = 19;
						wkSeotDefhite = 25;}
					if(wkLdPCID == short.Parse(wkBuffAC[4])){
						wkSeotPoint = 5;
						wkSeotAC = 6;
						wkSeotDeffcte = 20;
						wkSeotDefhite = 26;}
					if(wkLdPCID == short.Parse(wkBuffAC[7])){
						wkSeotPoint = 8;
						wkSeotAC = 9;
						wkSeotDeffcte = 21;
						wkSeotDefhite = 27;}
					if(wkLdPCID == short.Parse(wkBuffAC[10])){
						wkSeotPoint = 11;
						wkSeotAC = 12;
						wkSeotDeffcte = 22;
						wkSeotDefhite = 28;}
					if(wkLdPCID == short.Parse(wkBuffAC[13])){
						wkSeotPoint = 14;
						wkSeotAC = 15;
						wkSeotDeffcte = 23;
						wkSeotDefhite = 29;}
					if(wkLdPCID == short.Parse(wkBuffAC[16])){
						wkSeotPoint = 17;
						wkSeotAC = 18;
						wkSeotDeffcte = 24;
						wkSeotDefhite = 30;}
				
					// The second text field, when set, takes precedence over the first; if the
					// first is empty no battle text is used.
					if(wkBuffAC[wkSeotPoint] !="" && wkBuffAC[wkSeotAC] == ""){
						wkSeotText = wkBuffAC[wkSeotPoint];}
					if(wkBuffAC[wkSeotPoint] !="" && wkBuffAC[wkSeotAC] != ""){
						wkSeotText = wkBuffAC[wkSeotAC];}
						
					// The adders are applied even when no text is chosen, so these fields must
					// parse as numbers.
					wkArmorClassPoint += short.Parse(wkBuffAC[wkSeotDeffcte]);
					wkHItVk += short.Parse(wkBuffAC[wkSeotDefhite]);
				}
				
				// Without battle text the Jty flags are tested in ascending order and each match
				// overwrites, so the highest active ailment wins. Example: Jty04 and Jty07 both
				// set give the death text and code 7.
				if(wkSeotText == ""){
					if(CDB.CDB01PC.Jty01 [wkPCPoint] > 0){
						wkSeotText = "－昏睡－";                 
						wkSutaSeot = 1;}
					if(CDB.CDB01PC.Jty02 [wkPCPoint] > 0){
						wkSeotText = "－沈黙－";
						wkSutaSeot = 2;}
					if(CDB.CDB01PC.Jty03 [wkPCPoint] > 0){
						wkSeotText = "－恐怖－";
						wkSutaSeot = 3;}
					if(CDB.CDB01PC.Jty04 [wkPCPoint] > 0){
						wkSeotText = "－猛毒－";
						wkSutaSeot = 4;}
					if(CDB.CDB01PC.Jty05 [wkPCPoint] > 0){
						wkSeotText = "－麻痺－";
						wkSutaSeot = 5;}
					if(CDB.CDB01PC.Jty06 [wkPCPoint] > 0){
						wkSeotText = "－石化－";
						wkSutaSeot = 6;}
					if(CDB.CDB01PC.Jty07 [wkPCPoint] > 0){
						wkSeotText = "－死亡－";
						wkSutaSeot = 7;}
					if(CDB.CDB01PC.Jty08 [wkPCPoint] > 0){
						wkSeotText = "－灰化－";
						wkSutaSeot = 8;}
					if(CDB.CDB01PC.Jty09 [wkPCPoint] > 0){
						wkSeotText = "－消失－";
						wkSutaSeot = 9;}
				}//if(wkSeotText == "")
				
				
					// In battle the code is recomputed from the flags even when the text came from
					// the area string, so the row color follows the flags while the text follows
					// the battle data.
					if(wkBtlMode == 1){
						if(CDB.CDB01PC.Jty01 [wkPCPoint] > 0){
							wkSutaSeot = 1;}
						if(CDB.CDB01PC.Jty02 [wkPCPoint] > 0){
							wkSutaSeot = 2;}
						if(CDB.CDB01PC.Jty03 [wkPCPoint] > 0){
							wkSutaSeot = 3;}
						if(CDB.CDB01PC.Jty04 [wkPCPoint] > 0){
							wkSutaSeot = 4;}
						if(CDB.CDB01PC.Jty05 [wkPCPoint] > 0){
							wkSutaSeot = 5;}
						if(CDB.CDB01PC.Jty06 [wkPCPoint] > 0){
							wkSutaSeot = 6;}
						if(CDB.CDB01PC.Jty07 [wkPCPoint] > 0){
							wkSutaSeot = 7;}
						if(CDB.CDB01PC.Jty08 [wkPCPoint] > 0){
							wkSutaSeot = 8;}
						if(CDB.CDB01PC.Jty09 [wkPCPoint] > 0){
							wkSutaSeot = 9;}
					}//if(wkBtlMode == 1)
				
				// Only codes 7 to 9 raise the frame color, and the maximum across members is kept.
				if(wkSutaSeot >= 7 && wkSutaSeot > wkPCJty07){
					wkPCJty07 = wkSutaSeot;}
  
				string wkPCHITAC = ""; 
				
				// Clamped to 1 to 99 so each fits two characters, with a leading space under 10.
				// Example: HIT 7 and AR 12 give " 7" and "12", each followed by two full-width
				// spaces.
				if(wkHItVk < 1) wkHItVk = 1;        //命中力下限
				if(wkHItVk > 99) wkHItVk = 99;      //命中力上限
				if(wkArmorClassPoint < 1) wkArmorClassPoint = 1;      //AC下限
				if(wkArmorClassPoint > 99) wkArmorClassPoint = 99;      //AC上限
                if(wkHItVk < 10) {
					wkPCHITAC = " " + wkHItVk + "　　";  }
                if(wkHItVk >= 10) {
					wkPCHITAC = "" + wkHItVk + "　　";   }
                if(wkArmorClassPoint < 10) {
					wkPCHITAC = wkPCHITAC + " " + wkArmorClassPoint + "　　";}
                if(wkArmorClassPoint >= 10) {
					wkPCHITAC = wkPCHITAC + "" + wkArmorClassPoint + "　　"; }
				
				wkPCHITAC = "　" + wkPCHITAC;                //よけ
				
				// Display copies only; the CDB values stay unchanged. Current HP and MP are
				// clamped to 0 to 9999, the maxima only capped at 9999.
				short wkWkHP = CDB.CDB01PC.NowHP [wkPCPoint];
				if(wkWkHP < 0){
					wkWkHP = 0;}                            //表示用HPの下限
				if(wkWkHP > 9999){
					wkWkHP = 9999;}                         //表示用HPの上限
				short wkWkMaxHP = CDB.CDB01PC.MaxHP [wkPCPoint];
				if(wkWkMaxHP > 9999){
					wkWkMaxHP = 9999;}                         //表示用MAXHPの上限
				short wkWkMP = CDB.CDB01PC.NowMP [wkPCPoint];
				if(wkWkMP < 0){
					wkWkMP = 0;}                            //表示用MPの下限
				if(wkWkMP > 9999){
					wkWkMP = 9999;}                         //表示用MPの上限
				short wkWkMaxMP = CDB.CDB01PC.MaxMP [wkPCPoint];
				if(wkWkMaxMP > 9999){
					wkWkMaxMP = 9999;}                         //表示用MAXMPの上限
				
				short wkPCEquipCount = (short)CDB.CDB02SyojiItem.ID.Length;
				short wkPCEquipHP = 0;
				//最大HP用装備補正count↓
				string wkEquipHosei = " ";                                //正直でたらめですけどバフhosei　あんまいみナイ？
				// Sums HPKaihf of each equipped weapon (2000 to 2999, UDB06Buki) and armor piece
				// (3000 to 3999, UDB07Bougu) held by this member; other item IDs add nothing.
				for(short j=0; j < wkPCEquipCount ; j++){
					if(CDB.CDB02SyojiItem.ID [j] == wkLdPCID && CDB.CDB02SyojiItem.Soubi [j] == 1){
						short wkPCWkItem = CDB.CDB02SyojiItem.ItemID [j];
						short wkEqipPoint = 0;
						if(wkPCWkItem >= 2000 && wkPCWkItem <= 2999){	//武器
							wkEqipPoint = (short)Array.IndexOf(UDB.UDB06Buki.ID, (int)wkPCWkItem);}
						if(wkPCWkItem >= 3000 && wkPCWkItem <= 3999){	//防具
							wkEqipPoint = (short)Array.IndexOf(UDB.UDB07Bougu.ID, (int)wkPCWkItem);}
					
						if(wkPCWkItem >= 2000 && wkPCWkItem <= 2999){
							wkPCEquipHP = (short)(wkPCEquipHP + UDB.UDB06Buki.HPKaihf [wkEqipPoint]);}
						if(wkPCWkItem >= 3000 && wkPCWkItem <= 3999){
							wkPCEquipHP = (short)(wkPCEquipHP + UDB.UDB07Bougu.HPKaihf [wkEqipPoint]);}	
					}}//最大HP用装備補正count↑
				// Only the sign of the sum is shown, as +, - or a space just before current HP.
				if(wkPCEquipHP > 0){
					wkEquipHosei = "+";
				}
				if(wkPCEquipHP < 0){
					wkEquipHosei = "-";
				}
				
				
				// Each threshold overwrites the padding, so current HP is six characters including
				// the sign and each other number is six characters. Example: HP 85 with a positive
				// sum gives "   +85".
				string wkNowHPStr = "    " + wkEquipHosei + wkWkHP;
				if(wkWkHP >=10)   wkNowHPStr = "   " + wkEquipHosei + wkWkHP;
				if(wkWkHP >=100)  wkNowHPStr = "  " + wkEquipHosei + wkWkHP;
				if(wkWkHP >=1000) wkNowHPStr = " " + wkEquipHosei + wkWkHP;
				
				string wkPCMaxHPStr = "     " + wkWkMaxHP;
				if(wkWkMaxHP >= 10)   wkPCMaxHPStr = "    " + wkWkMaxHP;
				if(wkWkMaxHP >= 100)  wkPCMaxHPStr = "   "  + wkWkMaxHP;
				if(wkWkMaxHP >= 1000) wkPCMaxHPStr = "  "   + wkWkMaxHP;
				
				string wkPCNowMPStr = "     " + wkWkMP;
				if(wkWkMP >=10)   wkPCNowMPStr = "    " + wkWkMP;
				if(wkWkMP >=100)  wkPCNowMPStr = "   " + wkWkMP;
				if(wkWkMP >=1000) wkPCNowMPStr = "  " + wkWkMP;
				
				string wkPCMaxMPStr = "     " + wkWkMaxMP;
				if(wkWkMaxMP >= 10)   wkPCMaxMPStr = "    " + wkWkMaxMP;
				if(wkWkMaxMP >= 100)  wkPCMaxMPStr = "   " + wkWkMaxMP;
				if(wkWkMaxMP >= 1000) wkPCMaxMPStr = "  " + wkWkMaxMP;
				
				// Layout 0 shows class, HIT and AR, current HP and max HP, with the ailment text
				// replacing max HP; any other value shows HP/max and MP/max followed by a normal
				// label or the ailment text.
				if(KDB.KDBEzySW == 0){
					if(wkSeotText == ""){
						wkPCPNmLns = wkPCPNmLns + wkClsDisp + wkPCHITAC +wkNowHPStr + "　　" + wkPCMaxHPStr + "　";}
					
					if(wkSeotText != ""){
						wkPCPNmLns = wkPCPNmLns + wkClsDisp + wkPCHITAC +wkNowHPStr + "　　" + wkSeotText ;}}
				else{	
					if(wkSeotText == ""){
						wkPCPNmLns = wkPCPNmLns                                           + "　"  +wkNowHPStr + "／" + wkPCMaxHPStr
					                          + "　" + wkPCNowMPStr + "／" + wkPCMaxMPStr  + "　　　正常　";}
					if(wkSeotText != ""){
						wkPCPNmLns = wkPCPNmLns                                           + "　" +wkNowHPStr + "／" + wkPCMaxHPStr
					                          + "　" + wkPCNowMPStr + "／" + wkPCMaxMPStr  + "　　" + wkSeotText ;}}
				
				// Slot i fills row i and its color code, matching the Btl entry i-1 used above.
				if(i==1){
					wkPNmLn1 = wkPCPNmLns;
					wkPCJty01 = wkSutaSeot;}               //各メンバー状態によるステイタス
				if(i==2){
					wkPNmLn2 = wkPCPNmLns;
					wkPCJty02 = wkSutaSeot;}               //各メンバー状態によるステイタス
				if(i==3){
					wkPNmLn3 = wkPCPNmLns;
					wkPCJty03 = wkSutaSeot;}               //各メンバー状態によるステイタス
				if(i==4){
					wkPNmLn4 = wkPCPNmLns;
					wkPCJty04 = wkSutaSeot;}               //各メンバー状態によるステイタス
				if(i==5){
					wkPNmLn5 = wkPCPNmLns;
					wkPCJty05 = wkSutaSeot;}               //各メンバー状態によるステイタス
				if(i==6){
					wkPNmLn6 = wkPCPNmLns;
					wkPCJty06 = wkSutaSeot;}               //各メンバー状態によるステイタス
				
				
			}//for(short i=1 ; i < 7 ; i++){
			
			// The header is rewritten on this path too, with the same two layouts.
			if(KDB.KDBEzySW == 0){
				//PlayerName  CL HR AR HITS STATUS
				GameObject.Find("PNmLbl").GetComponent<GUIText>().text="\u3000\u3000NAME\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000 CLASS\u3000\u3000\u3000HR\u3000\u3000AR\u3000\u3000\u3000HITS\u3000\u3000STATUS\u3000";
			}//if(KDB.KDBEzySW == 0)
			if(KDB.KDBEzySW == 1){
				//PlayerName  CL HR AR HITS STATUS
				GameObject.Find("PNmLbl").GetComponent<GUIText>().text="\u3000\u3000NAME\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000HP\u3000 MAXHP\u3000\u3000\u3000MP\u3000 MAXMP\u3000\u3000STATUS\u3000";
			}//if(KDB.KDBEzySW == 0)
			
			GameObject.Find("PNmLn1").GetComponent<GUIText>().text = wkPNmLn1;
			// Each row takes its own member's code, unlike the no-party path.
			GameObject.Find("PNmLn1").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty01];
			GameObject.Find("PNmLn2").GetComponent<GUIText>().text = wkPNmLn2;
			GameObject.Find("PNmLn2").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty02];
			GameObject.Find("PNmLn3").GetComponent<GUIText>().text = wkPNmLn3;
			GameObject.Find("PNmLn3").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty03];
			GameObject.Find("PNmLn4").GetComponent<GUIText>().text = wkPNmLn4;
			GameObject.Find("PNmLn4").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty04];
			GameObject.Find("PNmLn5").GetComponent<GUIText>().text = wkPNmLn5;
			GameObject.Find("PNmLn5").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty05];
			GameObject.Find("PNmLn6").GetComponent<GUIText>().text = wkPNmLn6;
			GameObject.Find("PNmLn6").GetComponent<GUIText>().material.color = wkcBuffColor[wkPCJty06];
			
			// All Frame objects and the active background share the party-wide worst code held in
			// wkPCJty07.
			for(short i=0; i < wkcntGOFrame ; i++){
                objects[i].GetComponent<Renderer>().material.color = wkcBuffColor[wkPCJty07];}
			
			if(Application.loadedLevelName == "Dungeon" && KDB.DgnSikaiSW == 1){
				GameObject.Find("PNmWkW").GetComponent<Renderer>().material.color = wkcBuffColor[wkPCJty07];
			}
			else{
				GameObject.Find("PNmWk").GetComponent<Renderer>().material.color = wkcBuffColor[wkPCJty07];}
		}//if(wkStSw != 0)
							
	}//CEzyStStatus
}
