/*
 * Builds the temple screen's party and patient status text, and carries out the temple's party
 * joins, cures and searches against the shared CDB tables. The party shown is the one whose ID is
 * in CDB50ETC.SW[3]. Its members are read slot by slot from PC01..PC06 of CDB05Syozoku, and each
 * character is found by ID in CDB01PC. JiinJyoTai turns a character's nine condition flags into
 * one label and a colour index, which the list and status panels use. SseiRate is written by
 * JiinTryoOFuseStr and read by JiinJyoTaiKekka, so a character's fee must be worked out before
 * that character's cure roll uses the rate. Results go back as comma-joined strings that callers
 * split.
 */
using System;
using static CDB;
using UnityEngine;

public partial class CJiin : MonoBehaviour
{
    /// <summary>
    /// Fills the six party lines PtObjNm[1..6] and the buttons GuOf0B, GuOf7B and GuOf8B for one of
    /// four modes. With optSW 1 or 3 each line shows name, condition and HP/MP; with 2 or 4 it
    /// shows name and gold. Each line is first reset to the absent placeholder in colour 4, so
    /// empty slots, or every slot when no party is found, keep that placeholder. It also stores
    /// each slot's character ID in JinPcID, indexed from 0.
    /// </summary>
    private void JiinPTMember(short optSW)
    {
        short partyId = CDB50ETC.SW[3];
        // IndexOf gives -1 when SW[3] matches no party ID; the loop then draws only placeholders
        // and leaves JinPcID untouched.
        short partyIndex = (short)Array.IndexOf(CDB05Syozoku.PTID, partyId);
        short pcId = 0;
        string absentHpMpText = "───不在───（──）\n　　　ＨＰ：----／----\n　　　ＭＰ：----／----";
        string absentGoldText = "───不在───　\n所持金：--------Ｇ";
        for (short num4 = 1; num4 < 7; num4++)
        {
            if (optSW == 1 || optSW == 3)
            {
                GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().text = absentHpMpText;
            }
            if (optSW == 2 || optSW == 4)
            {
                GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().text = absentGoldText;
            }
            GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
            if (partyIndex == -1)
            {
                continue;
            }
            if (num4 == 1)
            {
                pcId = CDB05Syozoku.PC01[partyIndex];
            }
            if (num4 == 2)
            {
                pcId = CDB05Syozoku.PC02[partyIndex];
            }
            if (num4 == 3)
            {
                pcId = CDB05Syozoku.PC03[partyIndex];
            }
            if (num4 == 4)
            {
                pcId = CDB05Syozoku.PC04[partyIndex];
            }
            if (num4 == 5)
            {
                pcId = CDB05Syozoku.PC05[partyIndex];
            }
            if (num4 == 6)
            {
                pcId = CDB05Syozoku.PC06[partyIndex];
            }
            // Written for every slot of a found party, including empty ones, so IDs left from an
            // earlier draw are overwritten.
            JinPcID[num4 - 1] = pcId;
            if (optSW == 1 || optSW == 3)
            {
                if (pcId > 0)
                {
                    short num5 = (short)Array.IndexOf(CDB01PC.ID, pcId);
                    string text3 = CDB01PC.Name[num5];
                    // JiinJyoTai returns "label,colour"; field 1 picks the text colour below.
                    string[] array = JiinJyoTai(pcId).Split(',');
                    short num6 = short.Parse(array[1]);
                    // Padding with full-width spaces and cutting to 12 characters keeps every name
                    // line the same width. A 10-character name with a two-character label makes 14
                    // characters, so the second label character and the closing bracket are cut.
                    text3 = (text3 + "（" + array[0] + "）　　　　　　　　　　　　").Substring(0, 12) + "\n";
                    text3 = text3 + "　　　ＨＰ：" + JiinKeta(CDB01PC.NowHP[num5]) + "／" + JiinKeta(CDB01PC.MaxHP[num5]) + "\n";
                    text3 = text3 + "　　　ＭＰ：" + JiinKeta(CDB01PC.NowMP[num5]) + "／" + JiinKeta(CDB01PC.MaxMP[num5]);
                    GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().text = text3;
                    GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().material.color = (Color)KDB.Iro[num6];
                    // In mode 3, a character whose condition colour is 0 (no flag, or only
                    // Jty01–Jty03) is redrawn in colour 4.
                    if (optSW == 3 && num6 == 0)
                    {
                        GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
                    }
                }
            }
            if ((optSW == 2 || optSW == 4) && pcId > 0)
            {
                short num7 = (short)Array.IndexOf(CDB01PC.ID, pcId);
                // The name is cut to 9 characters, and the gold figure is field 2 of the HaveItem2
                // string.
                string text4 = (CDB01PC.Name[num7] + "　　　　　　　　　").Substring(0, 9);
                string[] array2 = CKansu.HaveItem2(pcId, 2).Split(',');
                text4 = text4 + "\n所持金：" + array2[2];
                GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().text = text4;
                GameObject.Find(PtObjNm[num4]).GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
            }
        }
        // Spacing is reset to 1 on each call because the two-line texts below set 0.7, and that
        // value would otherwise carry over to the next draw.
        GameObject.Find("GuOf0B").GetComponent<GUIText>().lineSpacing = 1f;
        GameObject.Find("GuOf7B").GetComponent<GUIText>().lineSpacing = 1f;
        if (optSW == 2)
        {
            GameObject.Find("GuOf0B").GetComponent<GUIText>().text = "＊どなたが寄進しますか？＊";
        }
        if (optSW == 3)
        {
            GameObject.Find("GuOf0B").GetComponent<GUIText>().text = "＊どなたをお預かりしましょうか？＊";
        }
        if (optSW == 4)
        {
            GameObject.Find("GuOf0B").GetComponent<GUIText>().text = "＊どなたが寄進しますか？＊";
        }
        if (optSW == 1)
        {
            if (JinKansy == 0)
            {
                GameObject.Find("GuOf0B").GetComponent<GUIText>().text = "＊どなたを治療しますか？＊";
            }
            if (JinKansy == 1)
            {
                // JinKansy 1 adds a second header line, so the spacing is tightened to fit both
                // lines.
                GameObject.Find("GuOf0B").GetComponent<GUIText>().text = "＊どなたを治療しますか？＊\n　＊＊＊　感謝祭　＊＊＊　";
                GameObject.Find("GuOf0B").GetComponent<GUIText>().lineSpacing = 0.7f;
            }
        }
        GameObject.Find("GuOf7B").GetComponent<GUIText>().text = "入院者一覧";
        GameObject.Find("GuOf8B").GetComponent<GUIText>().text = "ひとつ戻る";
        // The patient-list button is drawn in colour 4 when HnListStr[0] is empty, and in every
        // mode from 2 to 4.
        if (HnListStr[0] == string.Empty)
        {
            GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
        }
        if (optSW == 2)
        {
            GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
        }
        if (optSW == 3)
        {
            GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
        }
        if (optSW == 4)
        {
            GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[4];
        }
        // In mode 2 with JinNyinF 1, GuOf7B shows JinTryID's name and gold in colour 0 instead of
        // the list label.
        if (optSW == 2 && JinNyinF == 1)
        {
            short num8 = (short)Array.IndexOf(CDB01PC.ID, JinTryID);
            string text5 = (CDB01PC.Name[num8] + "　　　　　　　　　").Substring(0, 9);
            string[] array3 = CKansu.HaveItem2(JinTryID, 2).Split(',');
            text5 = text5 + "\n所持金：" + array3[2];
            GameObject.Find("GuOf7B").GetComponent<GUIText>().lineSpacing = 0.7f;
            GameObject.Find("GuOf7B").GetComponent<GUIText>().text = text5;
            GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        }
    }

    /// <summary>
    /// Tries to add HPcID to the current party. It returns 1 and changes nothing when the party's
    /// Seikak is 1 and the character's is 3, when it is the reverse, or when the party's Seikak is
    /// 4. Otherwise it places the character in the slot after the last counted member and copies
    /// the previous slot's FB value into it. For example, with 2 members it fills PC03 and copies
    /// PC02FB into PC03FB. It then recomputes the party Seikak and returns 0.
    /// </summary>
    private short JiinPTMemberHik(short HPcID)
    {
        short num = JiinNinzu();
        short num2 = (short)Array.IndexOf(CDB05Syozoku.PTID, CDB50ETC.SW[3]);
        short num3 = (short)Array.IndexOf(CDB01PC.ID, HPcID);
        short num4 = CDB05Syozoku.PTSeikak[num2];
        short num5 = CDB01PC.Seikak[num3];
        if (num4 == 1 && num5 == 3)
        {
            return 1;
        }
        if (num4 == 3 && num5 == 1)
        {
            return 1;
        }
        if (num4 == 4)
        {
            return 1;
        }
        // Records membership by storing the party ID in the character's SzkSW.
        CDB01PC.SzkSW[num3] = CDB50ETC.SW[3];
        if (num == 1)
        {
            CDB05Syozoku.PC02[num2] = HPcID;
            CDB05Syozoku.PC02FB[num2] = CDB05Syozoku.PC01FB[num2];
        }
        if (num == 2)
        {
            CDB05Syozoku.PC03[num2] = HPcID;
            CDB05Syozoku.PC03FB[num2] = CDB05Syozoku.PC02FB[num2];
        }
        if (num == 3)
        {
            CDB05Syozoku.PC04[num2] = HPcID;
            CDB05Syozoku.PC04FB[num2] = CDB05Syozoku.PC03FB[num2];
        }
        if (num == 4)
        {
            CDB05Syozoku.PC05[num2] = HPcID;
            CDB05Syozoku.PC05FB[num2] = CDB05Syozoku.PC04FB[num2];
        }
        if (num == 5)
        {
            CDB05Syozoku.PC06[num2] = HPcID;
            CDB05Syozoku.PC06FB[num2] = CDB05Syozoku.PC05FB[num2];
        }
        // Counts members by Seikak 1..3 into array[0..2], stopping at the first empty slot, so it
        // relies on members being packed from PC01.
        short[] array = new short[3];
        for (short num6 = 0; num6 < 6; num6++)
        {
            short num7 = CDB05Syozoku.PC01[num2];
            if (num6 == 1)
            {
                num7 = CDB05Syozoku.PC02[num2];
            }
            if (num6 == 2)
            {
                num7 = CDB05Syozoku.PC03[num2];
            }
            if (num6 == 3)
            {
                num7 = CDB05Syozoku.PC04[num2];
            }
            if (num6 == 4)
            {
                num7 = CDB05Syozoku.PC05[num2];
            }
            if (num6 == 5)
            {
                num7 = CDB05Syozoku.PC06[num2];
            }
            if (num7 <= 0)
            {
                break;
            }
            short num8 = (short)Array.IndexOf(CDB01PC.ID, num7);
            // Seikak is expected in 1..3 here, mapping to array indices 0..2.
            short num9 = (short)(CDB01PC.Seikak[num8] - 1);
            array[num9]++;
        }
        // The party Seikak becomes 1 when there is at least one Seikak-1 member and no Seikak-3
        // member, 3 in the reverse case, and 2 when neither kind is present. It stays 4 when both
        // are present. Members with Seikak 1, 2 and 2 give counts {1,2,0}, so the result is 1.
        CDB05Syozoku.PTSeikak[num2] = 4;
        if (array[0] >= 1 && array[2] == 0)
        {
            CDB05Syozoku.PTSeikak[num2] = 1;
        }
        if (array[0] == 0 && array[2] == 0)
        {
            CDB05Syozoku.PTSeikak[num2] = 2;
        }
        if (array[0] == 0 && array[2] >= 1)
        {
            CDB05Syozoku.PTSeikak[num2] = 3;
        }
        CPositionSet.ManualSaveSort("1,5");
        return 0;
    }

    /// <summary>
    /// Builds the three-line status panel in GuTrM1 for one character. OptSW 0 or 1 picks one of
    /// two title prefixes, and any other value leaves the title empty. The panel then adds HP,
    /// level, MP, class text and the condition label, coloured by JiinJyoTai's colour index.
    /// </summary>
    private void JiinTiryoSyaEzyStatus(short JPcID, short OptSW)
    {
        short num = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        string[] array = JiinJyoTai(JPcID).Split(',');
        short num2 = short.Parse(array[1]);
        string text = string.Empty;
        if (OptSW == 0)
        {
            // The title plus name is padded and cut to 15 characters so the HP column lines up.
            text = ("治療者：" + CDB01PC.Name[num] + "　　　　　　　　　　　　　　　").Substring(0, 15);
        }
        if (OptSW == 1)
        {
            text = ("捜索者：" + CDB01PC.Name[num] + "　　　　　　　　　　　　　　　").Substring(0, 15);
        }
        text = text + "ＨＰ：" + JiinKeta(CDB01PC.NowHP[num]) + "／" + JiinKeta(CDB01PC.MaxHP[num]) + "\n";
        // Trailing padding shrinks by one half-width space per extra digit so the MP column lines
        // up; a level of five or more digits shows as 9999. Level 7 gets three extra spaces, and
        // level 123 gets one.
        if ((string.Empty + CDB01PC.Lv[num]).Length >= 5)
        {
            text += "　　　　Lv9999　　　　　　　　";
        }
        if ((string.Empty + CDB01PC.Lv[num]).Length == 4)
        {
            text = text + "　　　　Lv" + CDB01PC.Lv[num] + "　　　　　　　　";
        }
        if ((string.Empty + CDB01PC.Lv[num]).Length == 3)
        {
            text = text + "　　　　Lv" + CDB01PC.Lv[num] + "　　　　　　　　 ";
        }
        if ((string.Empty + CDB01PC.Lv[num]).Length == 2)
        {
            text = text + "　　　　Lv" + CDB01PC.Lv[num] + "　　　　　　　　  ";
        }
        if ((string.Empty + CDB01PC.Lv[num]).Length == 1)
        {
            text = text + "　　　　Lv" + CDB01PC.Lv[num] + "　　　　　　　　   ";
        }
        text = text + "ＭＰ：" + JiinKeta(CDB01PC.NowMP[num]) + "／" + JiinKeta(CDB01PC.MaxMP[num]) + "\n";
        text = text + "　　　　" + CKansu.PcSzkClsStr(JPcID, 2) + "　　　　　　";
        text = text + "状態： ─" + array[0] + "─";
        GameObject.Find("GuTrM1").GetComponent<GUIText>().lineSpacing = 0.7f;
        GameObject.Find("GuTrM1").GetComponent<GUIText>().text = text;
        GameObject.Find("GuTrM1").GetComponent<GUIText>().material.color = (Color)KDB.Iro[num2];
    }

    /// <summary>
    /// Writes the donor line to GuTrM2: the prefixed name cut to 14 characters, then the gold
    /// figure from field 2 of HaveItem2.
    /// </summary>
    private void JiinKiSinSyaEzyStatus(short JPcID)
    {
        short num = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        string text = ("寄進者：" + CDB01PC.Name[num] + "　　　　　　　　　　　").Substring(0, 14);
        string[] array = CKansu.HaveItem2(JPcID, 2).Split(',');
        text = text + "所持金：" + array[2];
        GameObject.Find("GuTrM2").GetComponent<GUIText>().text = text;
    }

    /// <summary>
    /// Returns "label,colour" for the most severe set flag. Flags are checked from Jty09 down to
    /// Jty01, and the first match wins because each later check needs num2 to still be 0.
    /// Jty09–Jty07 give colour 9, Jty06 gives 8, Jty05 gives 7, Jty04 gives 6, and Jty03–Jty01 give
    /// 0. With both Jty04 and Jty02 set, the result is Jty04's label with colour 6.
    /// </summary>
    private string JiinJyoTai(short JPcID)
    {
        string text = string.Empty;
        short num = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        short num2 = 0;
        if (CDB01PC.Jty09[num] > 0 && num2 == 0)
        {
            text = "消失";
            num2 = 9;
        }
        if (CDB01PC.Jty08[num] > 0 && num2 == 0)
        {
            text = "灰化";
            num2 = 9;
        }
        if (CDB01PC.Jty07[num] > 0 && num2 == 0)
        {
            text = "死亡";
            num2 = 9;
        }
        if (CDB01PC.Jty06[num] > 0 && num2 == 0)
        {
            text = "石化";
            num2 = 8;
        }
        if (CDB01PC.Jty05[num] > 0 && num2 == 0)
        {
            text = "麻痺";
            num2 = 7;
        }
        if (CDB01PC.Jty04[num] > 0 && num2 == 0)
        {
            text = "猛毒";
            num2 = 6;
        }
        if (CDB01PC.Jty03[num] > 0 && num2 == 0)
        {
            text = "恐怖";
            num2 = 1;
        }
        if (CDB01PC.Jty02[num] > 0 && num2 == 0)
        {
            text = "沈黙";
            num2 = 1;
        }
        if (CDB01PC.Jty01[num] > 0 && num2 == 0)
        {
            text = "昏睡";
            num2 = 1;
        }
        if (num2 == 0)
        {
            text = "正常";
        }
        // The value 1 only marks that a flag was found, so lower flags are skipped; it is then
        // reported as colour 0.
        if (num2 == 1)
        {
            num2 = 0;
        }
        return text + "," + num2;
    }

    /// <summary>
    /// Looks for any member of the current party whose colour is 6 or less, meaning none of
    /// Jty05–Jty09 is set. It returns -1 when SW[3] is 0 or less, and 0 as soon as such a member is
    /// found. Otherwise it returns 1 and deletes the party through CDB05PtDelete. An empty PC01
    /// also leads to 1 and the delete.
    /// </summary>
    private short JiinJyoTaiParty()
    {
        short partyId = CDB50ETC.SW[3];
        short partyIndex = (short)Array.IndexOf(CDB05Syozoku.PTID, partyId);
        short num3 = 1;
        if (partyId <= 0)
        {
            return -1;
        }
        for (short num4 = 0; num4 < 6; num4++)
        {
            short num5 = CDB05Syozoku.PC01[partyIndex];
            if (num4 == 1)
            {
                num5 = CDB05Syozoku.PC02[partyIndex];
            }
            if (num4 == 2)
            {
                num5 = CDB05Syozoku.PC03[partyIndex];
            }
            if (num4 == 3)
            {
                num5 = CDB05Syozoku.PC04[partyIndex];
            }
            if (num4 == 4)
            {
                num5 = CDB05Syozoku.PC05[partyIndex];
            }
            if (num4 == 5)
            {
                num5 = CDB05Syozoku.PC06[partyIndex];
            }
            if (num5 <= 0)
            {
                break;
            }
            string[] array = JiinJyoTai(num5).Split(',');
            short num6 = short.Parse(array[1]);
            if (num6 <= 6)
            {
                num3 = 0;
                break;
            }
        }
        if (num3 == 1)
        {
            CDBSort.CDB05PtDelete(partyId, 0);
        }
        return num3;
    }

    /// <summary>
    /// Applies a cure and returns the message with a result code after the last comma. All nine
    /// flags are cleared. A character with neither Jty07 nor Jty08 is simply restored with code 0.
    /// Otherwise a 1–100 roll against SseiRate decides the outcome: success fills HP and gives code
    /// 0, while failure sets Jty08 from Jty07 (code 1) or Jty09 from Jty08 (code 2) and sets HP to
    /// 0. With JinNyinF 1, a restored character gets SzkSW 0 and a second message line.
    /// </summary>
    private string JiinJyoTaiKekka(short JPcID)
    {
        short num = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        short num2 = 0;
        short num3 = 0;
        string text = CDB01PC.Name[num];
        string text2 = string.Empty;
        string text3 = string.Empty;
        // Indent strings are chosen by name length 1–8, with shorter names getting more leading
        // space; a 5-character name gets four full-width spaces before the asterisk. Other lengths
        // leave both strings empty.
        short num4 = (short)text.Length;
        if (num4 == 8)
        {
            text2 = "　　 ＊";
            text3 = "　　　 ";
        }
        if (num4 == 7)
        {
            text2 = "　　　＊";
            text3 = "　　　　";
        }
        if (num4 == 6)
        {
            text2 = "　　　 ＊";
            text3 = "　　　　 ";
        }
        if (num4 == 5)
        {
            text2 = "　　　　＊";
            text3 = "　　　　　";
        }
        if (num4 == 4)
        {
            text2 = "　　　　 ＊";
            text3 = "　　　　　 ";
        }
        if (num4 == 3)
        {
            text2 = "　　　　　＊";
            text3 = "　　　　　　";
        }
        if (num4 == 2)
        {
            text2 = "　　　　　 ＊";
            text3 = "　　　　　　 ";
        }
        if (num4 == 1)
        {
            text2 = "　　　　　　＊";
            text3 = "　　　　　　　";
        }
        // Jty08 is checked first, so a character with both flags is handled as code 2.
        if (CDB01PC.Jty08[num] > 0 && num2 == 0)
        {
            num2 = 2;
        }
        if (CDB01PC.Jty07[num] > 0 && num2 == 0)
        {
            num2 = 1;
        }
        // Flags are cleared before the roll, so after a failure only the newly set flag remains.
        CDB01PC.Jty01[num] = 0;
        CDB01PC.Jty02[num] = 0;
        CDB01PC.Jty03[num] = 0;
        CDB01PC.Jty04[num] = 0;
        CDB01PC.Jty05[num] = 0;
        CDB01PC.Jty06[num] = 0;
        CDB01PC.Jty07[num] = 0;
        CDB01PC.Jty08[num] = 0;
        CDB01PC.Jty09[num] = 0;
        if (num2 == 0)
        {
            if (JinNyinF == 0)
            {
                text2 = text2 + text + "は元気になりました＊\n,0";
            }
            if (JinNyinF == 1)
            {
                text2 = text2 + text + "は元気になりました＊\n" + text3 + text + "は酒場に戻ります,0";
            }
            if (JinNyinF == 1)
            {
                CDB01PC.SzkSW[num] = 0;
            }
            return text2;
        }
        CRan.SeedChange();
        short num5 = CRan.CreRan(1, 100);
        // A roll at or below SseiRate succeeds; with a rate of 70, rolls of 1–70 succeed.
        if (SseiRate >= num5)
        {
            num3 = 1;
        }
        if (num3 == 1)
        {
            if (JinNyinF == 0)
            {
                text2 = text2 + text + JEsy11 + "＊\n,0";
            }
            if (JinNyinF == 1)
            {
                text2 = text2 + text + JEsy11 + "＊\n" + text3 + text + JEsy12 + ",0";
            }
            CDB01PC.NowHP[num] = CDB01PC.MaxHP[num];
            if (JinNyinF == 1)
            {
                CDB01PC.SzkSW[num] = 0;
            }
            return text2;
        }
        if (num2 == 2)
        {
            text2 = text2 + text + JEsy14 + "＊\n" + text3 + text + JEsy15 + ",2";
            CDB01PC.Jty09[num] = 1;
            CDB01PC.NowHP[num] = 0;
        }
        if (num2 == 1)
        {
            text2 = text2 + text + JEsy13 + "＊\n,1";
            CDB01PC.Jty08[num] = 1;
            CDB01PC.NowHP[num] = 0;
        }
        return text2;
    }

    /// <summary>
    /// Resolves a search for JPcID and returns "message,outcome,condition". Field 4 of
    /// JiinSosakuOFuseStr is the first success chance in percent. Success on the first roll removes
    /// the character from the party with outcome 0 and keeps its condition. Failing that, a second,
    /// easier roll finds the character in a worse condition with outcome 1. If both rolls fail, the
    /// result is outcome 2 and the tables are left unchanged.
    /// </summary>
    private string JiinSosakuKekka(short JPcID)
    {
        string[] array = JiinSosakuOFuseStr(JPcID).Split(',');
        string[] array2 = new string[3] { string.Empty, string.Empty, string.Empty };
        short num = short.Parse(array[4]);
        short num2 = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        short num3 = 0;
        string text = CDB01PC.Name[num2];
        // The condition code is the number of the highest set flag, from 1 to 9, or 0 when no flag
        // is set.
        if (CDB01PC.Jty09[num2] > 0 && num3 == 0)
        {
            num3 = 9;
        }
        if (CDB01PC.Jty08[num2] > 0 && num3 == 0)
        {
            num3 = 8;
        }
        if (CDB01PC.Jty07[num2] > 0 && num3 == 0)
        {
            num3 = 7;
        }
        if (CDB01PC.Jty06[num2] > 0 && num3 == 0)
        {
            num3 = 6;
        }
        if (CDB01PC.Jty05[num2] > 0 && num3 == 0)
        {
            num3 = 5;
        }
        if (CDB01PC.Jty04[num2] > 0 && num3 == 0)
        {
            num3 = 4;
        }
        if (CDB01PC.Jty03[num2] > 0 && num3 == 0)
        {
            num3 = 3;
        }
        if (CDB01PC.Jty02[num2] > 0 && num3 == 0)
        {
            num3 = 2;
        }
        if (CDB01PC.Jty01[num2] > 0 && num3 == 0)
        {
            num3 = 1;
        }
        CRan.SeedChange();
        // With a chance of 40, rolls of 1–40 succeed.
        if (num >= CRan.CreRan(1, 100))
        {
            array2[1] = "0";
            array2[2] = string.Empty + num3;
            CDBSort.CDB05PcDelete(JPcID);
            CDB01PC.SzkSW[num2] = -1;
            short num4 = 0;
            // Condition 0 returns the character with SzkSW 0, condition 9 runs JinLostProc, and
            // any other condition keeps SzkSW at -1 and uses the second message variant.
            if (num3 == 0)
            {
                num4 = 1;
                CDB01PC.SzkSW[num2] = 0;
            }
            if (num3 == 9)
            {
                num4 = 3;
                CDB01PC.SzkSW[num2] = -1;
            }
            if (num4 == 0)
            {
                num4 = 2;
                CDB01PC.SzkSW[num2] = -1;
            }
            if (num4 == 1)
            {
                array2[0] = "＊" + text + JEsy16 + "＊\n\n　" + text + JEsy12;
            }
            if (num4 == 2)
            {
                array2[0] = "＊" + text + JEsy16 + "＊\n\n　" + text + JEsy20;
            }
            if (num4 == 3)
            {
                array2[0] = "＊" + text + JEsy21 + "＊";
            }
            if (num4 == 3)
            {
                JinLostProc(JPcID);
            }
            return array2[0] + "," + array2[1] + "," + array2[2];
        }
        // The second roll raises the chance by 30, capped at 95: 40 becomes 70, and 80 becomes 95.
        num += 30;
        if (num >= 95)
        {
            num = 95;
        }
        if (num >= CRan.CreRan(1, 100))
        {
            short num5 = 9;
            // Conditions 0–6 become 7, 7 becomes 8, and 8 or 9 become 9. The matching flag is set
            // without clearing the others, and condition 9 also runs JinLostProc.
            if (num3 >= 7 && num3 <= 8)
            {
                num5 = (short)(num3 + 1);
            }
            if (num3 >= 0 && num3 <= 6)
            {
                num5 = 7;
            }
            array2[1] = "1";
            array2[2] = string.Empty + num5;
            CDBSort.CDB05PcDelete(JPcID);
            CDB01PC.SzkSW[num2] = -1;
            if (num5 == 9)
            {
                array2[0] = text + JEsy17 + "\n" + JEsy22;
            }
            if (num5 == 8)
            {
                array2[0] = text + JEsy17 + "\n" + JEsy19 + "\n\n" + text + JEsy20;
            }
            if (num5 == 7)
            {
                array2[0] = text + JEsy17 + "\n" + JEsy18 + "\n\n" + text + JEsy20;
            }
            if (num5 == 7)
            {
                CDB01PC.Jty07[num2] = 1;
            }
            if (num5 == 8)
            {
                CDB01PC.Jty08[num2] = 1;
            }
            if (num5 == 9)
            {
                CDB01PC.Jty09[num2] = 1;
                JinLostProc(JPcID);
            }
            return array2[0] + "," + array2[1] + "," + array2[2];
        }
        array2[0] = "＊" + text + JEsy23 + "＊";
        array2[1] = "2";
        array2[2] = string.Empty + num3;
        return array2[0] + "," + array2[1] + "," + array2[2];
    }

    /// <summary>
    /// Counts the current party's slots holding an ID above 0, checking all six slots; it returns 0
    /// when SW[3] is 0 or less.
    /// </summary>
    private short JiinNinzu()
    {
        if (CDB50ETC.SW[3] <= 0)
        {
            return 0;
        }
        short num = (short)Array.IndexOf(CDB05Syozoku.PTID, CDB50ETC.SW[3]);
        short num2 = 0;
        if (CDB05Syozoku.PC01[num] > 0)
        {
            num2++;
        }
        if (CDB05Syozoku.PC02[num] > 0)
        {
            num2++;
        }
        if (CDB05Syozoku.PC03[num] > 0)
        {
            num2++;
        }
        if (CDB05Syozoku.PC04[num] > 0)
        {
            num2++;
        }
        if (CDB05Syozoku.PC05[num] > 0)
        {
            num2++;
        }
        if (CDB05Syozoku.PC06[num] > 0)
        {
            num2++;
        }
        return num2;
    }

    /// <summary>
    /// Right-aligns a value in four characters for the HP/MP columns: 1–3 digits get leading
    /// spaces, 4 digits are unchanged, and 5 or more show as 9999. For example, 42 becomes "  42".
    /// </summary>
    private string JiinKeta(int JPoint)
    {
        string text = string.Empty;
        if ((string.Empty + JPoint).Length >= 5)
        {
            text = "9999";
        }
        if ((string.Empty + JPoint).Length == 4)
        {
            text = string.Empty + JPoint;
        }
        if ((string.Empty + JPoint).Length == 3)
        {
            text = " " + JPoint;
        }
        if ((string.Empty + JPoint).Length == 2)
        {
            text = "  " + JPoint;
        }
        if ((string.Empty + JPoint).Length == 1)
        {
            text = "   " + JPoint;
        }
        return text;
    }

    /// <summary>
    /// Returns "hpMpFee,conditionFee,reviveRoll". The first fee is twice the missing HP plus MP.
    /// The second is the level, capped at 100, times a multiplier for the most severe flag, from
    /// 300 for Jty08 down to 5 for Jty02 and Jty01; Jty09 adds nothing. JinKansy 1 divides each fee
    /// above 3 by three. For example, level 20 and dead (Jty07) with 30 HP and 10 MP missing gives
    /// 80 and 3000.
    /// </summary>
    private string JiinTryoOFuseStr(short JPcID)
    {
        string[] array = new string[3] { string.Empty, string.Empty, string.Empty };
        short pcIx = (short)Array.IndexOf(CDB01PC.ID, JPcID);
        short lv = (short)CDB01PC.Lv[pcIx];
        short lostHP = (short)(CDB01PC.MaxHP[pcIx] - CDB01PC.NowHP[pcIx]);
        short lostMP = (short)(CDB01PC.MaxMP[pcIx] - CDB01PC.NowMP[pcIx]);
        int num5 = (lostHP + lostMP) * 2;
        int num6 = 0;
        if (lv >= 100)
        {
            lv = 100;
        }
        if (CDB01PC.Jty08[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 300;
        }
        if (CDB01PC.Jty07[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 150;
        }
        if (CDB01PC.Jty06[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 100;
        }
        if (CDB01PC.Jty05[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 50;
        }
        if (CDB01PC.Jty04[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 20;
        }
        if (CDB01PC.Jty03[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 10;
        }
        if (CDB01PC.Jty02[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 5;
        }
        if (CDB01PC.Jty01[pcIx] > 0 && num6 == 0)
        {
            num6 = lv * 5;
        }
        if (JinKansy == 1)
        {
            if (num5 > 3)
            {
                num5 /= 3;
            }
            if (num6 > 3)
            {
                num6 /= 3;
            }
        }
        array[0] = " " + num5;
        array[1] = " " + num6;
        // Adds leading spaces until each fee text is 8 characters long.
        for (short num7 = 0; num7 < 9; num7++)
        {
            if (array[0].Length == 8)
            {
                break;
            }
            array[0] = " " + array[0];
        }
        for (short num8 = 0; num8 < 9; num8++)
        {
            if (array[1].Length == 8)
            {
                break;
            }
            array[1] = " " + array[1];
        }
        // For Jty07 or Jty08, sets SseiRate to 88 plus Vit plus item bonus field 4, minus the
        // capped level, minus 10 for Jty07 or 20 for Jty08. The result is clamped to 30–95 for
        // Jty07 or 30–80 for Jty08, and Jty08's rule wins when both flags are set. Vit 15, no
        // bonus, level 20 and Jty07 give 88+(15−20−10)=73.
        if (CDB01PC.Jty07[pcIx] > 0 || CDB01PC.Jty08[pcIx] > 0)
        {
            string[] array2 = CKansu.ItemHosei(JPcID).Split(',');
            short num9 = (short)(CDB01PC.Vit[pcIx] + short.Parse(array2[4]));
            lv = (short)CDB01PC.Lv[pcIx];
            if (lv > 100)
            {
                lv = 100;
            }
            if (CDB01PC.Jty07[pcIx] > 0)
            {
                SseiRate = (short)(88 + (num9 - lv - 10));
            }
            if (CDB01PC.Jty08[pcIx] > 0)
            {
                SseiRate = (short)(88 + (num9 - lv - 20));
            }
            if (CDB01PC.Jty07[pcIx] > 0 && SseiRate > 95)
            {
                SseiRate = 95;
            }
            if (CDB01PC.Jty08[pcIx] > 0 && SseiRate > 80)
            {
                SseiRate = 80;
            }
            if (CDB01PC.Jty07[pcIx] > 0 && SseiRate < 30)
            {
                SseiRate = 30;
            }
            if (CDB01PC.Jty08[pcIx] > 0 && SseiRate < 30)
            {
                SseiRate = 30;
            }
            // The third field is RateComp's result for 1–100 with 100 − SseiRate. It stays empty,
            // and SseiRate keeps its earlier value, for characters with neither flag.
            array[2] = CRan.RateComp(1, 100, (short)(100 - SseiRate));
        }
        return array[0] + "," + array[1] + "," + array[2];
    }
}
