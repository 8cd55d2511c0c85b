/*
 * Gives one party member a chance to teach another party member a stat point, a skill or an
 * action. DenshoCheck looks through the current party for members who qualify as teacher for the
 * given receiver, picks one of them at random and calls DenshoNouryoku. DenshoNouryoku changes the
 * receiver's records in CDB and leaves a code in wkStr0. DenshoCheck then turns that code into a
 * Japanese announcement in UDB.wkArea.wkAreaStr[3], which stays empty when nothing was taught.
 */
using UnityEngine;
using System;

public class CLevelUpDensho : MonoBehaviour {
	/// <summary>
	/// Code of what was taught, set by DenshoNouryoku and read by DenshoCheck only after a return
	/// of 1. It is either a three-letter stat code such as "Pow", or "S"/"M" plus a four-digit
	/// zero-padded ID such as "S0037".
	/// </summary>
	private string wkStr0 = string.Empty;
	/// <summary>
	/// Announcement line naming the teacher and the receiver.
	/// </summary>
	private string wkStr1 = string.Empty;
	/// <summary>
	/// Announcement line naming the stat, skill or action gained.
	/// </summary>
	private string wkStr2 = string.Empty;

	/// <summary>
	/// DeJPcID is the receiving character's ID; the result goes only to shared storage and nothing
	/// is returned.
	/// </summary>
	private void DenshoCheck(short DeJPcID){

		// SW[3] holds a party ID, and its position in PTID selects which column of the PC01..PC06
		// slot arrays is read.
		short wkPTS = CDB.CDB50ETC.SW[3];
		short wkPlayer = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,wkPTS);
		short APcID = 0;
		short [] ArrayNo = new short[6];
		short ArravCount = -1;
		short ArravNo = 0;
		short JLevelLow = 3;
		float Sinrai = 170;

		// Cleared first so that the slot is empty whenever no teaching happens.
		UDB.wkArea.wkAreaStr[3] = string.Empty;
		wkStr0 = string.Empty;
		wkStr1 = string.Empty;
		wkStr2 = string.Empty;
		// Slots are read in order, the receiver's own slot is skipped, and the loop stops at the
		// first empty slot (ID 0), so members after a gap are never checked.
		for (short i1 = 0; i1 < 6; i1++) {
			APcID = 0;
			if(i1 == 0){
				APcID = CDB.CDB05Syozoku.PC01[wkPlayer];	//パーティー番号指定
			}
			if(i1 == 1){
				APcID = CDB.CDB05Syozoku.PC02[wkPlayer];	//パーティー番号指定
			}
			if(i1 == 2){
				APcID = CDB.CDB05Syozoku.PC03[wkPlayer];	//パーティー番号指定
			}
			if(i1 == 3){
				APcID = CDB.CDB05Syozoku.PC04[wkPlayer];	//パーティー番号指定
			}
			if(i1 == 4){
				APcID = CDB.CDB05Syozoku.PC05[wkPlayer];	//パーティー番号指定
			}
			if(i1 == 5){
				APcID = CDB.CDB05Syozoku.PC06[wkPlayer];	//パーティー番号指定
			}

			if(APcID == DeJPcID){ continue; }
			if(APcID == 0){ break; }
			ArravNo = 0;
			short JNo = (short)Array.IndexOf(CDB.CDB01PC.ID,DeJPcID);
			short ANo = (short)Array.IndexOf(CDB.CDB01PC.ID,APcID);
			// Characters not found in CDB01PC.ID are skipped rather than indexed with -1.
			if(JNo <= -1){ continue; }
			if(ANo <= -1){ continue; }
			short JLevelAge = CDB.CDB01PC.Age[JNo];
			short ALevelAge = CDB.CDB01PC.Age[ANo];
			// Teachers must be at least as old as the receiver, and receivers older than 59 never
			// learn.
			if(JLevelAge > ALevelAge){ continue; }	//年齢で対象でないのは除外
			if(JLevelAge > 59){ continue; }
			// SinraiSum hands back its result through wkAreaStr[4] as "a,b". Both values are
			// parsed here and the slot is then cleared before the next member is checked.
			CKansu2.SinraiSum(DeJPcID, APcID);
			string [] SinraiScore = UDB.wkArea.wkAreaStr[4].Split(',');
			float SinT = float.Parse(SinraiScore[0]);
			float SinN = float.Parse(SinraiScore[1]);
			UDB.wkArea.wkAreaStr[4] = string.Empty;
			// All three checks must pass: both parsed values must be at least 170, and a
			// CreRan(1,100) roll must be no greater than 3. For example, values of 180 and 165
			// give ArravNo 1, so that member is not added.
			if(SinT >= Sinrai){ ArravNo++; }
			if(SinN >= Sinrai){ ArravNo++; }
			if(JLevelLow >= CRan.CreRan(1,100)){ ArravNo++; }
			if(ArravNo >= 3){
				ArravCount++;
				ArrayNo[ArravCount] = APcID;
			}
		}

		// ArravCount is the last filled index, or -1 when there is no candidate. It is then reused
		// to hold the random pick among the filled entries.
		if(ArravCount >= 0){
			ArravCount = CRan.CreRan(0,ArravCount);
			APcID = ArrayNo[ArravCount];
			if(DenshoNouryoku(DeJPcID, APcID) == 1){
				// The length tells the kind of code: 3 for a stat, 5 for an "S" or "M" code.
				short wkInt0 = (short)wkStr0.Length;
				short JNo = (short)Array.IndexOf(CDB.CDB01PC.ID,DeJPcID);
				short ANo = (short)Array.IndexOf(CDB.CDB01PC.ID,APcID);
				string JName = CDB.CDB01PC.Name[JNo];
				string AName = CDB.CDB01PC.Name[ANo];

				wkStr1 = AName + "は" + JName + "に" + "\n" +"自分の技術を伝授しました。" + "\n" + "\n";
				if(wkInt0 == 3){
					if(wkStr0 == "Pow"){ wkStr2 = JName + "の筋力が１上がりました。　"; }
					if(wkStr0 == "Dex"){ wkStr2 = JName + "の器用さが１上がりました。"; }
					if(wkStr0 == "Qui"){ wkStr2 = JName + "の素早さが１上がりました。"; }
					if(wkStr0 == "Dur"){ wkStr2 = JName + "の耐久力が１上がりました。"; }
					if(wkStr0 == "Vit"){ wkStr2 = JName + "の生命力が１上がりました。"; }
					if(wkStr0 == "Int"){ wkStr2 = JName + "の知力が１上がりました。　"; }
					if(wkStr0 == "Map"){ wkStr2 = JName + "の魔力が１上がりました。　"; }
					if(wkStr0 == "Fai"){ wkStr2 = JName + "の信仰心が１上がりました。"; }
					if(wkStr0 == "Spp"){ wkStr2 = JName + "の精霊力が１上がりました。"; }
					if(wkStr0 == "Men"){ wkStr2 = JName + "の精神力が１上がりました。"; }
					if(wkStr0 == "Luc"){ wkStr2 = JName + "の幸運が１上がりました。　"; }

				}else{
					// Characters 1 to 4 are the zero-padded ID, so "S0037" parses to 37, which is
					// then looked up in UDB11Skill for its name.
					if(wkStr0.Substring(0,1) == "S"){
						short wkNo = short.Parse(wkStr0.Substring(1,4));	//スキルＩＤ取得
						short wkSt = (short)Array.IndexOf(UDB.UDB11Skill.ID,(int)wkNo);
						wkStr2 = JName + "は" + UDB.UDB11Skill.Name[wkSt] + "を" + "\n" +"修得しました。";
					}
					if(wkStr0.Substring(0,1) == "M"){
						short wkNo = short.Parse(wkStr0.Substring(1,4));
						short wkSt = (short)Array.IndexOf(UDB.UDB05Action.ID,(int)wkNo);
						short wkCa = (short)Array.IndexOf(CDB.CDB03Action.ActID,wkNo);
						string wkStr = UDB.UDB05Action.ActName[wkSt];
						// The UseName from CDB03Action replaces the UDB05Action name only when it
						// is neither null nor empty.
						if(CDB.CDB03Action.UseName[wkCa] != null){
							if(CDB.CDB03Action.UseName[wkCa] != string.Empty){
								wkStr = CDB.CDB03Action.UseName[wkCa];
							}
						}
						wkStr2 = JName + "は" + wkStr + "を" + "\n" +"修得しました。";
					}
				}
				// The message is the teacher line, a blank line, and then the gain line.
				UDB.wkArea.wkAreaStr[3] = wkStr1 + wkStr2;
			}
		}
	}
	/// <summary>
	/// Returns 1 when something was taught and 0 when the rolled branch has no candidate. There is
	/// no reroll into another branch.
	/// </summary>
	private short DenshoNouryoku(short JPcID,short APcID){

		// A roll of up to 7 teaches a stat, 8 teaches a skill, and 9 teaches an action.
		short wkRan = CRan.CreRan(1,9);
		short JNo = (short)Array.IndexOf(CDB.CDB01PC.ID,JPcID);
		short ANo = (short)Array.IndexOf(CDB.CDB01PC.ID,APcID);
		short Retu = 0;

		if(wkRan <= 7){		//能力値UP
			string [] AryPo = new string[11];
			short AryCnt = -1;
			short AryPow = 0;
			// A stat qualifies when the receiver's value is below the teacher's and below 500, and
			// its De counter (raised together with the stat on each gain here) is below 100.
			if(CDB.CDB01PC.Pow[JNo] < CDB.CDB01PC.Pow[ANo] && CDB.CDB01PC.Pow[JNo] < 500 && CDB.CDB01PC.DePow[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Pow"; }
			if(CDB.CDB01PC.Dex[JNo] < CDB.CDB01PC.Dex[ANo] && CDB.CDB01PC.Dex[JNo] < 500 && CDB.CDB01PC.DeDex[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Dex"; }
			if(CDB.CDB01PC.Qui[JNo] < CDB.CDB01PC.Qui[ANo] && CDB.CDB01PC.Qui[JNo] < 500 && CDB.CDB01PC.DeQui[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Qui"; }
			if(CDB.CDB01PC.Dur[JNo] < CDB.CDB01PC.Dur[ANo] && CDB.CDB01PC.Dur[JNo] < 500 && CDB.CDB01PC.DeDur[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Dur"; }
			if(CDB.CDB01PC.Vit[JNo] < CDB.CDB01PC.Vit[ANo] && CDB.CDB01PC.Vit[JNo] < 500 && CDB.CDB01PC.DeVit[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Vit"; }
			if(CDB.CDB01PC.Int[JNo] < CDB.CDB01PC.Int[ANo] && CDB.CDB01PC.Int[JNo] < 500 && CDB.CDB01PC.DeInt[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Int"; }
			if(CDB.CDB01PC.Map[JNo] < CDB.CDB01PC.Map[ANo] && CDB.CDB01PC.Map[JNo] < 500 && CDB.CDB01PC.DeMap[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Map"; }
			if(CDB.CDB01PC.Fai[JNo] < CDB.CDB01PC.Fai[ANo] && CDB.CDB01PC.Fai[JNo] < 500 && CDB.CDB01PC.DeFai[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Fai"; }
			if(CDB.CDB01PC.Spp[JNo] < CDB.CDB01PC.Spp[ANo] && CDB.CDB01PC.Spp[JNo] < 500 && CDB.CDB01PC.DeSpp[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Spp"; }
			if(CDB.CDB01PC.Men[JNo] < CDB.CDB01PC.Men[ANo] && CDB.CDB01PC.Men[JNo] < 500 && CDB.CDB01PC.DeMen[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Men"; }
			if(CDB.CDB01PC.Luc[JNo] < CDB.CDB01PC.Luc[ANo] && CDB.CDB01PC.Luc[JNo] < 500 && CDB.CDB01PC.DeLuc[JNo] < 100){ AryCnt++;AryPo[AryCnt]="Luc"; }

			// AryCnt is the last filled index, or -1 when no stat qualifies.
			if(AryCnt < 0){ return Retu; }
			Retu = 1;
			AryPow = CRan.CreRan(0,AryCnt);
			wkStr0 = AryPo[AryPow];
			if(wkStr0 == "Pow"){ CDB.CDB01PC.Pow[JNo]++;CDB.CDB01PC.DePow[JNo]++; }
			if(wkStr0 == "Dex"){ CDB.CDB01PC.Dex[JNo]++;CDB.CDB01PC.DeDex[JNo]++; }
			if(wkStr0 == "Qui"){ CDB.CDB01PC.Qui[JNo]++;CDB.CDB01PC.DeQui[JNo]++; }
			if(wkStr0 == "Dur"){ CDB.CDB01PC.Dur[JNo]++;CDB.CDB01PC.DeDur[JNo]++; }
			if(wkStr0 == "Vit"){ CDB.CDB01PC.Vit[JNo]++;CDB.CDB01PC.DeVit[JNo]++; }
			if(wkStr0 == "Int"){ CDB.CDB01PC.Int[JNo]++;CDB.CDB01PC.DeInt[JNo]++; }
			if(wkStr0 == "Map"){ CDB.CDB01PC.Map[JNo]++;CDB.CDB01PC.DeMap[JNo]++; }
			if(wkStr0 == "Fai"){ CDB.CDB01PC.Fai[JNo]++;CDB.CDB01PC.DeFai[JNo]++; }
			if(wkStr0 == "Spp"){ CDB.CDB01PC.Spp[JNo]++;CDB.CDB01PC.DeSpp[JNo]++; }
			if(wkStr0 == "Men"){ CDB.CDB01PC.Men[JNo]++;CDB.CDB01PC.DeMen[JNo]++; }
			if(wkStr0 == "Luc"){ CDB.CDB01PC.Luc[JNo]++;CDB.CDB01PC.DeLuc[JNo]++; }
			// Called with the receiver's ID after the stat change.
			CDBSort.CDB02SoubiGen(JPcID);
		}
		if(wkRan == 8){
			short wkAlen = (short)CDB.CDB04Skill.SKID.Length;
			short [] wkArr = new short[wkAlen];
			short wkCnt = -1;
			short wkPow = 0;
			for (short i1 = 0; i1 < wkAlen; i1++) {
				// The scan stops at the first ID of 0 or less. A skill becomes a candidate when
				// SkillCheckPC gives 1 for the teacher and 0 for the receiver.
				if(CDB.CDB04Skill.SKID[i1] <= 0){break;}
				short wkTe = CKansu2.SkillCheckPC(APcID,CDB.CDB04Skill.SKID[i1],0);
				short wkJe = CKansu2.SkillCheckPC(JPcID,CDB.CDB04Skill.SKID[i1],0);
				if(wkTe == 1 && wkJe == 0){
					wkCnt++;
					wkArr[wkCnt] = CDB.CDB04Skill.SKID[i1];
				} 
			}
			if(wkCnt < 0){ return Retu; }
			wkPow = CRan.CreRan(0,wkCnt);
			// Retu briefly holds the digit count of the chosen ID so the ID can be padded to four
			// digits, e.g. 37 has length 2, giving "S0037"; Retu is then reset to 1.
			Retu = (short)(string.Empty + wkArr[wkPow]).Length;
			if(Retu == 1){ wkStr0 = "S000" + wkArr[wkPow]; }
			if(Retu == 2){ wkStr0 = "S00" + wkArr[wkPow]; }
			if(Retu == 3){ wkStr0 = "S0" + wkArr[wkPow]; }
			if(Retu == 4){ wkStr0 = "S" + wkArr[wkPow]; }
			CDBSort.CDB04InsertDensho(JPcID, wkArr[wkPow]);
			Retu = 1;
		}
		// Follows the same pattern as the skill branch, but uses UseMagicCheck over
		// CDB03Action.ActID and builds an "M" code.
		if(wkRan == 9){
			short wkAlen = (short)CDB.CDB03Action.ActID.Length;
			short [] wkArr = new short[wkAlen];
			short wkCnt = -1;
			short wkPow = 0;
			for (short i1 = 0; i1 < wkAlen; i1++) {
				if(CDB.CDB03Action.ActID[i1] <= 0){break;}
				short wkTe = CKansu.UseMagicCheck(APcID,CDB.CDB03Action.ActID[i1]);
				short wkJe = CKansu.UseMagicCheck(JPcID,CDB.CDB03Action.ActID[i1]);
				if(wkTe == 1 && wkJe == 0){
					wkCnt++;
					wkArr[wkCnt] = CDB.CDB03Action.ActID[i1];
				} 
			}
			if(wkCnt < 0){ return Retu; }
			wkPow = CRan.CreRan(0,wkCnt);
			Retu = (short)(string.Empty + wkArr[wkPow]).Length;
			if(Retu == 1){ wkStr0 = "M000" + wkArr[wkPow]; }
			if(Retu == 2){ wkStr0 = "M00" + wkArr[wkPow]; }
			if(Retu == 3){ wkStr0 = "M0" + wkArr[wkPow]; }
			if(Retu == 4){ wkStr0 = "M" + wkArr[wkPow]; }
			// The chosen action is added to the receiver through both CDB03Insert and CDB08Insert.
			CDBSort.CDB03Insert(JPcID, wkArr[wkPow]);
			CDBSort.CDB08Insert(JPcID, wkArr[wkPow]);
			Retu = 1;
		}
		return Retu;
	}
}
