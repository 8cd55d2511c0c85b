/*
 * Moves one group of named GUIText objects to a fixed pixel offset, the group being chosen by a
 * short code passed to ObjVisible. Each group is a fixed list of scene object names looked up with
 * GameObject.Find, and the GUIText component on each gets pixelOffset (-99, -99); code 2 also puts
 * its three objects on layer 8. The blocks are separate if statements testing one value, so at
 * most one group changes per call, and codes with no block, such as 0 or 9, change nothing. No
 * state is kept between calls, so repeating a call with the same code writes the same values
 * again.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour
{
    /// <summary>
    /// OptSW selects the group: the values 1 to 8 and 10 each map to one list of names. Every
    /// object in the chosen list must exist and be active in the scene and carry a GUIText
    /// component. GameObject.Find returns null for a missing or inactive object, and the chained
    /// GetComponent call then throws NullReferenceException, which stops the rest of the block, so
    /// objects after the failing name keep their old offset.
    /// </summary>
    void ObjVisible(short OptSW)
    {

        //各登録画面表示の為の処理
        //オプション表示
        if (OptSW == 1)
        {
            // The same Vector2(-99, -99) is written to every name in this block, so their order
            // does not change the end result; it only decides which objects were already moved if
            // a lookup fails partway.
            GameObject.Find("GUIText01Touroku").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText02Hyouji").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText03Sakujo").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText04DispJun").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText04Henkou").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText05Tensyoku").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText06Modoru").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }
        //名前登録
        if (OptSW == 2)
        {
            // Code 2 works on three objects in two passes: first the offsets, then the layers
            // below.
            GameObject.Find("GUIText07NameIn").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText08Enter").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText09Cancel").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);

            // Each object is looked up again by name instead of reusing the earlier result, so
            // these lookups must also succeed; all three get layer 8.
            GameObject.Find("GUIText07NameIn").layer = 8;
            GameObject.Find("GUIText08Enter").layer = 8;
            GameObject.Find("GUIText09Cancel").layer = 8;

        }

        //種族選択
        if (OptSW == 3)
        {
            // Code 3 covers twelve names, from GUIText10SzkIn through GUIText21Modoru, each given
            // the same offset.
            GameObject.Find("GUIText10SzkIn").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText11HMN").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText12ELF").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText13HEL").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText14DEL").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText15DWF").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText16GMN").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText17LIL").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText18WBT").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText19FAE").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText20LMN").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText21Modoru").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }

        //性別選択
        if (OptSW == 4)
        {
            // Code 4 covers four names, ending with GUIText25Modoru.
            GameObject.Find("GUIText22SeibetuIn").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText23male").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText24female").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText25Modoru").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }


        //基本判定
        if (OptSW == 5)
        {
            // Code 5 uses names made of a number only. GUIText31 and GUIText32 here are different
            // objects from GUIText31Name and GUIText32Szk in code 6, because Find matches the
            // whole name.
            GameObject.Find("GUIText26").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText27").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText28").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText29").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText30").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText31").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText32").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }


        //名前セクシー等表示
        if (OptSW == 6)
        {
            // Code 6 covers six names, GUIText31Name through GUIText36Okane.
            GameObject.Find("GUIText31Name").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText32Szk").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText33Sex").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText34Seikak").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText35Age").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText36Okane").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);

        }

        //追加決定
        if (OptSW == 7)
        {
            // Code 7 covers fifteen names: GUIText37Bonus through GUIText49Mod, then
            // GUIText64Format and GUIText65Auto, which sit outside the numeric run of this block.
            GameObject.Find("GUIText37Bonus").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText38Pow").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText39Dex").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText40Qui").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText41Dur").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText42Vit").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText43Int").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText44Map").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText45Fai").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText46Spp").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText47Men").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText48Luc").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            // GUIText49Mod also appears first in code 8, so a call with either 7 or 8 sets its
            // offset to the same value.
            GameObject.Find("GUIText49Mod").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText64Format").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText65Auto").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);

        }


        //職業追加画面表示化
        if (OptSW == 8)
        {
            // Code 8 covers fifteen names: the shared GUIText49Mod followed by GUIText50Class
            // through GUIText63Nin.
            GameObject.Find("GUIText49Mod").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText50Class").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText51War").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText52Mag").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText53Pri").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText54Sha").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText55Thi").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText56Arc").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText57Mon").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText58Bis").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText59Sag").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText60Fen").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText61Pal").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText62Sam").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("GUIText63Nin").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }



        //PNm
        if (OptSW == 10)
        {
            // Code 10 covers seven objects, PNmLbl and PNmLn1 to PNmLn6; there is no block for 9,
            // so a call with 9 leaves every object unchanged.
            GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
            GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        }
    }



}
