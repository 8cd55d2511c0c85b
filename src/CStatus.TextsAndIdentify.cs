/*
 * Builds the per-member text lines for a status-screen menu, runs a roll-against-difficulty check
 * on held items (one at a time or across the whole party), and positions list-screen objects and
 * buttons. PartyMembers is the shared party source: it returns a comma list of the party ID, six
 * slot PC IDs (0 when empty or filtered out), the given PC's slot, a slot marker string and the
 * PCs in the previous and next occupied slots. ObjTextUpd uses that list to fill the Gui11B–Gui16B
 * texts. SikibetuSect makes one check using SikibetuNanido's difficulty. SikibetuAutoSect repeats
 * it over every member's unchecked items and logs each result in the zSk arrays, and
 * SikibetuAutoStr formats the last logged entry. State moves through UDB.Matagi.ItemShort[0],
 * wkSjPos and UDB.wkArea.wkAreaStr, which several methods read and then clear.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
	/// <summary>
	/// Fills one text line per party member for menu mode optSW 3–7 and then calls ObjSet(16);
	/// other modes only forward optSW to Script_Assist and reset line spacing. Mode 3, 5 and 7
	/// append the member's held-item text, mode 4 appends a status or rate label for wkUItmID, and
	/// mode 6 adds state, class and HP/MP lines for magic whose TaiKBN is 1.
	/// </summary>
	private void ObjTextUpd(short optSW)
	{
		GameObject.Find("Script_Assist").SendMessage("ObjTextUpdAssist", optSW);
		// Index 0 is never read, because both loops start at 1; array[n] matches party slot n from
		// the PartyMembers list.
		string[] array = new string[]
		{
			"Gui10B",
			"Gui11B",
			"Gui12B",
			"Gui13B",
			"Gui14B",
			"Gui15B",
			"Gui16B"
		};
		// Every member line goes back to spacing 1 first, so a tighter 0.65 spacing set by an
		// earlier mode does not remain on lines that this mode leaves single-line.
		for (short num = 1; num < 7; num += 1)
		{
			GameObject.Find(array[(int)num]).GetComponent<GUIText>().lineSpacing = 1f;
		}
		if (optSW >= 3 && optSW <= 7)
		{
			// Field 0 is the party ID and fields 1–6 are slot PC IDs. Option 0 filters nobody, so
			// only empty slots read "0", and the loop stops at the first of them.
			string[] array2 = this.PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
			{
				','
			});
			for (short num2 = 1; num2 < 7; num2 += 1)
			{
				if (array2[(int)num2] == "0")
				{
					break;
				}
				short num3 = short.Parse(array2[(int)num2]);
				short num4 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num3);
				short num5 = 0;
				string text = CKansu.HaveItem2(num3, 3);
				// Pads the name with eight full-width spaces and cuts it to eight characters, so
				// columns line up: "ABC" becomes ABC plus five spaces, and a ten-character name
				// loses its last two.
				string text2 = (CDB.CDB01PC.Name[(int)num4] + "\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000").Substring(0, 8);
				if (optSW == 6)
				{
					num5 = (short)UDB.UDB05Action.TaiKBN[(int)this.wkMgcIx];
				}
				if (optSW == 3 || optSW == 5 || optSW == 7)
				{
					text2 += text;
					GameObject.Find(array[(int)num2]).GetComponent<GUIText>().lineSpacing = 0.65f;
				}
				if (optSW == 4)
				{
					short num6 = 0;
					// Adds seven status values (Jty02 and Jty04 are not included); any total of 1
					// or more shows the blocked label, and only a total of exactly 0 goes on to
					// the rate calculation.
					num6 = (short)(num6 + CDB.CDB01PC.Jty01[(int)num4] + CDB.CDB01PC.Jty03[(int)num4] + CDB.CDB01PC.Jty05[(int)num4]);
					num6 = (short)(num6 + CDB.CDB01PC.Jty06[(int)num4] + CDB.CDB01PC.Jty07[(int)num4]);
					num6 = (short)(num6 + CDB.CDB01PC.Jty08[(int)num4] + CDB.CDB01PC.Jty09[(int)num4]);
					if (num6 >= 1)
					{
						text2 += "\u3000\u3000識別不可";
					}
					if (num6 == 0)
					{
						string[] array3 = CKansu.ItemHosei(num3).Split(new char[]
						{
							','
						});
						string[] array4 = CKansu.SzkClsHosei(num3).Split(new char[]
						{
							','
						});
						short num7 = this.SikibetuNanido(this.wkUItmID);
						// Same bonus sum that SikibetuSect rolls against: field 13 of SzkClsHosei
						// plus field 5 of ItemHosei plus Int. num9 is the item's difficulty minus
						// that sum; for example, difficulty 18 and bonus 11 give 7, which RateComp
						// receives.
						short num8 = (short)(short.Parse(array4[13]) + short.Parse(array3[5]) + CDB.CDB01PC.Int[(int)num4]);
						short num9 = (short)(num7 - num8);
						if (KDB.KDBRateSW == 1)
						{
							text2 += CRan.RateComp(2, 8, num9);
						}
						if (KDB.KDBRateSW == 0)
						{
							text2 += "\u3000\u3000識別可\u3000";
						}
					}
				}
				if (optSW == 6 && (int)num5 == 1)
				{
					string text3 = CKansu.PcSzkClsStr(num3, 0);
					string text4 = CKansu.PcHPMPStr(num3, CDB.CDB50ETC.SW[3]);
					string text5 = CKansu.PcJyotaiStr(num3);
					string text6 = string.Empty;
					// Builds "magicID,PCID,ItemShort0,Kaku0,Kaku3" for Script_Assist's
					// SoseiRateDisp. A trailing ",1" is added when CtrlSW is 4 or less and ",0"
					// when it is 110 or more; values in between add nothing.
					text6 = string.Concat(new object[]
					{
						text6,
						this.wkMgcID,
						",",
						array2[(int)num2],
						",",
						UDB.Matagi.ItemShort[0],
						","
					});
					text6 = string.Concat(new object[]
					{
						text6,
						this.wkMgcKakuU[0],
						",",
						this.wkMgcKakuU[3]
					});
					if (this.CtrlSW <= 4)
					{
						text6 += ",1";
					}
					if (this.CtrlSW >= 110)
					{
						text6 += ",0";
					}
					GameObject.Find("Script_Assist").SendMessage("SoseiRateDisp", text6);
					if (this.wkMgcID <= 98 || this.wkMgcID >= 101)
					{
						text2 = string.Concat(new object[]
						{
							text2,
							"[",
							text5,
							"]",
							'\n',
							text3,
							'\n',
							text4
						});
					}
					// Magic ID 99 or 100 shows wkAreaStr[0] as the third line in place of the
					// HP/MP string.
					if (this.wkMgcID >= 99 && (int)this.wkMgcID <= 100)
					{
						text2 = string.Concat(new object[]
						{
							text2,
							"[",
							text5,
							"]",
							'\n',
							text3,
							'\n',
							UDB.wkArea.wkAreaStr[0]
						});
					}
					GameObject.Find(array[(int)num2]).GetComponent<GUIText>().lineSpacing = 0.65f;
					// Cleared after each member so that one member's wkAreaStr[0] text cannot
					// appear under the next member.
					UDB.wkArea.wkAreaStr[0] = string.Empty;
				}
				GameObject.Find(array[(int)num2]).GetComponent<GUIText>().text = text2;
			}
			// PartyMembers is called again with the mode's filter option for its side effects on
			// wkWatSW, wkTnt2ID and wkTnt2Ps. Filtered members get wkWatSW 4, and the text lines
			// above are not changed.
			if (optSW == 3)
			{
				array2 = this.PartyMembers(UDB.Matagi.ItemShort[0], 2).Split(new char[]
				{
					','
				});
			}
			if (optSW == 4)
			{
				array2 = this.PartyMembers(UDB.Matagi.ItemShort[0], 1).Split(new char[]
				{
					','
				});
			}
			if (optSW == 5)
			{
				array2 = this.PartyMembers(UDB.Matagi.ItemShort[0], 3).Split(new char[]
				{
					','
				});
			}
			if (optSW == 6)
			{
				array2 = this.PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
				{
					','
				});
			}
			this.ObjSet(16);
		}
	}

	/// <summary>
	/// Walks slots PC01–PC06 of mPcID's party and returns
	/// "party,s1,…,s6,selfSlot,marks,prev,next,". Option 1 blanks members with any listed status
	/// value, option 2 blanks other members whose HaveItem2 field 0 is 10, and option 3 blanks
	/// wkMoraID. Each slot's wkWatSW is set to 4 if it ended up 0, or to 0 otherwise.
	/// </summary>
	private string PartyMembers(short mPcID, short optSW)
	{
		short num = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, mPcID);
		short num2 = CDB.CDB01PC.SzkSW[(int)num];
		short num3 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, num2);
		short num4 = 0;
		string text = num2 + ",";
		string text2 = string.Empty;
		// wkTnt2Ps is set only if Tanto2 is found in a slot, so if it is absent the value left
		// from an earlier call remains.
		this.wkTnt2ID = CDB.CDB05Syozoku.Tanto2[(int)num3];
		for (short num5 = 0; num5 < 6; num5 += 1)
		{
			short num6 = 0;
			short num7 = 0;
			short num8 = 0;
			if (num5 == 0)
			{
				num6 = CDB.CDB05Syozoku.PC01[(int)num3];
			}
			if (num5 == 1)
			{
				num6 = CDB.CDB05Syozoku.PC02[(int)num3];
			}
			if (num5 == 2)
			{
				num6 = CDB.CDB05Syozoku.PC03[(int)num3];
			}
			if (num5 == 3)
			{
				num6 = CDB.CDB05Syozoku.PC04[(int)num3];
			}
			if (num5 == 4)
			{
				num6 = CDB.CDB05Syozoku.PC05[(int)num3];
			}
			if (num5 == 5)
			{
				num6 = CDB.CDB05Syozoku.PC06[(int)num3];
			}
			if (num6 == this.wkTnt2ID)
			{
				this.wkTnt2Ps = (short)(num5 + 1);
			}
			if (num6 == mPcID)
			{
				num4 = (short)(num5 + 1);
			}
			if (optSW == 1 && num6 > 0)
			{
				num7 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num6);
				num8 = (short)(num8 + CDB.CDB01PC.Jty01[(int)num7] + CDB.CDB01PC.Jty03[(int)num7]);
				num8 = (short)(num8 + CDB.CDB01PC.Jty05[(int)num7] + CDB.CDB01PC.Jty06[(int)num7] + CDB.CDB01PC.Jty07[(int)num7]);
				num8 = (short)(num8 + CDB.CDB01PC.Jty08[(int)num7] + CDB.CDB01PC.Jty09[(int)num7]);
				if (num8 > 0)
				{
					num6 = 0;
				}
			}
			if (optSW == 2 && num6 > 0 && num6 != mPcID)
			{
				string[] array = CKansu.HaveItem2(num6, 1).Split(new char[]
				{
					','
				});
				if (short.Parse(array[0]) == 10)
				{
					num6 = 0;
				}
			}
			if (optSW == 3 && num6 > 0 && num6 == this.wkMoraID)
			{
				num6 = 0;
			}
			text = text + num6 + ",";
			if (num6 == 0)
			{
				this.wkWatSW[(int)num5] = 4;
			}
			if (num6 != 0)
			{
				this.wkWatSW[(int)num5] = 0;
			}
			// Empty or filtered slots prepend a full-width space while others append □, or ■ for
			// mPcID, so blanks collect on the left. Slots [A, self, 0, 0, 0, 0] give four spaces
			// followed by □■.
			if (num6 == 0)
			{
				text2 = "\u3000" + text2;
			}
			else if (num6 != mPcID)
			{
				text2 += "□";
			}
			else if (num6 == mPcID)
			{
				text2 += "■";
			}
		}
		// Steps backward with wrap-around from mPcID's slot to the nearest nonzero raw slot; the
		// option filters are not applied here. With PC01–PC03 filled and self in slot 1, it checks
		// 6, 5 and 4, then stops at slot 3. If self was not found, the start of 0 wraps to 6.
		short num9 = 0;
		short num10 = num4;
		for (;;)
		{
			num10 -= 1;
			if (num10 < 1)
			{
				num10 = 6;
			}
			if (num10 == 1)
			{
				num9 = CDB.CDB05Syozoku.PC01[(int)num3];
			}
			if (num10 == 2)
			{
				num9 = CDB.CDB05Syozoku.PC02[(int)num3];
			}
			if (num10 == 3)
			{
				num9 = CDB.CDB05Syozoku.PC03[(int)num3];
			}
			if (num10 == 4)
			{
				num9 = CDB.CDB05Syozoku.PC04[(int)num3];
			}
			if (num10 == 5)
			{
				num9 = CDB.CDB05Syozoku.PC05[(int)num3];
			}
			if (num10 == 6)
			{
				num9 = CDB.CDB05Syozoku.PC06[(int)num3];
			}
			if (num9 != 0)
			{
				break;
			}
		}
		// Same wrap-around search stepping forward; with self in slot 1 it stops at slot 2, and it
		// can return mPcID itself when mPcID is the only member.
		short num11 = 0;
		short num12 = num4;
		for (;;)
		{
			num12 += 1;
			if (num12 > 6)
			{
				num12 = 1;
			}
			if (num12 == 1)
			{
				num11 = CDB.CDB05Syozoku.PC01[(int)num3];
			}
			if (num12 == 2)
			{
				num11 = CDB.CDB05Syozoku.PC02[(int)num3];
			}
			if (num12 == 3)
			{
				num11 = CDB.CDB05Syozoku.PC03[(int)num3];
			}
			if (num12 == 4)
			{
				num11 = CDB.CDB05Syozoku.PC04[(int)num3];
			}
			if (num12 == 5)
			{
				num11 = CDB.CDB05Syozoku.PC05[(int)num3];
			}
			if (num12 == 6)
			{
				num11 = CDB.CDB05Syozoku.PC06[(int)num3];
			}
			if (num11 != 0)
			{
				break;
			}
		}
		text = string.Concat(new object[]
		{
			text,
			num4,
			",",
			text2,
			",",
			num9,
			",",
			num11,
			","
		});
		return text;
	}

	/// <summary>
	/// Prepares the list screen. It shows five Script_Assist objects, picks list layout 3 or 4
	/// (optsw 2, or optsw 1 with KDBMgcDisp 0, gives 4; optsw 1 with KDBMgcDisp 1 or more gives 3;
	/// any other optsw sends no layout), builds the list from SndMsg, and then moves cursors and
	/// panels.
	/// </summary>
	private void ItiranHyouReady(short optsw, string SndMsg)
	{
		GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);
		GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)5);
		GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)6);
		GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)8);
		GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)17);
		CPositionSet.KeyImageDepth(10);
		this.ButtonSLDPosSet();
		if (optsw == 1 && KDB.KDBMgcDisp == 0)
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)4);
		}
		if (optsw == 1 && KDB.KDBMgcDisp >= 1)
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)3);
		}
		if (optsw == 2)
		{
			GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)4);
		}
		GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", SndMsg);
		// Cursor340 keeps its x and y and only moves to depth 100, so the saved position is read
		// before anything else moves.
		Vector3 vector = GameObject.Find("Cursor340").transform.position;
		// HP and MP texts are pushed to -99,-99 so they stay off the list view.
		GameObject.Find("Gui05HP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("Gui06MP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("Cursor290").transform.position = new Vector3(-150f, 152f, -110f);
		GameObject.Find("Cursor29w").transform.position = new Vector3(-145f, 130f, 100f);
		GameObject.Find("Cursor190").transform.position = new Vector3(-190f, -267f, 100f);
		GameObject.Find("Cursor340").transform.position = new Vector3(vector.x, vector.y, 100f);
		GameObject.Find("StaMgcWk").transform.position = new Vector3(0f, 0f, 100f);
		// By default the plain title panel is in front (z -101, layer 10) and the 230 panel is
		// behind (z 100, layer 0); magic sort mode 1 swaps them and adds a suffix to the title.
		GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(0f, 295f, -101f);
		GameObject.Find("StaMgcTtlWk230").transform.position = new Vector3(0f, 295f, 100f);
		GameObject.Find("StaMgcTtlWk230").layer = 0;
		GameObject.Find("StaMgcTtlWk").layer = 10;
		GameObject.Find("Gui00Title").layer = 10;
		GameObject.Find("Cursor290").layer = 9;
		GameObject.Find("Cursor190").layer = 10;
		GameObject.Find("Cursor29w").layer = 0;
		if (optsw == 1 && KDB.KDBMgcSort == 0)
		{
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, this.MgSyubetu);
			GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("StaMgcTtlWk230").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("StaMgcTtlWk").layer = 10;
			GameObject.Find("StaMgcTtlWk230").layer = 0;
		}
		if (optsw == 1 && KDB.KDBMgcSort == 1)
		{
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = CKansu.HojoMeisyo(8, this.MgSyubetu) + "(ユーザ表示順)";
			GameObject.Find("StaMgcTtlWk").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("StaMgcTtlWk230").transform.position = new Vector3(0f, 295f, -101f);
			GameObject.Find("StaMgcTtlWk").layer = 0;
			GameObject.Find("StaMgcTtlWk230").layer = 10;
		}
	}

	/// <summary>
	/// Runs the item check for every party member in slot order, with the party's Tanto2 PC doing
	/// the checks. It returns 22 if a check produced a positive result and 21 otherwise.
	/// ItemShort[0] and wkSjPos are saved first and restored at the end, because SikibetuSect uses
	/// them to find the row it flags.
	/// </summary>
	private short SikibetuAutoSect()
	{
		short num = (short)CDB.CDB02SyojiItem.ID.Length;
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		short num4 = CDB.CDB05Syozoku.Tanto2[partyIndex];
		short num5 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num4);
		short num6 = UDB.Matagi.ItemShort[0];
		short num7 = this.wkSjPos;
		short num8 = 0;
		short num9 = 0;
		short num10 = 0;
		short num11 = 21;
		// Result log for SikibetuAutoStr: one row per checked item, holding owner, item and
		// result, with zSkTbIx as the last filled index. It holds 70 rows.
		this.zSkPCID = new short[70];
		this.zSkItID = new short[70];
		this.zSkRzSW = new short[70];
		this.zSkTbIx = -1;
		CPositionSet.ManualSaveSort("2");
		for (short num12 = 0; num12 < 6; num12 += 1)
		{
			short num13 = 0;
			if (num12 == 0)
			{
				num13 = CDB.CDB05Syozoku.PC01[partyIndex];
			}
			if (num12 == 1)
			{
				num13 = CDB.CDB05Syozoku.PC02[partyIndex];
			}
			if (num12 == 2)
			{
				num13 = CDB.CDB05Syozoku.PC03[partyIndex];
			}
			if (num12 == 3)
			{
				num13 = CDB.CDB05Syozoku.PC04[partyIndex];
			}
			if (num12 == 4)
			{
				num13 = CDB.CDB05Syozoku.PC05[partyIndex];
			}
			if (num12 == 5)
			{
				num13 = CDB.CDB05Syozoku.PC06[partyIndex];
			}
			// Stops at the first empty slot, so members after a gap are not checked.
			if (num13 == 0)
			{
				break;
			}
			if (num11 == 22)
			{
				break;
			}
			for (short num14 = 0; num14 < num; num14 += 1)
			{
				// An owner ID of 0 or less marks the end of the held-item rows.
				if (CDB.CDB02SyojiItem.ID[(int)num14] <= 0)
				{
					break;
				}
				if (CDB.CDB02SyojiItem.ID[(int)num14] == num13 && CDB.CDB02SyojiItem.Siki[(int)num14] == 0)
				{
					// Points ItemShort[0] and wkSjPos at this row so that a pass inside
					// SikibetuSect flags this item.
					UDB.Matagi.ItemShort[0] = num13;
					this.wkSjPos = CDB.CDB02SyojiItem.Pos[(int)num14];
					num8 = CDB.CDB02SyojiItem.ItemID[(int)num14];
					num10 = this.SikibetuSect(num8, num4);
					this.zSkTbIx += 1;
					this.zSkPCID[(int)this.zSkTbIx] = num13;
					this.zSkItID[(int)this.zSkTbIx] = num8;
					this.zSkRzSW[(int)this.zSkTbIx] = num10;
					// A positive result is copied into Tanto2's Jty03 and ends the scan. Only this
					// inner loop breaks, so the SozaiAuto pass below still runs for this member,
					// and the num11 check stops the outer loop on the next slot.
					if (num10 >= 1)
					{
						CDB.CDB01PC.Jty03[(int)num5] = num10;
						num11 = 22;
						break;
					}
					// A result of -1 leaves Siki at 0, so a failed item stays unchecked for a
					// later run.
					if (num10 == 0)
					{
						CDB.CDB02SyojiItem.Siki[(int)num14] = 1;
					}
				}
			}
			// When SozaiAuto is 1, each of this member's flagged items with an ID of 4000–4999 is
			// inserted into CDB06 and removed from the member's held rows.
			if (KDB.SozaiAuto == 1)
			{
				for (short num15 = 0; num15 < num; num15 += 1)
				{
					if (CDB.CDB02SyojiItem.ID[(int)num15] <= 0)
					{
						break;
					}
					if (CDB.CDB02SyojiItem.ID[(int)num15] == num13 && CDB.CDB02SyojiItem.Siki[(int)num15] == 1)
					{
						num8 = CDB.CDB02SyojiItem.ItemID[(int)num15];
						num9 = CDB.CDB02SyojiItem.Pos[(int)num15];
						if (num8 >= 4000 && num8 <= 4999)
						{
							CDBSort.CDB06Insert(num8);
							CDBSort.CDB02DeleteKobetu(num13, num9);
							CPositionSet.ManualSaveSort("2,6");
							// Reads the same index again after the delete and re-sort, so the row
							// now at that position is also examined.
							num15 -= 1;
						}
					}
				}
			}
		}
		UDB.Matagi.ItemShort[0] = num6;
		this.wkSjPos = num7;
		return num11;
	}

	/// <summary>
	/// Formats the log entry at zSkTbIx: a header chosen by the result's sign, the owner's name,
	/// then the item's FName followed by KName, the failure text or the positive-result text. It
	/// needs at least one logged entry, since zSkTbIx is -1 before any item is checked.
	/// </summary>
	private string SikibetuAutoStr()
	{
		string text = string.Empty;
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		short num3 = CDB.CDB05Syozoku.Tanto2[partyIndex];
		short num4 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num3);
		short num5 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, this.zSkPCID[(int)this.zSkTbIx]);
		short num6 = -1;
		if (this.zSkRzSW[(int)this.zSkTbIx] <= 0)
		{
			text = "＊全識別をしました＊" + '\n' + '\n';
		}
		if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
		{
			text = "＊識別中に" + CDB.CDB01PC.Name[(int)num4] + "が恐怖しました＊" + '\n' + '\n';
		}
		text = text + "所持者：" + CDB.CDB01PC.Name[(int)num5] + '\n' + '\n';
		// The item ID range selects the name table (2000s, 3000s, 4000s, 5000s, 6000s). An ID
		// outside 2000–6999 adds no item line.
		if (this.zSkItID[(int)this.zSkTbIx] >= 2000 && this.zSkItID[(int)this.zSkTbIx] <= 2999)
		{
			num6 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)this.zSkItID[(int)this.zSkTbIx]);
			if (this.zSkRzSW[(int)this.zSkTbIx] == 0)
			{
				text = text + UDB.UDB06Buki.FName[(int)num6] + " → " + UDB.UDB06Buki.KName[(int)num6];
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] <= -1)
			{
				text = text + UDB.UDB06Buki.FName[(int)num6] + " → 識別失敗";
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
			{
				text = text + UDB.UDB06Buki.FName[(int)num6] + " → 恐怖しました";
			}
		}
		if (this.zSkItID[(int)this.zSkTbIx] >= 3000 && this.zSkItID[(int)this.zSkTbIx] <= 3999)
		{
			num6 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)this.zSkItID[(int)this.zSkTbIx]);
			if (this.zSkRzSW[(int)this.zSkTbIx] == 0)
			{
				text = text + UDB.UDB07Bougu.FName[(int)num6] + " → " + UDB.UDB07Bougu.KName[(int)num6];
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] <= -1)
			{
				text = text + UDB.UDB07Bougu.FName[(int)num6] + " → 識別失敗";
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
			{
				text = text + UDB.UDB07Bougu.FName[(int)num6] + " → 恐怖しました";
			}
		}
		if (this.zSkItID[(int)this.zSkTbIx] >= 4000 && this.zSkItID[(int)this.zSkTbIx] <= 4999)
		{
			num6 = (short)Array.IndexOf<int>(UDB.UDB08Sozai.ID, (int)this.zSkItID[(int)this.zSkTbIx]);
			if (this.zSkRzSW[(int)this.zSkTbIx] == 0)
			{
				text = text + UDB.UDB08Sozai.FName[(int)num6] + " → " + UDB.UDB08Sozai.KName[(int)num6];
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] <= -1)
			{
				text = text + UDB.UDB08Sozai.FName[(int)num6] + " → 識別失敗";
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
			{
				text = text + UDB.UDB08Sozai.FName[(int)num6] + " → 恐怖しました";
			}
		}
		if (this.zSkItID[(int)this.zSkTbIx] >= 5000 && this.zSkItID[(int)this.zSkTbIx] <= 5999)
		{
			num6 = (short)Array.IndexOf<int>(UDB.UDB09Jumonsyo.ID, (int)this.zSkItID[(int)this.zSkTbIx]);
			if (this.zSkRzSW[(int)this.zSkTbIx] == 0)
			{
				text = text + UDB.UDB09Jumonsyo.FName[(int)num6] + " → " + UDB.UDB09Jumonsyo.KName[(int)num6];
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] <= -1)
			{
				text = text + UDB.UDB09Jumonsyo.FName[(int)num6] + " → 識別失敗";
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
			{
				text = text + UDB.UDB09Jumonsyo.FName[(int)num6] + " → 恐怖しました";
			}
		}
		if (this.zSkItID[(int)this.zSkTbIx] >= 6000 && this.zSkItID[(int)this.zSkTbIx] <= 6999)
		{
			num6 = (short)Array.IndexOf<int>(UDB.UDB10Item.ID, (int)this.zSkItID[(int)this.zSkTbIx]);
			if (this.zSkRzSW[(int)this.zSkTbIx] == 0)
			{
				text = text + UDB.UDB10Item.FName[(int)num6] + " → " + UDB.UDB10Item.KName[(int)num6];
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] <= -1)
			{
				text = text + UDB.UDB10Item.FName[(int)num6] + " → 識別失敗";
			}
			if (this.zSkRzSW[(int)this.zSkTbIx] >= 1)
			{
				text = text + UDB.UDB10Item.FName[(int)num6] + " → 恐怖しました";
			}
		}
		return text;
	}

	/// <summary>
	/// Rolls sbPcID against item sbItmID's difficulty. It returns 0 on a pass, -1 on a plain miss,
	/// or a second roll plus 10 when the total falls more than ten below the difficulty; that last
	/// value is also written to the PC's Jty03.
	/// </summary>
	private short SikibetuSect(short sbItmID, short sbPcID)
	{
		short num = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, sbPcID);
		short num2 = this.SikibetuNanido(sbItmID);
		short num3 = (short)(num2 - 10);
		string[] array = CKansu.ItemHosei(sbPcID).Split(new char[]
		{
			','
		});
		string[] array2 = CKansu.SzkClsHosei(sbPcID).Split(new char[]
		{
			','
		});
		// Bonus = SzkClsHosei field 13 + ItemHosei field 5 + Int, the same sum that ObjTextUpd
		// mode 4 shows as a rate.
		short num4 = (short)(short.Parse(array2[13]) + short.Parse(array[5]) + CDB.CDB01PC.Int[(int)num]);
		short num5 = 0;
		short num6 = CKansu2.SkillCheckPC(sbPcID, 21, 1);
		// The value that CreDice(2, 8) leaves in CRan.RRan is added to the bonus, and skill 21
		// adds 5 more.
		CRan.CreDice(2, 8);
		num4 = (short)(num4 + CRan.RRan);
		if (num6 >= 1)
		{
			num4 += 5;
		}
		// An RRan of 2 forces the total to difficulty − 11, which is below both thresholds. An
		// RRan of 16 forces 9999, which always passes.
		if (CRan.RRan == 2)
		{
			num4 = (short)(num3 - 1);
		}
		if (CRan.RRan == 16)
		{
			num4 = 9999;
		}
		// Worked example: difficulty 20, bonus 8 and roll 7 give 15, which is a miss (-1) but not
		// below 10. Bonus 3 and roll 4 give 7, which is below 10, so the second roll replaces -1
		// unless ItemHosei field 36 is 1.
		if (num4 < num2)
		{
			num5 = -1;
		}
		if (num4 < num3 && short.Parse(array[36]) != 1)
		{
			CRan.CreDice(2, 8);
			num5 = (short)(CRan.RRan + 10);
			CDB.CDB01PC.Jty03[(int)num] = num5;
		}
		// A pass flags every held row whose owner, position and item ID match ItemShort[0],
		// wkSjPos and wkUItmID.
		if (num4 >= num2 && num5 == 0)
		{
			short num7 = UDB.Matagi.ItemShort[0];
			short num8 = (short)CDB.CDB02SyojiItem.ID.Length;
			short num9 = 0;
			while (num9 < num8)
			{
				if (num7 == CDB.CDB02SyojiItem.ID[(int)num9] && this.wkSjPos == CDB.CDB02SyojiItem.Pos[(int)num9] && this.wkUItmID == CDB.CDB02SyojiItem.ItemID[(int)num9])
				{
					CDB.CDB02SyojiItem.Siki[(int)num9] = 1;
				}
				num9 += 1;
			}
		}
		return num5;
	}

	/// <summary>
	/// Looks up the Sikibet value in the table picked by the ID range: 0–2999, 3000–3999,
	/// 4000–4999, 5000–5999 or 6000–6999. An ID outside 0–6999 returns 0.
	/// </summary>
	private short SikibetuNanido(short sbItmID)
	{
		short num = 0;
		short num2 = 0;
		if (sbItmID >= 0 && sbItmID <= 2999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)sbItmID);
			num = (short)UDB.UDB06Buki.Sikibet[(int)num2];
		}
		if (sbItmID >= 3000 && sbItmID <= 3999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)sbItmID);
			num = (short)UDB.UDB07Bougu.Sikibet[(int)num2];
		}
		if (sbItmID >= 4000 && sbItmID <= 4999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB08Sozai.ID, (int)sbItmID);
			num = (short)UDB.UDB08Sozai.Sikibet[(int)num2];
		}
		if (sbItmID >= 5000 && sbItmID <= 5999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB09Jumonsyo.ID, (int)sbItmID);
			num = (short)UDB.UDB09Jumonsyo.Sikibet[(int)num2];
		}
		if (sbItmID >= 6000 && sbItmID <= 6999)
		{
			num2 = (short)Array.IndexOf<int>(UDB.UDB10Item.ID, (int)sbItmID);
			num = (short)UDB.UDB10Item.Sikibet[(int)num2];
		}
		return num;
	}

	/// <summary>
	/// Resets the magic-selection work values, the first three wkAreaInt slots and the enter and
	/// error counters; the arrays are reallocated at their fixed sizes.
	/// </summary>
	private void MagicHensuClear()
	{
		UDB.wkArea.wkAreaInt[0] = 0;
		UDB.wkArea.wkAreaInt[1] = 0;
		UDB.wkArea.wkAreaInt[2] = 0;
		this.wkMgcSel = 0;
		this.wkMgcID = 0;
		this.wkMgcIx = 0;
		this.wkActIx = 0;
		this.wkMgcKaku = new short[4];
		this.wkMgcKakuU = new short[4];
		this.wkWarpMv = new short[3];
		this.wkMgcStr1 = string.Empty;
		this.wkMgcStr2 = string.Empty;
		this.MgHenPos1 = 0;
		this.MgHenPos2 = 0;
		this.ErrorSW = 0;
		this.EnterSW = 0;
		this.EnterCnt = 0;
	}

	/// <summary>
	/// Reads button rectangles from comma lists, four floats per button. Fields 24–39 of
	/// wkAreaStr[0] fill four buttons and fields 0–39 of wkAreaStr[1] fill ten left and right
	/// buttons. Each set is applied with GUIButtonPositionSetting.
	/// </summary>
	private void ButtonSetItiran()
	{
		string[] array = UDB.wkArea.wkAreaStr[0].Split(new char[]
		{
			','
		});
		string[] array2 = UDB.wkArea.wkAreaStr[1].Split(new char[]
		{
			','
		});
		this.BLstRt[0] = float.Parse(array[24]);
		this.BLstRt[1] = float.Parse(array[25]);
		this.BLstRt[2] = float.Parse(array[26]);
		this.BLstRt[3] = float.Parse(array[27]);
		this.BLstS1[0] = float.Parse(array[28]);
		this.BLstS1[1] = float.Parse(array[29]);
		this.BLstS1[2] = float.Parse(array[30]);
		this.BLstS1[3] = float.Parse(array[31]);
		this.BLstS2[0] = float.Parse(array[32]);
		this.BLstS2[1] = float.Parse(array[33]);
		this.BLstS2[2] = float.Parse(array[34]);
		this.BLstS2[3] = float.Parse(array[35]);
		this.BLstS3[0] = float.Parse(array[36]);
		this.BLstS3[1] = float.Parse(array[37]);
		this.BLstS3[2] = float.Parse(array[38]);
		this.BLstS3[3] = float.Parse(array[39]);
		CPositionSet.GUIButtonPositionSetting(this.BLstRt, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLstS1, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLstS2, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLstS3, 0f);
		this.BLsb1L[0] = float.Parse(array2[0]);
		this.BLsb1L[1] = float.Parse(array2[1]);
		this.BLsb1L[2] = float.Parse(array2[2]);
		this.BLsb1L[3] = float.Parse(array2[3]);
		this.BLsb1R[0] = float.Parse(array2[4]);
		this.BLsb1R[1] = float.Parse(array2[5]);
		this.BLsb1R[2] = float.Parse(array2[6]);
		this.BLsb1R[3] = float.Parse(array2[7]);
		this.BLsb2L[0] = float.Parse(array2[8]);
		this.BLsb2L[1] = float.Parse(array2[9]);
		this.BLsb2L[2] = float.Parse(array2[10]);
		this.BLsb2L[3] = float.Parse(array2[11]);
		this.BLsb2R[0] = float.Parse(array2[12]);
		this.BLsb2R[1] = float.Parse(array2[13]);
		this.BLsb2R[2] = float.Parse(array2[14]);
		this.BLsb2R[3] = float.Parse(array2[15]);
		this.BLsb3L[0] = float.Parse(array2[16]);
		this.BLsb3L[1] = float.Parse(array2[17]);
		this.BLsb3L[2] = float.Parse(array2[18]);
		this.BLsb3L[3] = float.Parse(array2[19]);
		this.BLsb3R[0] = float.Parse(array2[20]);
		this.BLsb3R[1] = float.Parse(array2[21]);
		this.BLsb3R[2] = float.Parse(array2[22]);
		this.BLsb3R[3] = float.Parse(array2[23]);
		this.BLsb4L[0] = float.Parse(array2[24]);
		this.BLsb4L[1] = float.Parse(array2[25]);
		this.BLsb4L[2] = float.Parse(array2[26]);
		this.BLsb4L[3] = float.Parse(array2[27]);
		this.BLsb4R[0] = float.Parse(array2[28]);
		this.BLsb4R[1] = float.Parse(array2[29]);
		this.BLsb4R[2] = float.Parse(array2[30]);
		this.BLsb4R[3] = float.Parse(array2[31]);
		this.BLsb5L[0] = float.Parse(array2[32]);
		this.BLsb5L[1] = float.Parse(array2[33]);
		this.BLsb5L[2] = float.Parse(array2[34]);
		this.BLsb5L[3] = float.Parse(array2[35]);
		this.BLsb5R[0] = float.Parse(array2[36]);
		this.BLsb5R[1] = float.Parse(array2[37]);
		this.BLsb5R[2] = float.Parse(array2[38]);
		this.BLsb5R[3] = float.Parse(array2[39]);
		CPositionSet.GUIButtonPositionSetting(this.BLsb1L, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb1R, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb2L, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb2R, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb3L, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb3R, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb4L, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb4R, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb5L, 0f);
		CPositionSet.GUIButtonPositionSetting(this.BLsb5R, 0f);
		// All four work strings are cleared after use, so a later reader cannot parse the same
		// layout data twice.
		UDB.wkArea.wkAreaStr[0] = string.Empty;
		UDB.wkArea.wkAreaStr[1] = string.Empty;
		UDB.wkArea.wkAreaStr[2] = string.Empty;
		UDB.wkArea.wkAreaStr[3] = string.Empty;
	}
}
