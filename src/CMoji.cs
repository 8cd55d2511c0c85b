/*
 * Converts text for display and measures it. HenMoji rewrites half-width ASCII symbols, letters,
 * digits and half-width katakana as their full-width forms, and drops line breaks. HenMojiLength
 * left-pads comma-separated entries with spaces so each one lines up with the longest entry.
 * HenUnderBarSearch reports whether a half-width underscore appears. The three methods share no
 * state and call none of each other, so they can be used in any order.
 */
using System;
using UnityEngine;

/// <summary>
/// Every member is static and touches no instance or Unity state, so callers use the class name and
/// never need a component instance.
/// </summary>
public class CMoji : MonoBehaviour
{
    /// <summary>
    /// 半角 → 全角 変換
    /// </summary>
    public static string HenMoji(string wkMoji)
    {
        // Starts empty, so an input with no kept characters returns an empty string.
        string s1 = string.Empty;
        // s2 holds the character being converted and s3 holds the character after it, which is
        // looked at only to join a kana with a following voicing mark.
        string s2 = string.Empty;
        string s3 = string.Empty;
        // A null input throws here. The length is read once, so the i++ inside the loop can skip a
        // consumed voicing mark without the loop running past the end.
        int l = wkMoji.Length;
        for (int i = 0; i < l; i++)
        {
            //次の文字を取得する
            s2 = wkMoji.Substring(i, 1);
            // s3 is cleared on the last character so the lookahead from the previous pass cannot
            // wrongly join a final kana with a mark.
            if (i + 1 >= l)
            {
                s3 = string.Empty;
            }
            if (i + 1 < l)
            {
                s3 = wkMoji.Substring(i + 1, 1);
            }


            // These are separate ifs, not else-ifs, but no replacement value equals a later input,
            // so each character changes at most once. A character with no entry, such as a
            // half-width space, is copied through unchanged.
            if (s2 == "1") s2 = "１";
            if (s2 == "2") s2 = "２";
            if (s2 == "3") s2 = "３";
            if (s2 == "4") s2 = "４";
            if (s2 == "5") s2 = "５";
            if (s2 == "6") s2 = "６";
            if (s2 == "7") s2 = "７";
            if (s2 == "8") s2 = "８";
            if (s2 == "9") s2 = "９";
            if (s2 == "0") s2 = "０";
            if (s2 == "+") s2 = "＋";
            if (s2 == "-") s2 = "－";
            if (s2 == "=") s2 = "＝";
            if (s2 == "/") s2 = "／";
            if (s2 == "*") s2 = "＊";
            if (s2 == ":") s2 = "：";
            if (s2 == ";") s2 = "；";
            if (s2 == "@") s2 = "＠";
            if (s2 == "(") s2 = "（";
            if (s2 == ")") s2 = "）";
            if (s2 == "<") s2 = "＜";
            if (s2 == ">") s2 = "＞";
            if (s2 == "｢") s2 = "「";
            if (s2 == "｣") s2 = "」";
            if (s2 == "[") s2 = "［";
            if (s2 == "]") s2 = "］";
            if (s2 == "{") s2 = "｛";
            if (s2 == "}") s2 = "｝";
            if (s2 == "#") s2 = "＃";
            if (s2 == "%") s2 = "％";
            if (s2 == "$") s2 = "＄";
            if (s2 == "'") s2 = "’";
            if (s2 == "~") s2 = "～";
            if (s2 == "|") s2 = "｜";
            if (s2 == "_") s2 = "＿";
            if (s2 == "&") s2 = "＆";
            if (s2 == ".") s2 = "．";
            if (s2 == "｡") s2 = "。";
            if (s2 == "､") s2 = "、";
            if (s2 == ",") s2 = "，";
            if (s2 == "?") s2 = "？";
            if (s2 == "!") s2 = "！";

            if (s2 == "A") s2 = "Ａ";
            if (s2 == "B") s2 = "Ｂ";
            if (s2 == "C") s2 = "Ｃ";
            if (s2 == "D") s2 = "Ｄ";
            if (s2 == "E") s2 = "Ｅ";
            if (s2 == "F") s2 = "Ｆ";
            if (s2 == "G") s2 = "Ｇ";
            if (s2 == "H") s2 = "Ｈ";
            if (s2 == "I") s2 = "Ｉ";
            if (s2 == "J") s2 = "Ｊ";
            if (s2 == "K") s2 = "Ｋ";
            if (s2 == "L") s2 = "Ｌ";
            if (s2 == "M") s2 = "Ｍ";
            if (s2 == "N") s2 = "Ｎ";
            if (s2 == "O") s2 = "Ｏ";
            if (s2 == "P") s2 = "Ｐ";
            if (s2 == "Q") s2 = "Ｑ";
            if (s2 == "R") s2 = "Ｒ";
            if (s2 == "S") s2 = "Ｓ";
            if (s2 == "T") s2 = "Ｔ";
            if (s2 == "U") s2 = "Ｕ";
            if (s2 == "V") s2 = "Ｖ";
            if (s2 == "W") s2 = "Ｗ";
            if (s2 == "X") s2 = "Ｘ";
            if (s2 == "Y") s2 = "Ｙ";
            if (s2 == "Z") s2 = "Ｚ";
            if (s2 == "a") s2 = "ａ";
            if (s2 == "b") s2 = "ｂ";
            if (s2 == "c") s2 = "ｃ";
            if (s2 == "d") s2 = "ｄ";
            if (s2 == "e") s2 = "ｅ";
            if (s2 == "f") s2 = "ｆ";
            if (s2 == "g") s2 = "ｇ";
            if (s2 == "h") s2 = "ｈ";
            if (s2 == "i") s2 = "ｉ";
            if (s2 == "j") s2 = "ｊ";
            if (s2 == "k") s2 = "ｋ";
            if (s2 == "l") s2 = "ｌ";
            if (s2 == "m") s2 = "ｍ";
            if (s2 == "n") s2 = "ｎ";
            if (s2 == "o") s2 = "ｏ";
            if (s2 == "p") s2 = "ｐ";
            if (s2 == "q") s2 = "ｑ";
            if (s2 == "r") s2 = "ｒ";
            if (s2 == "s") s2 = "ｓ";
            if (s2 == "t") s2 = "ｔ";
            if (s2 == "u") s2 = "ｕ";
            if (s2 == "v") s2 = "ｖ";
            if (s2 == "w") s2 = "ｗ";
            if (s2 == "x") s2 = "ｘ";
            if (s2 == "y") s2 = "ｙ";
            if (s2 == "z") s2 = "ｚ";
            if (s2 == "ｱ") s2 = "ア";
            if (s2 == "ｲ") s2 = "イ";
            if (s2 == "ｳ") s2 = "ウ";
            if (s2 == "ｴ") s2 = "エ";
            if (s2 == "ｵ") s2 = "オ";
            if (s2 == "ｧ") s2 = "ァ";
            if (s2 == "ｨ") s2 = "ィ";
            if (s2 == "ｩ") s2 = "ゥ";
            if (s2 == "ｪ") s2 = "ェ";
            if (s2 == "ｫ") s2 = "ォ";
            // When the next character is the voiced mark, the voiced kana is emitted and i is
            // bumped so the mark is not read again. For example, "ｶﾞｷ" at i=0 gives "ガ", i jumps
            // to 2 and gives "キ", so the result is "ガキ".
            if (s2 == "ｶ" && s3 == "ﾞ")
            {
                s2 = "ガ";
                i++;
            }
            else if (s2 == "ｶ")
            {
                s2 = "カ";
            }
            if (s2 == "ｷ" && s3 == "ﾞ")
            {
                s2 = "ギ";
                i++;
            }
            else if (s2 == "ｷ")
            {
                s2 = "キ";
            }
            if (s2 == "ｸ" && s3 == "ﾞ")
            {
                s2 = "グ";
                i++;
            }
            else if (s2 == "ｸ")
            {
                s2 = "ク";
            }
            if (s2 == "ｹ" && s3 == "ﾞ")
            {
                s2 = "ゲ";
                i++;
            }
            else if (s2 == "ｹ")
            {
                s2 = "ケ";
            }
            if (s2 == "ｺ" && s3 == "ﾞ")
            {
                s2 = "ゴ";
                i++;
            }
            else if (s2 == "ｺ")
            {
                s2 = "コ";
            }
            if (s2 == "ｻ" && s3 == "ﾞ")
            {
                s2 = "ザ";
                i++;
            }
            else if (s2 == "ｻ")
            {
                s2 = "サ";
            }
            if (s2 == "ｼ" && s3 == "ﾞ")
            {
                s2 = "ジ";
                i++;
            }
            else if (s2 == "ｼ")
            {
                s2 = "シ";
            }
            if (s2 == "ｽ" && s3 == "ﾞ")
            {
                s2 = "ズ";
                i++;
            }
            else if (s2 == "ｽ")
            {
                s2 = "ス";
            }
            if (s2 == "ｾ" && s3 == "ﾞ")
            {
                s2 = "ゼ";
                i++;
            }
            else if (s2 == "ｾ")
            {
                s2 = "セ";
            }
            if (s2 == "ｿ" && s3 == "ﾞ")
            {
                s2 = "ゾ";
                i++;
            }
            else if (s2 == "ｿ")
            {
                s2 = "ソ";
            }
            if (s2 == "ﾀ" && s3 == "ﾞ")
            {
                s2 = "ダ";
                i++;
            }
            else if (s2 == "ﾀ")
            {
                s2 = "タ";
            }
            if (s2 == "ﾁ" && s3 == "ﾞ")
            {
                s2 = "ヂ";
                i++;
            }
            else if (s2 == "ﾁ")
            {
                s2 = "チ";
            }
            if (s2 == "ﾂ" && s3 == "ﾞ")
            {
                s2 = "ヅ";
                i++;
            }
            else if (s2 == "ﾂ")
            {
                s2 = "ツ";
            }
            if (s2 == "ﾃ" && s3 == "ﾞ")
            {
                s2 = "デ";
                i++;
            }
            else if (s2 == "ﾃ")
            {
                s2 = "テ";
            }
            if (s2 == "ﾄ" && s3 == "ﾞ")
            {
                s2 = "ド";
                i++;
            }
            else if (s2 == "ﾄ")
            {
                s2 = "ト";
            }
            // Only the ｶ to ﾄ rows and the ﾊ to ﾎ rows merge with a following mark. After any
            // other kana, and when it stands alone, a mark is kept as its own unchanged character.
            if (s2 == "ﾅ") s2 = "ナ";
            if (s2 == "ﾆ") s2 = "ニ";
            if (s2 == "ﾇ") s2 = "ヌ";
            if (s2 == "ﾈ") s2 = "ネ";
            if (s2 == "ﾉ") s2 = "ノ";
            // The ﾊ to ﾎ rows check both marks before falling back to the plain kana, so "ﾊﾟ"
            // becomes "パ" and "ﾊﾞ" becomes "バ".
            if (s2 == "ﾊ" && s3 == "ﾞ")
            {
                s2 = "バ";
                i++;
            }
            else if (s2 == "ﾊ" && s3 == "ﾟ")
            {
                s2 = "パ";
                i++;
            }
            else if (s2 == "ﾊ")
            {
                s2 = "ハ";
            }
            if (s2 == "ﾋ" && s3 == "ﾞ")
            {
                s2 = "ビ";
                i++;
            }
            else if (s2 == "ﾋ" && s3 == "ﾟ")
            {
                s2 = "ピ";
                i++;
            }
            else if (s2 == "ﾋ")
            {
                s2 = "ヒ";
            }
            if (s2 == "ﾌ" && s3 == "ﾞ")
            {
                s2 = "ブ";
                i++;
            }
            else if (s2 == "ﾌ" && s3 == "ﾟ")
            {
                s2 = "プ";
                i++;
            }
            else if (s2 == "ﾌ")
            {
                s2 = "フ";
            }
            if (s2 == "ﾍ" && s3 == "ﾞ")
            {
                s2 = "ベ";
                i++;
            }
            else if (s2 == "ﾍ" && s3 == "ﾟ")
            {
                s2 = "ペ";
                i++;
            }
            else if (s2 == "ﾍ")
            {
                s2 = "ヘ";
            }
            if (s2 == "ﾎ" && s3 == "ﾞ")
            {
                s2 = "ボ";
                i++;
            }
            else if (s2 == "ﾎ" && s3 == "ﾟ")
            {
                s2 = "ポ";
                i++;
            }
            else if (s2 == "ﾎ")
            {
                s2 = "ホ";
            }
            if (s2 == "ﾏ") s2 = "マ";
            if (s2 == "ﾐ") s2 = "ミ";
            if (s2 == "ﾑ") s2 = "ム";
            if (s2 == "ﾒ") s2 = "メ";
            if (s2 == "ﾓ") s2 = "モ";
            if (s2 == "ﾔ") s2 = "ヤ";
            if (s2 == "ﾕ") s2 = "ユ";
            if (s2 == "ﾖ") s2 = "ヨ";
            if (s2 == "ｬ") s2 = "ャ";
            if (s2 == "ｭ") s2 = "ュ";
            if (s2 == "ｮ") s2 = "ョ";
            if (s2 == "ﾗ") s2 = "ラ";
            if (s2 == "ﾘ") s2 = "リ";
            if (s2 == "ﾙ") s2 = "ル";
            if (s2 == "ﾚ") s2 = "レ";
            if (s2 == "ﾛ") s2 = "ロ";
            if (s2 == "ﾜ") s2 = "ワ";
            if (s2 == "ｦ") s2 = "ヲ";
            if (s2 == "ﾝ") s2 = "ン";

            // s2 is always exactly one character here, so s2[0] is safe. Code 92 (backslash)
            // becomes the full-width yen sign, and code 34 (double quote) becomes a right double
            // quotation mark.
            switch ((int)s2[0])
            {
                case 92: s2 = "￥"; break;
                case 34: s2 = "”"; break;
            }
            // LF (10) and CR (13) are not appended, which joins lines: "A\r\nB" comes back as
            // "ＡＢ". Every other character is appended.
            switch ((int)s2[0])
            {
                case 10: break;
                case 13: break;
                default:
                    s1 += s2;
                    break;
            }
        }
        return s1;
    }
    /// <summary>
    /// 全角文字　の文字数を比較して、同文字数に成るように揃える
    /// 各文字列の先頭に空白挿入。
    /// </summary>
    /// <param name="wkMoji">対象となる文字列</param>
    public static string HenMojiLength(string wkMoji)
    {
        // sDim holds the split entries. They are padded in place and then joined again in their
        // original order.
        string[] sDim;
        string s1 = string.Empty;
        //カンマで分割
        sDim = wkMoji.Split(',');
        //要素数取得
        short tLengthTotal = (short)sDim.Length;
        //取得した各文字列の文字数を確認して最大文字数を計算
        short wkLengthMax = 0;

        // Split always returns at least one element, so an input with no comma comes back exactly
        // as given, with no padding.
        if (tLengthTotal <= 1)
        {
            return wkMoji;
        }

        for (short tLine = 0; tLine < tLengthTotal; tLine++)
        {
            short wkLength = (short)sDim[tLine].Length;
            // Empty entries cannot raise the maximum, so they are skipped. If every entry is
            // empty, wkLengthMax stays 0 and nothing is padded.
            if (wkLength <= 0)
            {
                continue;
            }
            //最大文字列となった文字列の文字数を取得
            if (wkLength >= wkLengthMax)
            {
                wkLengthMax = wkLength;
            }
        }

        //最大文字数と同桁数になるように不足分を全角空白で補う
        for (short tLine = 0; tLine < tLengthTotal; tLine++)
        {
            short wkLength = (short)sDim[tLine].Length;
            short wkLengthTmp = (short)(wkLengthMax - wkLength);    //足らない不足文字数をカウントしここでぶちこむ。
            // The longest entry, and any entry of equal length, is left as it is.
            if (wkLengthTmp <= 0)
            {
                continue;
            }
            //足す空白の文字数に応じて空白を追加
            if (wkLengthTmp == 1)
            {
                // Only shortfalls 1 through 24 have a branch. An entry shorter than the longest by
                // more than 24 matches none of them and stays unpadded.
                sDim[tLine] = " " + sDim[tLine];
            }
            if (wkLengthTmp == 2)
            {
                sDim[tLine] = "　" + sDim[tLine];
            }
            if (wkLengthTmp == 3)
            {
                sDim[tLine] = "　 " + sDim[tLine];
            }
            if (wkLengthTmp == 4)
            {
                sDim[tLine] = "　　" + sDim[tLine];
            }
            if (wkLengthTmp == 5)
            {
                sDim[tLine] = "　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 6)
            {
                sDim[tLine] = "　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 7)
            {
                sDim[tLine] = "　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 8)
            {
                sDim[tLine] = "　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 9)
            {
                sDim[tLine] = "　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 10)
            {
                sDim[tLine] = "　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 11)
            {
                sDim[tLine] = "　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 12)
            {
                sDim[tLine] = "　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 13)
            {
                sDim[tLine] = "　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 14)
            {
                sDim[tLine] = "　　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 15)
            {
                sDim[tLine] = "　　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 16)
            {
                sDim[tLine] = "　　　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 17)
            {
                sDim[tLine] = "　　　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 18)
            {
                sDim[tLine] = "　　　　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 19)
            {
                sDim[tLine] = "　　　　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 20)
            {
                sDim[tLine] = "　　　　　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 21)
            {
                sDim[tLine] = "　　　　　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 22)
            {
                sDim[tLine] = "　　　　　　　　　　　" + sDim[tLine];
            }
            if (wkLengthTmp == 23)
            {
                sDim[tLine] = "　　　　　　　　　　　 " + sDim[tLine];
            }
            if (wkLengthTmp == 24)
            {
                sDim[tLine] = "　　　　　　　　　　　　" + sDim[tLine];
            }
        }
        // The entries are joined with commas in their original order, so the number and position
        // of entries match the input.
        for (short tLine = 0; tLine < tLengthTotal; tLine++)
        {
            // A comma is added only once s1 already holds text. So a leading entry that is still
            // empty adds no separator, and an input of "," comes back as an empty string.
            if (s1 != string.Empty)
            {
                s1 += ',';
            }
            s1 += sDim[tLine];
        }
        return s1;
    }
    /// <summary>
    /// アンダーバー検索
    /// </summary>
    public static short HenUnderBarSearch(string wkMoji)
    {
        // Scans left to right and returns 1 at the first half-width "_". Full-width "＿" does not
        // count. A null input throws when Length is read.
        string s1 = string.Empty;
        short l = (short)wkMoji.Length;
        for (short i = 0; i < l; i++)
        {
            s1 = wkMoji.Substring(i, 1);
            if (s1 == "_")
            {
                return 1;
            }
        }
        // Reached only when no character matched, which includes the empty string.
        return 0;
    }
}
