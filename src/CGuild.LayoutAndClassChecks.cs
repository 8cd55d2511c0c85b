/*
 * Positions the guild screen's text labels and buttons for each sub-screen, reads adventurer and
 * party status flags from the CDB tables, and works out which classes a character being created
 * can take and how many bonus points each one costs. ObjSet picks a group of labels and buttons by
 * its option number and hands each one to CPositionSet. GuildJyoTai turns one character's
 * Jty01–Jty09 flags into a single state code. GuildJyoTaiParty applies that code across the
 * current party's six slots to decide whether the party entry is passed to CDBSort.CDB05PtDelete.
 * ClassJokeiChk must run before ClassAutoSetting: it fills ClassJkn and ClassCnt and sets
 * ClassWIx. ClassAutoSetting then reads them to step through the candidate classes one per call,
 * raising the Input stats to each class's minimums and updating the bonus and advice labels.
 */
using System;
using UnityEngine;

// 冒険者　の　ねやど プログラム

public partial class CGuild : MonoBehaviour
{
    /// <summary>
    /// Each OptSW value from 1 to 11 selects one block, and any other value changes nothing. Every
    /// block looks its objects up by name with GameObject.Find on each call rather than keeping
    /// references.
    /// </summary>
    private void ObjSet(short OptSW)
    {
        // Option 1 pairs seven labels with six buttons; GUIText04DispJun and GUIText04Henkou share
        // the 04 number but get separate positions.
        if (OptSW == 1)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText01Touroku"), GUIText01Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText02Hyouji"), GUIText02Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText03Sakujo"), GUIText03Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText04DispJun"), GUIText04Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText04Henkou"), GUIText04Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText05Tensyoku"), GUIText05Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText06Modoru"), GUIText06Pos);
            CPositionSet.GUIButtonPositionSetting(Btn01Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn02Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn03Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn04Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn05Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn06Pos, 0);
        }
        if (OptSW == 2)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText07NameIn"), GUIText07Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText08Enter"), GUIText08Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText09Cancel"), GUIText09Pos);
            CPositionSet.GUIButtonPositionSetting(Btn07Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn08Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn09Pos, 0);
        }
        if (OptSW == 3)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText10SzkIn"), GUIText10Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText11HMN"), GUIText11Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText12ELF"), GUIText12Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText13HEL"), GUIText13Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText14DEL"), GUIText14Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText15DWF"), GUIText15Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText16GMN"), GUIText16Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText17LIL"), GUIText17Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText18WBT"), GUIText18Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText19FAE"), GUIText19Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText20LMN"), GUIText20Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText21Modoru"), GUIText21Pos);
            CPositionSet.GUIButtonPositionSetting(Btn10Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn11Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn12Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn13Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn14Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn15Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn16Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn17Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn18Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn19Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn20Pos, 0);
        }
        if (OptSW == 4)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText22SeibetuIn"), GUIText22Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText23male"), GUIText23Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText24female"), GUIText24Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText25Modoru"), GUIText25Pos);
            CPositionSet.GUIButtonPositionSetting(Btn21Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn22Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn23Pos, 0);
        }
        if (OptSW == 5)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText26"), GUIText26Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText27"), GUIText27Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText28"), GUIText28Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText29"), GUIText29Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText30"), GUIText30Pos);
            CPositionSet.GUIButtonPositionSetting(Btn24Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn25Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn26Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn27Pos, 0);
        }
        // Option 6 places six labels and no buttons.
        if (OptSW == 6)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText31Name"), GUIText31Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText32Szk"), GUIText32Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText33Sex"), GUIText33Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText34Seikak"), GUIText34Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText35Age"), GUIText35Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText36Okane"), GUIText36Pos);
        }
        if (OptSW == 7)
        {
            // The bonus label has two positions. The alternate GUIText37Pos1 is used when EnterSW
            // is 72, and it is the same position ClassAutoSetting moves the label to when it shows
            // 決定.
            if (EnterSW != 72) CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos);
            if (EnterSW == 72) CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText38Pow"), GUIText38Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText39Dex"), GUIText39Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText40Qui"), GUIText40Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText41Dur"), GUIText41Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText42Vit"), GUIText42Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText43Int"), GUIText43Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText44Map"), GUIText44Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText45Fai"), GUIText45Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText46Spp"), GUIText46Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText47Men"), GUIText47Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText48Luc"), GUIText48Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText49Mod"), GUIText49Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText64Format"), GUIText64Pos);//フォーマットON-OFF
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText65Auto"), GUIText65Pos);//オート就職ボタン
            CPositionSet.GUIButtonPositionSetting(Btn28Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn29Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn30Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn31Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn32Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn33Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn34Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn35Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn36Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn37Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn38Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn39Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn40Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn41Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn56Pos, 0);
        }
        if (OptSW == 8)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText50Class"), GUIText50Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText51War"), GUIText51Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText52Mag"), GUIText52Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText53Pri"), GUIText53Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText54Sha"), GUIText54Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText55Thi"), GUIText55Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText56Arc"), GUIText56Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText57Mon"), GUIText57Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText58Bis"), GUIText58Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText59Sag"), GUIText59Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText60Fen"), GUIText60Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText61Pal"), GUIText61Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText62Sam"), GUIText62Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText63Nin"), GUIText63Pos);
		}
        if (OptSW == 9)
        {
            // Moves the class-label objects that option 8 places, plus GUIText49Mod from option 7,
            // to their Pos1 variants, and places buttons 42–55.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText49Mod"), GUIText49Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText50Class"), GUIText50Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText51War"), GUIText51Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText52Mag"), GUIText52Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText53Pri"), GUIText53Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText54Sha"), GUIText54Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText55Thi"), GUIText55Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText56Arc"), GUIText56Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText57Mon"), GUIText57Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText58Bis"), GUIText58Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText59Sag"), GUIText59Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText60Fen"), GUIText60Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText61Pal"), GUIText61Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText62Sam"), GUIText62Pos1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText63Nin"), GUIText63Pos1);
            CPositionSet.GUIButtonPositionSetting(Btn42Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn43Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn44Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn45Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn46Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn47Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn48Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn49Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn50Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn51Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn52Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn53Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn54Pos, 0);
            CPositionSet.GUIButtonPositionSetting(Btn55Pos, 0);
        }
        // Option 10 places one label and six line texts, with no buttons.
        if (OptSW == 10)
        {
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), GUINameLblPos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), GUIName01Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), GUIName02Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), GUIName03Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), GUIName04Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), GUIName05Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), GUIName06Pos);
        }
        if (OptSW == 11)
        {
            // Rewrites the text of GUIText26 to GUIText32 as an age question with five ranges and
            // a back entry, then places them. GUIText26–30 are the same objects option 5
            // positions, so this replaces whatever text they showed there.
            GameObject.Find("GUIText26").GetComponent<GUIText>().text = "＊あなたの年齢は？＊";
            GameObject.Find("GUIText27").GetComponent<GUIText>().text = "１５～１８歳";
            GameObject.Find("GUIText28").GetComponent<GUIText>().text = "１９～２２歳";
            GameObject.Find("GUIText29").GetComponent<GUIText>().text = "２３～２６歳";
            GameObject.Find("GUIText30").GetComponent<GUIText>().text = "２７～３２歳";
            GameObject.Find("GUIText31").GetComponent<GUIText>().text = "３３～５０歳";
            GameObject.Find("GUIText32").GetComponent<GUIText>().text = "ひとつ戻る";
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText26"), GAge00Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText27"), GAge01Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText28"), GAge02Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText29"), GAge03Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText30"), GAge04Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText31"), GAge05Pos);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText32"), GAge06Pos);
            CPositionSet.GUIButtonPositionSetting(BAge1Pos, 0);
            CPositionSet.GUIButtonPositionSetting(BAge2Pos, 0);
            CPositionSet.GUIButtonPositionSetting(BAge3Pos, 0);
            CPositionSet.GUIButtonPositionSetting(BAge4Pos, 0);
            CPositionSet.GUIButtonPositionSetting(BAge5Pos, 0);
            CPositionSet.GUIButtonPositionSetting(BAge6Pos, 0);
            // The two frames and the cursor are moved to fixed world positions directly instead of
            // through CPositionSet.
            GameObject.Find("NameWaku").transform.position = new Vector3(0, 135, 100);
            GameObject.Find("AgeWaku").transform.position = new Vector3(0, 95, -15);
            GameObject.Find("Cursor1").transform.position = new Vector3(-90, 140, -100);
        }
    }

    /// <summary>
    /// Finds the character's row by ID, then checks the Jty flags from Jty09 down to Jty01. The
    /// first positive flag fixes the result, and the JPPD == 0 guard keeps later checks from
    /// overwriting it. Jty07–09 give 9, Jty06 gives 8, Jty05 gives 7, Jty04 gives 6, and Jty01–03
    /// give 1, which is then folded into 0 together with the no-flag case. So the result is 0, 6,
    /// 7, 8 or 9. Example: Jty06 = 2 and Jty02 = 1 give 8, because Jty06 is reached first.
    /// </summary>
    private short GuildJyoTai(short JPcID)
    {
        short JRetu = (short)Array.IndexOf(CDB.CDB01PC.ID, JPcID);
        short JPPD = 0;

        if (CDB.CDB01PC.Jty09[JRetu] > 0 && JPPD == 0) JPPD = 9;
        if (CDB.CDB01PC.Jty08[JRetu] > 0 && JPPD == 0) JPPD = 9;
        if (CDB.CDB01PC.Jty07[JRetu] > 0 && JPPD == 0) JPPD = 9;
        if (CDB.CDB01PC.Jty06[JRetu] > 0 && JPPD == 0) JPPD = 8;
        if (CDB.CDB01PC.Jty05[JRetu] > 0 && JPPD == 0) JPPD = 7;
        if (CDB.CDB01PC.Jty04[JRetu] > 0 && JPPD == 0) JPPD = 6;
        if (CDB.CDB01PC.Jty03[JRetu] > 0 && JPPD == 0) JPPD = 1;
        if (CDB.CDB01PC.Jty02[JRetu] > 0 && JPPD == 0) JPPD = 1;
        if (CDB.CDB01PC.Jty01[JRetu] > 0 && JPPD == 0) JPPD = 1;
        //冒険者待機状態は通常扱い
        if (JPPD == 1) JPPD = 0;
        return JPPD;
    }

    /// <summary>
    /// Checks the party whose ID is stored in CDB50ETC.SW[3]; a value of 0 or less means no party
    /// and returns -1 without touching the table. Otherwise it walks slots PC01 to PC06 and returns
    /// 0 as soon as any member's GuildJyoTai state is 6 or below. If no such member is found,
    /// including when the first slot is empty, it passes the party ID to CDBSort.CDB05PtDelete and
    /// returns 1. Example: states 9 and 8 followed by an empty slot give 1; states 9 and 0 give 0.
    /// </summary>
    private short GuildJyoTaiParty()
    {
        short JPTID = CDB.CDB50ETC.SW[3];
        short JRetu = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, JPTID);
        short JRgt = 1;

        if (JPTID <= 0)
        {
            return -1;
        }

        for (short AA1 = 0; AA1 < 6; AA1++)
        {
            // Slot PC01 is read first, and each later index swaps in its own column, so one loop
            // covers the six column arrays.
            short JPcID = CDB.CDB05Syozoku.PC01[JRetu];
            if (AA1 == 1) JPcID = CDB.CDB05Syozoku.PC02[JRetu];
            if (AA1 == 2) JPcID = CDB.CDB05Syozoku.PC03[JRetu];
            if (AA1 == 3) JPcID = CDB.CDB05Syozoku.PC04[JRetu];
            if (AA1 == 4) JPcID = CDB.CDB05Syozoku.PC05[JRetu];
            if (AA1 == 5) JPcID = CDB.CDB05Syozoku.PC06[JRetu];
            // An empty slot ends the scan, so members after a gap are never checked.
            if (JPcID <= 0) break;
            if (GuildJyoTai(JPcID) <= 6)
            {
                JRgt = 0;
                break;
            }
        }

        if (JRgt == 1)
        {
            CDBSort.CDB05PtDelete(JPTID, 0);
        }

        return JRgt;
    }


    /// <summary>
    /// Builds ClassJkn, one entry per class row, holding how many stat points the preset stats
    /// (PresetPrm) lack to meet that class's minimums. -1 marks an unavailable class and 0 a class
    /// whose minimums are already met. A value of 1 or more is the shortfall of a class still
    /// reachable within wkSaveBonus, and ClassCnt counts only this last kind.
    /// </summary>
    private void ClassJokeiChk()
    {
        ClassCnt = 0;
        // Setting 29 makes the next ClassAutoSetting call wrap its cursor and scan from the first
        // class.
        ClassWIx = 29;

        //各種就職ゼロクリア
        for (short AA1 = 0; AA1 < 30; AA1++)
        {
            // All thirty entries start at -1, so any row the loop below never reaches counts as
            // unavailable.
            ClassJkn[AA1] = -1;
        }

        // Class IDs are looked up from 1 upward and the loop stops at the first ID not in the
        // table, so classes after a missing ID are never checked. ClassJkn is indexed by table
        // row, not by ID.
        for (short AA1 = 1; AA1 < 30; AA1++)
        {
            short JRetu = (short)Array.IndexOf(UDB.UDB02Class.ID, AA1);
            if (JRetu == -1) break;

            //就職可能な性格
            if (InputSeikak == 1 && UDB.UDB02Class.Zen[JRetu] == 0) continue;
            if (InputSeikak == 2 && UDB.UDB02Class.Tyu[JRetu] == 0) continue;
            if (InputSeikak == 3 && UDB.UDB02Class.Aku[JRetu] == 0) continue;

            // Reaching here moves the entry from -1 to 0. Each of the eleven stats below then adds
            // how far the preset value falls short of the class minimum; stats already at or above
            // the minimum add nothing.
            ClassJkn[JRetu]++;

            if (PresetPrm[0] < UDB.UDB02Class.Pow[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Pow[JRetu] - PresetPrm[0];
            }
            if (PresetPrm[1] < UDB.UDB02Class.Dex[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Dex[JRetu] - PresetPrm[1];
            }
            if (PresetPrm[2] < UDB.UDB02Class.Qui[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Qui[JRetu] - PresetPrm[2];
            }
            if (PresetPrm[3] < UDB.UDB02Class.Dur[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Dur[JRetu] - PresetPrm[3];
            }
            if (PresetPrm[4] < UDB.UDB02Class.Vit[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Vit[JRetu] - PresetPrm[4];
            }
            if (PresetPrm[5] < UDB.UDB02Class.Int[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Int[JRetu] - PresetPrm[5];
            }
            if (PresetPrm[6] < UDB.UDB02Class.Map[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Map[JRetu] - PresetPrm[6];
            }
            if (PresetPrm[7] < UDB.UDB02Class.Fai[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Fai[JRetu] - PresetPrm[7];
            }
            if (PresetPrm[8] < UDB.UDB02Class.Spp[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Spp[JRetu] - PresetPrm[8];
            }
            if (PresetPrm[9] < UDB.UDB02Class.Men[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Men[JRetu] - PresetPrm[9];
            }
            if (PresetPrm[10] < UDB.UDB02Class.Luc[JRetu])
            {
                ClassJkn[JRetu] = ClassJkn[JRetu] + UDB.UDB02Class.Luc[JRetu] - PresetPrm[10];
            }

            // An entry still at 0 needs no points, so it is neither excluded nor counted. Example:
            // preset Pow 8 against a minimum of 11 adds 3, and preset Int 5 against 7 adds 2,
            // giving 5. With wkSaveBonus 4 the class becomes -1; with wkSaveBonus 6 it stays 5 and
            // ClassCnt rises by one.
            if (ClassJkn[JRetu] != 0)
            {
                if (ClassJkn[JRetu] > wkSaveBonus) //ボーナス値を超えていたらもう成れない	余裕でボーナスポイント0までならいいので
                {
                    ClassJkn[JRetu] = -1;
                }
                if (ClassJkn[JRetu] >= 1) ClassCnt++;
            }
        }
    }

    /// <summary>
    /// Advances to the next candidate class on each call. It scans class IDs after ClassWIx and
    /// takes the first with a ClassJkn value of 1 or more. It raises each Input stat below that
    /// class's minimum up to it, tints that stat's label with KDB.Iro[3], and stops. ClassWIx keeps
    /// the last ID visited and ClassCntD the running number shown as n/ClassCnt, so repeated calls
    /// cycle through the candidates. The bonus label shows wkSaveBonus minus the chosen class's
    /// cost.
    /// </summary>
    private void ClassAutoSetting()
    {
        // Default advice text showing the candidate count; it is kept only if the scan finds no
        // candidate.
        string HMosi = CMoji.HenMoji("就職相談（候補：" + ClassCnt + "）");

        // The scan starts at ClassWIx + 1, so resetting to 0 restarts at ID 1. The 29 set by
        // ClassJokeiChk triggers this reset on the first call.
        if (ClassWIx >= 20) ClassWIx = 0; //最後まで表示しちゃったらリセットして最初から、ClassCntの値は気にしない。
        // Wraps the displayed counter once it reaches the candidate total, so after showing 3/3
        // the next hit shows 1/3.
        if (ClassCntD >= ClassCnt) ClassCntD = 0;

        // wkNowBonus restarts from the saved total so the previous suggestion's cost is not
        // carried over. The stat raises below compare against the Input values as
        // InsNouryokuFormat leaves them.
        InsNouryokuFormat();
        wkNowBonus = wkSaveBonus;

        for (short AA1 = (short)(ClassWIx + 1); AA1 < 30; AA1++)
        {
            // Recorded before the checks, so the cursor ends at 29 when no candidate is left, and
            // the reset above turns that into a fresh scan on the next call.
            ClassWIx = AA1;

            short JRetu = (short)Array.IndexOf(UDB.UDB02Class.ID, AA1);
            // Unlike in ClassJokeiChk, a missing ID is skipped here rather than ending the scan.
            if (JRetu == -1) continue;

            // Only classes with a positive shortfall are offered; classes whose minimums are
            // already met (0) are passed over.
            if (ClassJkn[JRetu] >= 1)
            {
                //職業の最低値のボーナスを得る(他に残った職は捨てる)
                if (UDB.UDB02Class.Pow[JRetu] > InputPow)
                {
                    InputPow = (short)UDB.UDB02Class.Pow[JRetu];
                    GameObject.Find("GUIText38Pow").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Dex[JRetu] > InputDex)
                {
                    InputDex = (short)UDB.UDB02Class.Dex[JRetu];
                    GameObject.Find("GUIText39Dex").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Qui[JRetu] > InputQui)
                {
                    InputQui = (short)UDB.UDB02Class.Qui[JRetu];
                    GameObject.Find("GUIText40Qui").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Dur[JRetu] > InputDur)
                {
                    InputDur = (short)UDB.UDB02Class.Dur[JRetu];
                    GameObject.Find("GUIText41Dur").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Vit[JRetu] > InputVit)
                {
                    InputVit = (short)UDB.UDB02Class.Vit[JRetu];
                    GameObject.Find("GUIText42Vit").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Int[JRetu] > InputInt)
                {
                    InputInt = (short)UDB.UDB02Class.Int[JRetu];
                    GameObject.Find("GUIText43Int").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Map[JRetu] > InputMap)
                {
                    InputMap = (short)UDB.UDB02Class.Map[JRetu];
                    GameObject.Find("GUIText44Map").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Fai[JRetu] > InputFai)
                {
                    InputFai = (short)UDB.UDB02Class.Fai[JRetu];
                    GameObject.Find("GUIText45Fai").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Spp[JRetu] > InputSpp)
                {
                    InputSpp = (short)UDB.UDB02Class.Spp[JRetu];
                    GameObject.Find("GUIText46Spp").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Men[JRetu] > InputMen)
                {
                    InputMen = (short)UDB.UDB02Class.Men[JRetu];
                    GameObject.Find("GUIText47Men").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }
                if (UDB.UDB02Class.Luc[JRetu] > InputLuc)
                {
                    InputLuc = (short)UDB.UDB02Class.Luc[JRetu];
                    GameObject.Find("GUIText48Luc").GetComponent<GUIText>().material.color = KDB.Iro[3];
                }

                ClassCntD++;
                // Example: a saved total of 6 and a class cost of 5 leave 1.
                wkNowBonus = wkSaveBonus - ClassJkn[JRetu];
                wkString = CMoji.HenMoji(wkNowBonus.ToString());
                // Pads with five full-width spaces and cuts the result to nine characters. A
                // two-character name gives 相談： plus the name plus four spaces, while names over
                // six characters are truncated.
                HMosi = ("相談：" + UDB.UDB02Class.KName[JRetu] + "　　　　　").Substring(0, 9); //なんとか文字数を9文字ほどで統一...
                HMosi = CMoji.HenMoji(HMosi + ClassCntD + "/" + ClassCnt);

                // A one-digit value gets an extra half-width space on each side so it lines up
                // with the two-digit layout.
                if (wkString.Length == 1)
                {
                    GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント" + '\n' + "　　　 " + wkString + " 　　　";
                }
                if (wkString.Length >= 2)
                {
                    GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "ボーナスポイント" + '\n' + "　　　" + wkString + "　　　";
                }
                // Once the suggestion uses the whole bonus, the label switches to 決定 and moves to
                // its alternate position, overriding the text set just above.
                if (wkNowBonus <= 0)
                {
                    GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().text = "決定";
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"), GUIText37Pos1);
                }
                break; //就職はすぐに決めちゃうのでこのforはここでbreak
            }
        }


        // Written after the loop, so it shows either the chosen class with its n/ClassCnt position
        // or, with no candidate, the count text from the start.
        GameObject.Find("GUIText65Auto").GetComponent<GUIText>().text = HMosi;

        // These three refreshes run on every call, whether or not a candidate was found.
        InsNouryokuMoji();
        InsNouryokuClassSW();
        InsNouryokuClassGUItext();
    }
    
}
