/*
 * Applies the outcome of a lost party to the party whose id is in CDB.CDB50ETC.SW[3], after
 * switching the background music to a looping track and setting SW[0] to 1. Four passes over the
 * party's six member slots share the party row index. The first builds the member name list and
 * tallies Jty flags. The second, depending on those tallies, may clear each member's flags, zero
 * HP and apply CKansu2.DeathPenalty. After the optSW-dependent screen setup, the third cuts GP and
 * may remove owned items by luck, and mode 3 finally releases the members and deletes the party.
 */
using UnityEngine;
using System;

public class CZenmetu: MonoBehaviour {

	/// <summary>
	/// GtPS00 to GtPS03 are the screen positions given to ZenTitle, ZenParty, ZenMember and GtMoon
	/// in each of the display modes 0 to 3.
	/// </summary>
	Vector2 GtPS00 = new Vector2(480, 613);
	Vector2 GtPS01 = new Vector2(480, 585);
	Vector2 GtPS02 = new Vector2(480, 555);
	Vector2 GtPS03 = new Vector2(728, 600);


	/// <summary>
	/// optSW 0 and 3 share one display setup, 1 also hides the monster name and battle message
	/// lines, and 2 only sets text and positions; any other value skips display setup but still
	/// applies the GP and item losses.
	/// </summary>
	void ZenmetuSet(short optSW) {
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM09;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		
		CDB.CDB50ETC.SW[0] = 1;
		
		short w_PdSZ_id = CDB.CDB50ETC.SW[3];		//▼今パーティ
		// The party id must be present in PTID, since a miss gives -1 from IndexOf and the later
		// array reads would fail.
		short w_PdSZ_Ary = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, w_PdSZ_id);
		
		short w_CLASS_tyu = 0;
		short w_CLASS_ryu = 0;
		string s_CLASS = CDB.CDB05Syozoku.PTName[w_PdSZ_Ary];
		
		string s_NAME = string.Empty;
		// s_NAME puts a line feed before each name, so members A and B give "\nA\nB". Each set
		// Jty05 or Jty06 flag adds one to w_CLASS_tyu and each set Jty07 to Jty09 flag adds one to
		// w_CLASS_ryu, so one member with both Jty05 and Jty06 counts 2.
		for (short w_zi=0; w_zi<6; w_zi++) {
			short w_PdPC_id = 0;
			short w_PdPC_Ary = 0;
			
			if (w_zi == 0) { w_PdPC_id = CDB.CDB05Syozoku.PC01[w_PdSZ_Ary]; }
			if (w_zi == 1) { w_PdPC_id = CDB.CDB05Syozoku.PC02[w_PdSZ_Ary]; }
			if (w_zi == 2) { w_PdPC_id = CDB.CDB05Syozoku.PC03[w_PdSZ_Ary]; }
			if (w_zi == 3) { w_PdPC_id = CDB.CDB05Syozoku.PC04[w_PdSZ_Ary]; }
			if (w_zi == 4) { w_PdPC_id = CDB.CDB05Syozoku.PC05[w_PdSZ_Ary]; }
			if (w_zi == 5) { w_PdPC_id = CDB.CDB05Syozoku.PC06[w_PdSZ_Ary]; }
			
			// A slot id of zero or below is an empty slot and is skipped here and in every later
			// pass.
			if (w_PdPC_id <= 0) { continue; }
			
			w_PdPC_Ary = (short)Array.IndexOf(CDB.CDB01PC.ID, w_PdPC_id);
			s_NAME = s_NAME + '\x0a' + CDB.CDB01PC.Name[w_PdPC_Ary];
			
			if (CDB.CDB01PC.Jty05[w_PdPC_Ary] >= 1) { w_CLASS_tyu++; }
			if (CDB.CDB01PC.Jty06[w_PdPC_Ary] >= 1) { w_CLASS_tyu++; }
			if (CDB.CDB01PC.Jty07[w_PdPC_Ary] >= 1) { w_CLASS_ryu++; }
			if (CDB.CDB01PC.Jty08[w_PdPC_Ary] >= 1) { w_CLASS_ryu++; }
			if (CDB.CDB01PC.Jty09[w_PdPC_Ary] >= 1) { w_CLASS_ryu++; }
		}
		
		// This pass needs both tallies finished, so it cannot be folded into the first. The test
		// is the same for every member: with no Jty07 to Jty09 in the party and at least one Jty05
		// or Jty06, all members get Jty01 to Jty06 cleared, Jty07 set, HP 0 and DeathPenalty;
		// otherwise nobody is changed.
		for (short w_zi=0; w_zi<6; w_zi++) {
			short w_PdPC_id = 0;
			short w_PdPC_Ary = 0;
			
			if (w_zi == 0) { w_PdPC_id = CDB.CDB05Syozoku.PC01[w_PdSZ_Ary]; }
			if (w_zi == 1) { w_PdPC_id = CDB.CDB05Syozoku.PC02[w_PdSZ_Ary]; }
			if (w_zi == 2) { w_PdPC_id = CDB.CDB05Syozoku.PC03[w_PdSZ_Ary]; }
			if (w_zi == 3) { w_PdPC_id = CDB.CDB05Syozoku.PC04[w_PdSZ_Ary]; }
			if (w_zi == 4) { w_PdPC_id = CDB.CDB05Syozoku.PC05[w_PdSZ_Ary]; }
			if (w_zi == 5) { w_PdPC_id = CDB.CDB05Syozoku.PC06[w_PdSZ_Ary]; }
			
			if (w_PdPC_id <= 0) { continue; }
			
			w_PdPC_Ary = (short)Array.IndexOf(CDB.CDB01PC.ID, w_PdPC_id);
			
			if ((w_CLASS_ryu==0) && (w_CLASS_tyu>=1)) {
				CDB.CDB01PC.Jty01[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty02[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty03[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty04[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty05[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty06[w_PdPC_Ary] = 0;
				CDB.CDB01PC.Jty07[w_PdPC_Ary] = 1;
				CDB.CDB01PC.NowHP[w_PdPC_Ary] = 0;
				CKansu2.DeathPenalty(w_PdPC_id, 0);
			}
		}
		
		// These two objects are moved for every optSW value, before the mode-specific setup.
		GameObject.Find("ZenmetuWaku").transform.position = new Vector3(0f, 106f, -200f);
		GameObject.Find("ZenmetuHaka").transform.position = new Vector3(0f, 30f, -220f);


	//【文字スプライト指標位置セット】
		if ((optSW == 0) || (optSW == 3)) {
			GameObject.Find("ZenParty").GetComponent<GUIText>().text = s_CLASS;
			GameObject.Find("ZenMember").GetComponent<GUIText>().text = s_NAME;
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenTitle"), GtPS00);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenParty"), GtPS01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenMember"), GtPS02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), GtPS03);
			
			GameObject.Find("ZenTitle").layer = 13;
			GameObject.Find("ZenParty").layer = 13;
			GameObject.Find("ZenMember").layer = 13;
			GameObject.Find("BackScreen").layer = 13;
			
			GameObject.Find("ZenmetuWaku").layer = 13;
			GameObject.Find("ZenmetuHaka").layer = 13;
			
			GameObject.Find("GtEncount").layer = 0;
			GameObject.Find("EncountWk").layer = 0;
			// BackScreen was just set to layer 13, so in modes 0 and 3 it ends on layer 0, while
			// mode 1 leaves it on 13.
			GameObject.Find("BackScreen").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 280f, -205f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f, 200f, -150f);
			GameObject.Find("BackScreen").transform.position = new Vector3(0f, 0f, 0f);
			GameObject.Find("EncountWk").transform.position = new Vector3(0f, 100f, -100f);
			
			GameObject.Find("GtEncount").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);		//▼再表示OFF
		}


		if (optSW == 1) {
			GameObject.Find("ZenParty").GetComponent<GUIText>().text = s_CLASS;
			GameObject.Find("ZenMember").GetComponent<GUIText>().text = s_NAME;
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenTitle"), GtPS00);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenParty"), GtPS01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenMember"), GtPS02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), GtPS03);
			
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 280f, -205f);
			
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f, 200f, -150f);
			
			GameObject.Find("ZenTitle").layer = 13;
			GameObject.Find("ZenParty").layer = 13;
			GameObject.Find("ZenMember").layer = 13;
			GameObject.Find("BackScreen").layer = 13;
			
			GameObject.Find("ZenmetuWaku").layer = 13;
			GameObject.Find("ZenmetuHaka").layer = 13;
			
			// A pixel offset of (-99, -99) moves each of these texts off the visible area.
			GameObject.Find("MonsNameLine1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);		//▼再表示OFF
			GameObject.Find("MonsNameLine2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("MonsNameLine3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("MonsNameLine4").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("MonsNameLine5").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
		}


		if (optSW == 2) {
			GameObject.Find("ZenParty").GetComponent<GUIText>().text = s_CLASS;
			GameObject.Find("ZenMember").GetComponent<GUIText>().text = s_NAME;
			
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenTitle"), GtPS00);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenParty"), GtPS01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("ZenMember"), GtPS02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), GtPS03);
			
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 280f, -205f);
		}


		// This pass runs in every mode. Luck above 95 is capped at 95, so every item keeps some
		// chance of being lost.
		for (short w_zi=0; w_zi<6; w_zi++) {
			short w_PdPC_id = 0;
			short w_PdPC_Ary = 0;
			
			if (w_zi == 0) { w_PdPC_id = CDB.CDB05Syozoku.PC01[w_PdSZ_Ary]; }
			if (w_zi == 1) { w_PdPC_id = CDB.CDB05Syozoku.PC02[w_PdSZ_Ary]; }
			if (w_zi == 2) { w_PdPC_id = CDB.CDB05Syozoku.PC03[w_PdSZ_Ary]; }
			if (w_zi == 3) { w_PdPC_id = CDB.CDB05Syozoku.PC04[w_PdSZ_Ary]; }
			if (w_zi == 4) { w_PdPC_id = CDB.CDB05Syozoku.PC05[w_PdSZ_Ary]; }
			if (w_zi == 5) { w_PdPC_id = CDB.CDB05Syozoku.PC06[w_PdSZ_Ary]; }
			
			if (w_PdPC_id <= 0) { continue; }
			
			w_PdPC_Ary = (short)Array.IndexOf(CDB.CDB01PC.ID, w_PdPC_id);
			
			short w_remLuc = CDB.CDB01PC.Luc[w_PdPC_Ary];
			
			if (w_remLuc >= 95) {
				w_remLuc = 95;
			}
				
		//▼GPの減少
			short ranGP = (short)(CRan.CreRan(1, 100) - w_remLuc/10);
			
			if (ranGP >= 1) {
				CDB.CDB01PC.GP[w_PdPC_Ary] = CDB.CDB01PC.GP[w_PdPC_Ary] * ranGP/100;
			}
			
		//▼所持品の消失
			for (short zi3=0, El_zi3=(short)CDB.CDB02SyojiItem.ID.Length; zi3<El_zi3; zi3++) {
				if (CDB.CDB02SyojiItem.ID[zi3] != w_PdPC_id) { continue; }
				
				if (CRan.CreRan(1, 100) > w_remLuc) {
					
					short w_IT_pos = CDB.CDB02SyojiItem.Pos[zi3];
					short w_IT_Soubi = CDB.CDB02SyojiItem.Soubi[zi3];
					
					// Equipped items are unequipped before deletion; both calls identify the item
					// by owner id and its Pos value.
					if (w_IT_Soubi >= 1) {CDBSort.CDB02SoubiKaijo(w_PdPC_id, w_IT_pos, 1); }
					CDBSort.CDB02DeleteKobetu(w_PdPC_id, w_IT_pos);
				}
			}
		}
		
			
		if (optSW == 3) {
			// ItemString[5] is rebuilt from empty into a comma-separated list of member ids with
			// Jty09 set, for example "12,15".
			UDB.Matagi.ItemString[5] = string.Empty;
			
			for (short zi=0; zi<6; zi++) {
				short w_PdPC_id = 0;
				short w_PdPC_Ary = 0;
				
				if (zi == 0) { w_PdPC_id = CDB.CDB05Syozoku.PC01[w_PdSZ_Ary]; }
				if (zi == 1) { w_PdPC_id = CDB.CDB05Syozoku.PC02[w_PdSZ_Ary]; }
				if (zi == 2) { w_PdPC_id = CDB.CDB05Syozoku.PC03[w_PdSZ_Ary]; }
				if (zi == 3) { w_PdPC_id = CDB.CDB05Syozoku.PC04[w_PdSZ_Ary]; }
				if (zi == 4) { w_PdPC_id = CDB.CDB05Syozoku.PC05[w_PdSZ_Ary]; }
				if (zi == 5) { w_PdPC_id = CDB.CDB05Syozoku.PC06[w_PdSZ_Ary]; }
				
				if (w_PdPC_id <= 0) { continue; }
				
				w_PdPC_Ary = (short)Array.IndexOf(CDB.CDB01PC.ID, w_PdPC_id);
				
				// SzkSW is set to -1 for every member of the party.
				CDB.CDB01PC.SzkSW[w_PdPC_Ary] = -1;
				
				if (CDB.CDB01PC.Jty09[w_PdPC_Ary] >= 1) {
					if (UDB.Matagi.ItemString[5] != string.Empty) {UDB.Matagi.ItemString[5] = UDB.Matagi.ItemString[5] + ","; }
					UDB.Matagi.ItemString[5] = UDB.Matagi.ItemString[5] + w_PdPC_id;
				}
			}
			
		//▼PT削除
			CDBSort.CDB05PtDelete(w_PdSZ_id, 1);
		}
	}
}
