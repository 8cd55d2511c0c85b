/*
 * Picks each living monster's action and target for a turn, works out the party's escape chance,
 * produces hit-rate strings for a party member's physical or magic attack on a monster group, and
 * builds a comma-separated summary of the party's chosen commands. Every method reads or writes
 * the shared Btl battle arrays and the UDB and CDB tables. Monster slots are numbered group*10 +
 * member, so group 0 uses slots 1–9, group 1 uses 11–19, and so on. Party slots 0–5 follow
 * PC01–PC06 of the party row found by looking up CDB50ETC.SW[3] in CDB05Syozoku.PTID.
 * CDB50ETC.SW[4] is tested against ranges such as 0–49, 100–149, 150–199 and 250–299 to switch
 * stat multipliers in several methods.
 */
using System;
using UnityEngine;

public partial class CBattle : MonoBehaviour
{
    /// <summary>
    /// Fills MnActID and MnTaiSW for each monster slot that is present, alive and has MnJty07 below
    /// 1; other slots keep their previous values. For each such slot it rolls against the monster's
    /// eight cumulative action rates and may remap the action. It then counts the usable party
    /// targets and chooses a target value according to the action's TaiKBN class.
    /// </summary>
    private void MonsActEnter()
    {
        for (short num = 0; num < 4; num += 1)
        {
            // A group is used only when it has a monster ID and a valid row index MnIx into
            // UDB20Monster; every member of the group reads the same row.
            if (Btl.MnID[(int)num] > 0 && Btl.MnIx[(int)num] > -1)
            {
                for (short num2 = 1; num2 < 10; num2 += 1)
                {
                    // MnKz[num] acts as the group's member count, so only members 1 through MnKz
                    // are visited. num3 is the member's slot, e.g. group 2 member 3 is slot 23.
                    if (Btl.MnKz[(int)num] >= num2)
                    {
                        short num3 = (short)(num * 10 + num2);
                        // Dead slots and slots with MnJty07 of 1 or more are skipped and keep
                        // their previous MnActID and MnTaiSW.
                        if (Btl.MnNowHP[(int)num3] > 0)
                        {
                            if (Btl.MnJty07[(int)num3] < 1)
                            {
                                // num4..num11 are running totals of Act1Rate..Act8Rate, so each is
                                // the upper bound of that action's band. Example: rates 30, 20 and
                                // 50 with the rest 0 give bounds 30, 50, 100, 100, 100, 100, 100,
                                // 100.
                                short num4 = UDB.UDB20Monster.Act1Rate[(int)Btl.MnIx[(int)num]];
                                short num5 = (short)(num4 + UDB.UDB20Monster.Act2Rate[(int)Btl.MnIx[(int)num]]);
                                short num6 = (short)(num5 + UDB.UDB20Monster.Act3Rate[(int)Btl.MnIx[(int)num]]);
                                short num7 = (short)(num6 + UDB.UDB20Monster.Act4Rate[(int)Btl.MnIx[(int)num]]);
                                short num8 = (short)(num7 + UDB.UDB20Monster.Act5Rate[(int)Btl.MnIx[(int)num]]);
                                short num9 = (short)(num8 + UDB.UDB20Monster.Act6Rate[(int)Btl.MnIx[(int)num]]);
                                short num10 = (short)(num9 + UDB.UDB20Monster.Act7Rate[(int)Btl.MnIx[(int)num]]);
                                short num11 = (short)(num10 + UDB.UDB20Monster.Act8Rate[(int)Btl.MnIx[(int)num]]);
                                short num12 = CRan.CreRan(1, 100);
                                // The checks run from the widest band to the narrowest, and each
                                // hit overwrites the previous one, so the narrowest band
                                // containing the roll wins. With bounds 30, 50 and 100, a roll of
                                // 42 passes every check down to Act2's, fails Act1's and ends on
                                // Act2ID. A roll above the Act8 total matches nothing and leaves
                                // MnActID as it was.
                                if (num12 <= num11)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act8ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num10)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act7ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num9)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act6ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num8)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act5ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num7)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act4ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num6)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act3ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num5)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act2ID[(int)Btl.MnIx[(int)num]];
                                }
                                if (num12 <= num4)
                                {
                                    Btl.MnActID[(int)num3] = UDB.UDB20Monster.Act1ID[(int)Btl.MnIx[(int)num]];
                                }
                                // When Sensei is 2 or more, a chosen action whose ID lies in
                                // 41–193 is replaced by action 1, and the rest of the method works
                                // with that replacement.
                                if (Btl.Sensei >= 2 && Btl.MnActID[(int)num3] >= 41 && Btl.MnActID[(int)num3] <= 193)
                                {
                                    Btl.MnActID[(int)num3] = 1;
                                }
                                // The action's row in UDB05Action is needed for its TaiKBN. If the
                                // ID is absent, only a debug message is printed and MnTaiSW is not
                                // set for this slot.
                                short num13 = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)Btl.MnActID[(int)num3]);
                                if (num13 <= -1)
                                {
                                    if (UDB.DebugSW)
                                    {
                                        print(string.Concat(new object[]
                                        {
                                            "モンスActIndex取得エラー モンスID[",
                                            Btl.MnID[(int)num],
                                            "] ActID:",
                                            Btl.MnActID[(int)num3]
                                        }));
                                    }
                                }
                                else
                                {
                                    // num14 is the action's TaiKBN class, which selects one of the
                                    // target branches below; classes other than 1, 2, 4, 5, 6, 7
                                    // and 12 leave MnTaiSW unchanged. num16 is the current party's
                                    // row in CDB05Syozoku.
                                    short num14 = (short)UDB.UDB05Action.TaiKBN[(int)num13];
                                    short num15 = CDB.CDB50ETC.SW[3];
                                    short num16 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, num15);
                                    // num17 counts members found in CDB01PC, and num20 counts
                                    // those with Jty07, Jty08 or Jty09 set. num18 and num19 count
                                    // PCxxFB values of 1 and 2 respectively.
                                    short num17 = 0;
                                    short num18 = 0;
                                    short num19 = 0;
                                    short num20 = 0;
                                    // A member counts only if its ID is positive and present in
                                    // CDB01PC. It adds at most one to num20, even when several of
                                    // its Jty07–Jty09 values are set.
                                    for (short num21 = 0; num21 < 6; num21 += 1)
                                    {
                                        short key = -1;
                                        short num22 = -1;
                                        short num23 = 0;
                                        if (num21 == 0)
                                        {
                                            key = CDB.CDB05Syozoku.PC01[(int)num16];
                                        }
                                        if (num21 == 1)
                                        {
                                            key = CDB.CDB05Syozoku.PC02[(int)num16];
                                        }
                                        if (num21 == 2)
                                        {
                                            key = CDB.CDB05Syozoku.PC03[(int)num16];
                                        }
                                        if (num21 == 3)
                                        {
                                            key = CDB.CDB05Syozoku.PC04[(int)num16];
                                        }
                                        if (num21 == 4)
                                        {
                                            key = CDB.CDB05Syozoku.PC05[(int)num16];
                                        }
                                        if (num21 == 5)
                                        {
                                            key = CDB.CDB05Syozoku.PC06[(int)num16];
                                        }
                                        num22 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, key);
                                        if (key > 0)
                                        {
                                            if (num22 > -1)
                                            {
                                                if (num22 >= 0)
                                                {
                                                    num17 += 1;
                                                }
                                                if (CDB.CDB01PC.Jty07[(int)num22] >= 1)
                                                {
                                                    num23 = 1;
                                                }
                                                if (CDB.CDB01PC.Jty08[(int)num22] >= 1)
                                                {
                                                    num23 = 1;
                                                }
                                                if (CDB.CDB01PC.Jty09[(int)num22] >= 1)
                                                {
                                                    num23 = 1;
                                                }
                                                if (num23 >= 1)
                                                {
                                                    num20 += 1;
                                                }
                                            }
                                        }
                                    }
                                    // The FB counts cover all six slots, whether or not the slot
                                    // holds a member.
                                    if (CDB.CDB05Syozoku.PC01FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC01FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC02FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC02FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC03FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC03FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC04FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC04FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC05FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC05FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC06FB[(int)num16] == 1)
                                    {
                                        num18 += 1;
                                    }
                                    if (CDB.CDB05Syozoku.PC06FB[(int)num16] == 2)
                                    {
                                        num19 += 1;
                                    }
                                    // When flagged members outnumber the FB==2 count, the surplus
                                    // is taken out of num18. Example: num18 3, num19 1 and num20 2
                                    // give num18 = 3 + 1 − 2 = 2. num17 then always drops by
                                    // num20, so it counts only unflagged members.
                                    if (num19 < num20)
                                    {
                                        num18 = (short)(num18 + num19 - num20);
                                    }
                                    num17 -= num20;
                                    // Class 1 sends one of three messages to Script_Assist1,
                                    // chosen by action ID, and stores wkAreaInt[2] + 100 as the
                                    // target. SendMessage runs the receiver synchronously, so
                                    // wkAreaInt[2] is read after that method returns. The object
                                    // must exist, because Find returns null otherwise and the call
                                    // throws.
                                    if (num14 == 1)
                                    {
                                        short num24 = Btl.MnActID[(int)num3];
                                        if (num24 == 83 || num24 == 84 || num24 == 85 || num24 == 86 || num24 == 129 || num24 == 130)
                                        {
                                            GameObject.Find("Script_Assist1").SendMessage("MonsKaifukuTai", (short)1);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 100);
                                        }
                                        else if (num24 == 95 || num24 == 96 || num24 == 97 || num24 == 98 || num24 == 131)
                                        {
                                            // Argument for MonsJtyKaifTai: 95 gives 4, 96 gives 5
                                            // and 97 gives 6, while 98 and 131 keep the default 8.
                                            short num25 = 8;
                                            if (num24 == 95)
                                            {
                                                num25 = 4;
                                            }
                                            if (num24 == 96)
                                            {
                                                num25 = 5;
                                            }
                                            if (num24 == 97)
                                            {
                                                num25 = 6;
                                            }
                                            GameObject.Find("Script_Assist1").SendMessage("MonsJtyKaifTai", num25);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 100);
                                        }
                                        else
                                        {
                                            GameObject.Find("Script_Assist1").SendMessage("MonsKyoukaTai", (short)1);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 100);
                                        }
                                        // wkAreaInt[2] is cleared once it has been read, so the
                                        // next slot's message starts from 0.
                                        UDB.wkArea.wkAreaInt[2] = 0;
                                    }
                                    // Class 2 follows the class 1 pattern, but passes 2 to the
                                    // heal and buff messages and adds 11 instead of 100.
                                    if (num14 == 2)
                                    {
                                        short num26 = Btl.MnActID[(int)num3];
                                        if (num26 == 87 || num26 == 88 || num26 == 89)
                                        {
                                            GameObject.Find("Script_Assist1").SendMessage("MonsKaifukuTai", (short)2);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 11);
                                        }
                                        else if (num26 == 92 || num26 == 93 || num26 == 94)
                                        {
                                            // Argument for MonsJtyKaifTai: 92 gives 1, 93 gives 2
                                            // and 94 gives 3.
                                            short num27 = 1;
                                            if (num26 == 93)
                                            {
                                                num27 = 2;
                                            }
                                            if (num26 == 94)
                                            {
                                                num27 = 3;
                                            }
                                            GameObject.Find("Script_Assist1").SendMessage("MonsJtyKaifTai", num27);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 11);
                                        }
                                        else
                                        {
                                            GameObject.Find("Script_Assist1").SendMessage("MonsKyoukaTai", (short)2);
                                            Btl.MnTaiSW[(int)num3] = (short)(UDB.wkArea.wkAreaInt[2] + 11);
                                        }
                                        UDB.wkArea.wkAreaInt[2] = 0;
                                    }
                                    // Class 4 sets num28 to 0 for action 1, actions 32–40 and
                                    // action 196, whose target then depends on the monster's
                                    // Syatei and group. Any other action takes CreRan(1, num17) as
                                    // its target.
                                    if (num14 == 4)
                                    {
                                        short num28 = 1;
                                        if (Btl.MnActID[(int)num3] == 1)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 32)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 33)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 34)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 35)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 36)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 37)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 38)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 39)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 40)
                                        {
                                            num28 = 0;
                                        }
                                        if (Btl.MnActID[(int)num3] == 196)
                                        {
                                            num28 = 0;
                                        }
                                        if (num28 == 0)
                                        {
                                            // Syatei 3 draws from the num17 pool when the roll is
                                            // 3 or more and from num18 otherwise. Syatei 2 splits
                                            // between the pools in group 0, uses only num18 in
                                            // group 1, and in groups 2 and 3 switches the action
                                            // to 197 with target 0. Syatei 1 uses num18 in group 0
                                            // and action 197 in every later group. Any other
                                            // Syatei leaves MnTaiSW unchanged.
                                            short num29 = UDB.UDB20Monster.Syatei[(int)Btl.MnIx[(int)num]];
                                            if (num29 == 3)
                                            {
                                                short num30 = CRan.CreRan(1, 3);
                                                if (num30 >= 3)
                                                {
                                                    Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num17);
                                                }
                                                if (num30 <= 2)
                                                {
                                                    Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num18);
                                                }
                                            }
                                            if (num29 == 2 && num == 0)
                                            {
                                                short num31 = CRan.CreRan(1, 2);
                                                if (num31 >= 2)
                                                {
                                                    Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num17);
                                                }
                                                if (num31 <= 1)
                                                {
                                                    Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num18);
                                                }
                                            }
                                            if (num29 == 2 && num == 1)
                                            {
                                                Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num18);
                                            }
                                            if (num29 == 2 && num >= 2)
                                            {
                                                Btl.MnTaiSW[(int)num3] = 0;
                                                Btl.MnActID[(int)num3] = 197;
                                            }
                                            if (num29 == 1 && num == 0)
                                            {
                                                Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num18);
                                            }
                                            if (num29 == 1 && num >= 1)
                                            {
                                                Btl.MnTaiSW[(int)num3] = 0;
                                                Btl.MnActID[(int)num3] = 197;
                                            }
                                        }
                                        if (num28 == 1)
                                        {
                                            Btl.MnTaiSW[(int)num3] = CRan.CreRan(1, num17);
                                        }
                                    }
                                    if (num14 == 5)
                                    {
                                        // Classes 5 and 6 store the fixed target value 7; class 7
                                        // stores 150.
                                        Btl.MnTaiSW[(int)num3] = 7;
                                    }
                                    if (num14 == 6)
                                    {
                                        Btl.MnTaiSW[(int)num3] = 7;
                                    }
                                    if (num14 == 7)
                                    {
                                        Btl.MnTaiSW[(int)num3] = 150;
                                    }
                                    if (num14 == 12)
                                    {
                                        // Class 12 targets the monster's own slot number, e.g. 23
                                        // for group 2 member 3.
                                        Btl.MnTaiSW[(int)num3] = num3;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the escape success percentage: 75 plus the best Qui+Luc total among able party
    /// members, minus the Qui+Luc total of the first able monster in group 0, clamped to 70–98. It
    /// returns 100 at once when group 0 has no MnIx row or when Sensei is 1.
    /// </summary>
    private short MonsEscapePoint()
    {
        if (Btl.MnIx[0] <= -1)
        {
            if (UDB.DebugSW)
            {
                print("【例外処理】逃亡率の算出に失敗 逃亡成功率100％にします");
            }
            return 100;
        }
        // num holds SW[4], which selects the multipliers below. num3, num4 and num5 start as group
        // 0's base Qui, Luc and Syubetu; the monster loop adjusts the first two.
        short num = CDB.CDB50ETC.SW[4];
        short num2 = 0;
        short num3 = UDB.UDB20Monster.Qui[(int)Btl.MnIx[0]];
        short num4 = UDB.UDB20Monster.Luc[(int)Btl.MnIx[0]];
        short num5 = UDB.UDB20Monster.Syubetu[(int)Btl.MnIx[0]];
        short num6 = 0;
        if (Btl.Sensei == 1)
        {
            return 100;
        }
        // If the current party is not found, the loop stops on its first pass and num6, the
        // party's best score, stays 0.
        short num15 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
        for (short num7 = 0; num7 < 6; num7 += 1)
        {
            short num8 = 0;
            short num9 = -1;
            if (num15 <= -1)
            {
                break;
            }
            if (num7 == 0)
            {
                num8 = CDB.CDB05Syozoku.PC01[(int)num15];
            }
            if (num7 == 1)
            {
                num8 = CDB.CDB05Syozoku.PC02[(int)num15];
            }
            if (num7 == 2)
            {
                num8 = CDB.CDB05Syozoku.PC03[(int)num15];
            }
            if (num7 == 3)
            {
                num8 = CDB.CDB05Syozoku.PC04[(int)num15];
            }
            if (num7 == 4)
            {
                num8 = CDB.CDB05Syozoku.PC05[(int)num15];
            }
            if (num7 == 5)
            {
                num8 = CDB.CDB05Syozoku.PC06[(int)num15];
            }
            num9 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num8);
            if (num9 > -1)
            {
                // A member is considered only if its NowHP is positive and each of Jty01, Jty05,
                // Jty06, Jty07, Jty08 and Jty09 is 0 or below.
                if (CDB.CDB01PC.NowHP[(int)num9] > 0)
                {
                    if (CDB.CDB01PC.Jty01[(int)num9] <= 0)
                    {
                        if (CDB.CDB01PC.Jty05[(int)num9] <= 0)
                        {
                            if (CDB.CDB01PC.Jty06[(int)num9] <= 0)
                            {
                                if (CDB.CDB01PC.Jty07[(int)num9] <= 0)
                                {
                                    if (CDB.CDB01PC.Jty08[(int)num9] <= 0)
                                    {
                                        if (CDB.CDB01PC.Jty09[(int)num9] <= 0)
                                        {
                                            // ItemHosei returns comma-separated modifiers: field 2
                                            // is added to the Qui total, field 52 is subtracted
                                            // from it, and field 10 is added to Luc. PcQuiMv and
                                            // PcLucMv are indexed by the party slot num7.
                                            string[] array = CKansu.ItemHosei(num8).Split(new char[]
                                            {
                                                ','
                                            });
                                            short num10 = (short)(CDB.CDB01PC.Qui[(int)num9] + Btl.PcQuiMv[(int)num7] + short.Parse(array[2]) - short.Parse(array[52]));
                                            short num11 = (short)(CDB.CDB01PC.Luc[(int)num9] + Btl.PcLucMv[(int)num7] + short.Parse(array[10]));
                                            short num12 = CDB.CDB01PC.Seikak[(int)num9];
                                            // A member with Seikak 1 gets ×1.1 when num is 0–49,
                                            // and a member with Seikak 2 or more gets ×1.1 when
                                            // num is 150–199. The cast truncates, e.g. 45 becomes
                                            // 49.
                                            if ((num >= 0 && num < 50 && num12 == 1) || (num >= 150 && num < 200 && num12 >= 2))
                                            {
                                                num10 = (short)((float)num10 * 1.1f);
                                                num11 = (short)((float)num11 * 1.1f);
                                            }
                                            // Keeps the highest Qui+Luc total among all eligible
                                            // members.
                                            if (num6 < num10 + num11)
                                            {
                                                num6 = (short)(num10 + num11);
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
        // Only slots 1 to 8 of group 0 are checked. The first slot that is alive and has no Jty01,
        // Jty05, Jty06 or Jty07 supplies num2 and ends the loop; if no slot qualifies, num2 stays
        // 0.
        for (short num13 = 1; num13 < 9; num13 += 1)
        {
            if (Btl.MnNowHP[(int)num13] <= 0)
            {
                num2 = 0;
            }
            else if (Btl.MnJty01[(int)num13] > 0)
            {
                num2 = 0;
            }
            else if (Btl.MnJty05[(int)num13] > 0)
            {
                num2 = 0;
            }
            else if (Btl.MnJty06[(int)num13] > 0)
            {
                num2 = 0;
            }
            else if (Btl.MnJty07[(int)num13] > 0)
            {
                num2 = 0;
            }
            else
            {
                // The monster side uses group 0's base stats plus this slot's MnQuiMv and MnLucMv.
                num3 += Btl.MnQuiMv[(int)num13];
                num4 += Btl.MnLucMv[(int)num13];
                // ×1.3 applies when num is 100–149 and the monster's Syubetu is 6, and ×1.2
                // applies to any monster when num is 250–299. The ranges don't overlap, so at most
                // one of the two applies.
                if (num >= 100 && num < 150 && num5 == 6)
                {
                    num3 = (short)((float)num3 * 1.3f);
                    num4 = (short)((float)num4 * 1.3f);
                }
                if (num >= 250 && num < 300)
                {
                    num3 = (short)((float)num3 * 1.2f);
                    num4 = (short)((float)num4 * 1.2f);
                }
                num2 = (short)(num3 + num4);
                break;
            }
        }
        // Example: a party best of 60 against a monster total of 50 gives 75 + 60 − 50 = 85. A
        // party best of 10 against 40 gives 45, which is raised to 70; any result of 98 or more
        // becomes 98.
        short num14 = (short)(75 + num6 - num2);
        if (num14 >= 98)
        {
            num14 = 98;
        }
        if (num14 <= 70)
        {
            num14 = 70;
        }
        return num14;
    }

    /// <summary>
    /// Builds the hit-rate string for party member wPcID attacking monster wMnID in group wMnLn,
    /// where wMnLn 1–4 matches groups 0–3. The attacker's Dex-based score num10 is set against the
    /// monster's Qui-based score num13. num13 + 11 − num10 is passed to CRan.RateComp, and the
    /// first two characters of its result are dropped.
    /// </summary>
    private string PctoMnAtcRate(short wPcID, short wMnID, short wMnLn)
    {
        short num = CDB.CDB50ETC.SW[4];
        short num2 = CDB.CDB50ETC.SW[3];
        short num3 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, num2);
        short num4 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, wPcID);
        short num5 = CDB.CDB01PC.Seikak[(int)num4];
        short num6 = (short)Array.IndexOf<short>(UDB.UDB20Monster.ID, wMnID);
        short num7 = UDB.UDB20Monster.Syubetu[(int)num6];
        // num8 is the group's member count, used below to average the members' speed modifiers. It
        // must be nonzero, because that average is an integer division.
        short num8 = Btl.MnKz[(int)(wMnLn - 1)];
        short num9 = 0;
        short num10 = 0;
        short num11 = 0;
        short num12 = 0;
        short num13 = 0;
        short num14 = 0;
        short num15 = 0;
        string[] array = CKansu.SzkClsHosei(wPcID).Split(new char[]
        {
            ','
        });
        string[] array2 = CKansu.ItemHosei(wPcID).Split(new char[]
        {
            ','
        });
        string[] array3 = CKansu.MonsterHosei(wMnID).Split(new char[]
        {
            ','
        });
        // num9 is the member's party slot. It stays 0 unless the member matches PC02–PC06, so a
        // PC01 member and a member absent from the party both use slot 0 for PcDexMv.
        if (CDB.CDB05Syozoku.PC02[(int)num3] == wPcID)
        {
            num9 = 1;
        }
        if (CDB.CDB05Syozoku.PC03[(int)num3] == wPcID)
        {
            num9 = 2;
        }
        if (CDB.CDB05Syozoku.PC04[(int)num3] == wPcID)
        {
            num9 = 3;
        }
        if (CDB.CDB05Syozoku.PC05[(int)num3] == wPcID)
        {
            num9 = 4;
        }
        if (CDB.CDB05Syozoku.PC06[(int)num3] == wPcID)
        {
            num9 = 5;
        }
        // num10 = Dex + PcDexMv + ItemHosei field 1 − field 51; num12 keeps this raw total for
        // computing num11.
        num10 += CDB.CDB01PC.Dex[(int)num4];
        num10 += Btl.PcDexMv[(int)num9];
        num10 += short.Parse(array2[1]);
        num10 -= short.Parse(array2[51]);
        num12 = num10;
        // num11 is the fallback bonus: the total divided by 16, or by 10, 8, 4 or 6 for ClsCD 1,
        // 5, 7 or 13. Example: a total of 80 gives 5 by default and 20 for ClsCD 7.
        num11 = (short)(num12 / 16);
        if (CDB.CDB01PC.ClsCD[(int)num4] == 1)
        {
            num11 = (short)(num12 / 10);
        }
        if (CDB.CDB01PC.ClsCD[(int)num4] == 5)
        {
            num11 = (short)(num12 / 8);
        }
        if (CDB.CDB01PC.ClsCD[(int)num4] == 7)
        {
            num11 = (short)(num12 / 4);
        }
        if (CDB.CDB01PC.ClsCD[(int)num4] == 13)
        {
            num11 = (short)(num12 / 6);
        }
        // The Seikak ×1.1 boost comes after num11 has been taken, so only num10 is raised by it.
        if ((num >= 0 && num < 50 && num5 == 1) || (num >= 150 && num < 200 && num5 >= 2))
        {
            num10 = (short)((float)num10 * 1.1f);
        }
        // num10 is divided by SzkClsHosei field 2. It then gains SoubiItemPoint(wPcID, 1) when
        // that is 0 or more, or num11 when it is negative.
        short num18 = CKansu2.SoubiItemPoint(wPcID, 1);
        num10 /= short.Parse(array[2]);
        if (num18 >= 0)
        {
            num10 += num18;
        }
        if (num18 <= -1)
        {
            num10 += (short)num11;
        }
        // For each slot in the chosen group, num15 is the slot's speed modifier with negative
        // values counted as 0. Slots outside the group add 0, so num14 is the sum over the group.
        for (short num19 = 0; num19 < 40; num19 += 1)
        {
            num15 = 0;
            if (wMnLn == 1 && num19 >= 1 && num19 <= 9)
            {
                num15 = Btl.MnQuiMv[(int)num19];
            }
            if (wMnLn == 2 && num19 >= 11 && num19 <= 19)
            {
                num15 = Btl.MnQuiMv[(int)num19];
            }
            if (wMnLn == 3 && num19 >= 21 && num19 <= 29)
            {
                num15 = Btl.MnQuiMv[(int)num19];
            }
            if (wMnLn == 4 && num19 >= 31 && num19 <= 39)
            {
                num15 = Btl.MnQuiMv[(int)num19];
            }
            if (num15 <= 0)
            {
                num15 = 0;
            }
            num14 += num15;
        }
        // Integer average over the group's members, e.g. modifiers summing to 7 over 3 members add
        // 2.
        num14 /= num8;
        // num13 is the monster's score: base Qui plus the averaged modifier, raised ×1.3 (num
        // 100–149 with Syubetu 6) or ×1.2 (num 250–299), divided by MonsterHosei field 3, plus
        // BogKaihi.
        num13 += UDB.UDB20Monster.Qui[(int)num6];
        num13 += num14;
        if (num >= 100 && num < 150 && num7 == 6)
        {
            num13 = (short)((float)num13 * 1.3f);
        }
        if (num >= 250 && num < 300)
        {
            num13 = (short)((float)num13 * 1.2f);
        }
        num13 /= short.Parse(array3[3]);
        num13 += UDB.UDB20Monster.BogKaihi[(int)num6];
        // A group whose MnSkSW is 0 or below gets a further ×1.5 on num13.
        if (Btl.MnSkSW[(int)(wMnLn - 1)] <= 0)
        {
            num13 = (short)((float)num13 * 1.5f);
        }
        // num2 is reused to hold the result. Example: num13 30 and num10 25 give 30 + 11 − 25 =
        // 16, which is passed to RateComp(2, 10, 16).
        num2 = (short)(num13 + 11 - num10);
        return CRan.RateComp(2, 10, num2).Substring(2);
    }

    /// <summary>
    /// Builds the hit-rate string for party member wPcID casting magic of type MgSyubetu on monster
    /// wMnID in group wMnLn. Five stats are gathered for each side with their modifiers, and the
    /// formula for the type turns each side into one power value. Monster power + 9 − caster power
    /// then goes to CRan.RateComp, with 6 as the second argument for type 9 and 10 for types up to
    /// 8.
    /// </summary>
    private string PctoMnMgcRate(short wPcID, short wMnID, short wMnLn)
    {
        short num = CDB.CDB50ETC.SW[3];
        short num2 = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, num);
        short num3 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, wPcID);
        short num4 = CDB.CDB01PC.Seikak[(int)num3];
        short num5 = (short)Array.IndexOf<short>(UDB.UDB20Monster.ID, wMnID);
        short num6 = Btl.MnKz[(int)(wMnLn - 1)];
        short num7 = UDB.UDB20Monster.Syubetu[(int)num5];
        short num8 = 0;
        short num9 = CDB.CDB50ETC.SW[4];
        string[] array = CKansu.SzkClsHosei(wPcID).Split(new char[]
        {
            ','
        });
        string[] array2 = CKansu.ItemHosei(wPcID).Split(new char[]
        {
            ','
        });
        string[] array3 = CKansu.MonsterHosei(wMnID).Split(new char[]
        {
            ','
        });
        // Party slot lookup as in PctoMnAtcRate: 0 unless the member matches PC02–PC06.
        if (CDB.CDB05Syozoku.PC02[(int)num2] == wPcID)
        {
            num8 = 1;
        }
        if (CDB.CDB05Syozoku.PC03[(int)num2] == wPcID)
        {
            num8 = 2;
        }
        if (CDB.CDB05Syozoku.PC04[(int)num2] == wPcID)
        {
            num8 = 3;
        }
        if (CDB.CDB05Syozoku.PC05[(int)num2] == wPcID)
        {
            num8 = 4;
        }
        if (CDB.CDB05Syozoku.PC06[(int)num2] == wPcID)
        {
            num8 = 5;
        }
        // The caster's Int, Map, Fai, Spp and Men each add the slot's battle modifier and
        // ItemHosei fields 5 to 9, in that order.
        short num10 = (short)(CDB.CDB01PC.Int[(int)num3] + Btl.PcIntMv[(int)num8] + short.Parse(array2[5]));
        short num11 = (short)(CDB.CDB01PC.Map[(int)num3] + Btl.PcMapMv[(int)num8] + short.Parse(array2[6]));
        short num12 = (short)(CDB.CDB01PC.Fai[(int)num3] + Btl.PcFaiMv[(int)num8] + short.Parse(array2[7]));
        short num13 = (short)(CDB.CDB01PC.Spp[(int)num3] + Btl.PcSppMv[(int)num8] + short.Parse(array2[8]));
        short num14 = (short)(CDB.CDB01PC.Men[(int)num3] + Btl.PcMenMv[(int)num8] + short.Parse(array2[9]));
        short num15 = 0;
        short num16 = 0;
        short num17 = 0;
        short num18 = 0;
        short num19 = 0;
        short num20 = 0;
        short num21 = 0;
        // num15 to num16 is the group's slot range, with num16 exclusive: 1 gives 1–9, 2 gives
        // 11–19, 3 gives 21–29 and 4 gives 31–39. Any other wMnLn leaves both at 0, so the loop
        // does not run.
        if (wMnLn == 1)
        {
            num15 = 1;
            num16 = 10;
        }
        if (wMnLn == 2)
        {
            num15 = 11;
            num16 = 20;
        }
        if (wMnLn == 3)
        {
            num15 = 21;
            num16 = 30;
        }
        if (wMnLn == 4)
        {
            num15 = 31;
            num16 = 40;
        }
        // Only non-negative modifiers are summed, so a member's penalty never lowers the monster's
        // stats.
        for (short num22 = num15; num22 < num16; num22 += 1)
        {
            if (Btl.MnIntMv[(int)num22] >= 0)
            {
                num17 += Btl.MnIntMv[(int)num22];
            }
            if (Btl.MnMapMv[(int)num22] >= 0)
            {
                num18 += Btl.MnMapMv[(int)num22];
            }
            if (Btl.MnFaiMv[(int)num22] >= 0)
            {
                num19 += Btl.MnFaiMv[(int)num22];
            }
            if (Btl.MnSppMv[(int)num22] >= 0)
            {
                num20 += Btl.MnSppMv[(int)num22];
            }
            if (Btl.MnMenMv[(int)num22] >= 0)
            {
                num21 += Btl.MnMenMv[(int)num22];
            }
        }
        // Each sum is averaged over num6 members with integer division; a zero sum skips the
        // division and stays 0.
        if (num17 != 0)
        {
            num17 /= num6;
        }
        if (num18 != 0)
        {
            num18 /= num6;
        }
        if (num19 != 0)
        {
            num19 /= num6;
        }
        if (num20 != 0)
        {
            num20 /= num6;
        }
        if (num21 != 0)
        {
            num21 /= num6;
        }
        short num23 = (short)(UDB.UDB20Monster.Int[(int)num5] + num17);
        short num24 = (short)(UDB.UDB20Monster.Map[(int)num5] + num18);
        short num25 = (short)(UDB.UDB20Monster.Fai[(int)num5] + num19);
        short num26 = (short)(UDB.UDB20Monster.Spp[(int)num5] + num20);
        short num27 = (short)(UDB.UDB20Monster.Men[(int)num5] + num21);
        // The Seikak rule adds ×1.1 to all caster stats. num9 50–99 raises caster Int and monster
        // Int ×1.3. num9 100–149 with Syubetu 6 raises all monster stats ×1.3, and num9 250–299
        // raises them ×1.2. Every cast truncates toward zero.
        if ((num9 >= 0 && num9 < 50 && num4 == 1) || (num9 >= 150 && num9 < 200 && num4 >= 2))
        {
            num10 = (short)((float)num10 * 1.1f);
            num11 = (short)((float)num11 * 1.1f);
            num12 = (short)((float)num12 * 1.1f);
            num13 = (short)((float)num13 * 1.1f);
            num14 = (short)((float)num14 * 1.1f);
        }
        if (num9 >= 50 && num9 < 100)
        {
            num10 = (short)((float)num10 * 1.3f);
            num23 = (short)((float)num23 * 1.3f);
        }
        if (num9 >= 100 && num9 < 150 && num7 == 6)
        {
            num23 = (short)((float)num23 * 1.3f);
            num24 = (short)((float)num24 * 1.3f);
            num25 = (short)((float)num25 * 1.3f);
            num26 = (short)((float)num26 * 1.3f);
            num27 = (short)((float)num27 * 1.3f);
        }
        if (num9 >= 250 && num9 < 300)
        {
            num23 = (short)((float)num23 * 1.2f);
            num24 = (short)((float)num24 * 1.2f);
            num25 = (short)((float)num25 * 1.2f);
            num26 = (short)((float)num26 * 1.2f);
            num27 = (short)((float)num27 * 1.2f);
        }
        // Caster power by type: Int plus three times Map (2), Fai (3), Spp (4) or Men (5), or Int
        // plus twice Fai (9), divided by the matching SzkClsHosei field. Any other type leaves 0.
        // The sum and quotient are computed in int and only the quotient is cast back to short.
        short num28 = 0;
        if (MgSyubetu == 2)
        {
            // Example: Int 30 and Map 20 with a divisor of 2 give (30 + 60) / 2 = 45.
            num28 = (short)(((int)num10 + ((int)num11 * 3)) / (int)short.Parse(array[4]));
        }
        if (MgSyubetu == 3)
        {
            num28 = (short)(((int)num10 + ((int)num12 * 3)) / (int)short.Parse(array[6]));
        }
        if (MgSyubetu == 4)
        {
            num28 = (short)(((int)num10 + ((int)num13 * 3)) / (int)short.Parse(array[8]));
        }
        if (MgSyubetu == 5)
        {
            num28 = (short)(((int)num10 + ((int)num14 * 3)) / (int)short.Parse(array[10]));
        }
        if (MgSyubetu == 9)
        {
            num28 = (short)(((int)num10 + ((int)num12 * 2)) / (int)short.Parse(array[6]));
        }
        // Monster power uses the same stat pairs with MonsterHosei fields 5, 7, 9 and 11, except
        // that type 9 weighs Fai four times rather than twice.
        short num29 = 0;
        if (MgSyubetu == 2)
        {
            num29 = (short)(((int)num23 + ((int)num24 * 3)) / (int)short.Parse(array3[5]));
        }
        if (MgSyubetu == 3)
        {
            num29 = (short)(((int)num23 + ((int)num25 * 3)) / (int)short.Parse(array3[7]));
        }
        if (MgSyubetu == 4)
        {
            num29 = (short)(((int)num23 + ((int)num26 * 3)) / (int)short.Parse(array3[9]));
        }
        if (MgSyubetu == 5)
        {
            num29 = (short)(((int)num23 + ((int)num27 * 3)) / (int)short.Parse(array3[11]));
        }
        if (MgSyubetu == 9)
        {
            num29 = (short)(((int)num23 + ((int)num25 * 4)) / (int)short.Parse(array3[7]));
        }
        short num30 = 0;
        string text = string.Empty;
        // Example: monster power 25 against caster power 45 gives 25 + 9 − 45 = −11. Types up to 8
        // other than 2–5 leave both powers at 0 and pass 9. A type above 9 returns an empty
        // string.
        if (MgSyubetu <= 9)
        {
            num30 = (short)((int)num29 + 9 - (int)num28);
        }
        if (MgSyubetu <= 8)
        {
            text = CRan.RateComp(2, 10, num30).Substring(2);
        }
        if (MgSyubetu == 9)
        {
            text = CRan.RateComp(2, 6, num30).Substring(2);
        }
        return text;
    }

    /// <summary>
    /// Builds the command summary string. It starts with "Btl,", then adds, for each of the six
    /// party slots, the PcID, a command label and an action label, each followed by a comma. It
    /// ends with PcKaihi[0..5] and PcMeity[0..5], comma-separated, and a trailing comma.
    /// </summary>
    private string PcComEzyDisp()
    {
        string text = "Btl,";
        for (short num = 0; num < 6; num += 1)
        {
            string text2 = string.Empty;
            string text3 = string.Empty;
            short key = 0;
            short num2 = -1;
            // PcComIn values 1 to 6 each map to a fixed label; any other value leaves the label
            // empty.
            if (Btl.PcComIn[(int)num] == 1)
            {
                text2 = "通常攻撃";
            }
            if (Btl.PcComIn[(int)num] == 2)
            {
                text2 = "身を守る";
            }
            if (Btl.PcComIn[(int)num] == 3)
            {
                text2 = "魔法使用";
            }
            if (Btl.PcComIn[(int)num] == 4)
            {
                text2 = "解呪する";
            }
            if (Btl.PcComIn[(int)num] == 5)
            {
                text2 = "道具使用";
            }
            if (Btl.PcComIn[(int)num] == 6)
            {
                text2 = "装備変更";
            }
            // For command 3 with a positive PcActID, the action label is the name from
            // UDB05Action. It is replaced by CDB03Action's UseName when one is set for that ID.
            if (Btl.PcComIn[(int)num] == 3 && Btl.PcActID[(int)num] >= 1)
            {
                key = Btl.PcActID[(int)num];
                num2 = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)key);
                if (num2 >= 0)
                {
                    // Padding with four full-width spaces and then cutting to four characters
                    // makes every label exactly four characters: a three-character name gains one
                    // space, and a six-character name loses two.
                    string text4 = (UDB.UDB05Action.ActName[(int)num2] + "　　　　").Substring(0, 4);
                    short num3 = (short)Array.IndexOf<short>(CDB.CDB03Action.ActID, key);
                    if (num3 >= 0 && CDB.CDB03Action.UseName[(int)num3] != string.Empty && CDB.CDB03Action.UseName[(int)num3] != null)
                    {
                        text4 = (CDB.CDB03Action.UseName[(int)num3] + "　　　　").Substring(0, 4);
                    }
                    text3 = text4;
                }
            }
            // key2 is the member's CDB01PC index. num5 counts reasons to blank the slot (no ID, or
            // not found). When the member exists, num4 sums Jty01 and Jty05–Jty09. Either count at
            // 1 or more empties both labels, but the ID is still written.
            short key2 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, Btl.PcID[(int)num]);
            short num4 = 0;
            short num5 = 0;
            if (Btl.PcID[(int)num] <= 0)
            {
                num5 += 1;
            }
            if (key2 <= -1)
            {
                num5 += 1;
            }
            if (num5 == 0)
            {
                num4 += CDB.CDB01PC.Jty01[(int)key2];
                num4 += CDB.CDB01PC.Jty05[(int)key2];
                num4 += CDB.CDB01PC.Jty06[(int)key2];
                num4 += CDB.CDB01PC.Jty07[(int)key2];
                num4 += CDB.CDB01PC.Jty08[(int)key2];
                num4 += CDB.CDB01PC.Jty09[(int)key2];
            }
            if (num5 >= 1)
            {
                text2 = string.Empty;
                text3 = string.Empty;
            }
            if (num4 >= 1)
            {
                text2 = string.Empty;
                text3 = string.Empty;
            }
            // Unless the command is 2, both labels are also blanked when a BtlSp entry below
            // BtlSpIx has BtlSpSw 1 and BtlSpNo equal to this slot; at most 80 entries are
            // scanned.
            if (Btl.PcComIn[(int)num] != 2)
            {
                for (short num6 = 0; num6 < 80; num6 += 1)
                {
                    if (Btl.BtlSpSw[(int)num6] == 1 && Btl.BtlSpNo[(int)num6] == num && Btl.BtlSpIx > num6)
                    {
                        text2 = string.Empty;
                        text3 = string.Empty;
                        break;
                    }
                }
            }
            text = string.Concat(new object[]
            {
                text,
                Btl.PcID[(int)num],
                ",",
                text2,
                ",",
                text3,
                ","
            });
        }
        // PcKaihi[0..5] and then PcMeity[0..5] follow the last slot's trailing comma, separated by
        // commas, and a final comma ends the string.
        text = string.Concat(new object[]
        {
            text,
            Btl.PcKaihi[0],
            ",",
            Btl.PcKaihi[1],
            ",",
            Btl.PcKaihi[2]
        });
        text = string.Concat(new object[]
        {
            text,
            ",",
            Btl.PcKaihi[3],
            ",",
            Btl.PcKaihi[4],
            ",",
            Btl.PcKaihi[5]
        });
        text = string.Concat(new object[]
        {
            text,
            ",",
            Btl.PcMeity[0],
            ",",
            Btl.PcMeity[1],
            ",",
            Btl.PcMeity[2]
        });
        text = string.Concat(new object[]
        {
            text,
            ",",
            Btl.PcMeity[3],
            ",",
            Btl.PcMeity[4],
            ",",
            Btl.PcMeity[5]
        });
        return text + ",";
    }
}
