/*
 * Resolves what happens when the current party deals with a treasure chest: a trap's effect on one
 * member or on the whole party, a magic cast at the chest, and passive skills that fire there.
 * Results are written into the shared CDB character and party tables and into on-screen GUIText
 * objects. Every method finds the party by matching CDB.CDB50ETC.SW[03] against
 * CDB.CDB05Syozoku.PTID, reads the six slots PC01..PC06 at that index, and turns each character ID
 * into a CDB01PC row with Array.IndexOf. Several trap branches call TrePtTaiUpdate afterwards to
 * reorder the slots by condition, and TreZenmetuChk reports a wiped-out party. Every method
 * returns void, so magic and skill outcomes are left in UDB.wkArea slots.
 */
using UnityEngine;
using System;

public class CTreasure1 : MonoBehaviour
{
	/// <summary>
	/// Screen positions for the trap message rows WinMsg, WinMsg1 and WinMsg2. Party-wide traps
	/// move WinMsg2 from TrapPs2 (y 350) to TrapPs3 (y 380) before writing a list of names that can
	/// run to several lines.
	/// </summary>
	private Vector2 TrapPs0 = new Vector2(610f,460f);
	private Vector2 TrapPs1 = new Vector2(610f,420f);
	private Vector2 TrapPs2 = new Vector2(610f,350f);
	private Vector2 TrapPs3 = new Vector2(610f,380f);

//-----魔法<共通>-----//
	private Vector2 MgcMsg = new Vector2(480f,385f);
	/// <summary>
	/// Positions for the magic menu rows Mgc01..Mgc04, 80 apart in y. The Cursor300 positions in
	/// TreMagicDisp (y 123, 43, -37, -117) use the same 80 spacing.
	/// </summary>
	private Vector2 Mgc1Ps = new Vector2(615f,442f);
	private Vector2 Mgc2Ps = new Vector2(615f,362f);
	private Vector2 Mgc3Ps = new Vector2(615f,282f);
	private Vector2 Mgc4Ps = new Vector2(615f,202f);
//--------------------//

	private Vector2 Skl1Ps = new Vector2(610f,470f);
	/// <summary>
	/// Nine skill message rows, 25 apart in y from 470 down to 270. SklInTreasureSet places
	/// SklMsg01..SklMsg09 on them: row 1 holds the skill header and rows 2–9 get one line per
	/// member.
	/// </summary>
	private Vector2 Skl2Ps = new Vector2(610f,445f);
	private Vector2 Skl3Ps = new Vector2(610f,420f);
	private Vector2 Skl4Ps = new Vector2(610f,395f);
	private Vector2 Skl5Ps = new Vector2(610f,370f);
	private Vector2 Skl6Ps = new Vector2(610f,345f);
	private Vector2 Skl7Ps = new Vector2(610f,320f);
	private Vector2 Skl8Ps = new Vector2(610f,295f);
	private Vector2 Skl9Ps = new Vector2(610f,270f);

//-----魔法<共通>-----//
	private string MP00Msg = "　　　　 ＊ＭＰが足りません＊ 　　　　" + '\n';
	/// <summary>
	/// Result texts for MgcInTreasureMain. FailMsg's two newlines separate it from the MP summary
	/// line appended after it. MP00Msg is shown on its own.
	/// </summary>
	private string SuccMsg = "　　 ＊魔法は正しく発動しました＊ 　　";
	private string FailMsg = "　＊魔法は正しく発動しませんでした＊　" + '\n' + '\n';
//--------------------//



	//-----トラップマスター-----//
	void TreTrapMainProc(string wSndMsg)
	{
		// Input is comma separated: field 0 is the party slot (0–5) of the member who handled the
		// trap, field 1 the trap number, field 2 the trap's base power. Traps 1, 2, 3 and 7 hit
		// only that member; traps 4–6 and 8 and above go through the party loops below. A trap
		// number of 0 or below leaves FTair at 0, so only the cleared rows are shown. A missing or
		// non-numeric field throws from the index or short.Parse before any GUI or data change.
		string[] wStr0 = wSndMsg.Split(',');
		string wMsg = string.Empty;
		short FTair = 0;
		// Switch 3 holds the active party ID. tPosi is that ID's index in PTID and is used for the
		// six slot arrays and for PTName, FloorID and FloorX/FloorY.
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);
		short TrapSkl = short.Parse(wStr0[0]);
		short wPcID = 0;
		short tAryPc = -1;
		short wSeikak = 0;
		short wTrap = short.Parse(wStr0[1]);
		short wPow = short.Parse(wStr0[2]);
		float wPerHosei = 1f;

		//-----罠スキルメッセージ-----//
		GameObject.Find("WinMsg").GetComponent<GUIText>().anchor = TextAnchor.UpperCenter;
		GameObject.Find("WinMsg1").GetComponent<GUIText>().anchor = TextAnchor.UpperCenter;
		GameObject.Find("WinMsg2").GetComponent<GUIText>().anchor = TextAnchor.UpperCenter;

		// All three rows must be cleared first. Trap numbers with no branch below, such as 21,
		// reach only this point and end with blank rows and no sound.
		GameObject.Find("WinMsg").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("WinMsg1").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("WinMsg2").GetComponent<GUIText>().text = string.Empty;

		// WinMsg2 starts at TrapPs2. The party-wide branches move it to TrapPs3 before writing
		// their name list.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg"),TrapPs0);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg1"),TrapPs1);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs2);


		//-----罠スキル分別-----//
		if(wTrap == 01){FTair = 1;}
		// Group 1 is a single-target trap aimed at the slot in field 0; group 2 walks the whole
		// party. Every number from 8 up falls into group 2, including numbers that have no branch.
		if(wTrap == 02){FTair = 1;}
		if(wTrap == 03){FTair = 1;}
		if(wTrap == 04){FTair = 2;}
		if(wTrap == 05){FTair = 2;}
		if(wTrap == 06){FTair = 2;}
		if(wTrap == 07){FTair = 1;}
		if(wTrap >= 08){FTair = 2;}

		//-----主人公ID取得-----//
		if(TrapSkl == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
		// Each slot index 0–5 reads the matching PC01..PC06 array at tPosi to get the member's
		// character ID.
		if(TrapSkl == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
		if(TrapSkl == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
		if(TrapSkl == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
		if(TrapSkl == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
		if(TrapSkl == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

		//-----主人公行取得-----//
		tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);

		//-----主人公性格取得-----//
		wSeikak = CDB.CDB01PC.Seikak[tAryPc];

		//-----性格補正判定(成功率取得)-----//
		if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
		{//【熱病】
			// The personality factor depends on two ranges of switch 4. From 0 to 49, a member
			// with Seikak 1 gets 1.1; from 150 to 199, any Seikak of 2 or more gets 1.1; otherwise
			// it stays 1. The factor multiplies the stat each trap resists with before the result
			// is truncated to short, so Dur 23 becomes 25 (25.3 truncated).
			if(wSeikak == 1){wPerHosei = 1.1f;}
		}
		if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
		{//【犯罪者】
			if(wSeikak >= 2){wPerHosei = 1.1f;}
		}
		//-----性格補正判定-----//



		//-----罠の分類変換決定-----//
		if(FTair == 1)
		{

			//-----ステータス風味補正-----//
			string[] wSkillHoseiStr01 = CKansu.ItemHosei(wPcID).Split(',');
			// Both helpers return comma-separated strings read at fixed positions. In the item
			// string, field 50 adds to damage reduction, fields 3 and 4 add to status thresholds,
			// and fields 36–40 give prevention levels. Field 1 of the class string divides Dur.
			string[] wShokugyoStr01 = CKansu.SzkClsHosei(wPcID).Split(',');

			short wDur01 = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
			short wVit01 = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);
			// wPow01 is the damage reduction: Dur divided by the class divisor (integer division),
			// plus item field 50, plus Jad15. Dur 25, divisor 5, field 50 of 2 and Jad15 of 1 give
			// 8. A divisor of 0 throws DivideByZeroException.
			short wPow01 = (short)((wDur01 / short.Parse(wShokugyoStr01[1])) + short.Parse(wSkillHoseiStr01[50]) + CDB.CDB01PC.Jad15[tAryPc]);
			//-----//


		//-----01 ダメージ罠-----//
			if(wTrap == 01)
			{
				// Damage is the trap power plus the CreDice(2,10) and CreDice(1,6) rolls, minus
				// wPow01. Power 10, rolls of 11 and 3, and a reduction of 8 give 16.
				short wEnd01 = (short)(wPow + CRan.CreDice(2,10) - wPow01 + CRan.CreDice(1,6));

				// A reduction larger than power plus rolls still deals 1, so this trap never
				// leaves HP untouched and never adds HP.
				if(wEnd01 <= 0){wEnd01 = 1;}

				CDB.CDB01PC.NowHP[tAryPc] = (short)(CDB.CDB01PC.NowHP[tAryPc] - wEnd01);

				// HP is clamped at 0. Reaching 0 sets Jty07, the flag the messages below report as
				// death.
				if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.NowHP[tAryPc] = 0;}
				if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.Jty07[tAryPc] = 1;}

				wMsg = CDB.CDB01PC.Name[tAryPc] + "は" + wEnd01 + "のダメージを受けた";
	
				// A line of 20 characters or more is split after the name so it fits the window.
				// The 0.75 spacing below keeps the two lines close.
				if(wMsg.Length >= 20)
				{
					wMsg = string.Empty;
					wMsg = wMsg + CDB.CDB01PC.Name[tAryPc] + "は" + '\n';
					wMsg = wMsg + wEnd01 + "のダメージを受けた" + '\n';
				}

				// HojoMeisyo(13, trap) supplies the bracketed trap name. MgcInTreasureMain uses
				// the same category 13 to name the trap it reveals.
				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = wMsg;
				GameObject.Find("WinMsg1").GetComponent<GUIText>().lineSpacing = 0.75f;

				if(CDB.CDB01PC.Jty07[tAryPc] >= 1){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は死亡した";}
				
				// TrePtTaiUpdate runs after the HP change, so a member who died here moves behind
				// the living members.
				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");
	
				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}
		//-----//

		//-----02 猛毒罠-----//
			if(wTrap == 02)
			{
				// Poison prevention level comes from item field 37. Traps 3 and 7 use the same
				// threshold formula with fields 38 and 40.
				short wJtyYobou = short.Parse(wSkillHoseiStr01[37]);

				// The threshold is (Dur + item field 3 + Vit + item field 4), scaled by prevention
				// level, plus a CreDiceZoro(2,8) roll. Level 0 halves the sum, 2 divides by 3, 3
				// divides by 1.5, 4 doubles it. A sum of 40 at level 3 gives 26.67; a roll of 9
				// makes 35 after truncation. A level outside 0–4 leaves the threshold at 0.
				short wEnd02 = 0;
				// wRnd02 only picks one of two flavour lines for WinMsg1; it does not affect the
				// outcome.
				short wRnd02 = CRan.CreRan(1,2);
				//-----猛毒予防補正-----//
				if(wJtyYobou == 0){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/2f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 2){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/3f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 3){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/1.5f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 4){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))*2f + CRan.CreDiceZoro(2,8));}
				// Level 1 puts the threshold at 9999.
				if(wJtyYobou == 1){wEnd02 = 9999;}//無効

				// The trap adds its own CreDiceZoro(2,10) to the base power. The test is >=, so a
				// tie favours the trap.
				wPow = (short)(wPow + CRan.CreDiceZoro(2,10));
				
				// Only a success writes Jty04. A member already poisoned keeps the flag after a
				// failed roll, and the outcome line below then still reports poisoning.
				if(wPow >= wEnd02){CDB.CDB01PC.Jty04[tAryPc] = 1;}


				if(wRnd02 == 1){wMsg = CDB.CDB01PC.Name[tAryPc] + "に小さな針が飛んで来た";}
				if(wRnd02 == 2){wMsg = CDB.CDB01PC.Name[tAryPc] + "は指先に痛みを感じた";}
				
				GameObject.Find("WinMsg1").GetComponent<GUIText>().lineSpacing = 0.75f;
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = wMsg;
				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(CDB.CDB01PC.Jty04[tAryPc] >= 1){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は猛毒に蝕まれた";}
				if(CDB.CDB01PC.Jty04[tAryPc] <= 0){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は無事だった";}

				// Unlike traps 1, 3 and 7, this branch does not call TrePtTaiUpdate. Jty04 is not
				// among the flags TrePtTaiUpdate ranks, so the order could not change.
				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");
			}
		//-----//

		//-----03 麻痺罠-----//
			if(wTrap == 03)
			{
				// Paralysis prevention comes from item field 38. Success sets Jty05, which
				// TrePtTaiUpdate does rank, so the slot order is refreshed at the end of this
				// branch.
				short wJtyYobou = short.Parse(wSkillHoseiStr01[38]);

				short wEnd02 = 0;
				short wRnd02 = CRan.CreRan(1,2);
				//-----予防補正-----//
				if(wJtyYobou == 0){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/2f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 2){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/3f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 3){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/1.5f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 4){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))*2f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 1){wEnd02 = 9999;}//無効

				wPow = (short)(wPow + CRan.CreDiceZoro(2,10));
				
				if(wPow >= wEnd02){CDB.CDB01PC.Jty05[tAryPc] = 1;}


				if(wRnd02 == 1){wMsg = CDB.CDB01PC.Name[tAryPc] + "に小さな針が飛んで来た";}
				if(wRnd02 == 2){wMsg = CDB.CDB01PC.Name[tAryPc] + "は指先に痛みを感じた";}
				
				GameObject.Find("WinMsg1").GetComponent<GUIText>().lineSpacing = 0.75f;
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = wMsg;
				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(CDB.CDB01PC.Jty05[tAryPc] >= 1){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は麻痺した";}
				if(CDB.CDB01PC.Jty05[tAryPc] <= 0){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は無事だった";}

				GameObject.Find("Script_TreSE").SendMessage("SETre02Play");

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}
		//-----//


		//-----07 死神の呪い-----//
			if(wTrap == 07)
			{
				// Death curse: prevention level from item field 40. Success sets Jty07 directly
				// without touching HP, and the branch plays SETre05Play rather than SETre02Play.
				short wJtyYobou = short.Parse(wSkillHoseiStr01[40]);

				short wEnd02 = 0;
				short wRnd02 = CRan.CreRan(1,2);
				//-----予防補正-----//
				if(wJtyYobou == 0){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/2f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 2){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/3f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 3){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))/1.5f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 4){wEnd02 = (short)((wEnd02 + wDur01 + short.Parse(wSkillHoseiStr01[03]) + wVit01 + short.Parse(wSkillHoseiStr01[04]))*2f + CRan.CreDiceZoro(2,8));}
				if(wJtyYobou == 1){wEnd02 = 9999;}//無効

				wPow = (short)(wPow + CRan.CreDiceZoro(2,10));
				
				if(wPow >= wEnd02){CDB.CDB01PC.Jty07[tAryPc] = 1;}


				if(wRnd02 == 1){wMsg = CDB.CDB01PC.Name[tAryPc] + "は冷気を首に感じた";}
				if(wRnd02 == 2){wMsg = "死神の鎌が" + CDB.CDB01PC.Name[tAryPc] + "を襲う";}
				
				GameObject.Find("WinMsg1").GetComponent<GUIText>().lineSpacing = 0.75f;
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = wMsg;
				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(CDB.CDB01PC.Jty07[tAryPc] >= 1){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は死亡した";}
				if(CDB.CDB01PC.Jty07[tAryPc] <= 0){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB01PC.Name[tAryPc] + "は無事だった";}

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}
		//-----//

		}
		//-----//



		//-----罠の分類変換決定-----//
		if(FTair == 2)
		{

			//-----選択罠判別-----//
			if(wTrap >= 04 && wTrap <= 06 )
			{
				//-----トレジャーパーティメッセージ座標修正-----//
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				// Name lists that run to several lines use the tighter 0.8 spacing and the TrapPs3
				// position set just above.
				GameObject.Find("WinMsg2").GetComponent<GUIText>().lineSpacing = 0.8f;


				// wChkMsg gathers the names of affected members, joined by commas. The power roll
				// below is made once, before the loop, so every member is tested against the same
				// total: gas traps 4 and 5 add CreDiceZoro(2,10), and trap 6 adds CreDice(3,10).
				string wChkMsg = string.Empty;

				//-----ガス罠成功補正-----//
				if(wTrap <= 05){wPow = (short)(wPow + CRan.CreDiceZoro(2,10));}
				//-----爆弾罠成功補正-----//
				if(wTrap >= 06){wPow = (short)(wPow + CRan.CreDice(3,10));}

				//-----パーティ全員チェック-----//
				for(short i=0; i < 006; i++)
				{
					// Each pass reads one slot by index. An empty slot holds an ID below 1 and is
					// skipped by the next test, so gaps anywhere in PC01..PC06 are passed over.
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						//-----主人公行取得-----//
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);

						//-----主人公性格取得-----//
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//


						//-----ステータス風味補正-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');
						string[] wShokugyoStr = CKansu.SzkClsHosei(wPcID).Split(',');

						// All three values are computed for every member, whichever trap is
						// active: wPow02 is used by trap 6, wPow05 by trap 4 and wPow06 by trap 5.
						short wDur = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wVit = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);
						short wPow02 = 0;
						short wPow05 = 0;
						short wPow06 = 0;

						// wPow02 is built like the single-target wPow01: integer Dur over the
						// class divisor, plus item field 50, plus Jad15.
						wPow02 = (short)(wPow02 + (wDur / short.Parse(wShokugyoStr[1])) + short.Parse(wSkillHoseiStr[50]));
						wPow02 = (short)(wPow02 + CDB.CDB01PC.Jad15[tAryPc]);

						wPow05 = (short)(wPow05 + (wDur + wVit));
						wPow05 = (short)(wPow05 + (short.Parse(wSkillHoseiStr[03]) + short.Parse(wSkillHoseiStr[04])));

						wPow06 = (short)(wPow06 + (wDur + wVit));
						wPow06 = (short)(wPow06 + (short.Parse(wSkillHoseiStr[03]) + short.Parse(wSkillHoseiStr[04])));

						// Trap 4 resists with prevention field 37 and trap 5 with field 38. Both
						// use the scaling of the single-target traps: 0 halves, 2 divides by 3, 3
						// divides by 1.5, 4 doubles, and 1 gives 9999.
						short wJtyYobou05 = short.Parse(wSkillHoseiStr[37]);

						if(wJtyYobou05 == 0){wPow05 = (short)((wPow05)/2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 2){wPow05 = (short)((wPow05)/3f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 3){wPow05 = (short)((wPow05)/1.5f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 4){wPow05 = (short)((wPow05)*2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 1){wPow05 = 9999;}

						short wJtyYobou06 = short.Parse(wSkillHoseiStr[38]);

						if(wJtyYobou06 == 0){wPow06 = (short)((wPow06)/2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou06 == 2){wPow06 = (short)((wPow06)/3f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou06 == 3){wPow06 = (short)((wPow06)/1.5f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou06 == 4){wPow06 = (short)((wPow06)*2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou06 == 1){wPow06 = 9999;}


						//-----//



						//-----04 猛毒ガス罠-----//
						if(wTrap == 04)
						{
							// continue jumps to the next slot. Skipped members are neither
							// poisoned nor listed.
							if(CDB.CDB01PC.Jty05[tAryPc] >= 1){continue;}//既に麻痺は無視
							if(CDB.CDB01PC.Jty06[tAryPc] >= 1){continue;}//既に石化は無視
							if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
							if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
							if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

							// A comma is added only before the second and later names, so
							// splitting the list yields exactly the names.
							if(wPow >= wPow05)
							{
								CDB.CDB01PC.Jty04[tAryPc] = 1;
								if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
								wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
							}
						}
						//-----//

						//-----05 麻痺ガス罠-----//
						if(wTrap == 05)
						{
							// Unlike trap 4's list, this skip list does not include Jty05. An
							// already paralyzed member is tested again and, on success, appears in
							// the list.
							if(CDB.CDB01PC.Jty06[tAryPc] >= 1){continue;}//既に石化は無視
							if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
							if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
							if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

							if(wPow >= wPow06)
							{
								CDB.CDB01PC.Jty05[tAryPc] = 1;
								if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
								wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
							}
						}
						//-----//

						//-----06 爆裂罠-----//
						if(wTrap == 06)
						{
							// The bomb skips only members flagged Jty07, Jty08 or Jty09; paralyzed
							// or petrified members still take damage.
							if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
							if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
							if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

							// Each member takes a second CreDice(3,10) on top of the shared roll,
							// plus CreRan(1,10), minus wPow02, with a floor of 1. Power 10 with a
							// shared roll of 15, a member roll of 14, CreRan 5 and reduction 8
							// gives 25 + 14 - 8 + 5 = 36. Only members whose Jty07 ends up set are
							// listed, so survivors who lost HP go unreported.
							short wEnd = (short)(wPow + CRan.CreDice(3,10) - wPow02 + CRan.CreRan(1,10));

							if(wEnd <= 0){wEnd = 1;}

							CDB.CDB01PC.NowHP[tAryPc] = (short)(CDB.CDB01PC.NowHP[tAryPc] - wEnd);

							if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.NowHP[tAryPc] = 0;}
							if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.Jty07[tAryPc] = 1;}

							if(CDB.CDB01PC.Jty07[tAryPc] >= 1)
							{
								if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
								wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
							}

						}
						//-----//

					}
				}

				// Splitting an empty string gives one empty element. The count loop below
				// therefore counts only non-empty entries, so no names gives 0, not 1.
				string[] wArrayChk = wChkMsg.Split(',');
				string wTairMsg	= string.Empty;
				string wKekaM1 = string.Empty;

				short wChkCnt = 0;
				for(short i=0,i2=(short)wArrayChk.Length; i < i2; i++)
				{
					if(wArrayChk[i] != string.Empty){wChkCnt++;}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				// Traps 4 and 5 share the gas text and SETre04Play. Trap 6 uses the bomb text,
				// SETre03Play, and the no-deaths wording when nobody died.
				if(wTrap <= 05){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "ガスが噴出した！";}
				if(wTrap == 06){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "爆弾が破裂した！";}

				if(wTrap == 04){wKekaM1 = "は猛毒に蝕まれた";}
				if(wTrap == 05){wKekaM1 = "は麻痺した";}
				if(wTrap == 06){wKekaM1 = "は死亡した";}

				// If nobody was affected, WinMsg2 names the party. Otherwise it shows one line per
				// affected member, up to six, separated by newlines.
				if(wChkCnt == 0 && wTrap <= 05){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は無事だった";}
				if(wChkCnt == 0 && wTrap == 06){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は死者を出さなかった";}
				if(wChkCnt >= 1){wTairMsg = wTairMsg + wArrayChk[0] + wKekaM1;}
				if(wChkCnt >= 2){wTairMsg = wTairMsg + '\n' + wArrayChk[1] + wKekaM1;}
				if(wChkCnt >= 3){wTairMsg = wTairMsg + '\n' + wArrayChk[2] + wKekaM1;}
				if(wChkCnt >= 4){wTairMsg = wTairMsg + '\n' + wArrayChk[3] + wKekaM1;}
				if(wChkCnt >= 5){wTairMsg = wTairMsg + '\n' + wArrayChk[4] + wKekaM1;}
				if(wChkCnt >= 6){wTairMsg = wTairMsg + '\n' + wArrayChk[5] + wKekaM1;}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = wTairMsg;

				if(wTrap <= 05){ GameObject.Find("Script_TreSE").SendMessage("SETre04Play");}
				if(wTrap == 06){GameObject.Find("Script_TreSE").SendMessage("SETre03Play");}

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();

			}
		}
		//-----//


		//-----選択罠判別-----//
		if(FTair == 2)
		{
			// Traps 8 to 11 are class-targeted paralysis. The member's ClsCD is tested against a
			// fixed list for each trap number, and only matching members can be paralyzed.
			if(wTrap >= 8 && wTrap <= 11)
			{
				//-----トレジャーパーティメッセージ座標修正-----//
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				GameObject.Find("WinMsg2").GetComponent<GUIText>().lineSpacing = 0.8f;


				string wChkMsg = string.Empty;

				// One CreDice(4,10) roll is added to the base power for the whole party before the
				// loop.
				wPow = (short)(wPow + CRan.CreDice(4,10));

				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);	//主人公行取得

						wSeikak = CDB.CDB01PC.Seikak[tAryPc];					//主人公性格取得


						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						short wClass = CDB.CDB01PC.ClsCD[tAryPc];
						// wChkYN marks a member whose class is on the list for this trap. Others
						// are passed over without any roll.
						short wChkYN = 0;


						//ステータス風味補正//

						short wPow05 = 0;
						short wDur01 = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wVit01 = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);


						// Class lists per trap: 8 takes codes 2, 8, 9 and 10; 9 takes 3, 8 and 11;
						// 10 takes 4, 9 and 12; 11 takes 7 and 13. A code can appear under more
						// than one trap, for example 8 under traps 8 and 9.
						if(wTrap == 08){if(wClass == 02 || wClass == 08 || wClass == 09 ||  wClass == 10){wChkYN = 1;}}
						if(wTrap == 09){if(wClass == 03 || wClass == 08 ||  wClass == 11){wChkYN = 1;}}
						if(wTrap == 10){if(wClass == 04 || wClass == 09 ||  wClass == 12){wChkYN = 1;}}
						if(wTrap == 11){if(wClass == 07 || wClass == 13){wChkYN = 1;}}

						if(wChkYN == 1)
						{//符合者

							// Only the item string is read here; this branch deals no damage, so
							// the class divisor is not needed.
							string[] wJobStr = CKansu.ItemHosei(wPcID).Split(',');

							wPow05 = (short)(wPow05 + (wDur01 + wVit01));
							wPow05 = (short)(wPow05 + (short.Parse(wJobStr[3]) + short.Parse(wJobStr[4])));


							// Resistance uses field 38, the same prevention field as traps 3 and
							// 5. The threshold is rolled before the status skips below, so skipped
							// members still consume a CreDiceZoro draw.
							short wJtyYobou05 = short.Parse(wJobStr[38]);

							if(wJtyYobou05 == 0){wPow05 = (short)((wPow05)/2f + CRan.CreDiceZoro(2,8));}
							if(wJtyYobou05 == 2){wPow05 = (short)((wPow05)/3f + CRan.CreDiceZoro(2,8));}
							if(wJtyYobou05 == 3){wPow05 = (short)((wPow05)/1.5f + CRan.CreDiceZoro(2,8));}
							if(wJtyYobou05 == 4){wPow05 = (short)((wPow05)*2f + CRan.CreDiceZoro(2,8));}
							if(wJtyYobou05 == 1){wPow05 = 9999;}


							// As with trap 5, an already paralyzed member is not skipped and can
							// be listed again.
							if(CDB.CDB01PC.Jty06[tAryPc] >= 1){continue;}//既に石化は無視
							if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
							if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
							if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

							if(wPow >= wPow05)
							{
								CDB.CDB01PC.Jty05[tAryPc] = 1;
								if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
								wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
							}
						}
					}
				}

				// Every listed name gets the paralysis ending, and WinMsg1 shows the gas text for
				// all four trap numbers.
				string[] wArrayChk = wChkMsg.Split(',');
				string wTairMsg	= string.Empty;

				short wChkCnt = 0;
				for(short i=0,i2=(short)wArrayChk.Length; i < i2; i++)
				{
					if(wArrayChk[i] != string.Empty){wChkCnt++;}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "ガスが噴出した！";

				if(wChkCnt == 0){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は無事だった";}
				if(wChkCnt >= 1){wTairMsg = wTairMsg + wArrayChk[0] + "は麻痺した";}
				if(wChkCnt >= 2){wTairMsg = wTairMsg + '\n' + wArrayChk[1] + "は麻痺した";}
				if(wChkCnt >= 3){wTairMsg = wTairMsg + '\n' + wArrayChk[2] + "は麻痺した";}
				if(wChkCnt >= 4){wTairMsg = wTairMsg + '\n' + wArrayChk[3] + "は麻痺した";}
				if(wChkCnt >= 5){wTairMsg = wTairMsg + '\n' + wArrayChk[4] + "は麻痺した";}
				if(wChkCnt >= 6){wTairMsg = wTairMsg + '\n' + wArrayChk[5] + "は麻痺した";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = wTairMsg;

				GameObject.Find("Script_TreSE").SendMessage("SETre04Play");

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}



		}
		//-----罠の分類変換決定-----//

		//-----石化罠-----//
		if(FTair == 2)
		{
			// Trap 12 petrifies. It uses the same power roll as traps 8–11 but no class filter;
			// prevention comes from field 38, and success sets Jty06.
			if(wTrap == 12)
			{
				//-----トレジャーパーティメッセージ座標修正-----//
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				GameObject.Find("WinMsg2").GetComponent<GUIText>().lineSpacing = 0.8f;


				string wChkMsg = string.Empty;

				wPow = (short)(wPow + CRan.CreDice(4,10));

				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);

						wSeikak = CDB.CDB01PC.Seikak[tAryPc];
						//--------------------//




						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');


						short wDur = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wVit = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);
						short wPow05 = 0;

						wPow05 = (short)(wPow05 + (wDur + wVit));
						wPow05 = (short)(wPow05 + (short.Parse(wSkillHoseiStr[3]) + short.Parse(wSkillHoseiStr[4])));

						// Field 38 is shared with the paralysis traps, so a member's paralysis
						// prevention level also guards against petrification.
						short wJtyYobou05 = short.Parse(wSkillHoseiStr[38]);

						if(wJtyYobou05 == 0){wPow05 = (short)((wPow05)/2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 2){wPow05 = (short)((wPow05)/3f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 3){wPow05 = (short)((wPow05)/1.5f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 4){wPow05 = (short)((wPow05)*2f + CRan.CreDiceZoro(2,8));}
						if(wJtyYobou05 == 1){wPow05 = 9999;}


						//ＣＨＥＣＫ//
						if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
						// Only members flagged Jty07, Jty08 or Jty09 are skipped. A member already
						// petrified is retested and may be listed again.
						if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
						if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

						if(wPow >= wPow05)
						{
							CDB.CDB01PC.Jty06[tAryPc] = 1;
							if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
							wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
						}
					}
				}

				string[] wArrayChk = wChkMsg.Split(',');
				// wRndWindow picks one of two flavour lines for WinMsg1. WinMsg2 still carries the
				// real outcome.
				short wRndWindow = CRan.CreRan(1,2);
				string wTairMsg	= string.Empty;

				short wChkCnt = 0;
				for(short i=0,i2=(short)wArrayChk.Length; i < i2; i++)
				{
					if(wArrayChk[i] != string.Empty){wChkCnt++;}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(wRndWindow == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "箱の中の何かが光った！";}
				if(wRndWindow == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "身が凍るような視線を感じた！";}

				if(wChkCnt == 0){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は無事だった";}
				if(wChkCnt >= 1){wTairMsg = wTairMsg + wArrayChk[0] + "は石化した";}
				if(wChkCnt >= 2){wTairMsg = wTairMsg + '\n' + wArrayChk[1] + "は石化した";}
				if(wChkCnt >= 3){wTairMsg = wTairMsg + '\n' + wArrayChk[2] + "は石化した";}
				if(wChkCnt >= 4){wTairMsg = wTairMsg + '\n' + wArrayChk[3] + "は石化した";}
				if(wChkCnt >= 5){wTairMsg = wTairMsg + '\n' + wArrayChk[4] + "は石化した";}
				if(wChkCnt >= 6){wTairMsg = wTairMsg + '\n' + wArrayChk[5] + "は石化した";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = wTairMsg;

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}
		}
		//-----//



		//-----ＭＰ吸収法陣-----//
		if(FTair == 2)
		{
			// Trap 13 drains MP from every filled slot with no status skip, so dead or petrified
			// members lose MP too. No name list is built, and TrePtTaiUpdate is not called.
			if(wTrap == 13)
			{


				// This CreDice(5,10) roll is shared by all members.
				wPow = (short)(wPow + CRan.CreDice(5,10));


				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);	//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];					//主人公性格取得

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						//-----スキル予防判定-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');

						// Resistance is Men scaled by the personality factor, plus item field 9.
						// The variable names are reused from other branches but hold different
						// stats here.
						short wDur2 = (short)(CDB.CDB01PC.Men[tAryPc] * wPerHosei);
						short wVit2 = (short)(wDur2 + short.Parse(wSkillHoseiStr[9]));
						// The loss is power minus a third of the resistance (integer division),
						// floored at 0, then increased by CreRan(1,6). Even a full resist still
						// loses the CreRan amount. Power 40 with Men 30 and field 9 of 6: 40 - 12
						// = 28, plus a roll of 4, gives 32.
						short wEnd = (short)(wPow - (wVit2/3));

						if(wEnd <= 0){wEnd = 0;}

						wEnd = (short)(wEnd + CRan.CreRan(1,6));



						CDB.CDB01PC.NowMP[tAryPc] = (short)(CDB.CDB01PC.NowMP[tAryPc] - wEnd);

						// MP is clamped at 0. The message below reports a drain for the whole
						// party whatever the amounts.
						if(CDB.CDB01PC.NowMP[tAryPc] <= 0){CDB.CDB01PC.NowMP[tAryPc] = 0;}

					}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				short wRndWindow = CRan.CreRan(1,2);

				if(wRndWindow == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "箱の中に生気が吸い込まれる？";}
				if(wRndWindow == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "張り詰めた空気が緩んだ気がする？";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "はＭＰを吸われた";

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
		}
		//-----//










		//-----若さ吸収法陣-----//
		if(FTair == 2)
		{
			// Trap 14 raises Age for every filled slot, again without status skips or
			// TrePtTaiUpdate.
			if(wTrap == 14)
			{

				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);	//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];					//主人公性格取得

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						//-----スキル予防判定-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');

						// Resistance is Luc scaled by the personality factor, plus item field 10.
						short wLuc = (short)(CDB.CDB01PC.Luc[tAryPc] * wPerHosei);
						short wLuc2 = (short)(wLuc + short.Parse(wSkillHoseiStr[10]));
						short wEnd = 0;

						// The two level tests together cover every level, so the base is Lv capped
						// at 200. At level 50, with a CreDice(2,6) roll of 7 and resistance 30, 57
						// - 30 = 27; CreRan(1,2) then adds 1 or 2.
						if(CDB.CDB01PC.Lv[tAryPc] >= 200)
						{
							wEnd = (short)((200+ CRan.CreDice(2,6)) - wLuc2);
						}
						if(CDB.CDB01PC.Lv[tAryPc] <= 199)
						{
							wEnd = (short)((CDB.CDB01PC.Lv[tAryPc] + CRan.CreDice(2,6)) - wLuc2);
						}

						if(wEnd <= 0){wEnd = 0;}

						wEnd = (short)(wEnd + CRan.CreRan(1,2));



						CDB.CDB01PC.Age[tAryPc] = (short)(CDB.CDB01PC.Age[tAryPc] + wEnd);

						// Age is capped at 9999.
						if(CDB.CDB01PC.Age[tAryPc] >= 9999){CDB.CDB01PC.Age[tAryPc] = 9999;}

					}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				short wRndWindow = CRan.CreRan(1,2);

				if(wRndWindow == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "急激に時間が過ぎた気がする？";}
				if(wRndWindow == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "身体が重く感じる？";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "は若さを吸われた";

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
		}
		//-----//





		//-----選択罠判別-----//
		if(FTair == 2)
		{
			//-----15 恐怖罠-----//
			if(wTrap == 15)
			{
				//トレジャーパーティメッセージ座標修正-//
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				GameObject.Find("WinMsg2").GetComponent<GUIText>().lineSpacing = 0.8f;
				//-//

				string wChkMsg = string.Empty;

				// Trap 15 sets fear (Jty03) using one CreDice(4,10) roll shared by all members.
				wPow = (short)(wPow + CRan.CreDice(4,10));

				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);	//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];					//主人公性格取得

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						//-----スキル予防判定-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');


						short wPow05 = 0;
						short wDur01 = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wVit01 = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);

						wPow05 = (short)(wPow05 + (wDur01 + wVit01));
						wPow05 = (short)(wPow05 + (short.Parse(wSkillHoseiStr[3]) + short.Parse(wSkillHoseiStr[4])));

						// Fear prevention comes from item field 36. The threshold's extra roll is
						// CreDice(2,8), not the CreDiceZoro(2,8) used by the other status traps.
						short wJtyYobou05 = short.Parse(wSkillHoseiStr[36]);

						if(wJtyYobou05 == 0){wPow05 = (short)((wPow05)/2f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 2){wPow05 = (short)((wPow05)/3f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 3){wPow05 = (short)((wPow05)/1.5f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 4){wPow05 = (short)((wPow05)*2f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 1){wPow05 = 9999;}


						//ＣＨＥＣＫ//
						if(CDB.CDB01PC.Jty05[tAryPc] >= 1){continue;}//既に麻痺は無視
						// Existing fear is not checked, so a frightened member can be tested and
						// listed again.
						if(CDB.CDB01PC.Jty06[tAryPc] >= 1){continue;}//既に石化は無視
						if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
						if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
						if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

						if(wPow >= wPow05)
						{
							// Jty03 is outside the flags TrePtTaiUpdate ranks, and this branch
							// does not call it.
							CDB.CDB01PC.Jty03[tAryPc] = 1;
							if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
							wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
						}
					}
				}

				string[] wArrayChk = wChkMsg.Split(',');
				string wTairMsg	= string.Empty;
				short wRndWindow = CRan.CreRan(1,2);


				short wChkCnt = 0;
				for(short i=0,i2=(short)wArrayChk.Length; i < i2; i++)
				{
					if(wArrayChk[i] != string.Empty){wChkCnt++;}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(wRndWindow == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "心の中に広がる大きな不安！";}
				if(wRndWindow == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "箱の中から無限の闇が迫る！";}


				if(wChkCnt == 0){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は無事だった";}
				if(wChkCnt >= 1){wTairMsg = wTairMsg + wArrayChk[0] + "は恐怖した";}
				if(wChkCnt >= 2){wTairMsg = wTairMsg + '\n' + wArrayChk[1] + "は恐怖した";}
				if(wChkCnt >= 3){wTairMsg = wTairMsg + '\n' + wArrayChk[2] + "は恐怖した";}
				if(wChkCnt >= 4){wTairMsg = wTairMsg + '\n' + wArrayChk[3] + "は恐怖した";}
				if(wChkCnt >= 5){wTairMsg = wTairMsg + '\n' + wArrayChk[4] + "は恐怖した";}
				if(wChkCnt >= 6){wTairMsg = wTairMsg + '\n' + wArrayChk[5] + "は恐怖した";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = wTairMsg;

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
		}
		//-----//


		//-----選択罠判別-----//
		if(FTair == 2)
		{
			// Trap 16 resists with field 40, the death-curse prevention level. On success it drops
			// HP instead of setting a status.
			if(wTrap == 16)
			{
				short wChkCnt = 0;

				wPow = (short)(wPow + CRan.CreDice(4,10));


				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);	//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];					//主人公性格取得

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						//-----スキル予防判定-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');

						short wDur01 = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wVit01 = (short)(CDB.CDB01PC.Vit[tAryPc] * wPerHosei);
						short wPow05 = 0;

						wPow05 = (short)(wPow05 + (wDur01 + wVit01));
						wPow05 = (short)(wPow05 + (short.Parse(wSkillHoseiStr[3]) + short.Parse(wSkillHoseiStr[4])));

						short wJtyYobou05 = short.Parse(wSkillHoseiStr[40]);

						if(wJtyYobou05 == 0){wPow05 = (short)((wPow05)/2f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 2){wPow05 = (short)((wPow05)/3f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 3){wPow05 = (short)((wPow05)/1.5f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 4){wPow05 = (short)((wPow05)*2f + CRan.CreDice(2,8));}
						if(wJtyYobou05 == 1){wPow05 = 9999;}



						//-----ＣＨＥＣＫ-----//
						if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
						if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
						if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

						// A member who fails gets HP set to CreRan(1, min(HP, 9)): HP 57 gives
						// CreRan(1,9) and HP 4 gives CreRan(1,4). Only a count is kept, so the
						// message names the party rather than members.
						if(wPow >= wPow05)
						{
							short wHP00 = CDB.CDB01PC.NowHP[tAryPc];
							if(wHP00 >= 9) {wHP00 = 9;}
							CDB.CDB01PC.NowHP[tAryPc] = CRan.CreRan(1,wHP00);
							wChkCnt++;
						}

					}
				}


				short wRndWindow = CRan.CreRan(1,2);

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(wRndWindow == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "幾千の亡霊たちが冒険者の周囲を踊る！";}
				if(wRndWindow == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "青白い無数の手が生命力を奪う！";}

				// A single affected member is enough to switch WinMsg2 to the near-death wording
				// for the whole party.
				if(wChkCnt <= 0){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "は無事だった";}
				if(wChkCnt >= 1){GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "は瀕死に陥った";}

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
		}
		//-----//





		//-----テレポート罠-----//
		if(FTair == 2)
		{
			// Trap 17 moves the party to another cell on its current floor without touching any
			// member.
			if(wTrap == 17)
			{

				// Both cells are drawn independently from CreRan(-3, 22). On floors 6, 18 and 26
				// the draw is replaced by cell 22, 22.
				short wDojyoX = CRan.CreRan(-3,022);
				short wDojyoY = CRan.CreRan(-3,022);
				short wStat08 = CRan.CreRan(1,2);

				if(CDB.CDB05Syozoku.FloorID[tPosi] == 6 ){wDojyoX = 22; wDojyoY = 22;}
				if(CDB.CDB05Syozoku.FloorID[tPosi] == 18){wDojyoX = 22; wDojyoY = 22;}
				if(CDB.CDB05Syozoku.FloorID[tPosi] == 26){wDojyoX = 22; wDojyoY = 22;}


				// Doubling and adding 1 turns each cell number into an odd coordinate: cell 22
				// becomes 45, cell 0 becomes 1, and -3 becomes -5.
				wDojyoX = (short)((wDojyoX * 2) + 1);
				wDojyoY = (short)((wDojyoY * 2) + 1);

				CDB.CDB05Syozoku.FloorX[tPosi] = wDojyoX;
				CDB.CDB05Syozoku.FloorY[tPosi] = wDojyoY;
				// Switch 98 is set to 1 together with the new FloorX/FloorY; nothing else in this
				// method reads it.
				CDB.CDB50ETC.SW[98] = 1;


				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(wStat08 == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "時空が歪んだ気がする！？";}
				if(wStat08 == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "投げ出されるような感覚！？";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "はテレポートした";

				GameObject.Find("Script_TreSE").SendMessage("SETre06Play");
			}
		}
		//-----//



		//-----所持金喪失罠-----//
		if(FTair == 2)
		{
			// Trap 18 takes gold from every filled slot, with no status skip.
			if(wTrap == 18)
			{

				//-----選択罠判別-----//
				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						//-----変数セット系-----//
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);		//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];						//主人公性格取得

						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');

						short wLuc = (short)(CDB.CDB01PC.Luc[tAryPc] * wPerHosei);
						short wLuc2 = (short)(wLuc + short.Parse(wSkillHoseiStr[10]));
						// The multiple is CreRan(1,10) minus resistance/50 (integer division),
						// raised to at least 1. Luck therefore matters only in steps of 50:
						// resistance 120 takes 2 off the roll.
						short wEnd = (short)(CRan.CreRan(1,10) - wLuc2/50);


						if(wEnd <= 0){wEnd = 1;}

						// Gold is taken in tenths: GP/10 (integer division) times the multiple. GP
						// 1234 with multiple 3 loses 123 × 3 = 369, leaving 865. A purse under 10
						// loses nothing, because GP/10 is 0.
						int wSyokShn = (CDB.CDB01PC.GP[tAryPc] / 10) * wEnd;

						CDB.CDB01PC.GP[tAryPc] = CDB.CDB01PC.GP[tAryPc] - wSyokShn;

					}
				}

				short wRnd = CRan.CreRan(1,2);

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";

				if(wRnd == 1){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "宝箱が冒険者の所持金を貪る！";}
				if(wRnd == 2){GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "素早い何かが冒険者の財布を奪った！";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = CDB.CDB05Syozoku.PTName[tPosi] + "は所持金を失った";

				GameObject.Find("Script_TreSE").SendMessage("SETre05Play");
			}
		}
		//-----//


		//-----爆弾罠-----//
		if(FTair == 2)
		{
			// Trap 19 has no shared power roll. Damage is five times the base power, plus
			// CreDice(2,10), minus the same kind of reduction as trap 1.
			if(wTrap == 19)
			{

				//-----トレジャーパーティメッセージ座標修正-----//
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("WinMsg2"),TrapPs3);
				GameObject.Find("WinMsg2").GetComponent<GUIText>().lineSpacing = 0.8f;


				string wChkMsg = string.Empty;


				//-----選択罠判別-----//

				for(short i=0; i < 006; i++)
				{
					if(i == 00){wPcID = CDB.CDB05Syozoku.PC01[tPosi];}
					if(i == 01){wPcID = CDB.CDB05Syozoku.PC02[tPosi];}
					if(i == 02){wPcID = CDB.CDB05Syozoku.PC03[tPosi];}
					if(i == 03){wPcID = CDB.CDB05Syozoku.PC04[tPosi];}
					if(i == 04){wPcID = CDB.CDB05Syozoku.PC05[tPosi];}
					if(i == 05){wPcID = CDB.CDB05Syozoku.PC06[tPosi];}

					if(wPcID >= 1)
					{
						tAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPcID);		//主人公行取得
						wSeikak = CDB.CDB01PC.Seikak[tAryPc];						//主人公性格取得


						//-----性格補正判定(成功率取得)-----//
						wPerHosei = 1f;
 
						if(CDB.CDB50ETC.SW[04] >= 0 && CDB.CDB50ETC.SW[04] < 50 )
						{//【熱病】
							if(wSeikak == 1){wPerHosei = 1.1f;}
						}
						if(CDB.CDB50ETC.SW[04] >= 150 && CDB.CDB50ETC.SW[04] < 200 )
						{//【犯罪者】
							if(wSeikak >= 2){wPerHosei = 1.1f;}
						}
						//-----性格補正判定-----//



						//-----ステータス風味補正-----//
						string[] wSkillHoseiStr = CKansu.ItemHosei(wPcID).Split(',');
						string[] wShokugyoStr = CKansu.SzkClsHosei(wPcID).Split(',');

						short wDur = (short)(CDB.CDB01PC.Dur[tAryPc] * wPerHosei);
						short wPow01 = (short)((wDur / short.Parse(wShokugyoStr[1])) + short.Parse(wSkillHoseiStr[50]));
						wPow01 = (short)(wPow01 + CDB.CDB01PC.Jad15[tAryPc]);

						// The status skips come after the reduction is computed, so the item and
						// class strings are still read for skipped members.
						if(CDB.CDB01PC.Jty07[tAryPc] >= 1){continue;}//既に死亡は無視
						if(CDB.CDB01PC.Jty08[tAryPc] >= 1){continue;}//未覚醒は無視
						if(CDB.CDB01PC.Jty09[tAryPc] >= 1){continue;}//消滅は無視

						// Base power 6, a roll of 11 and reduction 9 give 30 + 11 - 9 = 32. The
						// floor of 1 keeps a large reduction from leaving HP unchanged or raising
						// it.
						short wEnd = (short)((wPow*5) + CRan.CreDice(2,10) - wPow01);

						if(wEnd <= 0){wEnd = 1;}

						CDB.CDB01PC.NowHP[tAryPc] = (short)(CDB.CDB01PC.NowHP[tAryPc] - wEnd);


						if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.NowHP[tAryPc] = 0;}
						if(CDB.CDB01PC.NowHP[tAryPc] <= 0){CDB.CDB01PC.Jty07[tAryPc] = 1;}

						if(CDB.CDB01PC.Jty07[tAryPc] >= 1)
						{
							if(wChkMsg != string.Empty){wChkMsg = wChkMsg + ",";}
							wChkMsg = wChkMsg + CDB.CDB01PC.Name[tAryPc];
						}
					}
				}

				string wTairMsg	= string.Empty;

				string[] wArrayChk = wChkMsg.Split(',');

				short wChkCnt02 = 0;
				for(short i=0,i2=(short)wArrayChk.Length; i < i2; i++)
				{
					if(wArrayChk[i] != string.Empty){wChkCnt02++;}
				}

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "激しい閃光と爆音に巻き込まれた！";


				if(wChkCnt02 == 0){wTairMsg = CDB.CDB05Syozoku.PTName[tPosi] + "は死者を出さなかった";}
				if(wChkCnt02 >= 1){wTairMsg = wTairMsg + wArrayChk[0] + "は死亡した";}
				if(wChkCnt02 >= 2){wTairMsg = wTairMsg + '\n' + wArrayChk[1] + "は死亡した";}
				if(wChkCnt02 >= 3){wTairMsg = wTairMsg + '\n' + wArrayChk[2] + "は死亡した";}
				if(wChkCnt02 >= 4){wTairMsg = wTairMsg + '\n' + wArrayChk[3] + "は死亡した";}
				if(wChkCnt02 >= 5){wTairMsg = wTairMsg + '\n' + wArrayChk[4] + "は死亡した";}
				if(wChkCnt02 >= 6){wTairMsg = wTairMsg + '\n' + wArrayChk[5] + "は死亡した";}

				GameObject.Find("WinMsg2").GetComponent<GUIText>().text = wTairMsg;

				GameObject.Find("Script_TreSE").SendMessage("SETre03Play");

				//-----トレジャーパーティ立ち絵更新-----//
				TrePtTaiUpdate();
			}
		}
		//-----//


		//-----警報ベル-----//
		if(FTair == 2)
		{
			if(wTrap == 20)
			{

				// Besides this write to switch 8, the alarm only shows its text and plays
				// SETre07Play.
				CDB.CDB50ETC.SW[08] = -99;//ＩＤ特定解除ダミー

				GameObject.Find("WinMsg").GetComponent<GUIText>().text = "【" + CKansu.HojoMeisyo(13,wTrap) + "】";
				GameObject.Find("WinMsg1").GetComponent<GUIText>().text = "警報が鳴り響く！";

				GameObject.Find("Script_TreSE").SendMessage("SETre07Play");
			}
		}
	}

	/// <summary>
	/// Reorders the active party's slots so members in worse condition move towards the back.
	/// Severity is the highest set flag among Jty05..Jty09, rated 5 to 9 because later tests
	/// overwrite earlier ones; members with none of these flags rate -1. The while loop repeats
	/// passes until one makes no swap. Example: dead, healthy, paralyzed becomes healthy, dead,
	/// paralyzed and then healthy, paralyzed, dead in the same pass; the next pass swaps nothing.
	/// </summary>
	void TrePtTaiUpdate()
	{
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);
		short wPtNum = 0;

		// wPtNum counts filled slots anywhere in the six. The loops below visit only indexes 0 to
		// wPtNum-1, so they depend on the filled slots being at the front.
		if(CDB.CDB05Syozoku.PC01[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC02[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC03[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC04[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC05[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC06[tPPTPosi] >= 1) {wPtNum++;}

		while(true)
		{
			// wReplaceJad records whether this pass swapped anything. Each swap moves a strictly
			// more severe member later, so the number of out-of-order pairs falls and the passes
			// end.
			short wReplaceJad = 0;

			for(short i = 0; i < wPtNum; i++)
			{
				short wPCID01 = -1;
				short tAryPC01 = -1;
				short wJAD01 = -1;

				if(i == 0){wPCID01 = CDB.CDB05Syozoku.PC01[tPPTPosi];}
				if(i == 1){wPCID01 = CDB.CDB05Syozoku.PC02[tPPTPosi];}
				if(i == 2){wPCID01 = CDB.CDB05Syozoku.PC03[tPPTPosi];}
				if(i == 3){wPCID01 = CDB.CDB05Syozoku.PC04[tPPTPosi];}
				if(i == 4){wPCID01 = CDB.CDB05Syozoku.PC05[tPPTPosi];}
				if(i == 5){wPCID01 = CDB.CDB05Syozoku.PC06[tPPTPosi];}

				if(wPCID01 > 0)
				{
					tAryPC01 = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID01);		//配列番号取得
					if(CDB.CDB01PC.Jty05[tAryPC01] >= 1){wJAD01 = 5;}
					if(CDB.CDB01PC.Jty06[tAryPC01] >= 1){wJAD01 = 6;}
					if(CDB.CDB01PC.Jty07[tAryPC01] >= 1){wJAD01 = 7;}
					if(CDB.CDB01PC.Jty08[tAryPC01] >= 1){wJAD01 = 8;}
					if(CDB.CDB01PC.Jty09[tAryPC01] >= 1){wJAD01 = 9;}
				}


				// Only an empty slot or a member rated -1 reaches this skip. Such members never
				// start a swap and move forward only when an earlier afflicted member swaps with
				// them.
				if(wJAD01 <= 4){continue;}//条件にあった場合のみ判別

				for(short i2 = (short)(i + 1); i2 < wPtNum; i2++)
				{
					short wPCID02 = -1;
					short tAryPC02 = -1;
					short wJAD02 = -1;

					if(i2 == 0){wPCID02 = CDB.CDB05Syozoku.PC01[tPPTPosi];}
					if(i2 == 1){wPCID02 = CDB.CDB05Syozoku.PC02[tPPTPosi];}
					if(i2 == 2){wPCID02 = CDB.CDB05Syozoku.PC03[tPPTPosi];}
					if(i2 == 3){wPCID02 = CDB.CDB05Syozoku.PC04[tPPTPosi];}
					if(i2 == 4){wPCID02 = CDB.CDB05Syozoku.PC05[tPPTPosi];}
					if(i2 == 5){wPCID02 = CDB.CDB05Syozoku.PC06[tPPTPosi];}

					if(wPCID02 <= 0){continue;}

					tAryPC02 = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID02);		//配列番号取得
					if(CDB.CDB01PC.Jty05[tAryPC02] >= 1){wJAD02 = 5;}
					if(CDB.CDB01PC.Jty06[tAryPC02] >= 1){wJAD02 = 6;}
					if(CDB.CDB01PC.Jty07[tAryPC02] >= 1){wJAD02 = 7;}
					if(CDB.CDB01PC.Jty08[tAryPC02] >= 1){wJAD02 = 8;}
					if(CDB.CDB01PC.Jty09[tAryPC02] >= 1){wJAD02 = 9;}

					// A member whose ID appears in both slots is not swapped with itself.
					if(wPCID01 == wPCID02){continue;}//同一人物は無視

					// Equal severities are left in place, so members with the same condition keep
					// their relative order.
					if(wJAD01 <= wJAD02){continue;}//下の人のほうが酷い状態だった場合無視

					// For each slot array, the first test writes the later member's ID when the
					// array is slot i, and the second writes the earlier member's ID when it is
					// slot i2. Only the arrays for i and i2 change.
					if(i == 0){CDB.CDB05Syozoku.PC01[tPPTPosi] = wPCID02;}
					if(i2 == 0){CDB.CDB05Syozoku.PC01[tPPTPosi] = wPCID01;}

					if(i == 1){CDB.CDB05Syozoku.PC02[tPPTPosi] = wPCID02;}
					if(i2 == 1){CDB.CDB05Syozoku.PC02[tPPTPosi] = wPCID01;}

					if(i == 2){CDB.CDB05Syozoku.PC03[tPPTPosi] = wPCID02;}
					if(i2 == 2){CDB.CDB05Syozoku.PC03[tPPTPosi] = wPCID01;}

					if(i == 3){CDB.CDB05Syozoku.PC04[tPPTPosi] = wPCID02;}
					if(i2 == 3){CDB.CDB05Syozoku.PC04[tPPTPosi] = wPCID01;}

					if(i == 4){CDB.CDB05Syozoku.PC05[tPPTPosi] = wPCID02;}
					if(i2 == 4){CDB.CDB05Syozoku.PC05[tPPTPosi] = wPCID01;}

					if(i == 5){CDB.CDB05Syozoku.PC06[tPPTPosi] = wPCID02;}
					if(i2 == 5){CDB.CDB05Syozoku.PC06[tPPTPosi] = wPCID01;}

					wReplaceJad = 1;

					// After one swap the inner search stops. The outer loop then continues with
					// the next index, using the slots as they now stand.
					break;
				}
			}

			if(wReplaceJad == 0){break;}

		}
	}

	/// <summary>
	/// Writes 1 to UDB.wkArea.wkAreaInt[01] when every filled slot is down (HP 0 or less, or any of
	/// Jty05..Jty09 set), and 0 when at least one member is not. An empty party counts as wiped
	/// out, because 0 &lt;= 0.
	/// </summary>
	void TreZenmetuChk()
	{
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);
		short wPtNum = 0;
		short wDeadChk = 0;

		if(CDB.CDB05Syozoku.PC01[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC02[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC03[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC04[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC05[tPPTPosi] >= 1) {wPtNum++;}
		if(CDB.CDB05Syozoku.PC06[tPPTPosi] >= 1) {wPtNum++;}

		for(short i = 0; i < 6; i++)
		{
			short wPCID = 0;
			short tAryPC = 0;
			short wJAD = 0;

			if(i == 0){wPCID = CDB.CDB05Syozoku.PC01[tPPTPosi];}
			if(i == 1){wPCID = CDB.CDB05Syozoku.PC02[tPPTPosi];}
			if(i == 2){wPCID = CDB.CDB05Syozoku.PC03[tPPTPosi];}
			if(i == 3){wPCID = CDB.CDB05Syozoku.PC04[tPPTPosi];}
			if(i == 4){wPCID = CDB.CDB05Syozoku.PC05[tPPTPosi];}
			if(i == 5){wPCID = CDB.CDB05Syozoku.PC06[tPPTPosi];}

			if(wPCID <= 0){continue;}

			tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);		//配列番号取得
			// The wJAD == 0 guards make each member count once, however many conditions apply.
			if(wJAD == 0 && CDB.CDB01PC.NowHP[tAryPC] <= 0){wJAD = 1;}
			if(wJAD == 0 && CDB.CDB01PC.Jty05[tAryPC] >= 1){wJAD = 1;}
			if(wJAD == 0 && CDB.CDB01PC.Jty06[tAryPC] >= 1){wJAD = 1;}
			if(wJAD == 0 && CDB.CDB01PC.Jty07[tAryPC] >= 1){wJAD = 1;}
			if(wJAD == 0 && CDB.CDB01PC.Jty08[tAryPC] >= 1){wJAD = 1;}
			if(wJAD == 0 && CDB.CDB01PC.Jty09[tAryPC] >= 1){wJAD = 1;}

			if(wJAD >= 1){wDeadChk++;}
		}

		if(wPtNum > wDeadChk){UDB.wkArea.wkAreaInt[01] = 0;}
		if(wPtNum <= wDeadChk){UDB.wkArea.wkAreaInt[01] = 1;}
	}

	/// <summary>
	/// Moves Cursor270 beside the slot best suited to cast at the chest. Each member's score is the
	/// sum of UseMagicCheck for codes 128, 191 and 192.
	/// </summary>
	void TreMagicUsePos()
	{
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);
		short wPTID = 0;
		// -1 marks an empty slot. Filled slots start at 0, so any member, even one without these
		// spells, outranks an empty slot.
		short[] wPcJAD = {-1,-1,-1,-1,-1,-1};

		//-----神聖魔法・練気術を習得している主人公を検出-----//
		for(short i = 0; i < 6; i++)
		{
			if(i == 0){wPTID = CDB.CDB05Syozoku.PC01[tPPTPosi];}
			if(i == 1){wPTID = CDB.CDB05Syozoku.PC02[tPPTPosi];}
			if(i == 2){wPTID = CDB.CDB05Syozoku.PC03[tPPTPosi];}
			if(i == 3){wPTID = CDB.CDB05Syozoku.PC04[tPPTPosi];}
			if(i == 4){wPTID = CDB.CDB05Syozoku.PC05[tPPTPosi];}
			if(i == 5){wPTID = CDB.CDB05Syozoku.PC06[tPPTPosi];}

			if(wPTID <= 0){continue;}

			wPcJAD[i] = 0;
			wPcJAD[i] = (short)(wPcJAD[i] + CKansu.UseMagicCheck(wPTID,128));
			wPcJAD[i] = (short)(wPcJAD[i] + CKansu.UseMagicCheck(wPTID,191));
			wPcJAD[i] = (short)(wPcJAD[i] + CKansu.UseMagicCheck(wPTID,192));

		}

		//-----トレジャーパーティ魔法使用者判別-----//
		//wTreJadが-1＝パーティがいないのでカーソルを画面外へ//

		short wTreJad = -1;
		short wTrePow = -1;

		for(short i = 0; i < 6; i++)
		{
			// Strict < keeps the first of several equal scores, so ties go to the lowest slot.
			// With no filled slots, wTreJad stays -1 and the cursor goes to y -255.
			if(wTrePow < wPcJAD[i])
			{
				wTrePow = wPcJAD[i];
				wTreJad = i;
			}
		}

		// Slot rows sit 80 apart, from y 225 down to -175.
		if(wTreJad == -1){GameObject.Find("Cursor270").transform.position = new Vector3(160f,-255f,-110f);}
		if(wTreJad == 00){GameObject.Find("Cursor270").transform.position = new Vector3(160f,225f,-110f);}
		if(wTreJad == 01){GameObject.Find("Cursor270").transform.position = new Vector3(160f,145f,-110f);}
		if(wTreJad == 02){GameObject.Find("Cursor270").transform.position = new Vector3(160f,65f,-110f);}
		if(wTreJad == 03){GameObject.Find("Cursor270").transform.position = new Vector3(160f,-15f,-110f);}
		if(wTreJad == 04){GameObject.Find("Cursor270").transform.position = new Vector3(160f,-95f,-110f);}
		if(wTreJad == 05){GameObject.Find("Cursor270").transform.position = new Vector3(160f,-175f,-110f);}
	}



	/// <summary>
	/// Opens the magic menu for the member in slot wTair. It shows rows for codes 128, 191 and 192
	/// plus a back row, colours spells the member cannot use with KDB.Iro[04], and puts Cursor300
	/// on the first usable spell.
	/// </summary>
	void TreMagicDisp(short wTair)
	{
		string[] wObjName = {"Mgc01","Mgc02","Mgc03","Mgc04"};
		string wStr01 = string.Empty;
		string wStr02 = string.Empty;

		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);

		short wTJID = 0;
		short wMgcType = 0;
		short tATJID = 0;
		short wMPU = 0;
		short wUST = 0;
		//-----カメラ変更-----//
		GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;

		//-----レイヤー変更-----//
		GameObject.Find("TreTitleWaku").layer = 10;
		// The menu frame, title, Cursor300 and each Mgc row go to layer 10, while Cursor270 drops
		// to layer 0 and is moved to z 100.
		GameObject.Find("TitleMsg").layer = 10;
		GameObject.Find("TreMgcWaku").layer = 10;
		GameObject.Find("Cursor300").layer = 10;
		GameObject.Find("Cursor270").layer = 0;

		//-----座標変更-----//
		GameObject.Find("TreTitleWaku").transform.position = new Vector3(0,295,-200);
		GameObject.Find("TreMgcWaku").transform.position = new Vector3(130.5f,3,-120);
		GameObject.Find("Cursor300").transform.position = new Vector3(130,-117,-130);
		GameObject.Find("Cursor270").transform.position = new Vector3(160,225,100);

		//-----文字列-----//
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc01"),Mgc1Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc02"),Mgc2Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc03"),Mgc3Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("Mgc04"),Mgc4Ps);

		//-----主人公ＩＤ取得-----//
		if(wTair == 00){wTJID = CDB.CDB05Syozoku.PC01[tPPTPosi];}
		if(wTair == 01){wTJID = CDB.CDB05Syozoku.PC02[tPPTPosi];}
		if(wTair == 02){wTJID = CDB.CDB05Syozoku.PC03[tPPTPosi];}
		if(wTair == 03){wTJID = CDB.CDB05Syozoku.PC04[tPPTPosi];}
		if(wTair == 04){wTJID = CDB.CDB05Syozoku.PC05[tPPTPosi];}
		if(wTair == 05){wTJID = CDB.CDB05Syozoku.PC06[tPPTPosi];}

		//-----ＭＧＣ１~４-----//
		for(short i = 0; i < 4; i++)
		{
		//-----メッセージ呼出＆レイヤー変更-----//
		GameObject.Find(wObjName[i]).layer = 10;




		// Rows 0–2 map to fixed magic codes. wStr01 starts with the category label and gets the
		// spell name appended below.
		if(i == 00)
		{
			wStr01 = "［神聖魔法］";
			wMgcType = 128;
		}
		if(i == 01)
		{
			wStr01 = "［練気術］";
			wMgcType = 191;
		}
		if(i == 02)
		{
			wStr01 = "［練気術］";
			wMgcType = 192;
		}
		if(i == 03)
		{
			// Row 3 is the back entry. Breaking here skips the cost and colour logic, so its
			// colour is left as it was.
			GameObject.Find("Mgc04").GetComponent<GUIText>().text = "ひとつ戻る";
			break;
		}


		// The MP cost is UseMP at the UDB05Action row whose ID matches the magic code.
		tATJID = (short)Array.IndexOf(UDB.UDB05Action.ID,wMgcType);
		wMPU = (short)UDB.UDB05Action.UseMP[tATJID];
		wStr01 = wStr01 + CKansu2.MagicNameStr(wMgcType);


		// A UseMagicCheck result of 1 or more shows the cost; 0 or less shows the unlearned line.
		// MgcInTreasureMain treats a result of 2 as able to fumble.
		wUST = CKansu.UseMagicCheck(wTJID,wMgcType);

		//-----使えるか否かで表示変更-----//
		if(wUST >= 01)
		{
			wStr02 = "消費ＭＰ：" + wMPU;
		}

		if(wUST <= 00)
		{
			wStr02 = "───未修得───";
		}



		//-----全角変換判定-----//
		wStr02 = CMoji.HenMoji(wStr02);


		//-----2行判定(せめて漢字が途切れないように)-----//
		string[] wStr03 = CMoji.HenMojiLength(wStr01 + ',' + wStr02).Split(',');

			// HenMojiLength takes the two strings joined by a comma and returns them
			// comma-separated again as two display lines.
			GameObject.Find(wObjName[i]).GetComponent<GUIText>().text = wStr03[0] + '\n' + wStr03[1];
			GameObject.Find(wObjName[i]).GetComponent<GUIText>().lineSpacing = 0.75f;

			// The colour also serves as the availability marker: the code below compares against
			// KDB.Iro[0] to find the first usable row.
			if(wUST <= 00){GameObject.Find(wObjName[i]).GetComponent<GUIText>().material.color = KDB.Iro[04];}
			if(wUST >= 01){GameObject.Find(wObjName[i]).GetComponent<GUIText>().material.color = KDB.Iro[00];}

		}
		//-----キー説明の表示(コマンドウィンドウ)-----//
		CPositionSet.KeyImageDepth(10);


		// wUST is reused as the number of the first usable row, with 0 meaning none.
		wUST = 0;

		if(wUST == 0 && GameObject.Find("Mgc01").GetComponent<GUIText>().material.color == KDB.Iro[0])
		{
			wUST = 1;
		}
		if(wUST == 0 && GameObject.Find("Mgc02").GetComponent<GUIText>().material.color == KDB.Iro[0])
		{
			wUST = 2;
		}
		if(wUST == 0 && GameObject.Find("Mgc03").GetComponent<GUIText>().material.color == KDB.Iro[0])
		{
			wUST = 3;
		}

		// Rows 1–3 put the cursor at y 123, 43 or -37. With no usable spell it keeps y -117 from
		// earlier, which is the back row at the same 80 spacing.
		if(wUST == 1)
		{
			GameObject.Find("Cursor300").transform.position = new Vector3(130,123,-130);
		}
		if(wUST == 2)
		{
			GameObject.Find("Cursor300").transform.position = new Vector3(130,43,-130);
		}
		if(wUST == 3)
		{
			GameObject.Find("Cursor300").transform.position = new Vector3(130,-37,-130);
		}
	}

	/// <summary>
	/// Casts a magic at the chest. optStr fields: 0 is the caster's slot, 1 the magic code, 2 the
	/// trap number shown on success, 3–8 a per-slot cast flag, and 9–14 the trap number stored for
	/// each slot. The updated 12 flag and trap values are left in UDB.wkArea.wkAreaStr[2].
	/// wkAreaInt[2] ends as 1 after a shortage of MP or a fumble, and 0 otherwise.
	/// </summary>
	void MgcInTreasureMain(string optStr)
	{
		string wRetStr00 = string.Empty;
		string wMemberStr00 = string.Empty;
		string[] wStr = optStr.Split(',');
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);
		short wPosi = 0;
		short ttAryPc = 0;
		short wMgcCdCl1 = short.Parse(wStr[0]);
		short wMgcCdCl2 = short.Parse(wStr[1]);
		short ttAryMgc1 = (short)Array.IndexOf(UDB.UDB05Action.ID,wMgcCdCl2);
		short wUseMP1 = (short)UDB.UDB05Action.UseMP[ttAryMgc1];
		short wPeriPos = short.Parse(wStr[2]);


		short[] wHZ = new short[6];
		short[] wPeri = {-1,-1,-1,-1,-1,-1};
		string wRetStr01 = string.Empty;



		wHZ[0] = short.Parse(wStr[03]);
		wHZ[1] = short.Parse(wStr[04]);
		wHZ[2] = short.Parse(wStr[05]);
		wHZ[3] = short.Parse(wStr[06]);
		wHZ[4] = short.Parse(wStr[07]);
		wHZ[5] = short.Parse(wStr[08]);

		wPeri[0] = short.Parse(wStr[09]);
		wPeri[1] = short.Parse(wStr[10]);
		wPeri[2] = short.Parse(wStr[11]);
		wPeri[3] = short.Parse(wStr[12]);
		wPeri[4] = short.Parse(wStr[13]);
		wPeri[5] = short.Parse(wStr[14]);


		//-----主人公ＩＤ取得-----//
		if(wMgcCdCl1 == 00){wPosi = CDB.CDB05Syozoku.PC01[tPPTPosi];}
		if(wMgcCdCl1 == 01){wPosi = CDB.CDB05Syozoku.PC02[tPPTPosi];}
		if(wMgcCdCl1 == 02){wPosi = CDB.CDB05Syozoku.PC03[tPPTPosi];}
		if(wMgcCdCl1 == 03){wPosi = CDB.CDB05Syozoku.PC04[tPPTPosi];}
		if(wMgcCdCl1 == 04){wPosi = CDB.CDB05Syozoku.PC05[tPPTPosi];}
		if(wMgcCdCl1 == 05){wPosi = CDB.CDB05Syozoku.PC06[tPPTPosi];}

		//-----主人公添え字番号取得-----//
		ttAryPc = (short)Array.IndexOf(CDB.CDB01PC.ID,wPosi);	//主人公行

		//-----ＭＧＣの補助情報参照-----//
		UDB.wkArea.wkAreaInt[2] = 0;//戦果ウィンドウの表示用も兼ねている
		// wkAreaStr[2] is emptied before any outcome is decided, so it only ever holds this cast's
		// state.
		UDB.wkArea.wkAreaStr[2] = string.Empty;

		//-----戦果ウィンドウ座標-----//
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"),MgcMsg);

		//-----戦果ウィンドウ出現-----//
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
		// ErrCamera is enabled and ErrCube and ErrPoint are moved into view before any outcome is
		// decided, so every path shows its message in the same window.
		GameObject.Find("ErrCube").transform.position = new Vector3(0,65,120);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0,-20,110);





		//-----使用ＭＰがＰＣの現ＭＰより多ければ失敗-----//
		short wTmp02 = CDB.CDB01PC.NowMP[ttAryPc];
		// With too little MP nothing is spent: the state is sent back unchanged and the flag
		// reports failure.
		if(wUseMP1 > wTmp02)
		{
			GameObject.Find("ErrText").GetComponent<GUIText>().text = MP00Msg;
			// Flags come first, then trap numbers: 12 values in the same order as optStr fields
			// 3–14, so they can be passed straight back in.
			wRetStr01 = wRetStr01 + wHZ[0] + "," + wHZ[1] + "," + wHZ[2] + ",";
			wRetStr01 = wRetStr01 + wHZ[3] + "," + wHZ[4] + "," + wHZ[5] + ",";
			wRetStr01 = wRetStr01 + wPeri[0] + "," + wPeri[1] + "," + wPeri[2] + ",";
			wRetStr01 = wRetStr01 + wPeri[3] + "," + wPeri[4] + "," + wPeri[5];
			UDB.wkArea.wkAreaInt[2] = 1;
			UDB.wkArea.wkAreaStr[2] = wRetStr01;
			return;
		}

		//-----使用魔法の結果を記録-----//
		CDB.CDB01PC.NowMP[ttAryPc] = (short)(wTmp02 - wUseMP1);

		GameObject.Find("SEPlayer").SendMessage("SE05Play");




		//-----スクロール書き換え-----//
		CDBSort.CDB03UpdateUse(wPosi,wMgcCdCl2);





		//-----サブメッセージ用-----//
		short wLength01 = (short)("    " + wTmp02).Length;
		// Old MP, new MP and maximum MP are each right-aligned to 4 characters by prefixing four
		// spaces and keeping the last four, so MP 37 becomes "  37". The name is padded with nine
		// full-width spaces and then cut to 9 characters.
		short wLength02 = (short)("    " + CDB.CDB01PC.NowMP[ttAryPc]).Length;
		short wLength03 = (short)("    " + CDB.CDB01PC.MaxMP[ttAryPc]).Length;

		wMemberStr00 = wMemberStr00 + (CDB.CDB01PC.Name[ttAryPc] + "　　　　　　　　　").Substring(0,9) + "MP:";
		wMemberStr00 = wMemberStr00 + ("    " + wTmp02).Substring(wLength01 - 4,4) + " → ";
		wMemberStr00 = wMemberStr00 + ("    " + (CDB.CDB01PC.NowMP[ttAryPc])).Substring(wLength02 - 4,4) + "/";
		wMemberStr00 = wMemberStr00 + ("    " + CDB.CDB01PC.MaxMP[ttAryPc]).Substring(wLength03 - 4,4);



		//-----魔法がファンブル-----//
		short wThis03 = CKansu.UseMagicCheck(wPosi,wMgcCdCl2);
		// A caster whose UseMagicCheck is 2 fumbles on a CreRan(1,100) roll below 31. The MP has
		// already been deducted, so a fumble still costs MP.
		short wRnd03 = CRan.CreRan(1,100);

		if(wThis03 == 2 && wRnd03 < 31)
		{
			GameObject.Find("ErrText").GetComponent<GUIText>().text = FailMsg + wMemberStr00;
			wRetStr01 = wRetStr01 + wHZ[0] + "," + wHZ[1] + "," + wHZ[2] + ",";
			wRetStr01 = wRetStr01 + wHZ[3] + "," + wHZ[4] + "," + wHZ[5] + ",";
			wRetStr01 = wRetStr01 + wPeri[0] + "," + wPeri[1] + "," + wPeri[2] + ",";
			wRetStr01 = wRetStr01 + wPeri[3] + "," + wPeri[4] + "," + wPeri[5];
			UDB.wkArea.wkAreaInt[2] = 1;
			UDB.wkArea.wkAreaStr[2] = wRetStr01;
			return;
		}

		//-----お守効果判定-----//
		if(wMgcCdCl2 == 128 || wMgcCdCl2 == 191)
		{
			string wRetStr02 = string.Empty;

			// The first cast by this slot fixes its result. A CreRan(1,100) roll of 3 or less
			// stores a trap number drawn from CreRan(0,20); a higher roll stores wPeriPos. Setting
			// the flag makes later casts by the same slot show the stored value.
			if(wHZ[wMgcCdCl1] == 0)
			{
				short wRnd04 = CRan.CreRan(1,100);
				short wHozon = CRan.CreRan(0,20);

				if(wRnd04 <= 3)
				{
					wRetStr02 = SuccMsg + ",【" + CKansu.HojoMeisyo(13,wHozon) + "】";
					wPeri[wMgcCdCl1] = wHozon;
					wHZ[wMgcCdCl1] = 1;
				}
				if(wRnd04 >= 4)
				{
					wRetStr02 = SuccMsg + ",【" + CKansu.HojoMeisyo(13,wPeriPos) + "】";
					wPeri[wMgcCdCl1] = wPeriPos;
					wHZ[wMgcCdCl1] = 1;
				}
			}

			// This test also passes straight after a first cast, because the flag was just set. It
			// rebuilds the message from the stored value.
			if(wHZ[wMgcCdCl1] >= 1)
			{
				wRetStr02 = SuccMsg + ",【" + CKansu.HojoMeisyo(13,wPeri[wMgcCdCl1]) + "】";
			}

			string[] wSkRet1 = CMoji.HenMojiLength(wRetStr02).Split(',');

			// The success text and the bracketed trap name go on separate lines, with a blank line
			// between them.
			wRetStr00 = wSkRet1[0] + '\n' + '\n' + wSkRet1[1] + '\n';
		}



		//-----決定した内容を反映-----//
		if(wMgcCdCl2 == 192)
		{
			// Code 192 reports only success and leaves the flags and trap numbers unchanged.
			wRetStr00 = SuccMsg + '\n' + '\n';
		}



		//-----情報を格納-----//
		GameObject.Find("ErrText").GetComponent<GUIText>().text = wRetStr00 + wMemberStr00;
		// The success path leaves wkAreaInt[2] at the 0 set earlier.
		wRetStr01 = wRetStr01 + wHZ[0] + "," + wHZ[1] + "," + wHZ[2] + ",";
		wRetStr01 = wRetStr01 + wHZ[3] + "," + wHZ[4] + "," + wHZ[5] + ",";
		wRetStr01 = wRetStr01 + wPeri[0] + "," + wPeri[1] + "," + wPeri[2] + ",";
		wRetStr01 = wRetStr01 + wPeri[3] + "," + wPeri[4] + "," + wPeri[5];
		UDB.wkArea.wkAreaStr[2] = wRetStr01;
	}


	/// <summary>
	/// Gives each able member a chance to trigger passive skill wSklID at the chest, writing one
	/// line per member who triggers it. UDB.wkArea.wkAreaInt[02] ends as 1 when at least one member
	/// got an effect. Only then are the header and SE29Play shown.
	/// </summary>
	void SklInTreasureMain(short wSklID)
	{
		short GPPTID = CDB.CDB50ETC.SW[03];
		short tPPTPosi = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID,GPPTID);

		// SklInTreasureSet must run first: it empties SklMsg01..09, and the row-filling code below
		// looks for the first empty row.
		SklInTreasureSet();
		UDB.wkArea.wkAreaInt[02] = 0;

		for(short i=0; i < 6; i++)
		{
			short wPCID = 0;
			short tAryPC = -1;

			short wLimit = 0;
			short wPow = 0;
			// The trigger roll is drawn for every slot, empty ones included, before any skip.
			short wRnd = CRan.CreRan(1,100);
			string wItem = string.Empty;

			if(i == 0)
			{
				wPCID = CDB.CDB05Syozoku.PC01[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}
			if(i == 1)
			{
				wPCID = CDB.CDB05Syozoku.PC02[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}
			if(i == 2)
			{
				wPCID = CDB.CDB05Syozoku.PC03[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}
			if(i == 3)
			{
				wPCID = CDB.CDB05Syozoku.PC04[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}
			if(i == 4)
			{
				wPCID = CDB.CDB05Syozoku.PC05[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}
			if(i == 5)
			{
				wPCID = CDB.CDB05Syozoku.PC06[tPPTPosi];
				tAryPC = (short)Array.IndexOf(CDB.CDB01PC.ID,wPCID);
			}


			//-----主人公が存在しない場合-----//
			if(wPCID <= 0){continue;}

			//-----主人公が状態異常の場合-----//
			if(tAryPC <= -1){continue;}
			// Members flagged Jty01 or Jty06..Jty09, or at HP 0 or less, cannot trigger. Jty05 and
			// Jty04 are not checked here.
			if(CDB.CDB01PC.Jty01[tAryPC] >= 1){continue;}
			if(CDB.CDB01PC.Jty06[tAryPC] >= 1){continue;}
			if(CDB.CDB01PC.Jty07[tAryPC] >= 1){continue;}
			if(CDB.CDB01PC.Jty08[tAryPC] >= 1){continue;}
			if(CDB.CDB01PC.Jty09[tAryPC] >= 1){continue;}
			if(CDB.CDB01PC.NowHP[tAryPC] <= 0){continue;}

			//-----スキルを持っていない場合-----//
			wLimit = CKansu2.SkillCheckPC(wPCID,wSklID,0);
			// A SkillCheckPC result of 0 or less means the member lacks the skill.
			if(wLimit <= 0){continue;}

			//-----発動判定-----//
			if(wSklID <= 18 && wRnd >= 6){continue;}
			// Skills up to 18 fire on a roll of 1–5 and skill 25 on a roll of 1–30. Other IDs pass
			// this test without a chance check.
			if(wSklID == 25 && wRnd >= 31){continue;}


			//-----ここからフェーズ別処理-----//
			//-----15 大地の恵み-----//
			//-----18 捕食-----//
			if(wSklID == 15 || wSklID == 18)
			{
				short wMax01 = CDB.CDB01PC.MaxHP[tAryPC];
				short wNow01 = CDB.CDB01PC.NowHP[tAryPC];
				// Skills 15 and 18 restore 30 percent of MaxHP, truncated and capped at MaxHP;
				// wPow is the amount actually gained. With MaxHP 57 at 50 HP, 17 is added and
				// capped to 57, so 7 is reported.
				short wHosei = (short)(wMax01 * 0.3f);

				//-----満タンの場合-----//
				if(wMax01 <= wNow01){continue;}

				//-----発生-----//
				UDB.wkArea.wkAreaInt[02] = 1;

				CDB.CDB01PC.NowHP[tAryPC] = (short)(CDB.CDB01PC.NowHP[tAryPC] + wHosei);

				if(wMax01 < CDB.CDB01PC.NowHP[tAryPC]){CDB.CDB01PC.NowHP[tAryPC] = wMax01;}

				wPow = (short)(CDB.CDB01PC.NowHP[tAryPC] - wNow01);
			}

			//-----16 森の恵み-----//
			if(wSklID == 16)
			{
				// Skill 16 does the same for MP: 30 percent of MaxMP, capped, with the real gain
				// in wPow.
				short wMax01 = CDB.CDB01PC.MaxMP[tAryPC];
				short wNow01 = CDB.CDB01PC.NowMP[tAryPC];
				short wHosei = (short)(wMax01 * 0.3f);

				//-----満タンの場合-----//
				if(wMax01 <= wNow01){continue;}

				//-----発生-----//
				UDB.wkArea.wkAreaInt[02] = 1;

				CDB.CDB01PC.NowMP[tAryPC] = (short)(CDB.CDB01PC.NowMP[tAryPC] + wHosei);

				if(wMax01 < CDB.CDB01PC.NowMP[tAryPC]){CDB.CDB01PC.NowMP[tAryPC] = wMax01;}

				wPow = (short)(CDB.CDB01PC.NowMP[tAryPC] - wNow01);
			}

			//-----17 神の慈悲-----//
			if(wSklID == 17)
			{
				// Skill 17 restores 20 percent of both maxima with no full-health check. It sets
				// the flag and writes a line even for a member who is already full.
				short wNow01 = CDB.CDB01PC.MaxHP[tAryPC];
				short wNow02 = CDB.CDB01PC.MaxMP[tAryPC];

				short wSyokusHP = (short)(wNow01 * 0.2f);
				short wSyokusMP = (short)(wNow02 * 0.2f);

				//-----発生-----//
				UDB.wkArea.wkAreaInt[02] = 1;

				CDB.CDB01PC.NowHP[tAryPC] = (short)(CDB.CDB01PC.NowHP[tAryPC] + wSyokusHP);
				CDB.CDB01PC.NowMP[tAryPC] = (short)(CDB.CDB01PC.NowMP[tAryPC] + wSyokusMP);

				if(wNow01 < CDB.CDB01PC.NowHP[tAryPC]){CDB.CDB01PC.NowHP[tAryPC] = wNow01;}
				if(wNow02 < CDB.CDB01PC.NowMP[tAryPC]){CDB.CDB01PC.NowMP[tAryPC] = wNow02;}

			}


			//-----25 モノ拾い-----//
			if(wSklID == 25)
			{

				//-----所持数確認-----//
				string[] wJuu = CKansu.HaveItem2(wPCID,1).Split(',');
				// Field 0 of HaveItem2(…, 1) is the count checked against 10. At 10 or more the
				// member finds nothing.
				short wJuu1 = short.Parse(wJuu[0]);

				//------素材抽選用-----//
				short wSozaiID = 0;
				// Category 8 is redrawn once, so it comes up only when both draws give 8.
				// Categories 1–7 start their IDs 12 apart from 4001, and category 8 starts at
				// 4085.
				short wRnd03 = CRan.CreRan(1,8);

				short wDan = CDB.CDB05Syozoku.FloorID[tPPTPosi];

				//-----10個以上は抽選せず抜ける-----//
				if(wJuu1 >= 10){continue;}

				//-----8の場合は再抽選-----//
				if(wRnd03 == 08){wRnd03 = CRan.CreRan(1,8);}



				//-----抽選候補を分別する-----//
				short wDun82 = (short)CDB.CDB06Sozai.SozaiID.Length;
				// wSergVal3 is the category's first ID. wSergVal1 is that ID plus a floor offset
				// from 1 (floors 0–2) up to 9 (floors 24–99), and it caps the draw.
				short wSergVal1 = 0;
				short wSergVal2 = 0;
				short wSergVal3 = 0;



				//-----分類需要分の抽選値を作成する-----//
				if(wRnd03 == 01){wSergVal3 = 4001;}
				if(wRnd03 == 02){wSergVal3 = 4013;}
				if(wRnd03 == 03){wSergVal3 = 4025;}
				if(wRnd03 == 04){wSergVal3 = 4037;}
				if(wRnd03 == 05){wSergVal3 = 4049;}
				if(wRnd03 == 06){wSergVal3 = 4061;}
				if(wRnd03 == 07){wSergVal3 = 4073;}
				if(wRnd03 == 08){wSergVal3 = 4085;}


				//-----エリア毎の抽選類を設定する-----//
				if(wDan >= 00 && wDan <= 02){wSergVal1 = (short)(wSergVal3 + 01);}//-----レア度01-----//
				if(wDan >= 03 && wDan <= 04){wSergVal1 = (short)(wSergVal3 + 02);}//-----レア度02-----//
				if(wDan >= 05 && wDan <= 07){wSergVal1 = (short)(wSergVal3 + 03);}//-----レア度03-----//
				if(wDan >= 08 && wDan <= 11){wSergVal1 = (short)(wSergVal3 + 04);}//-----レア度04-----//
				if(wDan >= 12 && wDan <= 14){wSergVal1 = (short)(wSergVal3 + 05);}//-----レア度05-----//
				if(wDan >= 15 && wDan <= 17){wSergVal1 = (short)(wSergVal3 + 06);}//-----レア度06-----//
				if(wDan >= 18 && wDan <= 20){wSergVal1 = (short)(wSergVal3 + 07);}//-----レア度07-----//
				if(wDan >= 21 && wDan <= 23){wSergVal1 = (short)(wSergVal3 + 08);}//-----レア度08-----//
				if(wDan >= 24 && wDan <= 99){wSergVal1 = (short)(wSergVal3 + 09);}//-----レア度09-----//

				if(wRnd03 <= 07 )
				{
					for(short i2=0; i2 < wDun82; i2++)
					{
						// For categories 1–7, wSergVal2 becomes the largest SozaiID in CDB06Sozai
						// whose Bunrui equals the category. It is then capped at wSergVal1.
						if(CDB.CDB06Sozai.Bunrui[i2] == wRnd03 && CDB.CDB06Sozai.SozaiID[i2] >= wSergVal2)
						{
							wSergVal2 = CDB.CDB06Sozai.SozaiID[i2];
						}
					}


					//-----エリアの上限値で補正する-----//
					if(wSergVal1 <= wSergVal2){wSergVal2 = wSergVal1;}

					//-----最大値が最低値以下なら最低値-----//
					if(wSergVal3 >= wSergVal2)
					{
						wSozaiID = wSergVal3;
					}

					//-----最低値が最大値より少なければ-----//
					if(wSergVal3 < wSergVal2)
					{
						// If the capped value does not exceed the first ID, the first ID is used.
						// Otherwise the draw runs from the first ID to one below the cap. Category
						// 3 on floor 9: first ID 4025, cap 4029; with a largest ID of 4031, the
						// draw is CreRan(4025, 4028).
						wSergVal2 = (short)(wSergVal2 - 1);
						wSozaiID = CRan.CreRan(wSergVal3,wSergVal2);
					}
				}

				//-----8の場合の処理-----//	
				if(wRnd03 >= 08)
				{
					// Category 8 ignores both the floor and the CDB06Sozai scan, drawing from 4085
					// to 4099.
					wSozaiID = CRan.CreRan(wSergVal3,4099);
				}

				short wSozaiIDary = (short)Array.IndexOf(UDB.UDB08Sozai.ID,wSozaiID);

				if(wSozaiIDary <= -1){continue;}

				//-----取得できなかった場合は抜ける-----//
				short wRtnSozai = CDBSort.CDB02Insert(wPCID,wSozaiID,0,0);
				// An ID missing from UDB08Sozai, or a CDB02Insert result of 1, moves on to the
				// next member without setting the flag or writing a line.
				if(wRtnSozai == 1){continue;}

				//-----発生-----//
				UDB.wkArea.wkAreaInt[02] = 1;

				//-----メッセージの出力に必要な情報を一度待機-----//
				wItem = UDB.UDB08Sozai.FName[wSozaiIDary];
			}




			// wTmp01 stays empty for a skill ID with no message. An empty line leaves its row free
			// for the next member.
			string wTmp01 = string.Empty;
			//-----各キャラが表示されるメッセージを作る-----//
			if(wSklID == 15){wTmp01 = CDB.CDB01PC.Name[tAryPC] + "はＨＰが" + wPow + "回復した";}
			if(wSklID == 16){wTmp01 = CDB.CDB01PC.Name[tAryPC] + "はＭＰが" + wPow + "回復した";}
			if(wSklID == 17){wTmp01 = CDB.CDB01PC.Name[tAryPC] + "はＨＰとＭＰが少し回復した";}
			if(wSklID == 18){wTmp01 = CDB.CDB01PC.Name[tAryPC] + "はＨＰが" + wPow + "回復した";}
			if(wSklID == 25){wTmp01 = CDB.CDB01PC.Name[tAryPC] + "は" + wItem + "を見つけた";}


			// Each line goes into the first empty row from SklMsg02 to SklMsg09, so eight rows
			// hold lines for all six slots.
			if(GameObject.Find("SklMsg02").GetComponent<GUIText>().text == string.Empty){GameObject.Find("SklMsg02").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg03").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg03").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg04").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg04").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg05").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg05").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg06").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg06").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg07").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg07").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg08").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg08").GetComponent<GUIText>().text = wTmp01;}
			else if(GameObject.Find("SklMsg09").GetComponent<GUIText>().text == string.Empty) {GameObject.Find("SklMsg09").GetComponent<GUIText>().text = wTmp01;}
		}

		//-----スキル全体判定メッセージの解放-----//
		if(UDB.wkArea.wkAreaInt[02] == 1)
		{
			//-----15 大地の恵み-----//
			if(wSklID == 15){GameObject.Find("SklMsg01").GetComponent<GUIText>().text = "スキル[大地の恵み]発生";}
			//-----16 森の恵み-----//
			if(wSklID == 16){GameObject.Find("SklMsg01").GetComponent<GUIText>().text = "スキル[森の恵み]発生";}
			//-----17 神の慈悲-----//
			if(wSklID == 17){GameObject.Find("SklMsg01").GetComponent<GUIText>().text = "スキル[神の慈悲]発生";}
			//-----18 捕食-----//
			if(wSklID == 18){GameObject.Find("SklMsg01").GetComponent<GUIText>().text = "スキル[捕食]発生";}
			//-----25 モノ拾い-----//
			if(wSklID == 25){GameObject.Find("SklMsg01").GetComponent<GUIText>().text = "スキル[モノ拾い]発生";}

			//-----効果があった場合のみ発生-----//
			GameObject.Find("SEPlayer").SendMessage("SE29Play");
		}

	}



	/// <summary>
	/// Prepares the skill message area. It moves Cursor300 to z 100 and moves the arrow, shifts the
	/// three trap rows and the six Btn texts by a pixel offset of -99,-99, places SklMsg01..09 on
	/// their rows, empties them and sets their font size.
	/// </summary>
	void SklInTreasureSet()
	{

		GameObject.Find("Cursor300").transform.position = new Vector3(130,-42,100);
		GameObject.Find("Arrow").transform.position = new Vector3(130,-98,-120);

		GameObject.Find("WinMsg").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("WinMsg1").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("WinMsg2").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn01").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn02").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn03").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn04").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn05").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);
		GameObject.Find("Btn06").GetComponent<GUIText>().pixelOffset = new Vector2(-99,-99);

		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg01"),Skl1Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg02"),Skl2Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg03"),Skl3Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg04"),Skl4Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg05"),Skl5Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg06"),Skl6Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg07"),Skl7Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg08"),Skl8Ps);
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("SklMsg09"),Skl9Ps);

		GameObject.Find("SklMsg01").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg02").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg03").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg04").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg05").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg06").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg07").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg08").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("SklMsg09").GetComponent<GUIText>().text = string.Empty;

		// The font size from category 02 applies to all nine rows. Only the header row SklMsg01
		// also gets the KDB.Iro[13] colour.
		short wFontSize = CPositionSet.GUItextFontSizeGet(02);

		GameObject.Find("SklMsg01").GetComponent<GUIText>().material.color = KDB.Iro[13];
		GameObject.Find("SklMsg01").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg02").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg03").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg04").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg05").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg06").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg07").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg08").GetComponent<GUIText>().fontSize = wFontSize;
		GameObject.Find("SklMsg09").GetComponent<GUIText>().fontSize = wFontSize;

	}
}
