/*
 * Drives the battle screen's menus and panels in a Unity scene. ObjSetting lays out and fills one
 * stage of the command, item, target or formation screens, chosen by an integer code. ObjVisible
 * takes the matching stage back down, mostly by moving objects to z 100 on layer 0 and setting
 * GUIText pixelOffset to (-99, -99). The formation screen works on a copy: ObjSetting(61) copies
 * the party slots and per-member battle arrays into Btl.RnkUPD, RnkUPDProc and RnkUPDProcFB edit
 * that copy, RnkUPDStrSet redraws it, and RnkUPDEnter writes it back. Other methods pick the next
 * or previous able party member, step a cursor over a ten-cell list grid, choose monster targets
 * for healing, status cure or strengthening, and carry out a monster's flight or call for help.
 * State is shared through the static tables CDB, UDB, Btl and KDB, with UDB.wkArea.wkAreaInt and
 * wkAreaStr serving as argument and result slots, such as wkAreaInt[2] for the monster target
 * pickers and wkAreaInt[0] for the member pickers.
 */
using System;
using UnityEngine;

public class CBattle1 : MonoBehaviour
{
	/// <summary>
	/// Rebuilds the monster list at the top of the screen and the picture of the first group. Each
	/// of the first four name lines gets one group's entry, and the fifth line is only cleared. The
	/// picture comes from group 0 alone, so it shows the lead group even when other groups are
	/// listed. ObjSetting(20), ObjVisible(21–26) and ObjVisible(37) call this after resetting line
	/// positions, which also wipes any rate or go-back text those screens appended.
	/// </summary>
	private void MonsNameDisp()
	{
		// All five lines are cleared first because the loop below writes a line only for groups
		// that exist; a group that is gone since the last call would otherwise keep its old text.
		GameObject.Find("MonsNameLine1").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("MonsNameLine2").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("MonsNameLine5").GetComponent<GUIText>().text = string.Empty;
		for (short group = 0; group < 4; group += 1)
		{
			string name = string.Empty;
			short level = 0;
			// A group is listed only when its monster ID is above zero and its table index MnIx is
			// 0 or more; MnIx is the row into UDB.UDB20Monster used for level, names and picture.
			if (Btl.MnID[(int)group] > 0)
			{
				if (Btl.MnIx[(int)group] > -1)
				{
					level = UDB.UDB20Monster.Lv[(int)Btl.MnIx[(int)group]];
					// MnSkSW picks the name: 0 or less gives FName, 1 or more gives KName, and
					// exactly 2 also prefixes the level, so level 5 turns a KName into "Lv5-" plus
					// that name. The prefix is added before padding and counts against the
					// 20-character width.
					if (Btl.MnSkSW[(int)group] <= 0)
					{
						name = UDB.UDB20Monster.FName[(int)Btl.MnIx[(int)group]];
					}
					if (Btl.MnSkSW[(int)group] >= 1)
					{
						name = UDB.UDB20Monster.KName[(int)Btl.MnIx[(int)group]];
					}
					if (Btl.MnSkSW[(int)group] == 2)
					{
						name = "Lv" + level + "-" + name;
					}
					// Appending twenty full-width spaces and cutting to twenty characters gives
					// every name the same width: short names are padded and names of twenty
					// characters or more are cut, so the counts that follow start at the same
					// column.
					name += "　　　　　　　　　　　　　　　　　　　　";
					name = name.Substring(0, 20);
					// Final form is the MnKz value in full-width brackets, the padded name, then
					// MnKzMv in full-width parentheses; string.Concat over objects formats the
					// numbers with their default ToString.
					name = string.Concat(new object[]
					{
						"［",
						Btl.MnKz[(int)group],
						"］",
						name,
						"（",
						Btl.MnKzMv[(int)group],
						"）"
					});
					// CMoji.HenMoji is applied to the whole assembled line, brackets and numbers
					// included, before it is written to MonsNameLine1–4 at group index plus one.
					name = CMoji.HenMoji(name);
					GameObject.Find("MonsNameLine" + (group + 1)).GetComponent<GUIText>().text = name;
				}
			}
		}
		// The default "000000" survives only when group 0 has no table row; after the trim below
		// it becomes "000", so the path keeps the same shape.
		string path = "000000";
		short pathLength = 0;
		if (Btl.MnIx[0] >= 0)
		{
			if (Btl.MnSkSW[0] == 0)
			{
				path = "000" + UDB.UDB20Monster.FGazoNo[(int)Btl.MnIx[0]];
			}
			if (Btl.MnSkSW[0] != 0)
			{
				path = "000" + UDB.UDB20Monster.KGazoNo[(int)Btl.MnIx[0]];
			}
		}
		// Keeps the last three characters, which zero-pads the picture number to three digits:
		// FGazoNo 7 gives "0007" and then "007", 123 gives "000123" and then "123". A number of
		// four or more digits keeps only its last three.
		pathLength = (short)path.Length;
		path = path.Substring(pathLength - 3, 3);
		// Folder and file prefix follow the same MnSkSW[0] test as the number above (0 versus any
		// other value), producing for example "MonF/MonF007b" or "MonK/MonK007b" under a Resources
		// folder.
		if (Btl.MnSkSW[0] == 0)
		{
			path = "MonF/MonF" + path + "b";
		}
		if (Btl.MnSkSW[0] != 0)
		{
			path = "MonK/MonK" + path + "b";
		}
		// Resources.Load returns null when no asset matches the path, and the as-cast also yields
		// null for an asset that is not a Material; the renderer then gets a null material.
		Material material = Resources.Load(path, typeof(Material)) as Material;
		GameObject.Find("MonsDisplay").GetComponent<Renderer>().material = material;
	}

	/// <summary>
	/// Moves command input on to the next party member who can act, given the current member's code
	/// optSW (11–16 for slots 0–5, 10 to start from slot 0). Writes that member's code, slot + 11,
	/// to UDB.wkArea.wkAreaInt[0], or 17, the code ObjSetting uses for the end-of-input
	/// confirmation, when nobody after the current member qualifies.
	/// </summary>
	private void BtlComInpNx(short optSW)
	{
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		short pcId = 0;
		short pcIndex = 0;
		short badState = 0;
		short command = 0;
		UDB.wkArea.wkAreaInt[0] = 0;
		// Starts one slot past the current member: optSW 12 (slot 1) begins at slot 2, optSW 10
		// begins at slot 0, and optSW 16 begins at slot 6, so the body never runs and the fallback
		// below gives 17.
		for (short slot = (short)(optSW - 10); slot < 6; slot += 1)
		{
			if (slot == 0)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			}
			if (slot == 1)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			}
			if (slot == 2)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			}
			if (slot == 3)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			}
			if (slot == 4)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			}
			if (slot == 5)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			}
			command = (short)(slot + 11);
			// An empty slot, ID 0 or less, ends the search at once with 17; slots after it are not
			// examined.
			if (pcId <= 0)
			{
				UDB.wkArea.wkAreaInt[0] = 17;
				break;
			}
			pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			badState = 0;
			// A member qualifies when Jty01, Jty05, Jty06, Jty07, Jty08 and Jty09 add up to zero
			// or less; Jty02–Jty04 are left out of the sum. Example: Jty05 = 1 with the others 0
			// gives 1, so that member is passed over and the loop goes on.
			badState = (short)(badState + CDB.CDB01PC.Jty01[(int)pcIndex] + CDB.CDB01PC.Jty05[(int)pcIndex]);
			badState = (short)(badState + CDB.CDB01PC.Jty06[(int)pcIndex] + CDB.CDB01PC.Jty07[(int)pcIndex]);
			badState = (short)(badState + CDB.CDB01PC.Jty08[(int)pcIndex] + CDB.CDB01PC.Jty09[(int)pcIndex]);
			if (badState <= 0)
			{
				UDB.wkArea.wkAreaInt[0] = command;
				break;
			}
		}
		// Covers the case where every remaining member had a nonzero sum and the case where the
		// loop did not run at all.
		if (UDB.wkArea.wkAreaInt[0] == 0)
		{
			UDB.wkArea.wkAreaInt[0] = 17;
		}
	}

	/// <summary>
	/// Mirror of BtlComInpNx for stepping back: from the current member's code optSW it finds the
	/// nearest earlier slot whose member can act and writes that slot + 11 to
	/// UDB.wkArea.wkAreaInt[0], or 10 when none is found.
	/// </summary>
	private void BtlComInpBf(short optSW)
	{
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		short pcId = 0;
		short pcIndex = 0;
		short badState = 0;
		short command = 0;
		UDB.wkArea.wkAreaInt[0] = 0;
		// Starts one slot before the current member: optSW 13 (slot 2) begins at slot 1, optSW 11
		// begins at -1 so nothing is searched and the result is 10, and optSW 17 from the
		// confirmation screen begins at slot 5, the last member.
		for (short slot = (short)(optSW - 12); slot > -1; slot -= 1)
		{
			if (slot == 5)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			}
			if (slot == 4)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			}
			if (slot == 3)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			}
			if (slot == 2)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			}
			if (slot == 1)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			}
			if (slot == 0)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			}
			command = (short)(slot + 11);
			// Unlike the forward search, an empty slot is skipped rather than ending the search,
			// so gaps in the party do not stop a backward step.
			if (pcId > 0)
			{
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				badState = 0;
				badState = (short)(badState + CDB.CDB01PC.Jty01[(int)pcIndex] + CDB.CDB01PC.Jty05[(int)pcIndex]);
				badState = (short)(badState + CDB.CDB01PC.Jty06[(int)pcIndex] + CDB.CDB01PC.Jty07[(int)pcIndex]);
				badState = (short)(badState + CDB.CDB01PC.Jty08[(int)pcIndex] + CDB.CDB01PC.Jty09[(int)pcIndex]);
				if (badState <= 0)
				{
					UDB.wkArea.wkAreaInt[0] = command;
					break;
				}
			}
		}
		// 10 is what the backward search leaves when no earlier member qualifies.
		if (UDB.wkArea.wkAreaInt[0] == 0)
		{
			UDB.wkArea.wkAreaInt[0] = 10;
		}
	}

	/// <summary>
	/// Sets up one screen state chosen by optSW. Every block below is a separate if, so the blocks
	/// whose conditions hold run in source order, and block 19 changes optSW on purpose. A greyed
	/// option is a GUIText material colour of KDB.Iro[4] and an available one KDB.Iro[0]; positions
	/// come from the Vector2 fields at the end of the class, and the value passed to
	/// CPositionSet.KeyImageDepth tracks the layer (0, 9 or 10) that the block's objects use.
	/// </summary>
	private void ObjSetting(short optSW)
	{
		// Initial battle layout: frames and the moon object come in front at negative z, cursors
		// and list title frames are parked at z 100, and MonsDisplay alone goes on layer 8.
		if (optSW == -1)
		{
			GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f, 40f, -15f);
			GameObject.Find("MessageWaku").layer = 0;
			GameObject.Find("MonsDisplay").transform.position = new Vector3(-180f, 40f, -10f);
			GameObject.Find("MonsDisplay").layer = 8;
			GameObject.Find("MonsDisplayWaku").transform.position = new Vector3(-180f, 40f, 100f);
			GameObject.Find("MonsDisplayWaku").layer = 0;
			GameObject.Find("MonsDisplayWakuHB").transform.position = new Vector3(-180f, 40f, 100f);
			GameObject.Find("MonsDisplayWakuHB").layer = 0;
			GameObject.Find("MonsNameWaku").transform.position = new Vector3(0f, 238f, -10f);
			GameObject.Find("MonsNameWaku").layer = 0;
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			GameObject.Find("TwMoon").layer = 0;
			GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
			GameObject.Find("PNmWk").layer = 0;
			GameObject.Find("Cursor190").transform.position = new Vector3(190f, -267f, 100f);
			GameObject.Find("Cursor190").layer = 0;
			GameObject.Find("Cursor290").transform.position = new Vector3(-145f, 130f, 100f);
			GameObject.Find("Cursor290").layer = 0;
			GameObject.Find("Cursor150").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("MgcTtlWk1").layer = 0;
			GameObject.Find("MgcTtlWk2").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("MgcTtlWk2").layer = 0;
			// Party status lines PNmLbl and PNmLn1–6 use the EzSt fields, 26 pixels apart from 178
			// down to 48, with the label row 30 pixels above the first.
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), this.EzStLn);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), this.EzSt01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), this.EzSt02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), this.EzSt03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), this.EzSt04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), this.EzSt05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), this.EzSt06);
			// A pixelOffset of (-99, -99) is the parking value this file gives GUIText it takes
			// off screen; ItiranHyouReady is where this file positions Gtitle again.
			GameObject.Find("Gtitle").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		}
		// Frames the monster picture; which frames come forward depends on whether any party
		// member has a nonzero Jad01.
		if (optSW == 0)
		{
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			short pcId = 0;
			short pcIndex = 0;
			short jadTotal = 0;
			// Sums Jad01 over all six party slots, each slot's ID resolved to its CDB.CDB01PC row
			// first.
			for (short slot = 0; slot < 6; slot += 1)
			{
				if (slot == 0)
				{
					pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				jadTotal += CDB.CDB01PC.Jad01[(int)pcIndex];
			}
			// With a total of 1 or more only MonsDisplayWaku comes forward. With 0 or less
			// MonsDisplayWakuHB also comes forward and is tinted white at alpha 100 of 255.
			if (jadTotal >= 1)
			{
				GameObject.Find("MonsDisplayWaku").transform.position = new Vector3(-180f, 40f, -15f);
			}
			if (jadTotal <= 0)
			{
				GameObject.Find("MonsDisplayWaku").transform.position = new Vector3(-180f, 40f, -15f);
				GameObject.Find("MonsDisplayWakuHB").transform.position = new Vector3(-180f, 40f, -15f);
				GameObject.Find("MonsDisplayWakuHB").GetComponent<Renderer>().material.color = new Color32(byte.MaxValue, byte.MaxValue, byte.MaxValue, 100);
			}
			// Unity's SendMessage runs CEzyStDisp on the scripts of the Script_EzyStatus object
			// before this method continues.
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Party-level prompt (1) or end-of-input confirmation (17). The message and buttons
		// differ; the shared tail positions message lines, the moon display and monster name
		// lines, and puts the nine listed objects on layer 0 with CameraSub off.
		if (optSW == 1 || optSW == 17)
		{
			string[] objectNames = new string[]
			{
				"Btn01",
				"Btn02",
				"Btn03",
				"Btn04",
				"Btn05",
				"Btn06",
				"BtlMsgLine",
				"BtlMsgLin1",
				"Cursor150"
			};
			// One of three phrasings is chosen at random. For 1 all three append a question to the
			// party name; for 17 the first two replace the party name with a fixed question and
			// the third appends to it.
			short pick = CRan.CreRan(1, 3);
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			string message = CDB.CDB05Syozoku.PTName[(int)partyIndex];
			CPositionSet.KeyImageDepth(0);
			if (optSW == 1 && pick == 1)
			{
				message += "はどうする？";
			}
			if (optSW == 1 && pick == 2)
			{
				message += "が選ぶのは？";
			}
			if (optSW == 1 && pick == 3)
			{
				message += "の選択は？";
			}
			if (optSW == 17 && pick == 1)
			{
				message = "行動はこれでいいか？";
			}
			if (optSW == 17 && pick == 2)
			{
				message = "行動開始するか？";
			}
			if (optSW == 17 && pick == 3)
			{
				message += "は動くか？";
			}
			// CameraSub is switched off in the blocks that put their objects on layer 0 and on in
			// those that use layer 9; keep that pairing when adding a state.
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f, 40f, -15f);
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = message;
			// For 1: fight, flee, auto battle and change formation on the BtPsB fields in a
			// two-by-two grid, with the cursor on fight.
			if (optSW == 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
				GameObject.Find("Btn01").GetComponent<GUIText>().text = "戦う";
				GameObject.Find("Btn02").GetComponent<GUIText>().text = "逃げる";
				GameObject.Find("Btn03").GetComponent<GUIText>().text = "自動戦闘";
				GameObject.Find("Btn04").GetComponent<GUIText>().text = "隊列変更";
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), this.BtPsB1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), this.BtPsB2);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"), this.BtPsB3);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"), this.BtPsB4);
			}
			// For 17: start the actions or go back one, on one row (BtPsBt and BtPsRn at y 360,
			// between the rows of the four-button grid); the cursor's world y 40 likewise lies
			// between the grid's 80 and 0, and Btn03 and Btn04 are parked.
			if (optSW == 17)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 40f, -150f);
				GameObject.Find("Btn01").GetComponent<GUIText>().text = "行動開始";
				GameObject.Find("Btn02").GetComponent<GUIText>().text = "ひとつ戻る";
				GameObject.Find("BtlMsgLin1").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("Btn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find("Btn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), this.BtPsBt);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), this.BtPsRn);
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"), this.BtPsM1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLin1"), this.BtPsM2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), this.BtMoon);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5A);
			// Btn05 and Btn06 are parked on every pass because block 10 places them and these
			// prompts do not use them.
			GameObject.Find("Btn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			// All nine objects in objectNames go to layer 0, Cursor150 and both message lines
			// included.
			for (short i = 0; i < 9; i += 1)
			{
				GameObject.Find(objectNames[(int)i]).layer = 0;
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Opens the per-member command menu: clears BM01–BM09, raises the command frame, cursor,
		// message line and six buttons to layer 9, and writes the six labels (attack with weapon,
		// defend, use magic, remove curse, use item, go back one). Availability colouring is left
		// to block 11–16.
		if (optSW == 10)
		{
			string[] messageNames = new string[]
			{
				"BM01",
				"BM02",
				"BM03",
				"BM04",
				"BM05",
				"BM06",
				"BM07",
				"BM08",
				"BM09"
			};
			string[] commandNames = new string[]
			{
				"ComInpWaku",
				"Cursor150",
				"BtlMsgLine",
				"Btn01",
				"Btn02",
				"Btn03",
				"Btn04",
				"Btn05",
				"Btn06"
			};
			for (short i = 0; i < 9; i += 1)
			{
				GameObject.Find(messageNames[(int)i]).GetComponent<GUIText>().text = string.Empty;
			}
			for (short i = 0; i < 9; i += 1)
			{
				GameObject.Find(commandNames[(int)i]).layer = 9;
			}
			CPositionSet.KeyImageDepth(9);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"), this.BtPsM1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), this.BtPs01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), this.BtPs02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"), this.BtPs03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"), this.BtPs04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"), this.BtPs05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn06"), this.BtPs06);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), this.BtMoon);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5A);
			// CameraSub comes on with the layer-9 menu, the message frame is parked at z 100 and
			// ComInpWaku comes to z -15 in its place.
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f, 40f, 100f);
			GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18f, -15f);
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
			// Cursor300 is the cursor block 18 uses when no magic school is available; it is
			// parked here so it does not remain from that screen.
			GameObject.Find("Cursor300").transform.position = new Vector3(130f, -80f, 100f);
			GameObject.Find("Cursor300").layer = 0;
			GameObject.Find("Btn01").GetComponent<GUIText>().text = "武器で攻撃";
			GameObject.Find("Btn02").GetComponent<GUIText>().text = "身を守る";
			GameObject.Find("Btn03").GetComponent<GUIText>().text = "魔法の使用";
			GameObject.Find("Btn04").GetComponent<GUIText>().text = "呪いを解く";
			GameObject.Find("Btn05").GetComponent<GUIText>().text = "道具の使用";
			GameObject.Find("Btn06").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Customises the command menu for one member, optSW 11–16 meaning party slot 0–5: writes
		// the prompt, greys the commands that member cannot use and places the cursor.
		if (optSW >= 11 && optSW <= 16)
		{
			short pick = CRan.CreRan(1, 3);
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			short pcId = 0;
			short pcIndex = -1;
			short rank = 0;
			string message = string.Empty;
			// Besides the member's ID, the slot's FB value is read as rank; RnkUPDStrSet shows FB
			// 1 as (Ｆ) and FB 2 as (Ｂ).
			if (optSW == 11)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC01FB[(int)partyIndex];
			}
			if (optSW == 12)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC02FB[(int)partyIndex];
			}
			if (optSW == 13)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC03FB[(int)partyIndex];
			}
			if (optSW == 14)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC04FB[(int)partyIndex];
			}
			if (optSW == 15)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC05FB[(int)partyIndex];
			}
			if (optSW == 16)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC06FB[(int)partyIndex];
			}
			pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			message = CDB.CDB01PC.Name[(int)pcIndex];
			if (pick == 1)
			{
				message += "はどうする？";
			}
			if (pick == 2)
			{
				message += "が選ぶのは？";
			}
			if (pick == 3)
			{
				message += "の選択は？";
			}
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = message;
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), this.BtMoon);
			// All six buttons are reset to the available colour first; the checks below only ever
			// grey a button, so without this reset a colour from the previous member would carry
			// over.
			GameObject.Find("Btn01").GetComponent<GUIText>().material.color = KDB.Iro[0];
			GameObject.Find("Btn02").GetComponent<GUIText>().material.color = KDB.Iro[0];
			GameObject.Find("Btn03").GetComponent<GUIText>().material.color = KDB.Iro[0];
			GameObject.Find("Btn04").GetComponent<GUIText>().material.color = KDB.Iro[0];
			GameObject.Find("Btn05").GetComponent<GUIText>().material.color = KDB.Iro[0];
			GameObject.Find("Btn06").GetComponent<GUIText>().material.color = KDB.Iro[0];
			string magicList = string.Empty;
			// CKansu2.SoubiItemPoint is asked for modes 0 and 2; mode 0 is also the value block
			// 21–26 reads to decide which monster groups are in reach. CKansu.UseMagicCheck with 2
			// decides the remove-curse command, which stays available only when it returns exactly
			// 1.
			short weaponReach = CKansu2.SoubiItemPoint(pcId, 0);
			short weaponPoint = CKansu2.SoubiItemPoint(pcId, 2);
			short canUncurse = CKansu.UseMagicCheck(pcId, 2);
			GameObject attackButton = GameObject.Find("Btn01");
			GameObject cursor = GameObject.Find("Cursor150");
			// Attack is greyed for a rank-2 member whose mode-0 value is 1, the pair for which
			// block 21–26's table reaches no group, and also whenever the mode-2 value is 0.
			if (rank == 2 && weaponReach == 1)
			{
				attackButton.GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (weaponPoint == 0)
			{
				GameObject.Find("Btn01").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (canUncurse != 1)
			{
				GameObject.Find("Btn04").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			// Joins the spell strings of categories 2–5, each followed by a comma. Entries inside
			// one category string are themselves comma-separated, as block 18 shows, so each piece
			// after Split is one entry or empty. Example: results "A", "", "B,C" and "" join to
			// "A,,B,C,,", which splits into six pieces; the loop bound drops the last and the
			// empty check skips the others.
			magicList = magicList + CKansu.UseMagicStr(pcId, 2, 0) + ",";
			magicList = magicList + CKansu.UseMagicStr(pcId, 3, 0) + ",";
			magicList = magicList + CKansu.UseMagicStr(pcId, 4, 0) + ",";
			magicList = magicList + CKansu.UseMagicStr(pcId, 5, 0) + ",";
			string[] magics = magicList.Split(new char[]
			{
				','
			});
			short magicCount = (short)magics.Length;
			short usableCount = 0;
			for (short i = 0; i < magicCount - 1; i += 1)
			{
				if (magics[(int)i] != string.Empty)
				{
					if (magics[(int)i] != null)
					{
						// The first four characters of an entry are parsed as the action ID and
						// looked up in UDB.UDB05Action; only entries whose inBattle is 1 or more
						// are counted, and with none counted the magic command is greyed.
						short actId = short.Parse(magics[(int)i].Substring(0, 4));
						short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
						if (UDB.UDB05Action.inBattle[(int)actIndex] >= 1)
						{
							usableCount += 1;
						}
					}
				}
			}
			if (usableCount <= 0)
			{
				GameObject.Find("Btn03").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			// Btl.Sensei equal to 1 greys magic whatever the count.
			if (Btl.Sensei == 1)
			{
				GameObject.Find("Btn03").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			short itemCount = 0;
			// CDB.CDB02SyojiItem is one flat table whose ID column holds the owner's ID, so every
			// row is scanned and this member's rows with ItemID 2000 or more are counted; with
			// none, use item is greyed.
			for (short count = (short)CDB.CDB02SyojiItem.ID.Length, i = 0; i < count; i += 1)
			{
				if (pcId == CDB.CDB02SyojiItem.ID[(int)i])
				{
					if (CDB.CDB02SyojiItem.ItemID[(int)i] >= 2000)
					{
						itemCount += 1;
					}
				}
			}
			if (itemCount <= 0)
			{
				GameObject.Find("Btn05").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
			// Cursor placement reads the attack button's colour back: still KDB.Iro[0] puts the
			// cursor on attack at (55, 80), otherwise on the second button at (205, 80). The
			// 150-unit step between those x values matches the 150-pixel step between BtPs01 and
			// BtPs02.
			if (attackButton.GetComponent<GUIText>().material.color == KDB.Iro[0])
			{
				cursor.transform.position = new Vector3(55f, 80f, -150f);
			}
			if (attackButton.GetComponent<GUIText>().material.color != KDB.Iro[0])
			{
				cursor.transform.position = new Vector3(205f, 80f, -150f);
			}
		}
		// Magic school menu for the member in UDB.wkArea.wkAreaInt[1] (0–5): mana, holy, spirit
		// and ki arts, plus go back one on the centred BtPs07 position. A school is greyed when
		// the member has no in-battle entry in it, and a two-line summary of the member goes into
		// I000b.
		if (optSW == 18)
		{
			GameObject.Find("Btn01").GetComponent<GUIText>().text = "マナ魔法";
			GameObject.Find("Btn02").GetComponent<GUIText>().text = "神聖魔法";
			GameObject.Find("Btn03").GetComponent<GUIText>().text = "精霊魔法";
			GameObject.Find("Btn04").GetComponent<GUIText>().text = "練気術";
			GameObject.Find("Btn05").GetComponent<GUIText>().text = "ひとつ戻る";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), this.BtPs01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), this.BtPs02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"), this.BtPs03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"), this.BtPs04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"), this.BtPs07);
			GameObject.Find("Btn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			short member = (short)UDB.wkArea.wkAreaInt[1];
			short pcId = 0;
			short pcIndex = -1;
			short raceIndex = -1;
			short classIndex = -1;
			if (member == 0)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			}
			if (member == 1)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			}
			if (member == 2)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			}
			if (member == 3)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			}
			if (member == 4)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			}
			if (member == 5)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			}
			// Here each category is split on its own and the loops below take every piece but the
			// last, without an empty check. An empty result splits into one empty piece and the
			// loop does not run; "X,Y," splits into three pieces and X and Y are examined.
			string[] manaMagics = CKansu.UseMagicStr(pcId, 2, 0).Split(new char[]
			{
				','
			});
			short manaCount = 0;
			string[] holyMagics = CKansu.UseMagicStr(pcId, 3, 0).Split(new char[]
			{
				','
			});
			short holyCount = 0;
			string[] spiritMagics = CKansu.UseMagicStr(pcId, 4, 0).Split(new char[]
			{
				','
			});
			short spiritCount = 0;
			string[] kiArts = CKansu.UseMagicStr(pcId, 5, 0).Split(new char[]
			{
				','
			});
			short kiCount = 0;
			pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			// Race and class rows are found from the member's SzkCD and ClsCD to get their
			// abbreviations (Ryaku) for the summary.
			raceIndex = (short)Array.IndexOf<int>(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[(int)pcIndex]);
			classIndex = (short)Array.IndexOf<int>(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[(int)pcIndex]);
			for (short i = 0; i < manaMagics.Length - 1; i += 1)
			{
				short actId = short.Parse(manaMagics[(int)i].Substring(0, 4));
				short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
				if (UDB.UDB05Action.inBattle[(int)actIndex] >= 1)
				{
					manaCount += 1;
				}
			}
			for (short i = 0; i < holyMagics.Length - 1; i += 1)
			{
				short actId = short.Parse(holyMagics[(int)i].Substring(0, 4));
				short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
				if (UDB.UDB05Action.inBattle[(int)actIndex] >= 1)
				{
					holyCount += 1;
				}
			}
			for (short i = 0; i < spiritMagics.Length - 1; i += 1)
			{
				short actId = short.Parse(spiritMagics[(int)i].Substring(0, 4));
				short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
				if (UDB.UDB05Action.inBattle[(int)actIndex] >= 1)
				{
					spiritCount += 1;
				}
			}
			for (short i = 0; i < kiArts.Length - 1; i += 1)
			{
				short actId = short.Parse(kiArts[(int)i].Substring(0, 4));
				short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
				if (UDB.UDB05Action.inBattle[(int)actIndex] >= 1)
				{
					kiCount += 1;
				}
			}
			string[] statusLines = new string[]
			{
				string.Empty,
				string.Empty
			};
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 1)
			{
				statusLines[0] += "G-";
			}
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 2)
			{
				statusLines[0] += "N-";
			}
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 3)
			{
				statusLines[0] += "E-";
			}
			statusLines[0] = CDB.CDB01PC.Name[(int)pcIndex] + "　" + statusLines[0];
			statusLines[0] = statusLines[0] + UDB.UDB01Szk.Ryaku[(int)raceIndex] + "-" + UDB.UDB02Class.Ryaku[(int)classIndex] + "　 ";
			statusLines[0] = string.Concat(new object[]
			{
				statusLines[0],
				"HP:",
				CDB.CDB01PC.NowHP[(int)pcIndex],
				"／",
				CDB.CDB01PC.MaxHP[(int)pcIndex],
				"　"
			});
			statusLines[0] = string.Concat(new object[]
			{
				statusLines[0],
				"MP:",
				CDB.CDB01PC.NowMP[(int)pcIndex],
				"／",
				CDB.CDB01PC.MaxMP[(int)pcIndex]
			});
			// Second line lists intelligence, magic power, faith, spirit and mind from the Int,
			// Map, Fai, Spp and Men columns.
			statusLines[1] = "　";
			statusLines[1] = statusLines[1] + "知力:" + CDB.CDB01PC.Int[(int)pcIndex] + "　 ";
			statusLines[1] = statusLines[1] + "魔力:" + CDB.CDB01PC.Map[(int)pcIndex] + "　 ";
			statusLines[1] = statusLines[1] + "信仰:" + CDB.CDB01PC.Fai[(int)pcIndex] + "　 ";
			statusLines[1] = statusLines[1] + "精霊:" + CDB.CDB01PC.Spp[(int)pcIndex] + "　 ";
			statusLines[1] = statusLines[1] + "精神:" + CDB.CDB01PC.Men[(int)pcIndex];
			GameObject.Find("I000b").GetComponent<GUIText>().text = statusLines[0] + '\n' + statusLines[1];
			if (manaCount <= 0)
			{
				GameObject.Find("Btn01").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (holyCount <= 0)
			{
				GameObject.Find("Btn02").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (spiritCount <= 0)
			{
				GameObject.Find("Btn03").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			if (kiCount <= 0)
			{
				GameObject.Find("Btn04").GetComponent<GUIText>().material.color = KDB.Iro[4];
			}
			// The cursor goes to the first school with an entry, in the order mana (55, 80), holy
			// (205, 80), spirit (55, 0), ki (205, 0), the same two-column grid as the buttons.
			if (manaCount >= 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
			}
			else if (holyCount >= 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(205f, 80f, -150f);
			}
			else if (spiritCount >= 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 0f, -150f);
			}
			else if (kiCount >= 1)
			{
				GameObject.Find("Cursor150").transform.position = new Vector3(205f, 0f, -150f);
			}
			else
			{
				// With no usable school, Cursor150 is parked and Cursor300 is brought to (130,
				// -80). x 130 is midway between the columns at 55 and 205, and y -80 is one
				// 80-unit row below 0, which lines up with Btn05 at BtPs07 (610, 240), one
				// 80-pixel row below 320.
				GameObject.Find("Cursor150").layer = 0;
				GameObject.Find("Cursor150").transform.position = new Vector3(55f, 0f, 100f);
				GameObject.Find("Cursor300").layer = 9;
				GameObject.Find("Cursor300").transform.position = new Vector3(130f, -80f, -150f);
			}
		}
		// Spell enhancement menu: cast, clear enhancements, raise casting power, add targets,
		// raise effect and go back one, all on layer 9 with CameraSub on. The block ends by
		// setting optSW to 20 so that block 20 fills the message and greyed states in the same
		// call.
		if (optSW == 19)
		{
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			GameObject.Find("MessageWaku").layer = 0;
			GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f, 40f, 100f);
			GameObject.Find("ComInpWaku").layer = 9;
			GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18f, -15f);
			GameObject.Find("Cursor150").layer = 9;
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
			GameObject.Find("Btn01").layer = 9;
			GameObject.Find("Btn01").GetComponent<GUIText>().text = "魔法発動";
			GameObject.Find("Btn02").layer = 9;
			GameObject.Find("Btn02").GetComponent<GUIText>().text = "拡大クリア";
			GameObject.Find("Btn03").layer = 9;
			GameObject.Find("Btn03").GetComponent<GUIText>().text = "発動力強化";
			GameObject.Find("Btn04").layer = 9;
			GameObject.Find("Btn04").GetComponent<GUIText>().text = "対象の増加";
			GameObject.Find("Btn05").layer = 9;
			GameObject.Find("Btn05").GetComponent<GUIText>().text = "効果上昇";
			GameObject.Find("Btn06").layer = 9;
			GameObject.Find("Btn06").GetComponent<GUIText>().text = "ひとつ戻る";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BtlMsgLine"), this.BtPsM3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), this.BtMoon);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn01"), this.BtPs01);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn02"), this.BtPs02);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn03"), this.BtPs03);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn04"), this.BtPs04);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn05"), this.BtPs05);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Btn06"), this.BtPs06);
			// This assignment is what makes block 20 run after 19, so block 20 has to stay after
			// this one in source order.
			optSW = 20;
		}
		// Writes the enhancement menu's message for the member in UDB.wkArea.wkAreaInt[1]: the
		// chosen action's name and its MP cost after enhancements. Runs after block 19 or on its
		// own when called with 20.
		if (optSW == 20)
		{
			short member = (short)UDB.wkArea.wkAreaInt[1];
			short actId = Btl.PcActID[(int)member];
			short actIndex = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)actId);
			// The action is looked up twice: in the master table UDB.UDB05Action for MP cost and
			// default name, and in CDB.CDB03Action by ActID for a custom UseName.
			short ownActIndex = (short)Array.IndexOf<short>(CDB.CDB03Action.ActID, actId);
			short useMp = (short)UDB.UDB05Action.UseMP[(int)actIndex];
			string actName = string.Empty;
			string joined = string.Empty;
			string[] lines = new string[2];
			string[] options = UDB.wkArea.wkAreaStr[0].Split(new char[]
			{
				','
			});
			// The custom UseName is used when it is neither null nor empty; otherwise the master
			// ActName is used.
			if (CDB.CDB03Action.UseName[(int)ownActIndex] == string.Empty || CDB.CDB03Action.UseName[(int)ownActIndex] == null)
			{
				actName = UDB.UDB05Action.ActName[(int)actIndex];
			}
			if (CDB.CDB03Action.UseName[(int)ownActIndex] != string.Empty)
			{
				if (CDB.CDB03Action.UseName[(int)ownActIndex] != null)
				{
					actName = CDB.CDB03Action.UseName[(int)ownActIndex];
				}
			}
			// Each enhancement flag at 1 or more doubles the cost: base 5 with all three set gives
			// 5 × 2 × 2 × 2 = 40.
			if (Btl.PcKaku1[(int)member] >= 1)
			{
				useMp *= 2;
			}
			if (Btl.PcKaku2[(int)member] >= 1)
			{
				useMp *= 2;
			}
			if (Btl.PcKaku3[(int)member] >= 1)
			{
				useMp *= 2;
			}
			lines[0] = "拡大【" + actName + "】";
			lines[0] = CMoji.HenMoji(lines[0]);
			lines[1] = "消費ＭＰ：" + useMp;
			lines[1] = CMoji.HenMoji(lines[1]);
			// Both lines pass through CMoji.HenMojiLength as one comma-joined string and are split
			// back on the comma, so they are handled together; this needs both lines to be free of
			// commas after HenMoji.
			joined = CMoji.HenMojiLength(lines[0] + "," + lines[1]);
			lines = joined.Split(new char[]
			{
				','
			});
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().lineSpacing = 0.7f;
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = lines[0] + '\n' + lines[1];
			// UDB.wkArea.wkAreaStr[0] is read as three comma-separated flags for raise casting
			// power, add targets and raise effect; "-1" greys Btn03, Btn04 or Btn05 respectively.
			// Any other number of pieces leaves all three colours as they were.
			if (options.Length == 3)
			{
				if (options[0] == "-1")
				{
					GameObject.Find("Btn03").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (options[1] == "-1")
				{
					GameObject.Find("Btn04").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (options[2] == "-1")
				{
					GameObject.Find("Btn05").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
			}
			// The name lines are then rebuilt by MonsNameDisp so they show the current groups.
			CPositionSet.KeyImageDepth(9);
			this.MonsNameDisp();
		}
		// Monster-group target screen. The tens digit of optSW picks the rate label (2 hit rate, 3
		// and 5 normal-effect rate, 4 curse-removal success rate) and the units digit 1–6 picks
		// the acting party slot. UDB.wkArea.wkAreaInt[0] places a go-back entry, and
		// UDB.wkArea.wkAreaStr[2] holds the four groups' rate texts, comma-separated.
		if ((optSW >= 21 && optSW <= 26) || (optSW >= 31 && optSW <= 36) || (optSW >= 41 && optSW <= 46) || (optSW >= 51 && optSW <= 56))
		{
			// The label starts with sixteen full-width spaces; the hit-rate case adds two more
			// before its four-character text, so all four labels are 22 characters and end at the
			// same column.
			string rateLabel = "　　　　　　　　　　　　　　　　";
			string[] nameLines = new string[]
			{
				"MonsNameLine1",
				"MonsNameLine2",
				"MonsNameLine3",
				"MonsNameLine4",
				"MonsNameLine5"
			};
			string[] rates = UDB.wkArea.wkAreaStr[2].Split(new char[]
			{
				','
			});
			Vector2 backOffset = new Vector2(0f, 0f);
			float offsetX = 0f;
			float offsetY = 0f;
			short backRow = (short)UDB.wkArea.wkAreaInt[0];
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			short pcId = 0;
			short rank = 0;
			CPositionSet.KeyImageDepth(10);
			if (optSW >= 21 && optSW <= 26)
			{
				rateLabel += "　　命中率：";
			}
			if (optSW >= 31 && optSW <= 36)
			{
				rateLabel += "正常効果率：";
			}
			if (optSW >= 41 && optSW <= 46)
			{
				rateLabel += "解呪成功率：";
			}
			if (optSW >= 51 && optSW <= 56)
			{
				rateLabel += "正常効果率：";
			}
			// The units digit picks the slot whose ID and rank are used; both matter only for the
			// weapon table further down.
			if (optSW == 21 || optSW == 31 || optSW == 41 || optSW == 51)
			{
				pcId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC01FB[(int)partyIndex];
			}
			if (optSW == 22 || optSW == 32 || optSW == 42 || optSW == 52)
			{
				pcId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC02FB[(int)partyIndex];
			}
			if (optSW == 23 || optSW == 33 || optSW == 43 || optSW == 53)
			{
				pcId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC03FB[(int)partyIndex];
			}
			if (optSW == 24 || optSW == 34 || optSW == 44 || optSW == 54)
			{
				pcId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC04FB[(int)partyIndex];
			}
			if (optSW == 25 || optSW == 35 || optSW == 45 || optSW == 55)
			{
				pcId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC05FB[(int)partyIndex];
			}
			if (optSW == 26 || optSW == 36 || optSW == 46 || optSW == 56)
			{
				pcId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
				rank = CDB.CDB05Syozoku.PC06FB[(int)partyIndex];
			}
			if (backRow == 2)
			{
				GameObject.Find("MonsNameWakuSe2").transform.position = new Vector3(0f, 166f, -15f);
			}
			if (backRow == 3)
			{
				GameObject.Find("MonsNameWakuSe3").transform.position = new Vector3(0f, 126f, -15f);
			}
			if (backRow == 4)
			{
				GameObject.Find("MonsNameWakuSe4").transform.position = new Vector3(0f, 86f, -15f);
			}
			if (backRow == 2)
			{
				GameObject.Find("MonsNameWakuSe2").layer = 10;
			}
			if (backRow == 3)
			{
				GameObject.Find("MonsNameWakuSe3").layer = 10;
			}
			if (backRow == 4)
			{
				GameObject.Find("MonsNameWakuSe4").layer = 10;
			}
			if (backRow == 2)
			{
				GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text = "　　　　　　　　　　ひとつ戻る";
			}
			if (backRow == 3)
			{
				GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text = "　　　　　　　　　　ひとつ戻る";
			}
			if (backRow == 4)
			{
				GameObject.Find("MonsNameLine5").GetComponent<GUIText>().text = "　　　　　　　　　　ひとつ戻る";
			}
			// Cursor150 is parked and Cursor480 takes over at (-55, 246); this screen's objects
			// move to layer 10 with CameraSub1 on, the same pairing the item action popup (48–49)
			// uses.
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, 100f);
			GameObject.Find("Cursor480").transform.position = new Vector3(-55f, 246f, -150f);
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			Camera camera = GameObject.Find("CameraSub1").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor480").layer = 10;
			GameObject.Find("TwMoon").layer = 10;
			GameObject.Find("GtMoon").layer = 10;
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(nameLines[(int)i]).layer = 10;
			}
			// With KDBRateSW 1, each of the first four lines whose rate text is non-empty gets a
			// second line of label plus rate, tighter spacing and the B offsets, 80 pixels apart
			// to leave room for two lines. rates must split into at least four pieces, as indexes
			// 0–3 are read in both rate modes.
			if (KDB.KDBRateSW == 1)
			{
				if (rates[0] != string.Empty)
				{
					GameObject.Find("MonsNameLine1").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine1").GetComponent<GUIText>().text + '\n' + rateLabel + rates[0];
				}
				if (rates[1] != string.Empty)
				{
					GameObject.Find("MonsNameLine2").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine2").GetComponent<GUIText>().text + '\n' + rateLabel + rates[1];
				}
				if (rates[2] != string.Empty)
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text + '\n' + rateLabel + rates[2];
				}
				if (rates[3] != string.Empty)
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text + '\n' + rateLabel + rates[3];
				}
				if (rates[0] != string.Empty)
				{
					GameObject.Find("MonsNameLine1").GetComponent<GUIText>().lineSpacing = 0.7f;
				}
				if (rates[1] != string.Empty)
				{
					GameObject.Find("MonsNameLine2").GetComponent<GUIText>().lineSpacing = 0.7f;
				}
				if (rates[2] != string.Empty)
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().lineSpacing = 0.7f;
				}
				if (rates[3] != string.Empty)
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().lineSpacing = 0.7f;
				}
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1B);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2B);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3B);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4B);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5B);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GtMoon"), this.BtMoon);
			}
			if (KDB.KDBRateSW == 0)
			{
				if (rates[0] != string.Empty)
				{
					GameObject.Find("MonsNameLine1").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine1").GetComponent<GUIText>().text;
				}
				if (rates[1] != string.Empty)
				{
					GameObject.Find("MonsNameLine2").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine2").GetComponent<GUIText>().text;
				}
				if (rates[2] != string.Empty)
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text;
				}
				if (rates[3] != string.Empty)
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text = GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text;
				}
				if (rates[0] != string.Empty)
				{
					GameObject.Find("MonsNameLine1").GetComponent<GUIText>().lineSpacing = 1f;
				}
				if (rates[1] != string.Empty)
				{
					GameObject.Find("MonsNameLine2").GetComponent<GUIText>().lineSpacing = 1f;
				}
				if (rates[2] != string.Empty)
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().lineSpacing = 1f;
				}
				if (rates[3] != string.Empty)
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().lineSpacing = 1f;
				}
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1B1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2B1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3B1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4B1);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5B1);
			}
			// The go-back line is then moved 10 pixels below its B offset in either rate mode:
			// wkAreaInt[0] 2 takes MnsNm3B (190, 426) and puts MonsNameLine3 at (190, 416).
			if (backRow == 2)
			{
				offsetX = this.MnsNm3B.x;
				offsetY = this.MnsNm3B.y - 10f;
				backOffset = new Vector2(offsetX, offsetY);
			}
			if (backRow == 3)
			{
				offsetX = this.MnsNm4B.x;
				offsetY = this.MnsNm4B.y - 10f;
				backOffset = new Vector2(offsetX, offsetY);
			}
			if (backRow == 4)
			{
				offsetX = this.MnsNm5B.x;
				offsetY = this.MnsNm5B.y - 10f;
				backOffset = new Vector2(offsetX, offsetY);
			}
			if (backRow == 2)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), backOffset);
			}
			if (backRow == 3)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), backOffset);
			}
			if (backRow == 4)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), backOffset);
			}
			// Weapon targets (21–26 only): the reachable group lines follow from rank and the
			// mode-0 equipment value. Rank 1: 1 reaches the first group, 2 the first two, 3 all
			// four. Rank 2: 2 reaches the first group, 3 all four. Every other pair, such as rank
			// 2 with 1, reaches none and greys all four lines.
			if (optSW <= 26)
			{
				short weaponReach = CKansu2.SoubiItemPoint(pcId, 0);
				short[] reachable = new short[4];
				if (rank == 1 && weaponReach == 1)
				{
					reachable = new short[]
					{
						1,
						0,
						0,
						0
					};
				}
				if (rank == 1 && weaponReach == 2)
				{
					reachable = new short[]
					{
						1,
						1,
						0,
						0
					};
				}
				if (rank == 1 && weaponReach == 3)
				{
					reachable = new short[]
					{
						1,
						1,
						1,
						1
					};
				}
				if (rank == 2 && weaponReach == 2)
				{
					reachable = new short[]
					{
						1,
						0,
						0,
						0
					};
				}
				if (rank == 2 && weaponReach == 3)
				{
					reachable = new short[]
					{
						1,
						1,
						1,
						1
					};
				}
				// Only unreachable lines are coloured here; index 0–3 stands for MonsNameLine1–4.
				if (reachable[0] == 0)
				{
					GameObject.Find("MonsNameLine1").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (reachable[1] == 0)
				{
					GameObject.Find("MonsNameLine2").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (reachable[2] == 0)
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (reachable[3] == 0)
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color = KDB.Iro[4];
				}
				if (GameObject.Find("MonsNameLine3").GetComponent<GUIText>().text == "　　　　　　　　　　ひとつ戻る")
				{
					GameObject.Find("MonsNameLine3").GetComponent<GUIText>().material.color = KDB.Iro[0];
				}
				if (GameObject.Find("MonsNameLine4").GetComponent<GUIText>().text == "　　　　　　　　　　ひとつ戻る")
				{
					GameObject.Find("MonsNameLine4").GetComponent<GUIText>().material.color = KDB.Iro[0];
				}
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Party-member target screen for the acting member in UDB.wkArea.wkAreaInt[0]; 40 and 50
		// differ only in the last field sent to SoseiRateDisp. The member is read and wkAreaInt[0]
		// then set to 0, so the value has to be in place before the call.
		if (optSW == 40 || optSW == 50)
		{
			string[] pcLines = new string[]
			{
				"BPc01",
				"BPc02",
				"BPc03",
				"BPc04",
				"BPc05",
				"BPc06",
				"BPc07"
			};
			string[] buttons = new string[]
			{
				"Btn01",
				"Btn02",
				"Btn03",
				"Btn04",
				"Btn05",
				"Btn06"
			};
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			short member = (short)UDB.wkArea.wkAreaInt[0];
			short casterId = 0;
			short actId = Btl.PcActID[(int)member];
			short kaku1 = Btl.PcKaku1[(int)member];
			short kaku3 = Btl.PcKaku3[(int)member];
			if (member == 0)
			{
				casterId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			}
			if (member == 1)
			{
				casterId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			}
			if (member == 2)
			{
				casterId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			}
			if (member == 3)
			{
				casterId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			}
			if (member == 4)
			{
				casterId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			}
			if (member == 5)
			{
				casterId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			}
			UDB.wkArea.wkAreaInt[0] = 0;
			CPositionSet.KeyImageDepth(9);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc01"), this.PMTai1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc02"), this.PMTai2);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc03"), this.PMTai3);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc04"), this.PMTai4);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc05"), this.PMTai5);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc06"), this.PMTai6);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("BPc07"), this.PMTai7);
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor270").layer = 9;
			GameObject.Find("BtlMsgLine").layer = 0;
			GameObject.Find("PcSelectWaku").layer = 9;
			GameObject.Find("BPc07").layer = 9;
			GameObject.Find("BPc07").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("PcSelectWaku").transform.position = new Vector3(160f, -15f, -110f);
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, 100f);
			GameObject.Find("Cursor270").transform.position = new Vector3(160f, 225f, -120f);
			// The command buttons drop to layer 0 while the six member lines and BPc07 (go back
			// one) rise to layer 9.
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(buttons[(int)i]).layer = 0;
			}
			// Every line first shows the absent text in the greyed colour, so empty slots need no
			// further work in the loop below.
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(pcLines[(int)i]).layer = 9;
				GameObject.Find(pcLines[(int)i]).GetComponent<GUIText>().text = "──　不在　──";
				GameObject.Find(pcLines[(int)i]).GetComponent<GUIText>().material.color = KDB.Iro[4];
				GameObject.Find(pcLines[(int)i]).GetComponent<GUIText>().lineSpacing = 1f;
			}
			for (short slot = 0; slot < 6; slot += 1)
			{
				short targetId = 0;
				if (slot == 0)
				{
					targetId = CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					targetId = CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					targetId = CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					targetId = CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					targetId = CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					targetId = CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				if (targetId > 0)
				{
					short targetIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, targetId);
					// The name is padded with full-width spaces and cut to eight characters so the
					// bracketed state starts at the same column on every line.
					string line = (CDB.CDB01PC.Name[(int)targetIndex] + "　　　　　　　　").Substring(0, 8);
					// Race and class text (mode 0), HP and MP text for the current party and the
					// state text come from CKansu helpers.
					string raceClass = CKansu.PcSzkClsStr(targetId, 0);
					string hpMp = CKansu.PcHPMPStr(targetId, CDB.CDB50ETC.SW[3]);
					string state = CKansu.PcJyotaiStr(targetId);
					string rateArgs = string.Empty;
					// rateArgs carries action ID, target ID, caster ID, the first and third
					// enhancement flags, and 0 for 40 or 1 for 50: action 99, target 7, caster 3
					// and flags 1 and 0 under 50 give "99,7,3,1,0,1". It is sent once per occupied
					// slot before that slot's line is built.
					if (optSW == 40)
					{
						rateArgs = actId + "," + targetId + "," + casterId + "," + kaku1 + "," + kaku3 + ",0";
					}
					if (optSW == 50)
					{
						rateArgs = actId + "," + targetId + "," + casterId + "," + kaku1 + "," + kaku3 + ",1";
					}
					GameObject.Find("Script_SoseiRate").SendMessage("SoseiRateDisp", rateArgs);
					// Action IDs 99 and 100 show UDB.wkArea.wkAreaStr[0] as the third line instead
					// of HP and MP; since SendMessage has already run, this is whatever that slot
					// holds after SoseiRateDisp returns. Other IDs show the PcHPMPStr text.
					if (actId <= 98 || actId >= 101)
					{
						line = line + "[" + state + "]" + '\n' + raceClass + '\n' + hpMp;
					}
					if (actId >= 99 && actId <= 100)
					{
						line = line + "[" + state + "]" + '\n' + raceClass + '\n' + UDB.wkArea.wkAreaStr[0];
					}
					GameObject.Find(pcLines[(int)slot]).GetComponent<GUIText>().lineSpacing = 0.65f;
					GameObject.Find(pcLines[(int)slot]).GetComponent<GUIText>().text = line;
					GameObject.Find(pcLines[(int)slot]).GetComponent<GUIText>().material.color = KDB.Iro[0];
					// The shared string is cleared after each occupied slot so one member's text
					// cannot reach the next member's line.
					UDB.wkArea.wkAreaStr[0] = string.Empty;
				}
			}
		}
		// Item screen for the member in UDB.wkArea.wkAreaInt[1]: two header lines, strength and
		// dexterity, ten equipment or item lines and three labels. The ID comes from Btl.PcID, the
		// battle-order array, not from the party slot fields.
		if (optSW == 47)
		{
			string[] itemLines = new string[]
			{
				"GIt01",
				"GIt02",
				"GIt03",
				"GIt04",
				"GIt05",
				"GIt06",
				"GIt07",
				"GIt08",
				"GIt09",
				"GIt10",
				"GIt11",
				"GIt12",
				"GIt13",
				"GIt14",
				"GIt15",
				"GIt16",
				"GIt17"
			};
			string[] hiddenNames = new string[]
			{
				"BtlMsgLine",
				"Btn01",
				"Btn02",
				"Btn03",
				"Btn04",
				"Btn05",
				"Btn06"
			};
			string[] header = new string[]
			{
				string.Empty,
				string.Empty,
				string.Empty
			};
			short member = (short)UDB.wkArea.wkAreaInt[1];
			short pcId = Btl.PcID[(int)member];
			short pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			// CKansu.ItemHosei returns a comma-separated list: piece 0 is shown as the strength
			// bonus and pieces 1 minus 51 give the dexterity bonus, so the list needs at least 52
			// pieces.
			string[] hosei = CKansu.ItemHosei(pcId).Split(new char[]
			{
				','
			});
			// Shown strength and dexterity are the base column plus this battle's change for the
			// member (PcPowMv, PcDexMv).
			short power = (short)(CDB.CDB01PC.Pow[(int)pcIndex] + Btl.PcPowMv[(int)member]);
			short dexterity = (short)(CDB.CDB01PC.Dex[(int)pcIndex] + Btl.PcDexMv[(int)member]);
			short dexBonus = (short)(short.Parse(hosei[1]) - short.Parse(hosei[51]));
			// ageDigits is the number of characters in the age written as a number, used to pad
			// the first header line.
			short ageDigits = (short)(string.Empty + CDB.CDB01PC.Age[(int)pcIndex]).Length;
			short raceIndex = (short)Array.IndexOf<int>(UDB.UDB01Szk.ID, (int)CDB.CDB01PC.SzkCD[(int)pcIndex]);
			short classIndex = (short)Array.IndexOf<int>(UDB.UDB02Class.ID, (int)CDB.CDB01PC.ClsCD[(int)pcIndex]);
			// SzkCD modulo 2 picks the sex marker below: 1 gives male (男), 0 gives female (女).
			short sex = (short)(CDB.CDB01PC.SzkCD[(int)pcIndex] % 2);
			for (short i = 0; i < 17; i += 1)
			{
				GameObject.Find(itemLines[(int)i]).layer = 9;
			}
			for (short i = 0; i < 7; i += 1)
			{
				GameObject.Find(hiddenNames[(int)i]).layer = 0;
			}
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("ItemWaku").layer = 9;
			GameObject.Find("MgcTtlWk1").layer = 9;
			GameObject.Find("Cursor290").layer = 9;
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("ItemWaku").transform.position = new Vector3(0f, 0f, -100f);
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, -110f);
			GameObject.Find("Cursor290").transform.position = new Vector3(-145f, 130f, -110f);
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, -80f, 100f);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt01"), this.GIt01p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt02"), this.GIt02p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt03"), this.GIt03p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt04"), this.GIt04p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt05"), this.GIt05p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt06"), this.GIt06p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt07"), this.GIt07p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt08"), this.GIt08p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt09"), this.GIt09p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt10"), this.GIt10p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt11"), this.GIt11p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt12"), this.GIt12p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt13"), this.GIt13p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt14"), this.GIt14p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt15"), this.GItS1p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt16"), this.GItS2p);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GIt17"), this.GItS0p);
			// First header line uses fixed columns: the name part is padded and cut to 15
			// characters, then the level label, then the converted level padded so the age label
			// starts at character 26, then the age and 歳.
			header[0] += "　名前：";
			header[0] = (header[0] + CDB.CDB01PC.Name[(int)pcIndex] + "　　　　　　　　　　　").Substring(0, 15) + "Ｌｖ：";
			header[0] = (header[0] + CMoji.HenMoji(string.Empty + CDB.CDB01PC.Lv[(int)pcIndex]) + "　　　　　　　　　").Substring(0, 26) + "年齢：";
			header[0] = header[0] + CDB.CDB01PC.Age[(int)pcIndex] + "歳";
			// Padding after the age shrinks by one half-width space per extra digit (three for one
			// digit, none for four) before three full-width spaces, so the line keeps its width;
			// an age of five or more digits gets no padding.
			if (ageDigits == 1)
			{
				header[1] = "   　　　";
			}
			if (ageDigits == 2)
			{
				header[1] = "  　　　";
			}
			if (ageDigits == 3)
			{
				header[1] = " 　　　";
			}
			if (ageDigits == 4)
			{
				header[1] = "　　　";
			}
			GameObject.Find("GIt15").GetComponent<GUIText>().text = header[0] + header[1];
			// Second header line: race name with the sex marker cut to 16 characters, class part
			// cut so the line is 27, then alignment from Seikak (1 good, 2 neutral, 3 evil) padded
			// to six characters.
			header[2] += "　種族：" + UDB.UDB01Szk.KName[(int)raceIndex];
			if (sex == 1)
			{
				header[2] = (header[2] + "(男)　　　　　　　　　　　　　　").Substring(0, 16);
			}
			if (sex == 0)
			{
				header[2] = (header[2] + "(女)　　　　　　　　　　　　　　").Substring(0, 16);
			}
			header[2] = (header[2] + "職業：" + UDB.UDB02Class.KName[(int)classIndex] + "　　　　　　　　　").Substring(0, 27);
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 1)
			{
				header[2] += "性格：善　　";
			}
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 2)
			{
				header[2] += "性格：中立　";
			}
			if (CDB.CDB01PC.Seikak[(int)pcIndex] == 3)
			{
				header[2] += "性格：悪　　";
			}
			GameObject.Find("GIt16").GetComponent<GUIText>().text = header[2];
			// A strength bonus of 1 or more is shown as " (+n)" after the value; 0 shows the value
			// alone.
			if (short.Parse(hosei[0]) >= 1)
			{
				GameObject.Find("GIt13").GetComponent<GUIText>().text = string.Concat(new object[]
				{
					"筋力：",
					power,
					" (+",
					hosei[0],
					")"
				});
			}
			if (short.Parse(hosei[0]) == 0)
			{
				GameObject.Find("GIt13").GetComponent<GUIText>().text = "筋力：" + power;
			}
			// Dexterity bonus shows " (+n)" when positive, " (n)" with its own minus sign when
			// negative, and nothing when 0.
			if (dexBonus >= 1)
			{
				GameObject.Find("GIt14").GetComponent<GUIText>().text = string.Concat(new object[]
				{
					"器用さ：",
					dexterity,
					" (+",
					dexBonus,
					")"
				});
			}
			if (dexBonus <= -1)
			{
				GameObject.Find("GIt14").GetComponent<GUIText>().text = string.Concat(new object[]
				{
					"器用さ：",
					dexterity,
					" (",
					dexBonus,
					")"
				});
			}
			if (dexBonus == 0)
			{
				GameObject.Find("GIt14").GetComponent<GUIText>().text = "器用さ：" + dexterity;
			}
			// Ten entries, slot numbers 1–10, go to GIt01–GIt10; CKansu.HaveItem0 gives the main
			// text and CKansu.HaveItem1 a comma list whose non-empty first piece marks a filled
			// slot.
			for (short i = 0; i < 10; i += 1)
			{
				short slotNo = (short)(i + 1);
				string itemText = CKansu.HaveItem0(pcId, slotNo);
				string[] itemInfo = CKansu.HaveItem1(pcId, slotNo).Split(new char[]
				{
					','
				});
				// KDBItemSW 1 adds piece 3 and 2 adds piece 4 as a second line; any other value
				// adds none.
				if (itemInfo[0] != string.Empty && KDB.KDBItemSW == 1)
				{
					itemText = itemText + '\n' + itemInfo[3];
				}
				if (itemInfo[0] != string.Empty && KDB.KDBItemSW == 2)
				{
					itemText = itemText + '\n' + itemInfo[4];
				}
				// Piece 1 of "0" colours the line KDB.Iro[5] and "1" KDB.Iro[0]; other values and
				// empty slots keep the current colour.
				if (itemInfo[0] != string.Empty && itemInfo[1] == "0")
				{
					GameObject.Find(itemLines[(int)i]).GetComponent<GUIText>().material.color = KDB.Iro[5];
				}
				if (itemInfo[0] != string.Empty && itemInfo[1] == "1")
				{
					GameObject.Find(itemLines[(int)i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
				}
				GameObject.Find(itemLines[(int)i]).GetComponent<GUIText>().text = itemText;
			}
			GameObject.Find("GIt11").GetComponent<GUIText>().text = "表示変更";
			GameObject.Find("GIt12").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("GIt17").GetComponent<GUIText>().text = "道具";
		}
		// Action popup for the item under Cursor290: 48 opens it on the right, 49 on the left
		// (panel x 130 or -130, offsets GIt2xr or GIt2xl, arrow turned 270° or 90°). Cursor29w
		// takes Cursor290's place and Cursor290 is parked at the same x, y, so ObjVisible(48) can
		// put it back from Cursor29w.
		if (optSW >= 48 && optSW <= 49)
		{
			string[] menuLines = new string[]
			{
				"GItU0",
				"GItU1",
				"GItU2",
				"GItU3",
				"GItU4"
			};
			// The arrow's y and Cursor29w's position are both taken from Cursor290 as it stands
			// before this block moves it.
			Vector3 cursorPos = GameObject.Find("Cursor290").transform.position;
			float panelX = 130f;
			if (optSW == 48)
			{
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU0"), this.GIt20r);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU1"), this.GIt21r);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU2"), this.GIt22r);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU3"), this.GIt23r);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU4"), this.GIt24r);
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 270f);
				GameObject.Find("Arrow").transform.position = new Vector3(3f, cursorPos.y, -150f);
				GameObject.Find("Cursor210").transform.position = new Vector3(130f, 40f, -150f);
			}
			if (optSW == 49)
			{
				panelX = -130f;
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU0"), this.GIt20l);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU1"), this.GIt21l);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU2"), this.GIt22l);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU3"), this.GIt23l);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GItU4"), this.GIt24l);
				GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
				GameObject.Find("Arrow").transform.position = new Vector3(-3f, cursorPos.y, -150f);
				GameObject.Find("Cursor210").transform.position = new Vector3(-130f, 40f, -150f);
			}
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(menuLines[(int)i]).layer = 10;
			}
			Camera camera = GameObject.Find("CameraSub1").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("ItemSelWk").layer = 10;
			GameObject.Find("Cursor29w").layer = 9;
			GameObject.Find("Cursor290").layer = 0;
			GameObject.Find("Cursor210").layer = 10;
			GameObject.Find("Arrow").layer = 10;
			GameObject.Find("Arrow").GetComponent<Renderer>().material.color = KDB.Iro[0];
			GameObject.Find("Cursor29w").transform.position = cursorPos;
			GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			GameObject.Find("ItemSelWk").transform.position = new Vector3(panelX, -50f, -120f);
			GameObject.Find("GItU0").GetComponent<GUIText>().text = "＊何をする？＊";
			GameObject.Find("GItU1").GetComponent<GUIText>().text = "装備(装備解除)する";
			GameObject.Find("GItU2").GetComponent<GUIText>().text = "道具として使用する";
			GameObject.Find("GItU3").GetComponent<GUIText>().text = "詳細表示";
			GameObject.Find("GItU4").GetComponent<GUIText>().text = "ひとつ戻る";
			CPositionSet.KeyImageDepth(10);
		}
		// Opens the formation screen. Party slot IDs with their FB ranks and every per-member
		// battle array entry 0–5 are copied into Btl.RnkUPD, so changes on this screen touch only
		// the copy until RnkUPDEnter writes it back. The field lists here, in RnkUPDEnter and in
		// RnkUPDProc must match, or a field would stay with the old member after a swap.
		if (optSW == 61)
		{
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			Btl.RnkUPD.PC1 = CDB.CDB05Syozoku.PC01[(int)partyIndex];
			Btl.RnkUPD.PC1FB = CDB.CDB05Syozoku.PC01FB[(int)partyIndex];
			Btl.RnkUPD.PC2 = CDB.CDB05Syozoku.PC02[(int)partyIndex];
			Btl.RnkUPD.PC2FB = CDB.CDB05Syozoku.PC02FB[(int)partyIndex];
			Btl.RnkUPD.PC3 = CDB.CDB05Syozoku.PC03[(int)partyIndex];
			Btl.RnkUPD.PC3FB = CDB.CDB05Syozoku.PC03FB[(int)partyIndex];
			Btl.RnkUPD.PC4 = CDB.CDB05Syozoku.PC04[(int)partyIndex];
			Btl.RnkUPD.PC4FB = CDB.CDB05Syozoku.PC04FB[(int)partyIndex];
			Btl.RnkUPD.PC5 = CDB.CDB05Syozoku.PC05[(int)partyIndex];
			Btl.RnkUPD.PC5FB = CDB.CDB05Syozoku.PC05FB[(int)partyIndex];
			Btl.RnkUPD.PC6 = CDB.CDB05Syozoku.PC06[(int)partyIndex];
			Btl.RnkUPD.PC6FB = CDB.CDB05Syozoku.PC06FB[(int)partyIndex];
			// Element-by-element copies of six entries per array; the RnkUPD arrays are written
			// into, not replaced, so they must already hold at least six entries.
			for (short i = 0; i < 6; i += 1)
			{
				Btl.RnkUPD.PcID[(int)i] = Btl.PcID[(int)i];
				Btl.RnkUPD.PcComIn[(int)i] = Btl.PcComIn[(int)i];
				Btl.RnkUPD.PcActID[(int)i] = Btl.PcActID[(int)i];
				Btl.RnkUPD.PcTa1SW[(int)i] = Btl.PcTa1SW[(int)i];
				Btl.RnkUPD.PcTa2SW[(int)i] = Btl.PcTa2SW[(int)i];
				Btl.RnkUPD.PcKaku1[(int)i] = Btl.PcKaku1[(int)i];
				Btl.RnkUPD.PcKaku2[(int)i] = Btl.PcKaku2[(int)i];
				Btl.RnkUPD.PcKaku3[(int)i] = Btl.PcKaku3[(int)i];
				Btl.RnkUPD.PcKaRi[(int)i] = Btl.PcKaRi[(int)i];
				Btl.RnkUPD.PcPowMv[(int)i] = Btl.PcPowMv[(int)i];
				Btl.RnkUPD.PcDexMv[(int)i] = Btl.PcDexMv[(int)i];
				Btl.RnkUPD.PcQuiMv[(int)i] = Btl.PcQuiMv[(int)i];
				Btl.RnkUPD.PcDurMv[(int)i] = Btl.PcDurMv[(int)i];
				Btl.RnkUPD.PcVitMv[(int)i] = Btl.PcVitMv[(int)i];
				Btl.RnkUPD.PcIntMv[(int)i] = Btl.PcIntMv[(int)i];
				Btl.RnkUPD.PcMapMv[(int)i] = Btl.PcMapMv[(int)i];
				Btl.RnkUPD.PcFaiMv[(int)i] = Btl.PcFaiMv[(int)i];
				Btl.RnkUPD.PcSppMv[(int)i] = Btl.PcSppMv[(int)i];
				Btl.RnkUPD.PcMenMv[(int)i] = Btl.PcMenMv[(int)i];
				Btl.RnkUPD.PcLucMv[(int)i] = Btl.PcLucMv[(int)i];
				Btl.RnkUPD.PcZ01At[(int)i] = Btl.PcZ01At[(int)i];
				Btl.RnkUPD.PcZ02At[(int)i] = Btl.PcZ02At[(int)i];
				Btl.RnkUPD.PcZ03At[(int)i] = Btl.PcZ03At[(int)i];
				Btl.RnkUPD.PcZ04At[(int)i] = Btl.PcZ04At[(int)i];
				Btl.RnkUPD.PcZ05At[(int)i] = Btl.PcZ05At[(int)i];
				Btl.RnkUPD.PcZ06At[(int)i] = Btl.PcZ06At[(int)i];
				Btl.RnkUPD.PcZ07At[(int)i] = Btl.PcZ07At[(int)i];
				Btl.RnkUPD.PcZ08At[(int)i] = Btl.PcZ08At[(int)i];
				Btl.RnkUPD.PcZ01Bre[(int)i] = Btl.PcZ01Bre[(int)i];
				Btl.RnkUPD.PcZ02Bre[(int)i] = Btl.PcZ02Bre[(int)i];
				Btl.RnkUPD.PcZ03Bre[(int)i] = Btl.PcZ03Bre[(int)i];
				Btl.RnkUPD.PcZ04Bre[(int)i] = Btl.PcZ04Bre[(int)i];
				Btl.RnkUPD.PcZ05Bre[(int)i] = Btl.PcZ05Bre[(int)i];
				Btl.RnkUPD.PcZ06Bre[(int)i] = Btl.PcZ06Bre[(int)i];
				Btl.RnkUPD.PcZ07Bre[(int)i] = Btl.PcZ07Bre[(int)i];
				Btl.RnkUPD.PcZ08Bre[(int)i] = Btl.PcZ08Bre[(int)i];
				Btl.RnkUPD.PcZ11Bre[(int)i] = Btl.PcZ11Bre[(int)i];
				Btl.RnkUPD.PcZ12Bre[(int)i] = Btl.PcZ12Bre[(int)i];
				Btl.RnkUPD.PcZ13Bre[(int)i] = Btl.PcZ13Bre[(int)i];
				Btl.RnkUPD.PcZ14Bre[(int)i] = Btl.PcZ14Bre[(int)i];
				Btl.RnkUPD.PcZ15Bre[(int)i] = Btl.PcZ15Bre[(int)i];
				Btl.RnkUPD.PcZ16Bre[(int)i] = Btl.PcZ16Bre[(int)i];
				Btl.RnkUPD.PcZ17Bre[(int)i] = Btl.PcZ17Bre[(int)i];
				Btl.RnkUPD.PcMeity[(int)i] = Btl.PcMeity[(int)i];
				Btl.RnkUPD.PcKaihi[(int)i] = Btl.PcKaihi[(int)i];
				Btl.RnkUPD.PcBougo[(int)i] = Btl.PcBougo[(int)i];
				Btl.RnkUPD.PcCRate[(int)i] = Btl.PcCRate[(int)i];
				Btl.RnkUPD.PcJtyIJ[(int)i] = Btl.PcJtyIJ[(int)i];
			}
			string[] rankRows = new string[]
			{
				"GRnk1",
				"GRnk2",
				"GRnk3",
				"GRnk4",
				"GRnk5",
				"GRnk6"
			};
			// Four text objects per row: L (position number), M (rank), N (name, level, race and
			// class) and P (HP, MP and state), filled by RnkUPDStrSet.
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(rankRows[(int)i] + "L").layer = 9;
				GameObject.Find(rankRows[(int)i] + "M").layer = 9;
				GameObject.Find(rankRows[(int)i] + "N").layer = 9;
				GameObject.Find(rankRows[(int)i] + "P").layer = 9;
			}
			GameObject.Find("GRnk0T").GetComponent<GUIText>().text = "隊列変更";
			GameObject.Find("GRnk0T").layer = 9;
			GameObject.Find("GRnk7A").GetComponent<GUIText>().text = "決定";
			GameObject.Find("GRnk7A").layer = 9;
			GameObject.Find("GRnk7B").GetComponent<GUIText>().text = "キャンセル";
			GameObject.Find("GRnk7B").layer = 9;
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = true;
			GameObject.Find("RankWaku").transform.position = new Vector3(0f, 5f, -110f);
			GameObject.Find("RankWaku").layer = 9;
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, -130f);
			GameObject.Find("MgcTtlWk1").layer = 9;
			GameObject.Find("Cursor080").transform.position = new Vector3(-205f, 245f, -150f);
			GameObject.Find("Cursor080").layer = 9;
			GameObject.Find("Cursor150").transform.position = new Vector3(205f, 0f, 100f);
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -235f, 100f);
			GameObject.Find("Cursor210").layer = 0;
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk0T"), this.BRnk0T);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1L"), this.BRnk1L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1M"), this.BRnk1M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1N"), this.BRnk1N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk1P"), this.BRnk1P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2L"), this.BRnk2L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2M"), this.BRnk2M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2N"), this.BRnk2N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk2P"), this.BRnk2P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3L"), this.BRnk3L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3M"), this.BRnk3M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3N"), this.BRnk3N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk3P"), this.BRnk3P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4L"), this.BRnk4L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4M"), this.BRnk4M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4N"), this.BRnk4N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk4P"), this.BRnk4P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5L"), this.BRnk5L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5M"), this.BRnk5M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5N"), this.BRnk5N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk5P"), this.BRnk5P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6L"), this.BRnk6L);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6M"), this.BRnk6M);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6N"), this.BRnk6N);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk6P"), this.BRnk6P);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk7A"), this.BRnk7A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("GRnk7B"), this.BRnk7B);
			CPositionSet.KeyImageDepth(9);
			// Texts and colours are drawn from the copy just made.
			this.RnkUPDStrSet();
		}
	}

	/// <summary>
	/// Takes down the screens ObjSetting builds, keyed by the same codes where they match (1, 40,
	/// 47, 48, 61), and writes closing messages for 10–13. Taking down means z 100, layer 0 and a
	/// GUIText pixelOffset of (-99, -99).
	/// </summary>
	private void ObjVisible(short optSW)
	{
		// Parks the whole battle layout: frames and moon at z 100 on layer 0, every party status,
		// button and message GUIText off screen; Cursor150 keeps its x and y and only its z
		// changes.
		if (optSW == 1)
		{
			Vector3 cursorPos = GameObject.Find("Cursor150").transform.position;
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor150").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			GameObject.Find("ComInpWaku").layer = 0;
			GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18f, 100f);
			GameObject.Find("MonsDisplay").layer = 0;
			GameObject.Find("MonsDisplay").transform.position = new Vector3(-180f, 40f, 100f);
			GameObject.Find("MonsDisplayWaku").layer = 0;
			GameObject.Find("MonsDisplayWaku").transform.position = new Vector3(-180f, 40f, 100f);
			GameObject.Find("MonsDisplayWakuHB").layer = 0;
			GameObject.Find("MonsDisplayWakuHB").transform.position = new Vector3(-180f, 40f, 100f);
			GameObject.Find("MonsNameWaku").layer = 0;
			GameObject.Find("MonsNameWaku").transform.position = new Vector3(0f, 238f, 100f);
			GameObject.Find("TwMoon").layer = 0;
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, 100f);
			GameObject.Find("PNmWk").layer = 0;
			GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, 100f);
			GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GtMoon").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("BtlMsgLin1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		}
		// End of command input with a closing message. The nine command objects drop to layer 0,
		// the six buttons are emptied and parked, the message frame comes forward and the arrow
		// goes to (130, -98) turned 180°. 10 reports a successful escape, 12 a failed one and 13 a
		// wiped-out party, each after three line breaks; 11 writes no message and parks the arrow.
		if (optSW >= 10 && optSW <= 13)
		{
			short partyId = CDB.CDB50ETC.SW[3];
			short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
			string partyName = CDB.CDB05Syozoku.PTName[(int)partyIndex];
			string[] commandNames = new string[]
			{
				"ComInpWaku",
				"Cursor150",
				"BtlMsgLine",
				"Btn01",
				"Btn02",
				"Btn03",
				"Btn04",
				"Btn05",
				"Btn06"
			};
			CPositionSet.KeyImageDepth(0);
			for (short i = 0; i < 9; i += 1)
			{
				GameObject.Find(commandNames[(int)i]).layer = 0;
			}
			for (short i = 3; i < 9; i += 1)
			{
				GameObject.Find(commandNames[(int)i]).GetComponent<GUIText>().text = string.Empty;
			}
			for (short i = 3; i < 9; i += 1)
			{
				GameObject.Find(commandNames[(int)i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			}
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("MessageWaku").transform.position = new Vector3(130.5f, 40f, -15f);
			GameObject.Find("ComInpWaku").transform.position = new Vector3(130.5f, 18f, 100f);
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 0f, 100f);
			GameObject.Find("Arrow").transform.position = new Vector3(130f, -98f, -150f);
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180f);
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("BtlMsgLin1").GetComponent<GUIText>().text = string.Empty;
			if (optSW == 10)
			{
				GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = "\n\n\n" + partyName + "は逃亡に成功した。";
			}
			if (optSW == 11)
			{
				GameObject.Find("Arrow").transform.position = new Vector3(130f, -87f, 100f);
			}
			if (optSW == 12)
			{
				GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = "\n\n\n" + partyName + "は逃亡に失敗した。";
			}
			if (optSW == 13)
			{
				GameObject.Find("BtlMsgLine").GetComponent<GUIText>().text = "\n\n\n" + partyName + "は全滅した。";
			}
		}
		// Closes the monster target screen: frames, Cursor480 and the moon objects drop to layer
		// 0, name lines return to spacing 1 and the one-line A offsets, and MonsNameDisp rewrites
		// their text, removing the rate lines and go-back entry. TwMoon stays at z -20; only its
		// layer changes.
		if (optSW >= 21 && optSW <= 26)
		{
			string[] selectObjects = new string[]
			{
				"MonsNameWakuSe2",
				"MonsNameWakuSe3",
				"MonsNameWakuSe4",
				"Cursor480",
				"TwMoon",
				"GtMoon"
			};
			string[] nameLines = new string[]
			{
				"MonsNameLine1",
				"MonsNameLine2",
				"MonsNameLine3",
				"MonsNameLine4",
				"MonsNameLine5"
			};
			CPositionSet.KeyImageDepth(9);
			Camera camera = GameObject.Find("CameraSub1").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("MonsNameWakuSe2").transform.position = new Vector3(0f, 180f, 100f);
			GameObject.Find("MonsNameWakuSe3").transform.position = new Vector3(0f, 140f, 100f);
			GameObject.Find("MonsNameWakuSe4").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("Cursor480").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(nameLines[(int)i]).GetComponent<GUIText>().lineSpacing = 1f;
			}
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(selectObjects[(int)i]).layer = 0;
			}
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(nameLines[(int)i]).layer = 0;
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5A);
			this.MonsNameDisp();
		}
		if (optSW == 28)
		{
			GameObject.Find("BtlMsgLine").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("BtlMsgLin1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Btn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 0f, 100f);
		}
		// Cursor150 goes to layer 0 but is placed in front at the attack position (55, 80);
		// Cursor300 is parked.
		if (optSW >= 31 && optSW <= 36)
		{
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor300").layer = 0;
			GameObject.Find("Cursor150").transform.position = new Vector3(55f, 80f, -150f);
			GameObject.Find("Cursor300").transform.position = new Vector3(130f, -80f, 100f);
		}
		// Same teardown as 21–26, except key depth ends at 0: it is set to 9 first and then to 0
		// before the names are rebuilt.
		if (optSW == 37)
		{
			string[] selectObjects = new string[]
			{
				"MonsNameWakuSe2",
				"MonsNameWakuSe3",
				"MonsNameWakuSe4",
				"Cursor480",
				"TwMoon",
				"GtMoon"
			};
			string[] nameLines = new string[]
			{
				"MonsNameLine1",
				"MonsNameLine2",
				"MonsNameLine3",
				"MonsNameLine4",
				"MonsNameLine5"
			};
			CPositionSet.KeyImageDepth(9);
			Camera camera = GameObject.Find("CameraSub1").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("MonsNameWakuSe2").transform.position = new Vector3(0f, 180f, 100f);
			GameObject.Find("MonsNameWakuSe3").transform.position = new Vector3(0f, 140f, 100f);
			GameObject.Find("MonsNameWakuSe4").transform.position = new Vector3(0f, 100f, 100f);
			GameObject.Find("Cursor480").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("TwMoon").transform.position = new Vector3(250f, 264f, -20f);
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(nameLines[(int)i]).GetComponent<GUIText>().lineSpacing = 1f;
			}
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(selectObjects[(int)i]).layer = 0;
			}
			for (short i = 0; i < 5; i += 1)
			{
				GameObject.Find(nameLines[(int)i]).layer = 0;
			}
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine1"), this.MnsNm1A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine2"), this.MnsNm2A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine3"), this.MnsNm3A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine4"), this.MnsNm4A);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("MonsNameLine5"), this.MnsNm5A);
			CPositionSet.KeyImageDepth(0);
			this.MonsNameDisp();
		}
		// Closes the party-member target screen of ObjSetting 40 and 50: member lines off screen,
		// CameraSub off, frame and Cursor270 to z 100.
		if (optSW == 40)
		{
			string[] pcLines = new string[]
			{
				"BPc01",
				"BPc02",
				"BPc03",
				"BPc04",
				"BPc05",
				"BPc06",
				"BPc07"
			};
			for (short i = 0; i < 7; i += 1)
			{
				GameObject.Find(pcLines[(int)i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			}
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(pcLines[(int)i]).layer = 0;
			}
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("Cursor270").layer = 0;
			GameObject.Find("PcSelectWaku").layer = 0;
			GameObject.Find("PcSelectWaku").transform.position = new Vector3(160f, -15f, 100f);
			GameObject.Find("Cursor270").transform.position = new Vector3(160f, 225f, 100f);
		}
		// Closes the item screen; the seventeen lines are emptied as well as parked.
		if (optSW == 47)
		{
			string[] itemLines = new string[]
			{
				"GIt01",
				"GIt02",
				"GIt03",
				"GIt04",
				"GIt05",
				"GIt06",
				"GIt07",
				"GIt08",
				"GIt09",
				"GIt10",
				"GIt11",
				"GIt12",
				"GIt13",
				"GIt14",
				"GIt15",
				"GIt16",
				"GIt17"
			};
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("ItemWaku").layer = 0;
			GameObject.Find("MgcTtlWk1").layer = 0;
			GameObject.Find("Cursor290").layer = 0;
			GameObject.Find("ItemWaku").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("Cursor290").transform.position = new Vector3(-145f, 130f, 100f);
			for (short i = 0; i < 17; i += 1)
			{
				GameObject.Find(itemLines[(int)i]).layer = 0;
				GameObject.Find(itemLines[(int)i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find(itemLines[(int)i]).GetComponent<GUIText>().text = string.Empty;
			}
		}
		// Closes the item action popup for either side. Cursor29w's x and y are read first because
		// Cursor290 is put back there at z -110 on layer 9, undoing the swap of ObjSetting 48/49;
		// the panel is parked at x -130 whichever side it was on.
		if (optSW == 48)
		{
			Vector3 cursorPos = GameObject.Find("Cursor29w").transform.position;
			GameObject.Find("GItU0").layer = 0;
			GameObject.Find("GItU0").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GItU0").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("GItU1").layer = 0;
			GameObject.Find("GItU1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GItU1").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("GItU2").layer = 0;
			GameObject.Find("GItU2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GItU2").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("GItU3").layer = 0;
			GameObject.Find("GItU3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GItU3").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("GItU4").layer = 0;
			GameObject.Find("GItU4").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GItU4").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			GameObject.Find("Arrow").transform.position = new Vector3(0f, 0f, 100f);
			GameObject.Find("Cursor210").transform.position = new Vector3(-130f, 130f, 100f);
			Camera camera = GameObject.Find("CameraSub1").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("ItemSelWk").layer = 0;
			GameObject.Find("Cursor29w").layer = 0;
			GameObject.Find("Cursor290").layer = 9;
			GameObject.Find("Cursor210").layer = 0;
			GameObject.Find("Arrow").layer = 0;
			GameObject.Find("Cursor29w").transform.position = new Vector3(cursorPos.x, cursorPos.y, 100f);
			GameObject.Find("Cursor290").transform.position = new Vector3(cursorPos.x, cursorPos.y, -110f);
			GameObject.Find("ItemSelWk").transform.position = new Vector3(-130f, -50f, 100f);
			CPositionSet.KeyImageDepth(9);
		}
		// Closes the formation screen's objects only; Btl.RnkUPD is not touched here, and
		// RnkUPDEnter is what writes it back.
		if (optSW == 61)
		{
			string[] rankRows = new string[]
			{
				"GRnk1",
				"GRnk2",
				"GRnk3",
				"GRnk4",
				"GRnk5",
				"GRnk6"
			};
			for (short i = 0; i < 6; i += 1)
			{
				GameObject.Find(rankRows[(int)i] + "L").layer = 0;
				GameObject.Find(rankRows[(int)i] + "L").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find(rankRows[(int)i] + "M").layer = 0;
				GameObject.Find(rankRows[(int)i] + "M").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find(rankRows[(int)i] + "N").layer = 0;
				GameObject.Find(rankRows[(int)i] + "N").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				GameObject.Find(rankRows[(int)i] + "P").layer = 0;
				GameObject.Find(rankRows[(int)i] + "P").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			}
			Camera camera = GameObject.Find("CameraSub").GetComponent<Camera>();
			camera.enabled = false;
			GameObject.Find("RankWaku").transform.position = new Vector3(0f, 5f, 100f);
			GameObject.Find("RankWaku").layer = 0;
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("MgcTtlWk1").layer = 0;
			GameObject.Find("Cursor080").transform.position = new Vector3(-205f, 245f, 100f);
			GameObject.Find("Cursor080").layer = 0;
			GameObject.Find("Cursor150").transform.position = new Vector3(205f, 0f, 100f);
			GameObject.Find("Cursor150").layer = 0;
			GameObject.Find("Cursor210").transform.position = new Vector3(-105f, -235f, 100f);
			GameObject.Find("Cursor210").layer = 0;
			GameObject.Find("GRnk0T").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GRnk0T").layer = 0;
			GameObject.Find("GRnk7A").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GRnk7A").layer = 0;
			GameObject.Find("GRnk7B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("GRnk7B").layer = 0;
			CPositionSet.KeyImageDepth(0);
		}
	}

	/// <summary>
	/// Opens the list screen built by the Script_Itiran object: key depth and title first, then
	/// ItiranObjSet with 4 boxed as a short and ItiranCreate with optStr, both run at once by
	/// SendMessage. Cursor290 starts at (-150, 152, -110), the top-left cell MagicCursorPos steps
	/// through, and Cursor190, which MagicCursorPos uses for the bottom row, is parked.
	/// </summary>
	private void ItiranHyouReady(string optStr)
	{
		CPositionSet.KeyImageDepth(10);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gtitle"), this.BtTitl);
		GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)4);
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", optStr);
		GameObject.Find("MonsNameLine1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("MonsNameLine2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("MonsNameLine3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("MonsNameLine4").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("MonsNameLine5").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("Cursor290").transform.position = new Vector3(-150f, 152f, -110f);
		GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 130f, 100f);
		GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
		GameObject.Find("Gtitle").layer = 10;
		GameObject.Find("Cursor290").layer = 9;
		GameObject.Find("Cursor190").layer = 10;
		GameObject.Find("Cursor29w").layer = 0;
		// Bottom entries: change display, change sort order, go back one.
		GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示変更";
		GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
		GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
		// KDBMgcSort picks the title frame, 0 the first and 1 the second; any other value leaves
		// both where they were.
		if (KDB.KDBMgcSort == 0)
		{
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("MgcTtlWk1").layer = 10;
			GameObject.Find("MgcTtlWk2").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("MgcTtlWk2").layer = 0;
		}
		if (KDB.KDBMgcSort == 1)
		{
			GameObject.Find("MgcTtlWk1").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("MgcTtlWk1").layer = 0;
			GameObject.Find("MgcTtlWk2").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("MgcTtlWk2").layer = 10;
		}
	}

	/// <summary>
	/// Redraws the formation screen from Btl.RnkUPD. Rank labels come from the FB values, name and
	/// status texts are built per slot, then all six rows are reset to the absent look and rows
	/// with a rank label are filled in.
	/// </summary>
	private void RnkUPDStrSet()
	{
		string[] rankLabels = new string[6];
		string[] nameTexts = new string[6];
		string[] statusTexts = new string[6];
		short[] colors = new short[6];
		// FB 1 gives (Ｆ) and 2 gives (Ｂ); any other value leaves the label null, and a row without
		// a label is drawn as absent below.
		if (Btl.RnkUPD.PC1FB == 1)
		{
			rankLabels[0] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC4FB == 1)
		{
			rankLabels[3] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC1FB == 2)
		{
			rankLabels[0] = "（Ｂ）";
		}
		if (Btl.RnkUPD.PC4FB == 2)
		{
			rankLabels[3] = "（Ｂ）";
		}
		if (Btl.RnkUPD.PC2FB == 1)
		{
			rankLabels[1] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC5FB == 1)
		{
			rankLabels[4] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC2FB == 2)
		{
			rankLabels[1] = "（Ｂ）";
		}
		if (Btl.RnkUPD.PC5FB == 2)
		{
			rankLabels[4] = "（Ｂ）";
		}
		if (Btl.RnkUPD.PC3FB == 1)
		{
			rankLabels[2] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC6FB == 1)
		{
			rankLabels[5] = "（Ｆ）";
		}
		if (Btl.RnkUPD.PC3FB == 2)
		{
			rankLabels[2] = "（Ｂ）";
		}
		if (Btl.RnkUPD.PC6FB == 2)
		{
			rankLabels[5] = "（Ｂ）";
		}
		for (short slot = 0; slot < 6; slot += 1)
		{
			string line1 = string.Empty;
			string line2 = string.Empty;
			string line3 = string.Empty;
			short pcId = 0;
			short pcIndex = 0;
			if (slot == 0)
			{
				pcId = Btl.RnkUPD.PC1;
			}
			if (slot == 1)
			{
				pcId = Btl.RnkUPD.PC2;
			}
			if (slot == 2)
			{
				pcId = Btl.RnkUPD.PC3;
			}
			if (slot == 3)
			{
				pcId = Btl.RnkUPD.PC4;
			}
			if (slot == 4)
			{
				pcId = Btl.RnkUPD.PC5;
			}
			if (slot == 5)
			{
				pcId = Btl.RnkUPD.PC6;
			}
			// The first empty slot ends the loop, so texts for later slots stay null.
			if (pcId <= 0)
			{
				break;
			}
			pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
			// Name cell: name padded and cut to 9 characters, Lv with the level, and the
			// PcSzkClsStr text in mode 2, on three lines.
			line1 = CDB.CDB01PC.Name[(int)pcIndex] + "　　　　　　　　　";
			line1 = line1.Substring(0, 9) + '\n';
			line2 = string.Concat(new object[]
			{
				"Lv",
				CDB.CDB01PC.Lv[(int)pcIndex],
				'\n'
			});
			line3 = CKansu.PcSzkClsStr(pcId, 2);
			nameTexts[(int)slot] = line1 + line2 + line3;
			// digits is the width of the larger maximum, HP or MP, capped at 4: MaxHP 120 and
			// MaxMP 8 give 3. Current and maximum values below are right-aligned to this width
			// with half-width spaces, covering differences 0–3.
			short digits = 1;
			if (CDB.CDB01PC.MaxHP[(int)pcIndex] > 9 && digits < 2)
			{
				digits = 2;
			}
			if (CDB.CDB01PC.MaxHP[(int)pcIndex] > 99 && digits < 3)
			{
				digits = 3;
			}
			if (CDB.CDB01PC.MaxHP[(int)pcIndex] > 999 && digits < 4)
			{
				digits = 4;
			}
			if (CDB.CDB01PC.MaxMP[(int)pcIndex] > 9 && digits < 2)
			{
				digits = 2;
			}
			if (CDB.CDB01PC.MaxMP[(int)pcIndex] > 99 && digits < 3)
			{
				digits = 3;
			}
			if (CDB.CDB01PC.MaxMP[(int)pcIndex] > 999 && digits < 4)
			{
				digits = 4;
			}
			// Example with width 3: NowHP 45 gives "ＨＰ： 45／" and MaxHP 120 appends "120"; NowMP 8
			// and MaxMP 8 give "ＭＰ：  8／  8". A value with more digits than the width matches none
			// of the branches.
			short length = (short)(string.Empty + CDB.CDB01PC.NowHP[(int)pcIndex]).Length;
			if (digits - length == 0)
			{
				line1 = "ＨＰ：" + CDB.CDB01PC.NowHP[(int)pcIndex] + "／";
			}
			if (digits - length == 1)
			{
				line1 = "ＨＰ： " + CDB.CDB01PC.NowHP[(int)pcIndex] + "／";
			}
			if (digits - length == 2)
			{
				line1 = "ＨＰ：  " + CDB.CDB01PC.NowHP[(int)pcIndex] + "／";
			}
			if (digits - length == 3)
			{
				line1 = "ＨＰ：   " + CDB.CDB01PC.NowHP[(int)pcIndex] + "／";
			}
			length = (short)(string.Empty + CDB.CDB01PC.MaxHP[(int)pcIndex]).Length;
			if (digits - length == 0)
			{
				line1 = line1 + string.Empty + CDB.CDB01PC.MaxHP[(int)pcIndex];
			}
			if (digits - length == 1)
			{
				line1 = line1 + " " + CDB.CDB01PC.MaxHP[(int)pcIndex];
			}
			if (digits - length == 2)
			{
				line1 = line1 + "  " + CDB.CDB01PC.MaxHP[(int)pcIndex];
			}
			if (digits - length == 3)
			{
				line1 = line1 + "   " + CDB.CDB01PC.MaxHP[(int)pcIndex];
			}
			length = (short)(string.Empty + CDB.CDB01PC.NowMP[(int)pcIndex]).Length;
			if (digits - length == 0)
			{
				line2 = "ＭＰ：" + CDB.CDB01PC.NowMP[(int)pcIndex] + "／";
			}
			if (digits - length == 1)
			{
				line2 = "ＭＰ： " + CDB.CDB01PC.NowMP[(int)pcIndex] + "／";
			}
			if (digits - length == 2)
			{
				line2 = "ＭＰ：  " + CDB.CDB01PC.NowMP[(int)pcIndex] + "／";
			}
			if (digits - length == 3)
			{
				line2 = "ＭＰ：   " + CDB.CDB01PC.NowMP[(int)pcIndex] + "／";
			}
			length = (short)(string.Empty + CDB.CDB01PC.MaxMP[(int)pcIndex]).Length;
			if (digits - length == 0)
			{
				line2 = line2 + string.Empty + CDB.CDB01PC.MaxMP[(int)pcIndex];
			}
			if (digits - length == 1)
			{
				line2 = line2 + " " + CDB.CDB01PC.MaxMP[(int)pcIndex];
			}
			if (digits - length == 2)
			{
				line2 = line2 + "  " + CDB.CDB01PC.MaxMP[(int)pcIndex];
			}
			if (digits - length == 3)
			{
				line2 = line2 + "   " + CDB.CDB01PC.MaxMP[(int)pcIndex];
			}
			// State defaults to normal; Jty01 to Jty09 are checked in order and the last one set
			// wins, so Jty03 and Jty07 both set show death (死亡). Colour index 0 goes with coma,
			// silence, fear and poison (Jty01–04), index 4, the greyed colour, with paralysis,
			// petrification, death, ash and lost (Jty05–09); a healthy member keeps the array's
			// default 0.
			line3 = "正常";
			if (CDB.CDB01PC.Jty01[(int)pcIndex] > 0)
			{
				line3 = "昏睡";
				colors[(int)slot] = 0;
			}
			if (CDB.CDB01PC.Jty02[(int)pcIndex] > 0)
			{
				line3 = "沈黙";
				colors[(int)slot] = 0;
			}
			if (CDB.CDB01PC.Jty03[(int)pcIndex] > 0)
			{
				line3 = "恐怖";
				colors[(int)slot] = 0;
			}
			if (CDB.CDB01PC.Jty04[(int)pcIndex] > 0)
			{
				line3 = "猛毒";
				colors[(int)slot] = 0;
			}
			if (CDB.CDB01PC.Jty05[(int)pcIndex] > 0)
			{
				line3 = "麻痺";
				colors[(int)slot] = 4;
			}
			if (CDB.CDB01PC.Jty06[(int)pcIndex] > 0)
			{
				line3 = "石化";
				colors[(int)slot] = 4;
			}
			if (CDB.CDB01PC.Jty07[(int)pcIndex] > 0)
			{
				line3 = "死亡";
				colors[(int)slot] = 4;
			}
			if (CDB.CDB01PC.Jty08[(int)pcIndex] > 0)
			{
				line3 = "灰化";
				colors[(int)slot] = 4;
			}
			if (CDB.CDB01PC.Jty09[(int)pcIndex] > 0)
			{
				line3 = "消失";
				colors[(int)slot] = 4;
			}
			// "状態：" plus the two-character state plus padding, cut to 8 characters.
			line3 = "状態：" + line3 + "　　　　　";
			line1 += '\n';
			line2 += '\n';
			line3 = line3.Substring(0, 8);
			statusTexts[(int)slot] = line1 + line2 + line3;
		}
		string[] rankRows = new string[]
		{
			"GRnk1",
			"GRnk2",
			"GRnk3",
			"GRnk4",
			"GRnk5",
			"GRnk6"
		};
		// Defaults for every row: position number, (─) rank, absent name cell and dashed status
		// cell, all in the greyed colour.
		GameObject.Find("GRnk1L").GetComponent<GUIText>().text = "－１－";
		GameObject.Find("GRnk1M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk2L").GetComponent<GUIText>().text = "－２－";
		GameObject.Find("GRnk2M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk3L").GetComponent<GUIText>().text = "－３－";
		GameObject.Find("GRnk3M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk4L").GetComponent<GUIText>().text = "－４－";
		GameObject.Find("GRnk4M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk5L").GetComponent<GUIText>().text = "－５－";
		GameObject.Find("GRnk5M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk6L").GetComponent<GUIText>().text = "－６－";
		GameObject.Find("GRnk6M").GetComponent<GUIText>().text = "（─）";
		GameObject.Find("GRnk1N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk2N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk3N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk4N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk5N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk6N").GetComponent<GUIText>().text = '\n' + "─── 不在 ───" + '\n' + " ";
		GameObject.Find("GRnk1P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GRnk2P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GRnk3P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GRnk4P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GRnk5P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		GameObject.Find("GRnk6P").GetComponent<GUIText>().text = '\n' + "──────　" + '\n' + " ";
		for (short i = 0; i < 6; i += 1)
		{
			GameObject.Find(rankRows[(int)i] + "L").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find(rankRows[(int)i] + "M").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find(rankRows[(int)i] + "N").GetComponent<GUIText>().material.color = KDB.Iro[4];
			GameObject.Find(rankRows[(int)i] + "P").GetComponent<GUIText>().material.color = KDB.Iro[4];
		}
		// Labelled rows take the texts from the loop and the state colour on all four cells.
		if (rankLabels[0] != null)
		{
			if (rankLabels[0] != string.Empty)
			{
				GameObject.Find("GRnk1M").GetComponent<GUIText>().text = rankLabels[0];
				GameObject.Find("GRnk1N").GetComponent<GUIText>().text = nameTexts[0];
				GameObject.Find("GRnk1P").GetComponent<GUIText>().text = statusTexts[0];
				GameObject.Find("GRnk1L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[0]];
				GameObject.Find("GRnk1M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[0]];
				GameObject.Find("GRnk1N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[0]];
				GameObject.Find("GRnk1P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[0]];
			}
		}
		if (rankLabels[1] != null)
		{
			if (rankLabels[1] != string.Empty)
			{
				GameObject.Find("GRnk2M").GetComponent<GUIText>().text = rankLabels[1];
				GameObject.Find("GRnk2N").GetComponent<GUIText>().text = nameTexts[1];
				GameObject.Find("GRnk2P").GetComponent<GUIText>().text = statusTexts[1];
				GameObject.Find("GRnk2L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[1]];
				GameObject.Find("GRnk2M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[1]];
				GameObject.Find("GRnk2N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[1]];
				GameObject.Find("GRnk2P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[1]];
			}
		}
		if (rankLabels[2] != null)
		{
			if (rankLabels[2] != string.Empty)
			{
				GameObject.Find("GRnk3M").GetComponent<GUIText>().text = rankLabels[2];
				GameObject.Find("GRnk3N").GetComponent<GUIText>().text = nameTexts[2];
				GameObject.Find("GRnk3P").GetComponent<GUIText>().text = statusTexts[2];
				GameObject.Find("GRnk3L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[2]];
				GameObject.Find("GRnk3M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[2]];
				GameObject.Find("GRnk3N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[2]];
				GameObject.Find("GRnk3P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[2]];
			}
		}
		if (rankLabels[3] != null)
		{
			if (rankLabels[3] != string.Empty)
			{
				GameObject.Find("GRnk4M").GetComponent<GUIText>().text = rankLabels[3];
				GameObject.Find("GRnk4N").GetComponent<GUIText>().text = nameTexts[3];
				GameObject.Find("GRnk4P").GetComponent<GUIText>().text = statusTexts[3];
				GameObject.Find("GRnk4L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[3]];
				GameObject.Find("GRnk4M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[3]];
				GameObject.Find("GRnk4N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[3]];
				GameObject.Find("GRnk4P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[3]];
			}
		}
		if (rankLabels[4] != null)
		{
			if (rankLabels[4] != string.Empty)
			{
				GameObject.Find("GRnk5M").GetComponent<GUIText>().text = rankLabels[4];
				GameObject.Find("GRnk5N").GetComponent<GUIText>().text = nameTexts[4];
				GameObject.Find("GRnk5P").GetComponent<GUIText>().text = statusTexts[4];
				GameObject.Find("GRnk5L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[4]];
				GameObject.Find("GRnk5M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[4]];
				GameObject.Find("GRnk5N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[4]];
				GameObject.Find("GRnk5P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[4]];
			}
		}
		if (rankLabels[5] != null)
		{
			if (rankLabels[5] != string.Empty)
			{
				GameObject.Find("GRnk6M").GetComponent<GUIText>().text = rankLabels[5];
				GameObject.Find("GRnk6N").GetComponent<GUIText>().text = nameTexts[5];
				GameObject.Find("GRnk6P").GetComponent<GUIText>().text = statusTexts[5];
				GameObject.Find("GRnk6L").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[5]];
				GameObject.Find("GRnk6M").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[5]];
				GameObject.Find("GRnk6N").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[5]];
				GameObject.Find("GRnk6P").GetComponent<GUIText>().material.color = KDB.Iro[(int)colors[5]];
			}
		}
	}

	/// <summary>
	/// Commits the formation copy: the six party slots and FB ranks go back into the party record,
	/// and each per-member battle array entry 0–5 is taken from Btl.RnkUPD, field for field as
	/// ObjSetting(61) copied them.
	/// </summary>
	private void RnkUPDEnter()
	{
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		CDB.CDB05Syozoku.PC01[(int)partyIndex] = Btl.RnkUPD.PC1;
		CDB.CDB05Syozoku.PC01FB[(int)partyIndex] = Btl.RnkUPD.PC1FB;
		CDB.CDB05Syozoku.PC02[(int)partyIndex] = Btl.RnkUPD.PC2;
		CDB.CDB05Syozoku.PC02FB[(int)partyIndex] = Btl.RnkUPD.PC2FB;
		CDB.CDB05Syozoku.PC03[(int)partyIndex] = Btl.RnkUPD.PC3;
		CDB.CDB05Syozoku.PC03FB[(int)partyIndex] = Btl.RnkUPD.PC3FB;
		CDB.CDB05Syozoku.PC04[(int)partyIndex] = Btl.RnkUPD.PC4;
		CDB.CDB05Syozoku.PC04FB[(int)partyIndex] = Btl.RnkUPD.PC4FB;
		CDB.CDB05Syozoku.PC05[(int)partyIndex] = Btl.RnkUPD.PC5;
		CDB.CDB05Syozoku.PC05FB[(int)partyIndex] = Btl.RnkUPD.PC5FB;
		CDB.CDB05Syozoku.PC06[(int)partyIndex] = Btl.RnkUPD.PC6;
		CDB.CDB05Syozoku.PC06FB[(int)partyIndex] = Btl.RnkUPD.PC6FB;
		for (short i = 0; i < 6; i += 1)
		{
			Btl.PcID[(int)i] = Btl.RnkUPD.PcID[(int)i];
			Btl.PcComIn[(int)i] = Btl.RnkUPD.PcComIn[(int)i];
			Btl.PcActID[(int)i] = Btl.RnkUPD.PcActID[(int)i];
			Btl.PcTa1SW[(int)i] = Btl.RnkUPD.PcTa1SW[(int)i];
			Btl.PcTa2SW[(int)i] = Btl.RnkUPD.PcTa2SW[(int)i];
			Btl.PcKaku1[(int)i] = Btl.RnkUPD.PcKaku1[(int)i];
			Btl.PcKaku2[(int)i] = Btl.RnkUPD.PcKaku2[(int)i];
			Btl.PcKaku3[(int)i] = Btl.RnkUPD.PcKaku3[(int)i];
			Btl.PcKaRi[(int)i] = Btl.RnkUPD.PcKaRi[(int)i];
			Btl.PcPowMv[(int)i] = Btl.RnkUPD.PcPowMv[(int)i];
			Btl.PcDexMv[(int)i] = Btl.RnkUPD.PcDexMv[(int)i];
			Btl.PcQuiMv[(int)i] = Btl.RnkUPD.PcQuiMv[(int)i];
			Btl.PcDurMv[(int)i] = Btl.RnkUPD.PcDurMv[(int)i];
			Btl.PcVitMv[(int)i] = Btl.RnkUPD.PcVitMv[(int)i];
			Btl.PcIntMv[(int)i] = Btl.RnkUPD.PcIntMv[(int)i];
			Btl.PcMapMv[(int)i] = Btl.RnkUPD.PcMapMv[(int)i];
			Btl.PcFaiMv[(int)i] = Btl.RnkUPD.PcFaiMv[(int)i];
			Btl.PcSppMv[(int)i] = Btl.RnkUPD.PcSppMv[(int)i];
			Btl.PcMenMv[(int)i] = Btl.RnkUPD.PcMenMv[(int)i];
			Btl.PcLucMv[(int)i] = Btl.RnkUPD.PcLucMv[(int)i];
			Btl.PcZ01At[(int)i] = Btl.RnkUPD.PcZ01At[(int)i];
			Btl.PcZ02At[(int)i] = Btl.RnkUPD.PcZ02At[(int)i];
			Btl.PcZ03At[(int)i] = Btl.RnkUPD.PcZ03At[(int)i];
			Btl.PcZ04At[(int)i] = Btl.RnkUPD.PcZ04At[(int)i];
			Btl.PcZ05At[(int)i] = Btl.RnkUPD.PcZ05At[(int)i];
			Btl.PcZ06At[(int)i] = Btl.RnkUPD.PcZ06At[(int)i];
			Btl.PcZ07At[(int)i] = Btl.RnkUPD.PcZ07At[(int)i];
			Btl.PcZ08At[(int)i] = Btl.RnkUPD.PcZ08At[(int)i];
			Btl.PcZ01Bre[(int)i] = Btl.RnkUPD.PcZ01Bre[(int)i];
			Btl.PcZ02Bre[(int)i] = Btl.RnkUPD.PcZ02Bre[(int)i];
			Btl.PcZ03Bre[(int)i] = Btl.RnkUPD.PcZ03Bre[(int)i];
			Btl.PcZ04Bre[(int)i] = Btl.RnkUPD.PcZ04Bre[(int)i];
			Btl.PcZ05Bre[(int)i] = Btl.RnkUPD.PcZ05Bre[(int)i];
			Btl.PcZ06Bre[(int)i] = Btl.RnkUPD.PcZ06Bre[(int)i];
			Btl.PcZ07Bre[(int)i] = Btl.RnkUPD.PcZ07Bre[(int)i];
			Btl.PcZ08Bre[(int)i] = Btl.RnkUPD.PcZ08Bre[(int)i];
			Btl.PcZ11Bre[(int)i] = Btl.RnkUPD.PcZ11Bre[(int)i];
			Btl.PcZ12Bre[(int)i] = Btl.RnkUPD.PcZ12Bre[(int)i];
			Btl.PcZ13Bre[(int)i] = Btl.RnkUPD.PcZ13Bre[(int)i];
			Btl.PcZ14Bre[(int)i] = Btl.RnkUPD.PcZ14Bre[(int)i];
			Btl.PcZ15Bre[(int)i] = Btl.RnkUPD.PcZ15Bre[(int)i];
			Btl.PcZ16Bre[(int)i] = Btl.RnkUPD.PcZ16Bre[(int)i];
			Btl.PcZ17Bre[(int)i] = Btl.RnkUPD.PcZ17Bre[(int)i];
			Btl.PcMeity[(int)i] = Btl.RnkUPD.PcMeity[(int)i];
			Btl.PcKaihi[(int)i] = Btl.RnkUPD.PcKaihi[(int)i];
			Btl.PcBougo[(int)i] = Btl.RnkUPD.PcBougo[(int)i];
			Btl.PcCRate[(int)i] = Btl.RnkUPD.PcCRate[(int)i];
			Btl.PcJtyIJ[(int)i] = Btl.RnkUPD.PcJtyIJ[(int)i];
		}
	}

	/// <summary>
	/// Swaps two positions in the formation copy; optStr is "from,to", each 0–5. Every per-member
	/// array entry is exchanged, then PC1–PC6 are rebuilt from PcID. FB ranks are not swapped, so a
	/// rank belongs to the position: "0,3" exchanges the members while positions 0 and 3 keep their
	/// (Ｆ) or (Ｂ).
	/// </summary>
	private void RnkUPDProc(string optStr)
	{
		string[] parts = optStr.Split(new char[]
		{
			','
		});
		short from = short.Parse(parts[0]);
		short to = short.Parse(parts[1]);
		short swap = 0;
		// Each field uses the same three-step exchange through swap, so from equal to to leaves
		// everything unchanged.
		swap = Btl.RnkUPD.PcID[(int)to];
		Btl.RnkUPD.PcID[(int)to] = Btl.RnkUPD.PcID[(int)from];
		Btl.RnkUPD.PcID[(int)from] = swap;
		swap = Btl.RnkUPD.PcComIn[(int)to];
		Btl.RnkUPD.PcComIn[(int)to] = Btl.RnkUPD.PcComIn[(int)from];
		Btl.RnkUPD.PcComIn[(int)from] = swap;
		swap = Btl.RnkUPD.PcActID[(int)to];
		Btl.RnkUPD.PcActID[(int)to] = Btl.RnkUPD.PcActID[(int)from];
		Btl.RnkUPD.PcActID[(int)from] = swap;
		swap = Btl.RnkUPD.PcTa1SW[(int)to];
		Btl.RnkUPD.PcTa1SW[(int)to] = Btl.RnkUPD.PcTa1SW[(int)from];
		Btl.RnkUPD.PcTa1SW[(int)from] = swap;
		swap = Btl.RnkUPD.PcTa2SW[(int)to];
		Btl.RnkUPD.PcTa2SW[(int)to] = Btl.RnkUPD.PcTa2SW[(int)from];
		Btl.RnkUPD.PcTa2SW[(int)from] = swap;
		swap = Btl.RnkUPD.PcKaku1[(int)to];
		Btl.RnkUPD.PcKaku1[(int)to] = Btl.RnkUPD.PcKaku1[(int)from];
		Btl.RnkUPD.PcKaku1[(int)from] = swap;
		swap = Btl.RnkUPD.PcKaku2[(int)to];
		Btl.RnkUPD.PcKaku2[(int)to] = Btl.RnkUPD.PcKaku2[(int)from];
		Btl.RnkUPD.PcKaku2[(int)from] = swap;
		swap = Btl.RnkUPD.PcKaku3[(int)to];
		Btl.RnkUPD.PcKaku3[(int)to] = Btl.RnkUPD.PcKaku3[(int)from];
		Btl.RnkUPD.PcKaku3[(int)from] = swap;
		swap = Btl.RnkUPD.PcKaRi[(int)to];
		Btl.RnkUPD.PcKaRi[(int)to] = Btl.RnkUPD.PcKaRi[(int)from];
		Btl.RnkUPD.PcKaRi[(int)from] = swap;
		swap = Btl.RnkUPD.PcPowMv[(int)to];
		Btl.RnkUPD.PcPowMv[(int)to] = Btl.RnkUPD.PcPowMv[(int)from];
		Btl.RnkUPD.PcPowMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcDexMv[(int)to];
		Btl.RnkUPD.PcDexMv[(int)to] = Btl.RnkUPD.PcDexMv[(int)from];
		Btl.RnkUPD.PcDexMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcQuiMv[(int)to];
		Btl.RnkUPD.PcQuiMv[(int)to] = Btl.RnkUPD.PcQuiMv[(int)from];
		Btl.RnkUPD.PcQuiMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcDurMv[(int)to];
		Btl.RnkUPD.PcDurMv[(int)to] = Btl.RnkUPD.PcDurMv[(int)from];
		Btl.RnkUPD.PcDurMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcVitMv[(int)to];
		Btl.RnkUPD.PcVitMv[(int)to] = Btl.RnkUPD.PcVitMv[(int)from];
		Btl.RnkUPD.PcVitMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcIntMv[(int)to];
		Btl.RnkUPD.PcIntMv[(int)to] = Btl.RnkUPD.PcIntMv[(int)from];
		Btl.RnkUPD.PcIntMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcMapMv[(int)to];
		Btl.RnkUPD.PcMapMv[(int)to] = Btl.RnkUPD.PcMapMv[(int)from];
		Btl.RnkUPD.PcMapMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcFaiMv[(int)to];
		Btl.RnkUPD.PcFaiMv[(int)to] = Btl.RnkUPD.PcFaiMv[(int)from];
		Btl.RnkUPD.PcFaiMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcSppMv[(int)to];
		Btl.RnkUPD.PcSppMv[(int)to] = Btl.RnkUPD.PcSppMv[(int)from];
		Btl.RnkUPD.PcSppMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcMenMv[(int)to];
		Btl.RnkUPD.PcMenMv[(int)to] = Btl.RnkUPD.PcMenMv[(int)from];
		Btl.RnkUPD.PcMenMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcLucMv[(int)to];
		Btl.RnkUPD.PcLucMv[(int)to] = Btl.RnkUPD.PcLucMv[(int)from];
		Btl.RnkUPD.PcLucMv[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ01At[(int)to];
		Btl.RnkUPD.PcZ01At[(int)to] = Btl.RnkUPD.PcZ01At[(int)from];
		Btl.RnkUPD.PcZ01At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ02At[(int)to];
		Btl.RnkUPD.PcZ02At[(int)to] = Btl.RnkUPD.PcZ02At[(int)from];
		Btl.RnkUPD.PcZ02At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ03At[(int)to];
		Btl.RnkUPD.PcZ03At[(int)to] = Btl.RnkUPD.PcZ03At[(int)from];
		Btl.RnkUPD.PcZ03At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ04At[(int)to];
		Btl.RnkUPD.PcZ04At[(int)to] = Btl.RnkUPD.PcZ04At[(int)from];
		Btl.RnkUPD.PcZ04At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ05At[(int)to];
		Btl.RnkUPD.PcZ05At[(int)to] = Btl.RnkUPD.PcZ05At[(int)from];
		Btl.RnkUPD.PcZ05At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ06At[(int)to];
		Btl.RnkUPD.PcZ06At[(int)to] = Btl.RnkUPD.PcZ06At[(int)from];
		Btl.RnkUPD.PcZ06At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ07At[(int)to];
		Btl.RnkUPD.PcZ07At[(int)to] = Btl.RnkUPD.PcZ07At[(int)from];
		Btl.RnkUPD.PcZ07At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ08At[(int)to];
		Btl.RnkUPD.PcZ08At[(int)to] = Btl.RnkUPD.PcZ08At[(int)from];
		Btl.RnkUPD.PcZ08At[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ01Bre[(int)to];
		Btl.RnkUPD.PcZ01Bre[(int)to] = Btl.RnkUPD.PcZ01Bre[(int)from];
		Btl.RnkUPD.PcZ01Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ02Bre[(int)to];
		Btl.RnkUPD.PcZ02Bre[(int)to] = Btl.RnkUPD.PcZ02Bre[(int)from];
		Btl.RnkUPD.PcZ02Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ03Bre[(int)to];
		Btl.RnkUPD.PcZ03Bre[(int)to] = Btl.RnkUPD.PcZ03Bre[(int)from];
		Btl.RnkUPD.PcZ03Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ04Bre[(int)to];
		Btl.RnkUPD.PcZ04Bre[(int)to] = Btl.RnkUPD.PcZ04Bre[(int)from];
		Btl.RnkUPD.PcZ04Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ05Bre[(int)to];
		Btl.RnkUPD.PcZ05Bre[(int)to] = Btl.RnkUPD.PcZ05Bre[(int)from];
		Btl.RnkUPD.PcZ05Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ06Bre[(int)to];
		Btl.RnkUPD.PcZ06Bre[(int)to] = Btl.RnkUPD.PcZ06Bre[(int)from];
		Btl.RnkUPD.PcZ06Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ07Bre[(int)to];
		Btl.RnkUPD.PcZ07Bre[(int)to] = Btl.RnkUPD.PcZ07Bre[(int)from];
		Btl.RnkUPD.PcZ07Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ08Bre[(int)to];
		Btl.RnkUPD.PcZ08Bre[(int)to] = Btl.RnkUPD.PcZ08Bre[(int)from];
		Btl.RnkUPD.PcZ08Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ11Bre[(int)to];
		Btl.RnkUPD.PcZ11Bre[(int)to] = Btl.RnkUPD.PcZ11Bre[(int)from];
		Btl.RnkUPD.PcZ11Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ12Bre[(int)to];
		Btl.RnkUPD.PcZ12Bre[(int)to] = Btl.RnkUPD.PcZ12Bre[(int)from];
		Btl.RnkUPD.PcZ12Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ13Bre[(int)to];
		Btl.RnkUPD.PcZ13Bre[(int)to] = Btl.RnkUPD.PcZ13Bre[(int)from];
		Btl.RnkUPD.PcZ13Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ14Bre[(int)to];
		Btl.RnkUPD.PcZ14Bre[(int)to] = Btl.RnkUPD.PcZ14Bre[(int)from];
		Btl.RnkUPD.PcZ14Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ15Bre[(int)to];
		Btl.RnkUPD.PcZ15Bre[(int)to] = Btl.RnkUPD.PcZ15Bre[(int)from];
		Btl.RnkUPD.PcZ15Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ16Bre[(int)to];
		Btl.RnkUPD.PcZ16Bre[(int)to] = Btl.RnkUPD.PcZ16Bre[(int)from];
		Btl.RnkUPD.PcZ16Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcZ17Bre[(int)to];
		Btl.RnkUPD.PcZ17Bre[(int)to] = Btl.RnkUPD.PcZ17Bre[(int)from];
		Btl.RnkUPD.PcZ17Bre[(int)from] = swap;
		swap = Btl.RnkUPD.PcMeity[(int)to];
		Btl.RnkUPD.PcMeity[(int)to] = Btl.RnkUPD.PcMeity[(int)from];
		Btl.RnkUPD.PcMeity[(int)from] = swap;
		swap = Btl.RnkUPD.PcKaihi[(int)to];
		Btl.RnkUPD.PcKaihi[(int)to] = Btl.RnkUPD.PcKaihi[(int)from];
		Btl.RnkUPD.PcKaihi[(int)from] = swap;
		swap = Btl.RnkUPD.PcBougo[(int)to];
		Btl.RnkUPD.PcBougo[(int)to] = Btl.RnkUPD.PcBougo[(int)from];
		Btl.RnkUPD.PcBougo[(int)from] = swap;
		swap = Btl.RnkUPD.PcCRate[(int)to];
		Btl.RnkUPD.PcCRate[(int)to] = Btl.RnkUPD.PcCRate[(int)from];
		Btl.RnkUPD.PcCRate[(int)from] = swap;
		swap = Btl.RnkUPD.PcJtyIJ[(int)to];
		Btl.RnkUPD.PcJtyIJ[(int)to] = Btl.RnkUPD.PcJtyIJ[(int)from];
		Btl.RnkUPD.PcJtyIJ[(int)from] = swap;
		Btl.RnkUPD.PC1 = Btl.RnkUPD.PcID[0];
		Btl.RnkUPD.PC2 = Btl.RnkUPD.PcID[1];
		Btl.RnkUPD.PC3 = Btl.RnkUPD.PcID[2];
		Btl.RnkUPD.PC4 = Btl.RnkUPD.PcID[3];
		Btl.RnkUPD.PC5 = Btl.RnkUPD.PcID[4];
		Btl.RnkUPD.PC6 = Btl.RnkUPD.PcID[5];
		// Any value of 0 or less in the rebuilt slots becomes 0.
		if (Btl.RnkUPD.PC1 <= 0)
		{
			Btl.RnkUPD.PC1 = 0;
		}
		if (Btl.RnkUPD.PC2 <= 0)
		{
			Btl.RnkUPD.PC2 = 0;
		}
		if (Btl.RnkUPD.PC3 <= 0)
		{
			Btl.RnkUPD.PC3 = 0;
		}
		if (Btl.RnkUPD.PC4 <= 0)
		{
			Btl.RnkUPD.PC4 = 0;
		}
		if (Btl.RnkUPD.PC5 <= 0)
		{
			Btl.RnkUPD.PC5 = 0;
		}
		if (Btl.RnkUPD.PC6 <= 0)
		{
			Btl.RnkUPD.PC6 = 0;
		}
	}

	/// <summary>
	/// Toggles the rank of formation position wTiPs + 1 (1–5 mean PC2–PC6; PC1 is never changed)
	/// and adjusts the others so every front position comes before every back one. Moving a
	/// position back also moves all later occupied positions back; moving it forward also moves
	/// every position from PC2 up to it forward.
	/// </summary>
	private void RnkUPDProcFB(short wTiPs)
	{
		// Example with ranks F, F, F, B, B, B: wTiPs 1 turns PC2 back and with it PC3–PC6 where
		// occupied, giving F, B, B, B, B, B; wTiPs 3 on that result turns PC2–PC4 forward, giving
		// F, F, F, F, B, B.
		if (wTiPs == 1 && Btl.RnkUPD.PC2FB == 2)
		{
			Btl.RnkUPD.PC2FB = 1;
			return;
		}
		if (wTiPs == 1 && Btl.RnkUPD.PC2FB == 1)
		{
			// Only occupied later positions are moved back; an empty one keeps its rank.
			Btl.RnkUPD.PC2FB = 2;
			if (Btl.RnkUPD.PC3 >= 1)
			{
				Btl.RnkUPD.PC3FB = 2;
			}
			if (Btl.RnkUPD.PC4 >= 1)
			{
				Btl.RnkUPD.PC4FB = 2;
			}
			if (Btl.RnkUPD.PC5 >= 1)
			{
				Btl.RnkUPD.PC5FB = 2;
			}
			if (Btl.RnkUPD.PC6 >= 1)
			{
				Btl.RnkUPD.PC6FB = 2;
			}
			return;
		}
		// Moving forward sets every position from PC2 up to the chosen one without checking
		// whether it is occupied.
		if (wTiPs == 2 && Btl.RnkUPD.PC3FB == 2)
		{
			Btl.RnkUPD.PC2FB = 1;
			Btl.RnkUPD.PC3FB = 1;
			return;
		}
		if (wTiPs == 2 && Btl.RnkUPD.PC3FB == 1)
		{
			Btl.RnkUPD.PC3FB = 2;
			if (Btl.RnkUPD.PC4 >= 1)
			{
				Btl.RnkUPD.PC4FB = 2;
			}
			if (Btl.RnkUPD.PC5 >= 1)
			{
				Btl.RnkUPD.PC5FB = 2;
			}
			if (Btl.RnkUPD.PC6 >= 1)
			{
				Btl.RnkUPD.PC6FB = 2;
			}
			return;
		}
		if (wTiPs == 3 && Btl.RnkUPD.PC4FB == 2)
		{
			Btl.RnkUPD.PC2FB = 1;
			Btl.RnkUPD.PC3FB = 1;
			Btl.RnkUPD.PC4FB = 1;
			return;
		}
		if (wTiPs == 3 && Btl.RnkUPD.PC4FB == 1)
		{
			Btl.RnkUPD.PC4FB = 2;
			if (Btl.RnkUPD.PC5 >= 1)
			{
				Btl.RnkUPD.PC5FB = 2;
			}
			if (Btl.RnkUPD.PC6 >= 1)
			{
				Btl.RnkUPD.PC6FB = 2;
			}
			return;
		}
		if (wTiPs == 4 && Btl.RnkUPD.PC5FB == 2)
		{
			Btl.RnkUPD.PC2FB = 1;
			Btl.RnkUPD.PC3FB = 1;
			Btl.RnkUPD.PC4FB = 1;
			Btl.RnkUPD.PC5FB = 1;
			return;
		}
		if (wTiPs == 4 && Btl.RnkUPD.PC5FB == 1)
		{
			Btl.RnkUPD.PC5FB = 2;
			if (Btl.RnkUPD.PC6 >= 1)
			{
				Btl.RnkUPD.PC6FB = 2;
			}
			return;
		}
		if (wTiPs == 5 && Btl.RnkUPD.PC6FB == 2)
		{
			Btl.RnkUPD.PC2FB = 1;
			Btl.RnkUPD.PC3FB = 1;
			Btl.RnkUPD.PC4FB = 1;
			Btl.RnkUPD.PC5FB = 1;
			Btl.RnkUPD.PC6FB = 1;
			return;
		}
		if (wTiPs == 5 && Btl.RnkUPD.PC5FB == 1)
		{
			Btl.RnkUPD.PC6FB = 2;
		}
	}

	/// <summary>
	/// Steps Cursor290 past empty cells of the ten-cell list grid: two columns (x -150 and 140) by
	/// five rows (y 152, 72, -8, -88, -168), whose texts in reading order are I003b to I012b. OptSW
	/// 1 moves toward earlier cells and 2 toward later ones; when every cell in that direction is
	/// empty the cursor leaves the grid for the bottom row at (190, -267).
	/// </summary>
	private void MagicCursorPos(short OptSW)
	{
		Vector3 position = GameObject.Find("Cursor290").transform.position;
		// Already on the bottom row: nothing to do.
		if (position.y == -267f)
		{
			return;
		}
		// The tests run from the last cell back to the first, and each sees the position an
		// earlier test may have set, so one call skips a run of empty cells: at (140, -168) with
		// I012b and I011b empty and I010b filled, the cursor goes to (-150, -168), then (140,
		// -88), and stops. Matches are exact float comparisons, so the cursor must sit exactly on
		// these coordinates.
		if (OptSW == 1)
		{
			if (position.y == -168f && position.x == 140f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -168f, -110f);
			}
			if (position.y == -168f && position.x == -150f && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, -88f, -110f);
			}
			if (position.y == -88f && position.x == 140f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -88f, -110f);
			}
			if (position.y == -88f && position.x == -150f && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, -8f, -110f);
			}
			if (position.y == -8f && position.x == 140f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -8f, -110f);
			}
			if (position.y == -8f && position.x == -150f && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, 72f, -110f);
			}
			if (position.y == 72f && position.x == 140f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, 72f, -110f);
			}
			if (position.y == 72f && position.x == -150f && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, 152f, -110f);
			}
			if (position.y == 152f && position.x == 140f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, 152f, -110f);
			}
			if (position.y == 152f && position.x == -150f && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(190f, -267f, -110f);
			}
		}
		// Same walk in reading order, first cell to last; running past the end also leads to (190,
		// -267).
		if (OptSW == 2)
		{
			if (position.y == 152f && position.x == -150f && GameObject.Find("I003b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, 152f, -110f);
			}
			if (position.y == 152f && position.x == 140f && GameObject.Find("I004b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, 72f, -110f);
			}
			if (position.y == 72f && position.x == -150f && GameObject.Find("I005b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, 72f, -110f);
			}
			if (position.y == 72f && position.x == 140f && GameObject.Find("I006b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -8f, -110f);
			}
			if (position.y == -8f && position.x == -150f && GameObject.Find("I007b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, -8f, -110f);
			}
			if (position.y == -8f && position.x == 140f && GameObject.Find("I008b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -88f, -110f);
			}
			if (position.y == -88f && position.x == -150f && GameObject.Find("I009b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, -88f, -110f);
			}
			if (position.y == -88f && position.x == 140f && GameObject.Find("I010b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(-150f, -168f, -110f);
			}
			if (position.y == -168f && position.x == -150f && GameObject.Find("I011b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(140f, -168f, -110f);
			}
			if (position.y == -168f && position.x == 140f && GameObject.Find("I012b").GetComponent<GUIText>().text == string.Empty)
			{
				position = new Vector3(190f, -267f, -110f);
			}
		}
		// Inside the grid Cursor290 simply moves. On the bottom row Cursor190 takes the position
		// at z -110 and Cursor290 is parked at z 100.
		if (position.y >= -168f)
		{
			GameObject.Find("Cursor290").transform.position = position;
		}
		if (position.y == -267f)
		{
			GameObject.Find("Cursor190").transform.position = position;
			GameObject.Find("Cursor290").transform.position = new Vector3(190f, -267f, 100f);
		}
	}

	/// <summary>
	/// Chooses a monster to heal and writes it to UDB.wkArea.wkAreaInt[2]. There are 40 slots,
	/// index group × 10 + member, and a slot counts when MaxHP and NowHP are above 0 and
	/// Jty01–Jty07 are all below 1. OptSW 1 gives the slot index with the most lost HP, 2 the group
	/// with the largest total of lost HP, any other value 0.
	/// </summary>
	private void MonsKaifukuTai(short OptSW)
	{
		int[] damageTotals = new int[4];
		int target = -1;
		int maxDamage = -1;
		for (short group = 0; group < 4; group += 1)
		{
			for (short i = 0; i < 10; i += 1)
			{
				short index = (short)(group * 10 + i);
				if (Btl.MnMaxHP[(int)index] > 0)
				{
					if (Btl.MnNowHP[(int)index] > 0)
					{
						if (Btl.MnJty01[(int)index] < 1)
						{
							if (Btl.MnJty02[(int)index] < 1)
							{
								if (Btl.MnJty03[(int)index] < 1)
								{
									if (Btl.MnJty04[(int)index] < 1)
									{
										if (Btl.MnJty05[(int)index] < 1)
										{
											if (Btl.MnJty06[(int)index] < 1)
											{
												if (Btl.MnJty07[(int)index] < 1)
												{
													// Lost HP is MaxHP minus NowHP, added to the group
													// total and compared with the best so far.
													short damage = (short)(Btl.MnMaxHP[(int)index] - Btl.MnNowHP[(int)index]);
													damageTotals[(int)group] = damageTotals[(int)group] + damage;
													// maxDamage starts at -1, so the first eligible slot
													// is taken even at full health, and only strictly
													// more lost HP replaces it, so ties go to the lower
													// index. With no eligible slot, OptSW 1 yields -1.
													if (maxDamage < damage)
													{
														maxDamage = damage;
														target = (int)index;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		UDB.wkArea.wkAreaInt[2] = 0;
		if (OptSW == 1)
		{
			UDB.wkArea.wkAreaInt[2] = target;
		}
		if (OptSW == 2)
		{
			// Each group not below any other overwrites the result in turn, so ties go to the
			// later group: totals 5, 12, 12, 0 give 2.
			if (damageTotals[0] >= damageTotals[1] && damageTotals[0] >= damageTotals[2] && damageTotals[0] >= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (damageTotals[1] >= damageTotals[0] && damageTotals[1] >= damageTotals[2] && damageTotals[1] >= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 1;
			}
			if (damageTotals[2] >= damageTotals[0] && damageTotals[2] >= damageTotals[1] && damageTotals[2] >= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 2;
			}
			if (damageTotals[3] >= damageTotals[0] && damageTotals[3] >= damageTotals[1] && damageTotals[3] >= damageTotals[2])
			{
				UDB.wkArea.wkAreaInt[2] = 3;
			}
			// All totals zero gives group 0.
			if (damageTotals[0] == 0 && damageTotals[1] == 0 && damageTotals[2] == 0 && damageTotals[3] == 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			// A chosen group 1–3 whose MnKz is 0 or less falls back to group 0.
			if (UDB.wkArea.wkAreaInt[2] == 1 && Btl.MnKz[1] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 2 && Btl.MnKz[2] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 3 && Btl.MnKz[3] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
		}
	}

	/// <summary>
	/// Chooses a monster for status recovery and writes it to UDB.wkArea.wkAreaInt[2]. OptSW 4–8
	/// give a monster index 0–39, OptSW 1–3 a group 0–3; when nothing qualifies the result is 0.
	/// </summary>
	private void MonsJtyKaifTai(short OptSW)
	{
		short[] counts = new short[4];
		short target = -1;
		// OptSW 4, 5, 6 or 7 take the lowest index with Jty04, Jty05, Jty06 or Jty07 set. For 7 a
		// slot whose NowHP is 0 or less also qualifies in the same pass, so the lowest index
		// meeting either test wins.
		if (OptSW >= 4 && OptSW <= 7)
		{
			for (short i = 0; i < 40; i += 1)
			{
				if (OptSW == 4 && Btl.MnJty04[(int)i] >= 1)
				{
					target = i;
					break;
				}
				if (OptSW == 5 && Btl.MnJty05[(int)i] >= 1)
				{
					target = i;
					break;
				}
				if (OptSW == 6 && Btl.MnJty06[(int)i] >= 1)
				{
					target = i;
					break;
				}
				if (OptSW == 7 && Btl.MnJty07[(int)i] >= 1)
				{
					target = i;
					break;
				}
				if (OptSW == 7 && Btl.MnNowHP[(int)i] <= 0)
				{
					target = i;
					break;
				}
			}
		}
		// OptSW 8 checks statuses in the order Jty06, Jty05, Jty04, Jty03, Jty01, Jty02 and takes
		// the lowest index of the first status any slot has: Jty05 at index 12 and Jty03 at index
		// 2 give 12.
		if (OptSW == 8)
		{
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty06[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty05[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty04[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty03[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty01[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
			if (target == -1)
			{
				for (short i = 0; i < 40; i += 1)
				{
					if (Btl.MnJty02[(int)i] >= 1)
					{
						target = i;
						break;
					}
				}
			}
		}
		// OptSW 1–3 count, per group of ten, the slots with Jty01, Jty02 or Jty03 set; only a
		// strictly higher count replaces the best, so ties go to the earlier group: counts 0, 3,
		// 3, 1 give 1. OptSW 0 or less also comes here, counts nothing and ends at 0.
		if (OptSW <= 3)
		{
			for (short group = 0; group < 4; group += 1)
			{
				for (short i = 0; i < 10; i += 1)
				{
					short index = (short)(group * 10 + i);
					if (OptSW == 1 && Btl.MnJty01[(int)index] >= 1)
					{
						counts[(int)group] += 1;
					}
					if (OptSW == 2 && Btl.MnJty02[(int)index] >= 1)
					{
						counts[(int)group] += 1;
					}
					if (OptSW == 3 && Btl.MnJty03[(int)index] >= 1)
					{
						counts[(int)group] += 1;
					}
				}
			}
			short maxCount = 0;
			if (counts[0] > maxCount)
			{
				maxCount = counts[0];
				target = 0;
			}
			if (counts[1] > maxCount)
			{
				maxCount = counts[1];
				target = 1;
			}
			if (counts[2] > maxCount)
			{
				maxCount = counts[2];
				target = 2;
			}
			if (counts[3] > maxCount)
			{
				maxCount = counts[3];
				target = 3;
			}
		}
		// -1 means nothing qualified and becomes 0, so the result is always a usable index.
		if (target == -1)
		{
			target = 0;
		}
		UDB.wkArea.wkAreaInt[2] = target;
	}

	/// <summary>
	/// Chooses a monster to strengthen, with the same eligibility and result slot as MonsKaifukuTai
	/// but preferring the least lost HP: OptSW 1 gives the eligible slot with the smallest loss, 2
	/// the group with the smallest total.
	/// </summary>
	private void MonsKyoukaTai(short OptSW)
	{
		int[] damageTotals = new int[4];
		int target = -1;
		// minDamage starts at 9999, so any eligible slot with less loss than that is taken, and
		// only a strictly smaller loss replaces it, so ties go to the lower index.
		int minDamage = 9999;
		for (short group = 0; group < 4; group += 1)
		{
			for (short i = 0; i < 10; i += 1)
			{
				short index = (short)(group * 10 + i);
				if (Btl.MnMaxHP[(int)index] > 0)
				{
					if (Btl.MnNowHP[(int)index] > 0)
					{
						if (Btl.MnJty01[(int)index] < 1)
						{
							if (Btl.MnJty02[(int)index] < 1)
							{
								if (Btl.MnJty03[(int)index] < 1)
								{
									if (Btl.MnJty04[(int)index] < 1)
									{
										if (Btl.MnJty05[(int)index] < 1)
										{
											if (Btl.MnJty06[(int)index] < 1)
											{
												if (Btl.MnJty07[(int)index] < 1)
												{
													short damage = (short)(Btl.MnMaxHP[(int)index] - Btl.MnNowHP[(int)index]);
													damageTotals[(int)group] = damageTotals[(int)group] + damage;
													if (minDamage > damage)
													{
														minDamage = damage;
														target = (int)index;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		UDB.wkArea.wkAreaInt[2] = 0;
		if (OptSW == 1)
		{
			UDB.wkArea.wkAreaInt[2] = target;
		}
		// Each group not above any other overwrites the result in turn, ties going to the later
		// group: totals 30, 4, 10, 8 give 1. The all-zero and MnKz fallbacks then apply as in
		// MonsKaifukuTai.
		if (OptSW == 2)
		{
			if (damageTotals[0] <= damageTotals[1] && damageTotals[0] <= damageTotals[2] && damageTotals[0] <= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (damageTotals[1] <= damageTotals[0] && damageTotals[1] <= damageTotals[2] && damageTotals[1] <= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 1;
			}
			if (damageTotals[2] <= damageTotals[0] && damageTotals[2] <= damageTotals[1] && damageTotals[2] <= damageTotals[3])
			{
				UDB.wkArea.wkAreaInt[2] = 2;
			}
			if (damageTotals[3] <= damageTotals[0] && damageTotals[3] <= damageTotals[1] && damageTotals[3] <= damageTotals[2])
			{
				UDB.wkArea.wkAreaInt[2] = 3;
			}
			if (damageTotals[0] == 0 && damageTotals[1] == 0 && damageTotals[2] == 0 && damageTotals[3] == 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 1 && Btl.MnKz[1] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 2 && Btl.MnKz[2] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
			if (UDB.wkArea.wkAreaInt[2] == 3 && Btl.MnKz[3] <= 0)
			{
				UDB.wkArea.wkAreaInt[2] = 0;
			}
		}
	}

	/// <summary>
	/// Makes one monster flee. Its index spNo comes from Btl.BtlSpNo at Btl.BtlSpIx when optSW is
	/// negative and is optSW itself otherwise. The message goes to UDB.wkArea.wkAreaStr[0] and the
	/// slot is marked with NowHP 0 and Jty99 1.
	/// </summary>
	private void MonsActToubou(short optSW)
	{
		string message = string.Empty;
		string monsterName = string.Empty;
		short spNo = 0;
		short group = 0;
		if (optSW <= -1)
		{
			spNo = Btl.BtlSpNo[(int)Btl.BtlSpIx];
		}
		if (optSW >= 0)
		{
			spNo = optSW;
		}
		// The tens digit of the index is the group: 11–19 give 1, 21–29 give 2, 31–39 give 3, and
		// any other value, 0–9 included, gives 0, matching the group × 10 + member layout of the
		// target pickers.
		if (spNo >= 11 && spNo <= 19)
		{
			group = 1;
		}
		if (spNo >= 21 && spNo <= 29)
		{
			group = 2;
		}
		if (spNo >= 31 && spNo <= 39)
		{
			group = 3;
		}
		short monsterId = Btl.MnID[(int)group];
		short monsterIndex = (short)Array.IndexOf<short>(UDB.UDB20Monster.ID, monsterId);
		// Name follows MnSkSW: 0 gives FName, 1 or more KName, a negative value leaves the name
		// empty.
		if (Btl.MnSkSW[(int)group] == 0)
		{
			monsterName = UDB.UDB20Monster.FName[(int)monsterIndex];
		}
		if (Btl.MnSkSW[(int)group] >= 1)
		{
			monsterName = UDB.UDB20Monster.KName[(int)monsterIndex];
		}
		// Two random phrasings. A message of 20 characters or more is rebuilt with a comma after
		// the subject particle, the same separator MonsActCall puts between its two sentences;
		// with the first phrasing a name of 12 characters or more reaches 20.
		short pick = CRan.CreRan(1, 2);
		if (pick == 1)
		{
			message = monsterName + "は逃げ出した……";
		}
		if (pick == 2)
		{
			message = monsterName + "は逃亡した……";
		}
		if (pick == 1 && message.Length >= 20)
		{
			message = monsterName + "は,逃げ出した……";
		}
		if (pick == 2 && message.Length >= 20)
		{
			message = monsterName + "は,逃亡した……";
		}
		UDB.wkArea.wkAreaStr[0] = message;
		// spNo is used directly as the index into the monster arrays.
		Btl.MnNowHP[(int)spNo] = 0;
		Btl.MnJty99[(int)spNo] = 1;
		// Only optSW exactly -1 also calls Btl.BtlMnsActCancel for the group and Btl.BtlMnsKz;
		// other negative values take the index from the battle order but skip these calls.
		if (optSW == -1)
		{
			Btl.BtlMnsActCancel(group);
			Btl.BtlMnsKz();
		}
	}

	/// <summary>
	/// The acting monster calls for help: a new monster of its type fills a free slot in its own
	/// group, or a failure message results. Either message goes to UDB.wkArea.wkAreaStr[0]; the
	/// failure message has two sentences separated by a comma.
	/// </summary>
	private void MonsActCall()
	{
		string monsterName = string.Empty;
		short spNo = Btl.BtlSpNo[(int)Btl.BtlSpIx];
		short group = 0;
		if (spNo >= 11 && spNo <= 19)
		{
			group = 1;
		}
		if (spNo >= 21 && spNo <= 29)
		{
			group = 2;
		}
		if (spNo >= 31 && spNo <= 39)
		{
			group = 3;
		}
		short monsterId = Btl.MnID[(int)group];
		short monsterIndex = (short)Array.IndexOf<short>(UDB.UDB20Monster.ID, monsterId);
		if (Btl.MnSkSW[(int)group] == 0)
		{
			monsterName = UDB.UDB20Monster.FName[(int)monsterIndex];
		}
		if (Btl.MnSkSW[(int)group] >= 1)
		{
			monsterName = UDB.UDB20Monster.KName[(int)monsterIndex];
		}
		// A group whose MnKz is 9 or more counts as full and the call fails; the four ifs amount
		// to that test on MnKz[group].
		short groupFull = 0;
		if (group == 0 && Btl.MnKz[0] >= 9)
		{
			groupFull = 1;
		}
		if (group == 1 && Btl.MnKz[1] >= 9)
		{
			groupFull = 1;
		}
		if (group == 2 && Btl.MnKz[2] >= 9)
		{
			groupFull = 1;
		}
		if (group == 3 && Btl.MnKz[3] >= 9)
		{
			groupFull = 1;
		}
		if (groupFull == 1)
		{
			UDB.wkArea.wkAreaStr[0] = monsterName + "は仲間を呼んだ。,しかし仲間は現れなかった。";
			return;
		}
		short freeSlot = -1;
		// Searches members 1–9 of the group, so member 0 is never reused. The first slot that has
		// fled (Jty99), has NowHP 0 or less, or has Jty07 set is taken: in group 2, index 21 fled
		// and 22 empty gives 21.
		for (short i = 0; i < 10; i += 1)
		{
			short index = (short)(group * 10 + i);
			if (i == 0)
			{
				continue;
			}
			if (Btl.MnJty99[(int)index] >= 1)
			{
				freeSlot = index;
				break;
			}
			if (Btl.MnNowHP[(int)index] <= 0)
			{
				freeSlot = index;
				break;
			}
			if (Btl.MnJty07[(int)index] >= 1)
			{
				freeSlot = index;
				break;
			}
		}
		if (freeSlot <= -1)
		{
			UDB.wkArea.wkAreaStr[0] = monsterName + "は仲間を呼んだ。,しかし仲間は現れなかった。";
			return;
		}
		// HP is rolled with CRan.CreRan between the type's HPMin and HPMax, MP likewise from the
		// two MP values read here, and the new monster starts with current HP and MP equal to
		// those maxima.
		short hpMax = UDB.UDB20Monster.HPMax[(int)monsterIndex];
		short hpMin = UDB.UDB20Monster.HPMin[(int)monsterIndex];
		short mpMax = UDB.UDB20Monster.MPMax[(int)monsterIndex];
		short mpMin = UDB.UDB20Monster.MPMax[(int)monsterIndex];
		Btl.MnMaxHP[(int)freeSlot] = CRan.CreRan(hpMin, hpMax);
		Btl.MnMaxMP[(int)freeSlot] = CRan.CreRan(mpMin, mpMax);
		Btl.MnNowHP[(int)freeSlot] = Btl.MnMaxHP[(int)freeSlot];
		Btl.MnNowMP[(int)freeSlot] = Btl.MnMaxMP[(int)freeSlot];
		// Action and target go to -1, and every battle change, status and Jad value of the slot is
		// reset to 0, so nothing from its previous occupant carries over; Btl.BtlMnsKz runs only
		// after the slot is fully set.
		Btl.MnActID[(int)freeSlot] = -1;
		Btl.MnTaiSW[(int)freeSlot] = -1;
		Btl.MnPowMv[(int)freeSlot] = 0;
		Btl.MnDexMv[(int)freeSlot] = 0;
		Btl.MnQuiMv[(int)freeSlot] = 0;
		Btl.MnDurMv[(int)freeSlot] = 0;
		Btl.MnVitMv[(int)freeSlot] = 0;
		Btl.MnIntMv[(int)freeSlot] = 0;
		Btl.MnMapMv[(int)freeSlot] = 0;
		Btl.MnFaiMv[(int)freeSlot] = 0;
		Btl.MnSppMv[(int)freeSlot] = 0;
		Btl.MnMenMv[(int)freeSlot] = 0;
		Btl.MnLucMv[(int)freeSlot] = 0;
		Btl.MnZ01At[(int)freeSlot] = 0;
		Btl.MnZ02At[(int)freeSlot] = 0;
		Btl.MnZ03At[(int)freeSlot] = 0;
		Btl.MnZ04At[(int)freeSlot] = 0;
		Btl.MnZ05At[(int)freeSlot] = 0;
		Btl.MnZ06At[(int)freeSlot] = 0;
		Btl.MnZ07At[(int)freeSlot] = 0;
		Btl.MnZ08At[(int)freeSlot] = 0;
		Btl.MnZ01Bre[(int)freeSlot] = 0;
		Btl.MnZ02Bre[(int)freeSlot] = 0;
		Btl.MnZ03Bre[(int)freeSlot] = 0;
		Btl.MnZ04Bre[(int)freeSlot] = 0;
		Btl.MnZ05Bre[(int)freeSlot] = 0;
		Btl.MnZ06Bre[(int)freeSlot] = 0;
		Btl.MnZ07Bre[(int)freeSlot] = 0;
		Btl.MnZ08Bre[(int)freeSlot] = 0;
		Btl.MnZ11Bre[(int)freeSlot] = 0;
		Btl.MnZ12Bre[(int)freeSlot] = 0;
		Btl.MnZ13Bre[(int)freeSlot] = 0;
		Btl.MnZ14Bre[(int)freeSlot] = 0;
		Btl.MnZ15Bre[(int)freeSlot] = 0;
		Btl.MnZ16Bre[(int)freeSlot] = 0;
		Btl.MnZ17Bre[(int)freeSlot] = 0;
		Btl.MnJty01[(int)freeSlot] = 0;
		Btl.MnJty02[(int)freeSlot] = 0;
		Btl.MnJty03[(int)freeSlot] = 0;
		Btl.MnJty04[(int)freeSlot] = 0;
		Btl.MnJty05[(int)freeSlot] = 0;
		Btl.MnJty06[(int)freeSlot] = 0;
		Btl.MnJty07[(int)freeSlot] = 0;
		Btl.MnJty99[(int)freeSlot] = 0;
		Btl.MnMeity[(int)freeSlot] = 0;
		Btl.MnKaihi[(int)freeSlot] = 0;
		Btl.MnCRate[(int)freeSlot] = 0;
		Btl.MnJad06[(int)freeSlot] = 0;
		Btl.MnJad07[(int)freeSlot] = 0;
		Btl.MnJad08[(int)freeSlot] = 0;
		Btl.MnJad09[(int)freeSlot] = 0;
		Btl.MnJad10[(int)freeSlot] = 0;
		Btl.MnJad11[(int)freeSlot] = 0;
		Btl.MnJad12[(int)freeSlot] = 0;
		Btl.MnJad13[(int)freeSlot] = 0;
		Btl.MnJad14[(int)freeSlot] = 0;
		Btl.MnJad15[(int)freeSlot] = 0;
		Btl.BtlMnsKz();
		UDB.wkArea.wkAreaStr[0] = monsterName + "は仲間を呼んだ。";
	}

	/// <summary>
	/// Pixel offsets passed to CPositionSet.GUItextPositionSetTantai. BtMoon places GtMoon; the
	/// BtPsM fields place the message lines, M3 8 pixels above M1 for the enhancement menu's
	/// two-line message.
	/// </summary>
	private Vector2 BtMoon = new Vector2(728f, 586f);

	private Vector2 BtPsM1 = new Vector2(615f, 478f);

	private Vector2 BtPsM2 = new Vector2(615f, 270f);

	private Vector2 BtPsM3 = new Vector2(615f, 486f);

	/// <summary>
	/// Party-prompt buttons in a two-by-two grid, 150 pixels between columns and 80 between rows;
	/// BtPsBt and BtPsRn below form a single row halfway between.
	/// </summary>
	private Vector2 BtPsB1 = new Vector2(535f, 400f);

	private Vector2 BtPsB2 = new Vector2(685f, 400f);

	private Vector2 BtPsB3 = new Vector2(535f, 320f);

	private Vector2 BtPsB4 = new Vector2(685f, 320f);

	private Vector2 BtPsBt = new Vector2(535f, 360f);

	private Vector2 BtPsRn = new Vector2(685f, 360f);

	/// <summary>
	/// Gtitle position on the list screen.
	/// </summary>
	private Vector2 BtTitl = new Vector2(480f, 613f);

	private Vector2 MnsNm1A = new Vector2(190f, 606f);

	private Vector2 MnsNm2A = new Vector2(190f, 583f);

	private Vector2 MnsNm3A = new Vector2(190f, 560f);

	private Vector2 MnsNm4A = new Vector2(190f, 537f);

	private Vector2 MnsNm5A = new Vector2(-99f, -99f);

	private Vector2 MnsNm1B = new Vector2(190f, 586f);

	private Vector2 MnsNm2B = new Vector2(190f, 506f);

	private Vector2 MnsNm3B = new Vector2(190f, 426f);

	private Vector2 MnsNm4B = new Vector2(190f, 346f);

	private Vector2 MnsNm5B = new Vector2(190f, 266f);

	private Vector2 MnsNm1B1 = new Vector2(190f, 581f);

	private Vector2 MnsNm2B1 = new Vector2(190f, 501f);

	private Vector2 MnsNm3B1 = new Vector2(190f, 421f);

	private Vector2 MnsNm4B1 = new Vector2(190f, 341f);

	private Vector2 MnsNm5B1 = new Vector2(190f, 266f);

	/// <summary>
	/// Command menu buttons in two columns 150 pixels apart and three rows 80 apart; BtPs07 is the
	/// centred bottom position for the fifth button of the magic school menu.
	/// </summary>
	private Vector2 BtPs01 = new Vector2(535f, 400f);

	private Vector2 BtPs02 = new Vector2(685f, 400f);

	private Vector2 BtPs03 = new Vector2(535f, 320f);

	private Vector2 BtPs04 = new Vector2(685f, 320f);

	private Vector2 BtPs05 = new Vector2(535f, 240f);

	private Vector2 BtPs06 = new Vector2(685f, 240f);

	private Vector2 BtPs07 = new Vector2(610f, 240f);

	/// <summary>
	/// Member target lines BPc01–06, 80 pixels apart, with BPc07 (go back one) 85 below the sixth.
	/// </summary>
	private Vector2 PMTai1 = new Vector2(640f, 548f);

	private Vector2 PMTai2 = new Vector2(640f, 468f);

	private Vector2 PMTai3 = new Vector2(640f, 388f);

	private Vector2 PMTai4 = new Vector2(640f, 308f);

	private Vector2 PMTai5 = new Vector2(640f, 228f);

	private Vector2 PMTai6 = new Vector2(640f, 148f);

	private Vector2 PMTai7 = new Vector2(640f, 63f);

	/// <summary>
	/// Party status label and six lines at 26-pixel steps.
	/// </summary>
	private Vector2 EzStLn = new Vector2(484f, 208f);

	private Vector2 EzSt01 = new Vector2(484f, 178f);

	private Vector2 EzSt02 = new Vector2(484f, 152f);

	private Vector2 EzSt03 = new Vector2(484f, 126f);

	private Vector2 EzSt04 = new Vector2(484f, 100f);

	private Vector2 EzSt05 = new Vector2(484f, 74f);

	private Vector2 EzSt06 = new Vector2(484f, 48f);

	/// <summary>
	/// Item screen: title, two header lines, ten item lines in two columns of five (x 200 and 490,
	/// 80 pixels apart), the two bottom entries, and strength and dexterity above the list.
	/// </summary>
	private Vector2 GItS0p = new Vector2(480f, 618f);

	private Vector2 GItS1p = new Vector2(180f, 580f);

	private Vector2 GItS2p = new Vector2(180f, 557f);

	private Vector2 GIt01p = new Vector2(200f, 452f);

	private Vector2 GIt02p = new Vector2(200f, 372f);

	private Vector2 GIt03p = new Vector2(200f, 292f);

	private Vector2 GIt04p = new Vector2(200f, 212f);

	private Vector2 GIt05p = new Vector2(200f, 132f);

	private Vector2 GIt06p = new Vector2(490f, 452f);

	private Vector2 GIt07p = new Vector2(490f, 372f);

	private Vector2 GIt08p = new Vector2(490f, 292f);

	private Vector2 GIt09p = new Vector2(490f, 212f);

	private Vector2 GIt10p = new Vector2(490f, 132f);

	private Vector2 GIt11p = new Vector2(335f, 52f);

	private Vector2 GIt12p = new Vector2(625f, 52f);

	private Vector2 GIt13p = new Vector2(200f, 525f);

	private Vector2 GIt14p = new Vector2(490f, 525f);

	/// <summary>
	/// Item action popup lines for the right side (x 610) and left side (x 350), five rows 80
	/// pixels apart.
	/// </summary>
	private Vector2 GIt20r = new Vector2(610f, 438f);

	private Vector2 GIt21r = new Vector2(610f, 358f);

	private Vector2 GIt22r = new Vector2(610f, 278f);

	private Vector2 GIt23r = new Vector2(610f, 198f);

	private Vector2 GIt24r = new Vector2(610f, 118f);

	private Vector2 GIt20l = new Vector2(350f, 438f);

	private Vector2 GIt21l = new Vector2(350f, 358f);

	private Vector2 GIt22l = new Vector2(350f, 278f);

	private Vector2 GIt23l = new Vector2(350f, 198f);

	private Vector2 GIt24l = new Vector2(350f, 118f);

	/// <summary>
	/// Formation screen: title, six rows 80 pixels apart with cells L, M, N and P at x 275, 355,
	/// 490 and 650 (N and P 4 pixels higher), then confirm and cancel.
	/// </summary>
	private Vector2 BRnk0T = new Vector2(480f, 613f);

	private Vector2 BRnk1L = new Vector2(275f, 562f);

	private Vector2 BRnk1M = new Vector2(355f, 562f);

	private Vector2 BRnk1N = new Vector2(490f, 566f);

	private Vector2 BRnk1P = new Vector2(650f, 566f);

	private Vector2 BRnk2L = new Vector2(275f, 482f);

	private Vector2 BRnk2M = new Vector2(355f, 482f);

	private Vector2 BRnk2N = new Vector2(490f, 486f);

	private Vector2 BRnk2P = new Vector2(650f, 486f);

	private Vector2 BRnk3L = new Vector2(275f, 402f);

	private Vector2 BRnk3M = new Vector2(355f, 402f);

	private Vector2 BRnk3N = new Vector2(490f, 406f);

	private Vector2 BRnk3P = new Vector2(650f, 406f);

	private Vector2 BRnk4L = new Vector2(275f, 322f);

	private Vector2 BRnk4M = new Vector2(355f, 322f);

	private Vector2 BRnk4N = new Vector2(490f, 326f);

	private Vector2 BRnk4P = new Vector2(650f, 326f);

	private Vector2 BRnk5L = new Vector2(275f, 242f);

	private Vector2 BRnk5M = new Vector2(355f, 242f);

	private Vector2 BRnk5N = new Vector2(490f, 246f);

	private Vector2 BRnk5P = new Vector2(650f, 246f);

	private Vector2 BRnk6L = new Vector2(275f, 162f);

	private Vector2 BRnk6M = new Vector2(355f, 162f);

	private Vector2 BRnk6N = new Vector2(490f, 166f);

	private Vector2 BRnk6P = new Vector2(650f, 166f);

	private Vector2 BRnk7A = new Vector2(375f, 82f);

	private Vector2 BRnk7B = new Vector2(585f, 82f);
}
