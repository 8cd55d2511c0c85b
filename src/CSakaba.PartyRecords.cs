/*
 * Edits one party record from the parallel column arrays in CDB.CDB05Syozoku and keeps each
 * member's SzkSW in CDB.CDB01PC in step with it. Party data is handled through working fields: the
 * Sk* fields are the copy being edited, and the Sb* fields keep the values loaded from the row so
 * that InsCDB05Fukugen can put them back. Row index SkPTIx and ID SkPTID are shared state, set by
 * InsCDB05NowData or InsCDB05PtCheck and read by the write-back, restore and delete routines. The
 * rest of the file drives the list screen: it moves cursors, backdrops and labels between their
 * front and back depths and messages the Script_Itiran object.
 */
using UnityEngine;

public partial class CSakaba : MonoBehaviour {

	//----------------------------------------------------------------------------
	//== EnterHanbetu
	//----------------------------------------------------------------------------
	void EnterHanbetu(){
		
		// Removes every line feed (code 10) from wkNameArea and keeps the other characters in
		// order, so "AB\nC" becomes "ABC". Finding a line feed sets wkNamePushE to 1, but the
		// method never clears that flag, so it keeps any earlier value when the text has no line
		// feed.
		string wkchar;
		string SrtPrs = "";
		var sounoLen = wkNameArea.Length;
		// Works on one UTF-16 char at a time, so a surrogate pair is copied as two separate chars.
		for (short i = 0; i < sounoLen; i++) {
			string wSrtHoz = wkNameArea.Substring(i, 1);
			char[] txAry = wSrtHoz.ToCharArray();
			char chwork = txAry[0];
			wkchar = wSrtHoz;
			int asc = (int)chwork;
			switch (asc) {
			case 10:
				wkNamePushE = 1;
				break;
			default:
				SrtPrs = SrtPrs + wkchar;
				break;
			}
		}
		// The filtered text replaces the field only after the whole scan, so the loop's Substring
		// calls always read the original text.
		wkNameArea = SrtPrs;
	}

	//----------------------------------------------------------------------------
	//== 作業用変数クリア処理
	//----------------------------------------------------------------------------
	void InsCDB05AreaFormat()
	{
		// Sets every working field to 0 and the name to an empty string. SkPTIx becomes 0, which
		// is a real row index and not a "none" marker, so a later write-back needs SkPTIx set
		// again first.
		SkPTID   = 0;
		SbTanto1 = 0;
		SkPTIx    = 0;
		SbTanto2 = 0;
		SkPC01   = 0;
		SbPC01   = 0;
		SkPC02   = 0;
		SbPC02   = 0;
		SkPC03   = 0;
		SbPC03   = 0;
		SkPC04   = 0;
		SbPC04   = 0;
		SkPC05   = 0;
		SbPC05   = 0;
		SkPC06   = 0;
		SbPC06   = 0;
		SkPC01FB = 0;
		SbPC01FB = 0;
		SkPC02FB = 0;
		SbPC02FB = 0;
		SkPC03FB = 0;
		SbPC03FB = 0;
		SkPC04FB = 0;
		SbPC04FB = 0;
		SkPC05FB = 0;
		SbPC05FB = 0;
		SkPC06FB = 0;
		SbPC06FB = 0;
		SkPTSeik = 0;
		SbPTSeik = 0;
		SkPTName = "";
	}

	//----------------------------------------------------------------------------
	//== InsCDB05NowData
	//----------------------------------------------------------------------------
	void InsCDB05NowData()
	{
		short nwpos;
		// Looks up the party ID held in CDB.CDB50ETC.SW[3] in the PTID column. Every CDB05Syozoku
		// field is a parallel array, so this one index selects the same party in each column
		// below.
		nwpos   = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[ 3]); // ★set 現パーティ位置	
		SkPTID  = CDB.CDB05Syozoku.PTID[ nwpos];              //     現パーティＩＤ

		// The row index is saved so InsCDB05Fukugen and InsCDB05PtCreate2 write back to this same
		// row.
		SkPTIx   = nwpos;
		SkPC01   = CDB.CDB05Syozoku.PC01[ nwpos];              //     現パーティ１
		SkPC01FB = CDB.CDB05Syozoku.PC01FB[ nwpos];
		SkPC02   = CDB.CDB05Syozoku.PC02[ nwpos];              //     現パーティ２
		SkPC02FB = CDB.CDB05Syozoku.PC02FB[ nwpos];
		SkPC03   = CDB.CDB05Syozoku.PC03[ nwpos];              //     現パーティ３
		SkPC03FB = CDB.CDB05Syozoku.PC03FB[ nwpos];
		SkPC04   = CDB.CDB05Syozoku.PC04[ nwpos];              //     現パーティ４
		SkPC04FB = CDB.CDB05Syozoku.PC04FB[ nwpos];
		SkPC05   = CDB.CDB05Syozoku.PC05[ nwpos];              //     現パーティ５
		SkPC05FB = CDB.CDB05Syozoku.PC05FB[ nwpos];
		SkPC06   = CDB.CDB05Syozoku.PC06[ nwpos];              //     現パーティ６
		SkPC06FB = CDB.CDB05Syozoku.PC06FB[ nwpos];
		SkPTSeik = CDB.CDB05Syozoku.PTSeikak[ nwpos];          //     現パーティ

		// A second copy of the same row goes into the Sb* fields. These are left unchanged while
		// the Sk* fields are edited, and InsCDB05Fukugen restores from them. Only the Sb side
		// receives Tanto1 and Tanto2.
		SbPC01   = CDB.CDB05Syozoku.PC01[ nwpos];              //     現行PC１
		SbPC01FB = CDB.CDB05Syozoku.PC01FB[ nwpos];
		SbPC02   = CDB.CDB05Syozoku.PC02[ nwpos];              //     現行PC２
		SbPC02FB = CDB.CDB05Syozoku.PC02FB[ nwpos];
		SbPC03   = CDB.CDB05Syozoku.PC03[ nwpos];              //     現行PC３
		SbPC03FB = CDB.CDB05Syozoku.PC03FB[ nwpos];
		SbPC04   = CDB.CDB05Syozoku.PC04[ nwpos];              //     現行PC４
		SbPC04FB = CDB.CDB05Syozoku.PC04FB[ nwpos];
		SbPC05   = CDB.CDB05Syozoku.PC05[ nwpos];              //     現行PC５
		SbPC05FB = CDB.CDB05Syozoku.PC05FB[ nwpos];
		SbPC06   = CDB.CDB05Syozoku.PC06[ nwpos];              //     現行PC６
		SbPC06FB = CDB.CDB05Syozoku.PC06FB[ nwpos];
		SbTanto1 = CDB.CDB05Syozoku.Tanto1[ nwpos];            //     現行担当１
		SbTanto2 = CDB.CDB05Syozoku.Tanto2[ nwpos];            //     現行担当２
		SbPTSeik = CDB.CDB05Syozoku.PTSeikak[ nwpos];          //     現行パーティ

		// The name goes only to the working copy, so there is no Sb value for restoring it.
		SkPTName = CDB.CDB05Syozoku.PTName[ nwpos];            //     PT名
	}

	//----------------------------------------------------------------------------
	//== InsCDB05Fukugen
	//----------------------------------------------------------------------------
	void InsCDB05Fukugen()
	{
		// Restores row SkPTIx from the Sb* snapshot. The order matters. First every PC in the
		// edited Sk* slots gets SzkSW 0. Then the saved members are written back and each one gets
		// SzkSW = the row's PTID. For example, with Sk members {3,7} and Sb members {3}, both PCs
		// are first set to 0 and then PC 3 is set back to the party ID. Clearing after setting
		// would leave PC 3 at 0.
		short CSPC = 0;
		short CSNS;
		short PTid;

		// The ID comes from the row itself and not from SkPTID, and the PTID column is not
		// rewritten here.
		PTid = CDB.CDB05Syozoku.PTID[ SkPTIx];                    // ☆ set ★退避していたPTID
		// Slot i maps to SkPC0(i+1), so i = 0..5 covers the six working slots.
		for (short i = 0; i < 6; i++) {
			if (i == 0) {
				CSPC = SkPC01;                                  //     作業用PC01
			}
			if (i == 1) {
				CSPC = SkPC02;                                  //     作業用PC02
			}
			if (i == 2) {
				CSPC = SkPC03;                                  //     作業用PC03
			}
			if (i == 3) {
				CSPC = SkPC04;                                  //     作業用PC04
			}
			if (i == 4) {
				CSPC = SkPC05;                                  //     作業用PC05
			}
			if (i == 5) {
				CSPC = SkPC06;                                  //     作業用PC06
			}
		
			// A slot value of 0 means an empty slot, so it has no PC row to clear.
			if (CSPC > 0) {
				CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, CSPC);
				CDB.CDB01PC.SzkSW[ CSNS] = 0;                 //     所属SW“０”
			}
		}
		
		// Only the member, FB and Tanto columns are written back. PTSeikak and PTName in the row
		// are left as they are.
		CDB.CDB05Syozoku.PC01[ SkPTIx]   = SbPC01;                //     現行PC１
		CDB.CDB05Syozoku.PC01FB[ SkPTIx] = SbPC01FB;
		CDB.CDB05Syozoku.PC02[ SkPTIx]   = SbPC02;                //     現行PC２
		CDB.CDB05Syozoku.PC02FB[ SkPTIx] = SbPC02FB;
		CDB.CDB05Syozoku.PC03[ SkPTIx]   = SbPC03;                //     現行PC３
		CDB.CDB05Syozoku.PC03FB[ SkPTIx] = SbPC03FB;
		CDB.CDB05Syozoku.PC04[ SkPTIx]   = SbPC04;                //     現行PC４
		CDB.CDB05Syozoku.PC04FB[ SkPTIx] = SbPC04FB;
		CDB.CDB05Syozoku.PC05[ SkPTIx]   = SbPC05;                //     現行PC５
		CDB.CDB05Syozoku.PC05FB[ SkPTIx] = SbPC05FB;
		CDB.CDB05Syozoku.PC06[ SkPTIx]   = SbPC06;                //     現行PC６
		CDB.CDB05Syozoku.PC06FB[ SkPTIx] = SbPC06FB;
		CDB.CDB05Syozoku.Tanto1[ SkPTIx] = SbTanto1;              //     現行担当１
		CDB.CDB05Syozoku.Tanto2[ SkPTIx] = SbTanto2;              //     現行担当２

		if (SbPC01 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC01);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		if (SbPC02 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC02);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		if (SbPC03 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC03);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		if (SbPC04 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC04);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		if (SbPC05 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC05);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		if (SbPC06 > 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SbPC06);
			CDB.CDB01PC.SzkSW[ CSNS] = PTid;                       // ☆  set
		}
		// Runs after all array writes so that it works on the restored data.
		CPositionSet.ManualSaveSort("1,5");
	}

	//----------------------------------------------------------------------------
	//== InsCDB05PtCheck
	//----------------------------------------------------------------------------
	void InsCDB05PtCheck() {
	
		// Prepares a new party without writing anything. ErsDt is the first row whose PTID is 0,
		// and CrtDt is the smallest ID from 1 to Length not yet in the PTID column. With PTID =
		// {1,3,0,0}, ErsDt = 2 and CrtDt = 2. If no row is 0, ErsDt stays -1. If every ID from 1
		// to Length is in use, CrtDt stays -1.
		short PCnt;                
		short CrtDt;               
		short ErsDt;               

		PCnt = (short)CDB.CDB05Syozoku.PTID.Length;
		CrtDt = -1;
		ErsDt    = -1;
		// Clearing first leaves every member slot empty before the new ID, row and name are filled
		// in.
		InsCDB05AreaFormat();      // 作業用変数クリア処理

		for (short i = 0; i < PCnt; i++) {
			if (CDB.CDB05Syozoku.PTID[ i] == 0) {
				ErsDt = i;
				break;
			}
		}
		
		// Raising the bound makes the loop below test IDs 1 through Length inclusive.
		PCnt ++;
		
		for (short j = 1; j < PCnt; j++) {
			CrtDt = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, j);
			if (CrtDt == -1) {
				CrtDt = j;
				break;
			}
		}
		
		SkPTID = CrtDt;
		SkPTIx  = ErsDt;
		// The new ID is put into the default name text and passed through CMoji.HenMoji. For
		// example, CrtDt 2 gives "第2探索隊" before that call.
		SkPTName = CMoji.HenMoji("第" + CrtDt + "探索隊");
	}

	//----------------------------------------------------------------------------
	//== InsCDB05PtCreate1
	//----------------------------------------------------------------------------
	short InsCDB05PtCreate1(short EntSW) {

		// Adds one PC to the working party and returns the slot it went into (1 to 6), or 0 if all
		// six slots are full. EntSW 41 to 46 select the entry HnListPos+0 to +5 of HnListStr, and
		// that entry is parsed as the PC ID. Values outside 41 to 46 leave HnsPC at 0.
		short CrtPC = 0;
		short HnsPC = 0;
		short PCLen;
		short CrSts;
		short IsMok=0;
		short IsKno=0;
		
		if (EntSW == 41) {
			HnsPC = short.Parse(HnListStr[ HnListPos]);
		}
		if (EntSW == 42) {
			HnsPC = short.Parse(HnListStr[ HnListPos+1]);
		}
		if (EntSW == 43) {
			HnsPC = short.Parse(HnListStr[ HnListPos+2]);
		}
		if (EntSW == 44) {
			HnsPC = short.Parse(HnListStr[ HnListPos+3]);
		}
		if (EntSW == 45) {
			HnsPC = short.Parse(HnListStr[ HnListPos+4]);
		}
		if (EntSW == 46) {
			HnsPC = short.Parse(HnListStr[ HnListPos+5]);
		}
		

		// Fills the first empty slot. Slots 1 and 2 get FB 1, slots 4 to 6 get FB 2, and slot 3
		// copies slot 2's FB. If slot 2's FB is neither 1 nor 2, SkPC03FB keeps its previous
		// value.
		if (SkPC01 == 0) {
			CrtPC   = 1;
			SkPC01   = HnsPC;
			SkPC01FB = 1;
		} else if (SkPC02 == 0) {
			CrtPC   = 2;
			SkPC02   = HnsPC;
			SkPC02FB = 1;
		} else if (SkPC03 == 0) {
			CrtPC   = 3;
			SkPC03   = HnsPC;
			if (SkPC02FB == 1) {
				SkPC03FB = 1;
			}
			if (SkPC02FB == 2) {
				SkPC03FB = 2;
			}
		} else if (SkPC04 == 0) {
			CrtPC   = 4;
			SkPC04   = HnsPC;
			SkPC04FB = 2;
		} else if (SkPC05 == 0) {
			CrtPC   = 5;
			SkPC05   = HnsPC;
			SkPC05FB = 2;
		} else if (SkPC06 == 0) {
			CrtPC   = 6;
			SkPC06   = HnsPC;
			SkPC06FB = 2;
		}

		// Every filled slot is scanned again, not only the new one, so SkPTSeik is recomputed for
		// the whole party and each member's SzkSW is set to SkPTID.
		if (SkPC01 != 0) {
			
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC01);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok = 1;
			}
			if (CrSts == 3) {
				IsKno = 1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;              // ★              所属ＳＷ	
		}
		if (SkPC02 != 0) {
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC02);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok=1;
			}
			if (CrSts == 3) {
				IsKno=1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;               // ★              所属ＳＷ	
		}
		if (SkPC03 != 0) {
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC03);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok=1;
			}
			if (CrSts == 3) {
				IsKno=1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;               // ★              所属ＳＷ	
		}
		if (SkPC04 != 0) {
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC04);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok=1;
			}
			if (CrSts == 3) {
				IsKno=1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;               // ★              所属ＳＷ	
		}
		if (SkPC05 != 0) {
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC05);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok=1;
			}
			if (CrSts == 3) {
				IsKno=1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;               // ★              所属ＳＷ	
		}
		if (SkPC06 != 0) {
			PCLen = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC06);
			CrSts = CDB.CDB01PC.Seikak[ PCLen];               // ☆ set ★生還者ＳＷ
			if (CrSts == 1) {
				IsMok=1;
			}
			if (CrSts == 3) {
				IsKno=1;
			}
			CDB.CDB01PC.SzkSW[ PCLen] = SkPTID;                  // ★              所属ＳＷ	
		}
		// Combines the member flags. A party with both a Seikak 1 member and a Seikak 3 member
		// gets 4, one with only 1s gets 1, one with only 3s gets 3, and one with neither gets 2.
		// For example, members with Seikak {1,2} give 1, and members with {1,3} give 4.
		if (IsMok == 1 && IsKno == 1) {
			SkPTSeik = 4;
		} else if(IsMok == 1) {
			SkPTSeik = 1;
		} else if(IsKno == 1) {
			SkPTSeik = 3;
		} else{
		SkPTSeik = 2;
		}


		return CrtPC;
	}

	//----------------------------------------------------------------------------
	//== InsCDB05PtCreate2
	//----------------------------------------------------------------------------
	void InsCDB05PtCreate2() {

		// Writes the whole working record into row SkPTIx. For a new party, this is the empty row
		// found by InsCDB05PtCheck.
		CDB.CDB05Syozoku.PTID[ SkPTIx]      = SkPTID;
		CDB.CDB05Syozoku.PC01[ SkPTIx]      = SkPC01;
		CDB.CDB05Syozoku.PC02[ SkPTIx]      = SkPC02;
		CDB.CDB05Syozoku.PC03[ SkPTIx]      = SkPC03;
		CDB.CDB05Syozoku.PC04[ SkPTIx]      = SkPC04;
		CDB.CDB05Syozoku.PC05[ SkPTIx]      = SkPC05;
		CDB.CDB05Syozoku.PC06[ SkPTIx]      = SkPC06;
		CDB.CDB05Syozoku.PC01FB[ SkPTIx]    = SkPC01FB;
		CDB.CDB05Syozoku.PC02FB[ SkPTIx]    = SkPC02FB;
		CDB.CDB05Syozoku.PC03FB[ SkPTIx]    = SkPC03FB;
		CDB.CDB05Syozoku.PC04FB[ SkPTIx]    = SkPC04FB;
		CDB.CDB05Syozoku.PC05FB[ SkPTIx]    = SkPC05FB;
		CDB.CDB05Syozoku.PC06FB[ SkPTIx]    = SkPC06FB;
		CDB.CDB05Syozoku.PTSeikak[ SkPTIx]  = SkPTSeik;
		// The floor ID and coordinates are set to -1 for this row.
		CDB.CDB05Syozoku.FloorID[ SkPTIx]   = -1;
		CDB.CDB05Syozoku.FloorX[ SkPTIx]    = -1;
		CDB.CDB05Syozoku.FloorY[ SkPTIx]    = -1;
		CDB.CDB05Syozoku.PTName[ SkPTIx]    = SkPTName;

		// The follow-up calls take the party ID and not the row index.
		CDBSort.CDB05TantoEnter(SkPTID, 3);

		CPositionSet.ManualSaveSort("1,5");
		// After the sort call, the row index is looked up again by ID, so SkPTIx matches wherever
		// that ID now sits.
		SkPTIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, SkPTID);
	}

	//----------------------------------------------------------------------------
	//== CDB01SzkSWDelete
	//----------------------------------------------------------------------------
	void CDB01SzkSWDelete() {

		// Clears SzkSW for every PC in the working slots, deletes the party row by ID, and then
		// calls CDBSort.CDB01SortSect.
		short CSNS;

		if (SkPC01 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC01);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}
		if (SkPC02 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC02);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}
		if (SkPC03 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC03);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}
		if (SkPC04 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC04);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}
		if (SkPC05 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC05);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}
		if (SkPC06 != 0) {
			CSNS = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SkPC06);
			CDB.CDB01PC.SzkSW[ CSNS] = 0;                     //     所属SW“０”
		}

		// The delete only runs if SkPTID is present in the PTID column, so a party that was never
		// written skips it. The CDB01 sort below runs in either case.
		CSNS = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, SkPTID);
		if (CSNS >= 0) {
			CDBSort.CDB05PtDelete(SkPTID,1);
		}
		CDBSort.CDB01SortSect();
		
	}

	//----------------------------------------------------------------------------
	//== 一覧の設定
	//----------------------------------------------------------------------------
	void ItiranHyouReady(short LstSW) {

		
		// Opens a list view. LstSW picks the request string "kind,HnListPos,HnListSnd" and the
		// maxnum sent to Script_Itiran, and it also picks the cursor. For example, LstSW 5 with
		// HnListPos 0 and HnListSnd 3 sends "4,0,3" with maxnum 3.
		CPositionSet.KeyImageDepth(10);

		ButtonSLDPosSet();                                      // ★set  ＳＬＤはずす

		// LstSW 1 to 4 use Cursor580 and LstSW 5 and up use Cursor290. Cursor190 and Gui00 are
		// switched on in every case.
		if(LstSW <= 4){
			GameObject.Find("Cursor580").layer = 10;            //     カーソルＯＮ
		}
		if(LstSW >= 5){
			GameObject.Find("Cursor290").layer = 10;            //     カーソルＯＮ
		}
		GameObject.Find("Cursor190").layer = 10;                //     カーソルＯＮ
		GameObject.Find("Gui00").layer = 10;

		// Hides the two label groups that would overlap the list.
		ObjVisible(1);
		ObjVisible(2);

		// For any LstSW other than 1 to 6, an empty string and maxnum 2 are sent.
		string strdat = "";
		short maxnum = 2;
		if (LstSW == 1) {
			strdat = "1," + HnListPos + "," + HnListSnd;
			maxnum = 1;
		}
		if (LstSW == 2) {
			strdat = "2," + HnListPos + "," + HnListSnd;
			maxnum = 2;
		}                                                       // 所属メンバー一覧
		if (LstSW == 3) {
			strdat = "1," + HnListPos + "," + HnListSnd;
			maxnum = 2;
		}                                                       // 酒場ＰＣ一覧
		if (LstSW == 4) {
			strdat = "3," + HnListPos + "," + HnListSnd;        // 探索隊一覧
			maxnum = 1;
		}                                                       // 酒場ＰＣ一覧（交換用）pgPST

		if (LstSW == 5) {
			strdat = "4," + HnListPos + "," + HnListSnd;        // 酒場ＰＣ一覧
			maxnum = 3;
		}                                       // hnsht 酒場F5
		if (LstSW == 6) {
			strdat = "7," + HnListPos + "," + HnListSnd;        // 倉庫一覧
			// The KDB.KDBMgcDisp test sets maxnum to 4 when it is 0 and to 3 otherwise.
			if (KDB.KDBMgcDisp == 0) {//スペル使えないなら
				maxnum = 4;
			} else {
				maxnum = 3;
			}
		}                                                       // 倉庫一覧

		// SendMessage calls the named method at once, so the object count is set before
		// ItiranCreate builds the list.
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet" ,maxnum);

		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate" ,strdat);

		// These objects are moved to z 100. ItiranHyouDelete moves them back to their front
		// positions.
		GameObject.Find("SelectWaku").transform.position = new Vector3(0.0f,140.0f,100.0f);
		GameObject.Find("SakabaHaikei").transform.position = new Vector3(0.0f,0.0f,100.0f);
		GameObject.Find("SakabaWaku").transform.position = new Vector3(0.0f,0.0f,100.0f);
		GameObject.Find("SakabaWakuHB").transform.position = new Vector3(0.0f,0.0f,100.0f);
		GameObject.Find("PNmWk").transform.position = new Vector3(0.0f,0.0f,100.0f);
		GameObject.Find("Cursor190").transform.position = new Vector3(-190.0f,-267.0f,100.0f);

		// Cursor580 is brought forward only if its z is above 0, so a cursor already in front
		// keeps its current position.
		if(LstSW <= 4){
			GameObject Cursor580 = GameObject.Find("Cursor580");
			if(Cursor580.transform.position.z > 0){
				GameObject.Find("Cursor580").transform.position = new Vector3(-5.0f,232.0f,-110.0f); 
			}
		}
		// Cursor290 is always reset to its start position.
		if(LstSW >= 5){
			GameObject.Find("Cursor290").transform.position = new Vector3(-150.0f,152.0f,-110.0f); 
		}
	}

	//----------------------------------------------------------------------------
	//== 一覧表消去処理
	//----------------------------------------------------------------------------
	void ItiranHyouDelete() {

		// Undoes ItiranHyouReady. It turns off all four cursors and Gui00, puts the backdrops back
		// at negative z, parks the cursors at z 100, and asks Script_Itiran to erase the list.
		CPositionSet.KeyImageDepth(0);

		GameObject.Find("Cursor580").layer = 0;                 //     カーソルＯＦＦ
		GameObject.Find("Cursor290").layer = 0;                 //     カーソルＯＦＦ
		GameObject.Find("Cursor29w").layer = 0;                 //     カーソルＯＦＦ
		GameObject.Find("Cursor190").layer = 0;                 //     カーソルＯＦＦ
		GameObject.Find("Gui00").layer = 0;

		// These are the front positions that ItiranHyouReady moved to z 100.
		GameObject.Find("SakabaHaikei").transform.position = new Vector3(0.0f,100.0f,-5.0f); 
		GameObject.Find("SakabaWaku").transform.position = new Vector3(0.0f,110.0f,-10.0f); 
		GameObject.Find("SakabaWakuHB").transform.position = new Vector3(0.0f,110.0f,-11.0f); 
		GameObject.Find("PNmWk").transform.position = new Vector3(0.0f,-205.0f,-10.0f); 
		GameObject.Find("Cursor580").transform.position = new Vector3(-5.0f,232.0f,100.0f);
		GameObject.Find("Cursor290").transform.position = new Vector3(-150.0f,152.0f,100.0f); 
		GameObject.Find("Cursor29w").transform.position = new Vector3(0.0f,-20.0f,100.0f); 
		GameObject.Find("Cursor190").transform.position = new Vector3(-190.0f,-267.0f,100.0f);
		
		GameObject.Find("Script_Itiran").SendMessage("ItiranEraser");

	}

	//----------------------------------------------------------------------------
	//== 一覧設定でのオブジェクトの消去
	//----------------------------------------------------------------------------
	void ObjVisible(short OptSW) {

		// Hides one group of GUIText labels by moving its pixelOffset to (-99,-99). OptSW selects
		// the group, and any value without a block (for example 4 or 8) changes nothing.
		if (OptSW == 1) {
			GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // アルファメントなし
			GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // インサイトなし
			GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // サイレンシャエルなし
			GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // マインドプテラなし
			GameObject.Find("Gui05B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // マテリアルスペルなし
			GameObject.Find("Gui06B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // フォースフィールドなし
			GameObject.Find("Gui07B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // ケミカルゾーンなし
			GameObject.Find("Gui08B").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // アースワークスなし

		}

		if (OptSW == 2) {
			GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);                 // 探索隊名消去
			GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
		}
	
		if (OptSW == 3) {
			GameObject.Find("GuiTan1").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("GuiTan2").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("GuiTan3").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("GuiTan4").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
			GameObject.Find("GuiTan5").GetComponent<GUIText>().pixelOffset = new Vector2(-99.0f, -99.0f);
		}
		
		// Groups 5 and 6 also set the Gui00 caption for their screen.
		if (OptSW == 5) {
			GameObject.Find("Gui00").GetComponent<GUIText>().text = "ルイの酒場";
			GameObject.Find("Suk01").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                 // Suk01
			GameObject.Find("Suk02").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                 // Suk02
			GameObject.Find("Suk03").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                 // Suk03
		}
		
		if (OptSW == 6) {
			GameObject.Find("Gui00").GetComponent<GUIText>().text = "倉庫";
			GameObject.Find("SukMn01").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 金銭（残、出）
			GameObject.Find("SukMn02").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 鍵素材（残、出）
			GameObject.Find("SukMn03").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 赤素材（残、出）
			GameObject.Find("SukMn04").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 青素材（残、出）
			GameObject.Find("SukMn05").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 合材（残、出）
			GameObject.Find("SukMn06").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // FB素材（残、出）
			GameObject.Find("SukMn07").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 黄素材（残、出）
		}
		if (OptSW == 7) {

			GameObject.Find("SukAc01").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 金銭（残、出）
			GameObject.Find("SukAc02").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 鍵素材（残、出）
			GameObject.Find("SukAc03").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 赤素材（残、出）
			GameObject.Find("SukAc04").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 青素材（残、出）
			GameObject.Find("SukAc05").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 合材（残、出）
			GameObject.Find("SukAc06").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // FB素材（残、出）
			GameObject.Find("SukAc07").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);              // 黄素材（残、出）

		}
		
		if (OptSW == 9) {
			GameObject.Find("Mgc01B").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                     // アルファメント
			GameObject.Find("Mgc02B").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                     // インサイト
			GameObject.Find("Mgc03B").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                     // サイレンシャエル
			GameObject.Find("Mgc04B").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                     // マインドプテラ
			GameObject.Find("Mgc05B").GetComponent<GUIText>().pixelOffset  = new Vector2(-99.0f, -99.0f);                     // マテリアルスペル
			// Group 9 also sends the magic frame and its cursor to z 100.
			GameObject.Find("MagicWaku").transform.position = new Vector3(0.0f,0.0f,100.0f);
			GameObject.Find("Cursor210").transform.position = new Vector3(-105.0f,100.0f,100.0f);
		}

		// Turns off the CameraSub2 camera, places Arrow at a fixed rotation and position on layer
		// 10, and hides the seven GJum labels.
		if(OptSW == 13){ 
			((Camera)GameObject.Find("CameraSub2").GetComponent("Camera")).enabled = false;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0.0f, 0.0f, 90.0f);
			GameObject.Find("Arrow").transform.position = new Vector3(0,4000f,-150); 
			GameObject.Find("Arrow").layer = 10;             
			GameObject.Find("GJum01").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum02").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum03").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum04").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum05").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum06").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);
			GameObject.Find("GJum07").GetComponent<GUIText>().pixelOffset  = new Vector2(-99, -99);

			// Cursor290 takes over Cursor29w's current position, and then only Cursor290 stays on
			// layer 10.
			var netposition = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("Cursor290").transform.position = netposition;
			GameObject.Find("Cursor29w").layer = 0;     
			GameObject.Find("Cursor290").layer = 10;     
		}

	}

}
