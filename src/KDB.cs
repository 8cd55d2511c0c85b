/*
 * Holds shared tables and settings as static members of KDB, and shows or hides a
 * quit-confirmation dialog. KDB01CtrlImg keeps Vector3 positions for key images and KDB02CtrlBtn
 * keeps eight-float arrays for key buttons. Each has one set per combination of As0–As3 and
 * SW1–SW3, plus an unprefixed set whose initial values equal the As0SW1 set. The other statics are
 * flags, counters, option values, a 16-colour palette, BGM clips loaded through Resources.Load
 * during static initialisation, and two-line track captions. KDBQuitSet passes EndYs and EndNo to
 * CPositionSet and drives the Quit* scene objects by name, so those objects must exist and be
 * active when it runs.
 */
using UnityEngine;

/// <summary>
/// Every member shown is static, so all values live on the type rather than on an attached
/// component, and every script that reads or writes KDB shares one copy.
/// </summary>
public class KDB : MonoBehaviour {

	//ドラゴンファンタジー　レイク構造体■■■■■■■■■■■■■■■■■■■

public static float[] EndYs = {275f,305f,170f, 80f,0f,0f,0f,0f}; //終了はい
/// <summary>
/// This array and EndYs above are the eight-entry layouts KDBQuitSet hands to
/// CPositionSet.GUIButtonPositionSetting. They match in every entry except the first (275 versus
/// 515), so editing a later entry in only one of them moves the two quit buttons out of line with
/// each other.
/// </summary>
public static float[] EndNo = {515f,305f,170f, 80f,0f,0f,0f,0f}; //終了いいえ

//スモールスクリーン判定 -----
//スモールスクリーン判定 -----
public struct KDB01CtrlImg {
/// <summary>
/// Holds one Vector3 per key image, named by aspect set As0–As3, layout SW1–SW3 and a key letter,
/// and every vector has z = -450. SW starts at 1, and the unprefixed Hkey…Pkey start equal to the
/// As0SW1 vectors.
/// </summary>
public static int SW = 1;
public static short AspRate = 0 ; //0:16:9 1:16:10 2:4:3
public static float AspXSize = 0f; //金型X方向倍率
/// <summary>
/// The unprefixed positions duplicate As0SW1: Hkey (-360,-105,-450) equals As0SW1Hkey. Reading them
/// before anything assigns them therefore gives the As0SW1 layout.
/// </summary>
public static Vector3 Hkey   = new Vector3(-360f,-105f,-450f);
public static Vector3 Akey   = new Vector3( 395f,  -5f,-450f);
public static Vector3 Bkey   = new Vector3( 395f,-210f,-450f);
public static Vector3 Rkey   = new Vector3( 360f, 257f,-450f);
public static Vector3 Pkey   = new Vector3(-360f, 257f,-450f);
/// <summary>
/// In each SW1 set, R and P mirror each other in x (360 and -360 here) at y 257. H sits at y -105,
/// and A and B share one x on the right at y -5 and y -210.
/// </summary>
public static Vector3 As0SW1Hkey    = new Vector3(-360f,-105f,-450f);
public static Vector3 As0SW1Akey    = new Vector3( 395f,  -5f,-450f);
public static Vector3 As0SW1Bkey    = new Vector3( 395f,-210f,-450f);
public static Vector3 As0SW1Rkey    = new Vector3( 360f, 257f,-450f);
public static Vector3 As0SW1Pkey    = new Vector3(-360f, 257f,-450f);
/// <summary>
/// Compared with As0, As1 moves H, R and P 32 units further from zero in x (360 to 392) and A and B
/// 16 units (395 to 411). Their y and z are unchanged.
/// </summary>
public static Vector3 As1SW1Hkey    = new Vector3(-392f,-105f,-450f);
public static Vector3 As1SW1Akey    = new Vector3( 411f,  -5f,-450f);
public static Vector3 As1SW1Bkey    = new Vector3( 411f,-210f,-450f);
public static Vector3 As1SW1Rkey    = new Vector3( 392f, 257f,-450f);
public static Vector3 As1SW1Pkey    = new Vector3(-392f, 257f,-450f);
/// <summary>
/// As2 widens further: H, R and P reach x 433, 73 beyond As0, and A and B reach x 439, 44 beyond
/// As0.
/// </summary>
public static Vector3 As2SW1Hkey    = new Vector3(-433f,-105f,-450f);
public static Vector3 As2SW1Akey    = new Vector3( 439f,  -5f,-450f);
public static Vector3 As2SW1Bkey    = new Vector3( 439f,-210f,-450f);
public static Vector3 As2SW1Rkey    = new Vector3( 433f, 257f,-450f);
public static Vector3 As2SW1Pkey    = new Vector3(-433f, 257f,-450f);
/// <summary>
/// As3 is the only set narrower than As0, with H, R and P at x 306.5 and A and B at 343. It is also
/// the only set that uses a fractional x.
/// </summary>
public static Vector3 As3SW1Hkey    = new Vector3(-306.5f,-105f,-450f);
public static Vector3 As3SW1Akey    = new Vector3( 343f,   -5f,-450f);
public static Vector3 As3SW1Bkey    = new Vector3( 343f, -210f,-450f);
public static Vector3 As3SW1Rkey    = new Vector3( 306.5f, 257f,-450f);
public static Vector3 As3SW1Pkey    = new Vector3(-306.5f, 257f,-450f);
/// <summary>
/// SW2 moves A and B to the left half at y 120 and lowers H from y -105 to -130, while R and P keep
/// their SW1 positions. In every SW2 set A and B stay 155 apart: -395 and -240 here, -341 and -186
/// in As3.
/// </summary>
public static Vector3 As0SW2Hkey   = new Vector3(-360f,-130f,-450f);
public static Vector3 As0SW2Akey    = new Vector3(-395f, 120f,-450f);
public static Vector3 As0SW2Bkey    = new Vector3(-240f, 120f,-450f);
public static Vector3 As0SW2Rkey    = new Vector3( 360f, 257f,-450f);
public static Vector3 As0SW2Pkey    = new Vector3(-360f, 257f,-450f);
public static Vector3 As1SW2Hkey    = new Vector3(-392f,-130f,-450f);
public static Vector3 As1SW2Akey    = new Vector3(-427f, 120f,-450f);
public static Vector3 As1SW2Bkey    = new Vector3(-272f, 120f,-450f);
public static Vector3 As1SW2Rkey    = new Vector3( 392f, 257f,-450f);
public static Vector3 As1SW2Pkey    = new Vector3(-392f, 257f,-450f);
public static Vector3 As2SW2Hkey    = new Vector3(-433f,-130f,-450f);
public static Vector3 As2SW2Akey    = new Vector3(-468f, 120f,-450f);
public static Vector3 As2SW2Bkey    = new Vector3(-313f, 120f,-450f);
public static Vector3 As2SW2Rkey    = new Vector3( 433f, 257f,-450f);
public static Vector3 As2SW2Pkey    = new Vector3(-433f, 257f,-450f);
public static Vector3 As3SW2Hkey    = new Vector3(-306.5f,-130f,-450f);
public static Vector3 As3SW2Akey    = new Vector3(-341f,  120f,-450f);
public static Vector3 As3SW2Bkey    = new Vector3(-186f,  120f,-450f);
public static Vector3 As3SW2Rkey    = new Vector3( 306.5f, 257f,-450f);
public static Vector3 As3SW2Pkey    = new Vector3(-306.5f, 257f,-450f);
/// <summary>
/// SW3 sets H, A and B to x and y -9999 in every aspect set, far outside the ranges the other sets
/// use. Only R and P keep their SW1 positions.
/// </summary>
public static Vector3 As0SW3Hkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As0SW3Akey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As0SW3Bkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As0SW3Rkey    = new Vector3( 360f, 257f,-450f);
public static Vector3 As0SW3Pkey    = new Vector3(-360f, 257f,-450f);
public static Vector3 As1SW3Hkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As1SW3Akey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As1SW3Bkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As1SW3Rkey    = new Vector3( 392f, 257f,-450f);
public static Vector3 As1SW3Pkey    = new Vector3(-392f, 257f,-450f);
public static Vector3 As2SW3Hkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As2SW3Akey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As2SW3Bkey    = new Vector3( -9999f, -9999f,-450f);
public static Vector3 As2SW3Rkey    = new Vector3( 433f, 257f,-450f);
public static Vector3 As2SW3Pkey    = new Vector3(-433f, 257f,-450f);
public static Vector3 As3SW3Hkey    = new Vector3( -9999f,  -9999f,-450f);
public static Vector3 As3SW3Akey    = new Vector3( -9999f,  -9999f,-450f);
public static Vector3 As3SW3Bkey    = new Vector3( -9999f,  -9999f,-450f);
public static Vector3 As3SW3Rkey    = new Vector3( 306.5f, 257f,-450f);
public static Vector3 As3SW3Pkey    = new Vector3(-306.5f, 257f,-450f);
}
//スモールスクリーン判定 -----

//スモールスクリーン判定 -----
public struct KDB02CtrlBtn {
//スモールスクリーン判定OFF
public static float[] Ukey   = {67f,251f,106f,105f,0f,0f,0f,0f }; //Ｕキー
/// <summary>
/// Each array here has eight floats in the same layout as EndYs, with the last four zero throughout
/// this struct. The third and fourth values are 106/105 for U, S, H and M, 138/138 for A and B,
/// 106/78 for R, P and Manu, and 52/52 for the Hei and He2 entries, except in parked entries. The
/// unprefixed arrays start with the same numbers as the As0SW1 arrays.
/// </summary>
public static float[] Skey   = {67f,494f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] Hkey   = {11f,373f,106f,105f,0f,0f,0f,0f }; //ﾍﾙﾌﾟキー
public static float[] Mkey   = {124f,373f,106f,105f,0f,0f,0f,0f }; //戻るキー
public static float[] Akey   = {807f,257f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] Bkey   = {807f,462f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] Rkey   = {844f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //ポーズ
public static float[] Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //マニュアル
public static float[] HHei   = { 11f,304f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] MHei   = {178f,304f, 52f, 52f,0f,0f,0f,0f }; //戻る平文
public static float[] HHe2   = { 11f,494f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] MHe2   = {178f,494f, 52f, 52f,0f,0f,0f,0f }; //戻る平文
//スモールスクリーン判定OFF
//スモールスクリーン判定１OFF ------
public static float[] As0SW1Ukey   = {67f,251f,106f,105f,0f,0f,0f,0f }; //Ｕキー
/// <summary>
/// Arrays are grouped by aspect set As0–As3 and then by SW1–SW3, thirteen per group, following the
/// KDB01CtrlImg naming. The As0SW1 group is identical to the unprefixed arrays above.
/// </summary>
public static float[] As0SW1Skey   = {67f,494f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As0SW1Hkey   = {11f,373f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As0SW1Mkey   = {124f,373f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW1Akey   = {807f,257f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As0SW1Bkey   = {807f,462f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As0SW1Rkey   = {844f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As0SW1Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As0SW1Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW1HHei   = { 11f,304f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW1MHei   = {178f,304f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As0SW1HHe2   = { 11f,494f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW1MHe2   = {178f,494f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW1Ukey   = {67f,251f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As1SW1Skey   = {67f,494f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As1SW1Hkey   = {11f,373f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As1SW1Mkey   = {124f,373f,106f,105f,0f,0f,0f,0f }; //Ｍキー
/// <summary>
/// As1 changes only the right-hand entries: A and B move from x 807 to 854 (+47) and R from 844 to
/// 908 (+64). The left-hand entries keep their As0 values.
/// </summary>
public static float[] As1SW1Akey   = {854f,257f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As1SW1Bkey   = {854f,462f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As1SW1Rkey   = {908f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As1SW1Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As1SW1Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As1SW1HHei   = { 11f,304f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW1MHei   = {178f,304f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW1HHe2   = { 11f,494f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW1MHe2   = {178f,494f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
/// <summary>
/// As2 adds 16 to every left-hand first value: 67 to 83, 11 to 27, 124 to 140 and 178 to 194. It
/// places A and B at 939 and R at 1006.
/// </summary>
public static float[] As2SW1Ukey   = {83f,251f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As2SW1Skey   = {83f,494f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As2SW1Hkey   = {27f,373f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As2SW1Mkey   = {140f,373f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As2SW1Akey   = {939f,257f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As2SW1Bkey   = {939f,462f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As2SW1Rkey   = {1006f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As2SW1Pkey   = {  27f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As2SW1Manu   = {140f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As2SW1HHei   = {  27f,304f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW1MHei   = {194f,304f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As2SW1HHe2   = {  27f,494f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW1MHe2   = {194f,494f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
/// <summary>
/// As3 reuses the As0 left-hand values and pulls A and B in to 702 and R to 737.
/// </summary>
public static float[] As3SW1Ukey   = {67f,251f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As3SW1Skey   = {67f,494f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As3SW1Hkey   = {11f,373f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As3SW1Mkey   = {124f,373f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW1Akey   = {702f,257f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As3SW1Bkey   = {702f,462f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As3SW1Rkey   = {737f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As3SW1Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As3SW1Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW1HHei   = { 11f,304f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW1MHei   = {178f,304f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As3SW1HHe2   = { 11f,494f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW1MHe2   = {178f,494f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
//スモールスクリーン判定１OFF ------
//スモールスクリーン判定２OFF ------
public static float[] As0SW2Ukey   = {67f,276f,106f,105f,0f,0f,0f,0f }; //Ｕキー
/// <summary>
/// SW2 increases the second value of the left-hand entries: U goes from 251 to 276, S from 494 to
/// 520, H and M from 373 to 398, HHei and MHei from 304 to 330, and HHe2 and MHe2 from 494 to 520.
/// A and B move to second value 132, at first values 17 and 172.
/// </summary>
public static float[] As0SW2Skey   = {67f,520f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As0SW2Hkey   = {11f,398f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As0SW2Mkey   = {124f,398f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW2Akey   = { 17f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As0SW2Bkey   = {172f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As0SW2Rkey   = {844f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As0SW2Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As0SW2Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW2HHei   = { 11f,330f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW2MHei   = {178f,330f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As0SW2HHe2   = { 11f,520f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW2MHe2   = {178f,520f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW2Ukey   = {67f,276f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As1SW2Skey   = {67f,520f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As1SW2Hkey   = {11f,398f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As1SW2Mkey   = {124f,398f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As1SW2Akey   = { 17f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As1SW2Bkey   = {172f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As1SW2Rkey   = {908f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As1SW2Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As1SW2Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As1SW2HHei   = { 11f,330f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW2MHei   = {178f,330f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW2HHe2   = { 11f,520f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW2MHe2   = {178f,520f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As2SW2Ukey   = {83f,276f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As2SW2Skey   = {83f,520f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As2SW2Hkey   = {27f,398f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As2SW2Mkey   = {140f,398f,106f,105f,0f,0f,0f,0f }; //Ｍキー
/// <summary>
/// In As2 the SW2 A and B entries sit at 27 and 188, 161 apart. The other aspect sets keep them 155
/// apart.
/// </summary>
public static float[] As2SW2Akey   = { 27f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As2SW2Bkey   = {188f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As2SW2Rkey   = {1006f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As2SW2Pkey   = {  27f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As2SW2Manu   = {140f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As2SW2HHei   = {  27f,330f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW2MHei   = {194f,330f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As2SW2HHe2   = {  27f,520f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW2MHe2   = {194f,520f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As3SW2Ukey   = {67f,276f,106f,105f,0f,0f,0f,0f }; //Ｕキー
public static float[] As3SW2Skey   = {67f,520f,106f,105f,0f,0f,0f,0f }; //Ｓキー
public static float[] As3SW2Hkey   = {11f,398f,106f,105f,0f,0f,0f,0f }; //Ｈキー
public static float[] As3SW2Mkey   = {124f,398f,106f,105f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW2Akey   = { 17f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ａキー
public static float[] As3SW2Bkey   = {172f,132f,138f,138f, 0f, 0f, 0f, 0f}; //Ｂキー
public static float[] As3SW2Rkey   = {737f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As3SW2Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As3SW2Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW2HHei   = { 11f,330f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW2MHei   = {178f,330f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As3SW2HHe2   = { 11f,520f, 52f, 52f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW2MHe2   = {178f,520f, 52f, 52f,0f,0f,0f,0f }; //Ｍ戻る平文
//スモールスクリーン判定２OFF ------
//スモールスクリーン判定３OFF -----
public static float[] As0SW3Ukey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｕキー
/// <summary>
/// SW3 parks U, S, H, M, A, B and the four Hei/He2 entries at -99, -99 with zero third and fourth
/// values. Each aspect keeps only R, P and Manu at its SW1 numbers, for example R at 844, 908, 1006
/// and 737.
/// </summary>
public static float[] As0SW3Skey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｓキー
public static float[] As0SW3Hkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｈキー
public static float[] As0SW3Mkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW3Akey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ａキー
public static float[] As0SW3Bkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ｂキー
public static float[] As0SW3Rkey   = {844f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As0SW3Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As0SW3Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As0SW3HHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW3MHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As0SW3HHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As0SW3MHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW3Ukey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｕキー
public static float[] As1SW3Skey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｓキー
public static float[] As1SW3Hkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｈキー
public static float[] As1SW3Mkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍキー
public static float[] As1SW3Akey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ａキー
public static float[] As1SW3Bkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ｂキー
public static float[] As1SW3Rkey   = {908f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As1SW3Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As1SW3Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As1SW3HHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW3MHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As1SW3HHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As1SW3MHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As2SW3Ukey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｕキー
public static float[] As2SW3Skey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｓキー
public static float[] As2SW3Hkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｈキー
public static float[] As2SW3Mkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍキー
public static float[] As2SW3Akey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ａキー
public static float[] As2SW3Bkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ｂキー
public static float[] As2SW3Rkey   = {1006f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As2SW3Pkey   = {  27f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As2SW3Manu   = {140f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As2SW3HHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW3MHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As2SW3HHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As2SW3MHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As3SW3Ukey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｕキー
public static float[] As3SW3Skey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｓキー
public static float[] As3SW3Hkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｈキー
public static float[] As3SW3Mkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW3Akey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ａキー
public static float[] As3SW3Bkey   = { -99f,-99f,0f,0f,0f,0f,0f,0f}; //Ｂキー
public static float[] As3SW3Rkey   = {737f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｒキー
public static float[] As3SW3Pkey   = { 11f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｐキー
public static float[] As3SW3Manu   = {124f, 24f,106f, 78f,0f,0f,0f,0f }; //Ｍキー
public static float[] As3SW3HHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW3MHei   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
public static float[] As3SW3HHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //ヘルプ平文
public static float[] As3SW3MHe2   = { -99f,-99f,0f,0f,0f,0f,0f,0f }; //Ｍ戻る平文
//スモールスクリーン判定３OFF -----

}
//スモールスクリーン判定 -----


//■■■■■■■■■■■■ドラゴンファンタジー　レイク構造体


//ドラゴンファンタジー　フィールド構造体■■■■■■■■■■■■■■■■

//公開 -----
public static string SaveDataPath;

public static short platformSW = 0;  //platformSW X=0 / ANDROID=1 / DARWIN=2
/// <summary>
/// QuitCtrlSW, QuitEntSW and QuitEntCnt start at 0, and KDBQuitSet neither reads nor writes them.
/// It takes its show or hide choice from its parameter instead.
/// </summary>
public static short QuitCtrlSW = 0;  //QuitCtrlSW
public static short QuitEntSW = 0;  //QuitEntSW
public static short QuitEntCnt = 0;  //QuitEntCnt
public static short CDBBreakSW = 0;
public static int ResetSW = 0;

/// <summary>
/// The three TenSW ints start at 0 and the three TenCnt floats below start at 100f.
/// </summary>
public static int TenSW = 0;
public static int TenSW1 = 0;
public static int TenSWh = 0;
public static float TenCnt = 100f;
public static float TenCnt1 = 100f;
public static float TenCnth = 100f;

public static int UDBReadSW = 0;//■UDBReadSW■

public static bool HelpDispSW = false;//■HelpDispSW■
public static short HelpHkeyLy = 0;//■HelpHkeyLy■■
public static short BGMKeizoku = 0;//■BGM■■
public static short SaveCnt = 0;  //SaveCnt
/// <summary>
/// 5000 fits in a short, whose maximum is 32767. A constant above that assigned here would not
/// compile without a cast.
/// </summary>
public static short FreeSaveMax = 5000;  //FreeSaveMax
public static short HikSw = 0;       //HikSw
public static short HelpYudoSW = 0;
public static float HelpYudoCnt = 40f;
public static short SaveAuto = 0; //SaveAuto
public static short KDBEzySW = 0;  //KDBEzySW
public static short KDBItemSW = 0; //KDBItemSW
public static short KDBSoukSW = 0; //KDBSoukSW
public static short KDBMgcDisp = 0; //KDBMgcDisp
public static short KDBMgcSort = 0; //KDBMgcSort
public static short KeyResponse = 40;//■KeyResponse
public static short BtlResPonse = 301;//■BtlResPonse
/// <summary>
/// Both volumes start at 0.5f and nothing in this class clamps or validates them.
/// </summary>
public static float VolumeBGM = 0.5f;
public static float VolumeSE = 0.5f;
public static short DayStepSW = 0;//■DayStepSW
public static short PtRankPos = 1;//■PtRankPos
public static short SozaiAuto = 0;//■SozaiAuto

public static short WireFrameSW = 0;//＝＝ＷＦＲＭＳＷ＝＝
/// <summary>
/// DgnMoveSW and DgnSenkSW start at 4 and KDBRateSW at 1, unlike the zero starts around them.
/// </summary>
public static short DgnMoveSW = 4; //DgnMoveSW
public static short DgnSenkSW = 4; //DgnSenkSW
public static short DgnSikaiSW = 0; //DgnSikaiSW
public static short KDBRateSW = 1;  //KDBRateSW
//公開 -----

//非公開 -----
//■■■■金型インポート時□□
public static short LDBData00 = 0;
/// <summary>
/// LDBData00 to LDBData30 are 31 separate shorts, all starting at 0. They are not an array, so no
/// code can index or loop over them.
/// </summary>
public static short LDBData01 = 0;
public static short LDBData02 = 0;
public static short LDBData03 = 0;
public static short LDBData04 = 0;
public static short LDBData05 = 0;
public static short LDBData06 = 0;
public static short LDBData07 = 0;
public static short LDBData08 = 0;
public static short LDBData09 = 0;
public static short LDBData10 = 0;
public static short LDBData11 = 0;
public static short LDBData12 = 0;
public static short LDBData13 = 0;
public static short LDBData14 = 0;
public static short LDBData15 = 0;
public static short LDBData16 = 0;
public static short LDBData17 = 0;
public static short LDBData18 = 0;
public static short LDBData19 = 0;
public static short LDBData20 = 0;
public static short LDBData21 = 0;
public static short LDBData22 = 0;
public static short LDBData23 = 0;
public static short LDBData24 = 0;
public static short LDBData25 = 0;
public static short LDBData26 = 0;
public static short LDBData27 = 0;
public static short LDBData28 = 0;
public static short LDBData29 = 0;
public static short LDBData30 = 0;
//インポート時■■■■□□

public static short[] monSw = new short[200];

//■■■■色カラー
  public static Color32 Iro0  = new Color32(255,255,255,255);
  /// <summary>
  /// The Iro array below is filled from Iro0–Iro15 when the statics initialise. Color32 is a
  /// struct, so the array holds copies: assigning a new colour to a field such as Iro3 afterwards
  /// leaves Iro[3] unchanged. Iro0 and Iro6–Iro12 are all opaque white.
  /// </summary>
  public static Color32 Iro1  = new Color32( 40, 40, 60,255);
  public static Color32 Iro2  = new Color32( 40, 40,210,255);
  public static Color32 Iro3  = new Color32(255,230,  5,255);
  public static Color32 Iro4  = new Color32( 80, 80,120,255);
  public static Color32 Iro5  = new Color32(120,120,200,255);
  public static Color32 Iro6  = new Color32(255,255,255,255);
  public static Color32 Iro7  = new Color32(255,255,255,255);
  public static Color32 Iro8  = new Color32(255,255,255,255);
  public static Color32 Iro9  = new Color32(255,255,255,255);
  public static Color32 Iro10 = new Color32(255,255,255,255);
  public static Color32 Iro11 = new Color32(255,255,255,255);
  public static Color32 Iro12 = new Color32(255,255,255,255);
  public static Color32 Iro13 = new Color32(251,172,  0,255);
  public static Color32 Iro14 = new Color32( 34,177, 76,255);
  public static Color32 Iro15 = new Color32( 50, 50, 50,255);
  public static Color32[] Iro =
  { Iro0,Iro1,Iro2,Iro3,Iro4,Iro5,Iro6,Iro7,Iro8,Iro9,Iro10,Iro11,Iro12,Iro13,Iro14,Iro15 };
//■■■■色カラー

//BGM
public static AudioClip BGM01 = Resources.Load("BGM/BGM01", typeof(AudioClip)) as AudioClip;
/// <summary>
/// Each clip is loaded by Resources.Load in a static field initialiser, so all loads run when KDB's
/// statics initialise, not when a track is played. A path with no matching AudioClip under a
/// Resources folder leaves its field null. Numbering runs BGM01–BGM15, then BGM21 and BGM22.
/// </summary>
public static AudioClip BGM02 = Resources.Load("BGM/BGM02", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM03 = Resources.Load("BGM/BGM03", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM04 = Resources.Load("BGM/BGM04", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM05 = Resources.Load("BGM/BGM05", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM06 = Resources.Load("BGM/BGM06", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM07 = Resources.Load("BGM/BGM07", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM08 = Resources.Load("BGM/BGM08", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM09 = Resources.Load("BGM/BGM09", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM10 = Resources.Load("BGM/BGM10", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM11 = Resources.Load("BGM/BGM11", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM12 = Resources.Load("BGM/BGM12", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM13 = Resources.Load("BGM/BGM13", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM14 = Resources.Load("BGM/BGM14", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM15 = Resources.Load("BGM/BGM15", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM21 = Resources.Load("BGM/BGM21", typeof(AudioClip)) as AudioClip;
public static AudioClip BGM22 = Resources.Load("BGM/BGM22", typeof(AudioClip)) as AudioClip;

/// <summary>
/// Each caption joins two strings with a '\n' char, which concatenation turns into a line break, so
/// every entry has exactly two lines.
/// </summary>
public static string BNM01 = "　 ～霧中行軍～ 　" +'\n'+ "　　 タイトル 　　";
public static string BNM02 = "～運命を変える街～" +'\n'+ "　 マズアルの街 　";
public static string BNM03 = "～仲間との語らい～" +'\n'+ "　　ルイの酒場　　";
public static string BNM04 = "　 ～安息の時～ 　" +'\n'+ "　 宿屋ねむり猫 　";
public static string BNM05 = "　　 ～聖歌～ 　　" +'\n'+ "　　センド寺院　　";
public static string BNM06 = "　　 ～深淵～ 　　" +'\n'+ "　　ダンジョン　　";
public static string BNM07 = " ～斬影の向こう～" +'\n'+ "　　戦闘シーン　　";
public static string BNM08 = "　　～品定め～　　" +'\n'+ "　　　武器屋　　　";
public static string BNM09 = "　　 ～鎮魂～ 　　" +'\n'+ "　　　 全滅 　　　";
public static string BNM10 = "　 ～進撃序曲～ 　" +'\n'+ "　　 街はずれ 　　";
public static string BNM11 = "　 ～希望の詩～ 　" +'\n'+ "　　 キャンプ 　　";
public static string BNM12 = "　　 ～元凶～ 　　" +'\n'+ "　 ラストバトル 　";
public static string BNM13 = "　　～英雄譚～　　" +'\n'+ "　 エンディング 　";
public static string BNM14 = " ～旅立ちの記録～ " +'\n'+ "　 冒険者ギルド 　";
/// <summary>
/// BNM has 14 entries, so BNM[0] is BNM01 and BNM[13] is BNM14. It captures the string references
/// at initialisation, so reassigning BNM05 later leaves BNM[4] holding the old text. There are 17
/// BGM clips but only 14 captions.
/// </summary>
public static string[] BNM = { BNM01,BNM02,BNM03,BNM04,BNM05,BNM06,BNM07,BNM08,BNM09,BNM10,BNM11,BNM12,BNM13,BNM14 };

/// <summary>
/// optSW 0 shows the quit confirmation and optSW 1 hides it; any other value returns without
/// changing anything. Every step finds its object with GameObject.Find, which returns null for a
/// missing or inactive object. A missing Quit* object then throws NullReferenceException partway
/// through and leaves the dialog half changed.
/// </summary>
public static void KDBQuitSet(short optSW){
  // These anchors are paired with the texts further down: EndTxtY goes to QuitText, EndTxtN to
  // QuitTextY and EndTxtM to QuitTextN. QuitTextY and QuitTextN share y 295, 240 apart at x 360
  // and 600, with QuitText at y 430.
  Vector2 EndTxtY = new Vector2(480f,430f);
  Vector2 EndTxtN = new Vector2(360f,295f);
  Vector2 EndTxtM = new Vector2(600f,295f);
  if (optSW == 0){
	// Both button layouts go through the same call with mode 0 before any dialog object is moved.
	CPositionSet.GUIButtonPositionSetting(EndYs,0);//終了(はいの方)
    CPositionSet.GUIButtonPositionSetting(EndNo,0);//終了(いいえの方)
    // QuitCamera is enabled here and disabled again in the optSW 1 branch.
    GameObject.Find("QuitCamera").GetComponent<Camera>().enabled = true;
    // QuitBack is scaled to 9000 by 9000 before it is placed. The hide branch moves it but never
    // resets this scale, so it stays 9000 after the first show.
    GameObject.Find("QuitBack").transform.localScale = new Vector3(9000f,9000f, 1f);
    // The shown depths step from z -100 for QuitBack to -110 for QuitCube and -120 for QuitCursor,
    // 10 units apart. The hide branch moves all three to z 100.
    GameObject.Find("QuitBack").transform.position = new Vector3(0f, 60f, -100f);
    GameObject.Find("QuitCube").transform.position = new Vector3(0f, 60f, -110f);
    GameObject.Find("QuitCursor").transform.position = new Vector3(120f,-25f, -120f);
    // Each text is assigned before it is positioned by CPositionSet.GUItextPositionSetTantai
    // below. GUIText is Unity's legacy text component.
    GameObject.Find("QuitText").GetComponent<GUIText>().text = "＊＊＊　ゲームを終了します　＊＊＊" + "\n" + "　　　本当によろしいですか？　　　";
    GameObject.Find("QuitTextY").GetComponent<GUIText>().text = "はい";
    GameObject.Find("QuitTextN").GetComponent<GUIText>().text = "いいえ";
    CPositionSet.GUItextPositionSetTantai(GameObject.Find("QuitText"), EndTxtY);
    CPositionSet.GUItextPositionSetTantai(GameObject.Find("QuitTextY"), EndTxtN);
    CPositionSet.GUItextPositionSetTantai(GameObject.Find("QuitTextN"), EndTxtM);
  }
  if (optSW == 1){
    // Hiding disables the camera and moves objects to z 100 rather than deactivating them. The
    // objects therefore stay active, so GameObject.Find can still locate them on the next optSW 0
    // call.
    GameObject.Find("QuitCamera").GetComponent<Camera>().enabled = false;
    GameObject.Find("QuitBack").transform.position = new Vector3(0f, 60f, 100f);
    GameObject.Find("QuitCube").transform.position = new Vector3(0f, 60f, 100f);
    GameObject.Find("QuitCursor").transform.position = new Vector3(120f,-25f, 100f);
    // Texts are hidden by setting pixelOffset to (-99, -99), the same pair KDB02CtrlBtn uses for
    // its parked SW3 entries. Their text strings are left as they were.
    GameObject.Find("QuitText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
    GameObject.Find("QuitTextY").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
    GameObject.Find("QuitTextN").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
  }
}
//■■■■■■■■■■■■ドラゴンファンタジー　フィールド構造体

}
