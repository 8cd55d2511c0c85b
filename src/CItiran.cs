/*
 * Builds and tears down a list panel out of GUIText labels, frames and cameras that already exist
 * in the scene. ItiranObjSet moves those objects into one of several layouts, and ItiranCreate
 * fills the visible window of a comma-separated entry list and sizes the scroll bar. ItiranEraser,
 * ItiranEdaSet and ItiranEdaEraser park the panel or place its option labels. Every label is found
 * by name with GameObject.Find, either as eight three-line rows (ItNm1a/ItNm2a/ItNm3a) or as
 * fourteen ItNmbb cells, so the layout ItiranObjSet sets up has to suit the tab later given to
 * ItiranCreate. UDB.wkArea.wkAreaStr is shared both ways: tabs 5 and 11 to 15 read per-entry lists
 * from it, and ItiranButtonPos overwrites its slots 0 to 3 with button rectangles.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds only fixed layout data and private methods. The Vector2 fields are pixel offsets handed to
/// CPositionSet.GUItextPositionSetTantai, and the float arrays are x, y, width, height rectangles
/// that only ItiranButtonPos reads. Within the class, ItiranCreate is the only method that calls
/// other methods here, namely the four material formatters.
/// </summary>
public class CItiran : MonoBehaviour
{
    //CItiran():"Eターン：所持アイテム提示"専用Script
    //ver2-000 2014.02.28

    //Liste、Edaの位置固定値設定(左列)　①処分/装備（Wakualt00) ②商店の商品（Waku0) ③強化・生成・分解メニュー
    private Vector2 GLis01 = new Vector2(480f, 652f);
    /// <summary>
    /// Eight groups of three lines at x 480 for the ItNm1a/ItNm2a/ItNm3a rows. Lines in a group are
    /// 20 apart (652, 632, 612), and each group starts 80 below the one before (652, 572 ... 92),
    /// so the first line of row n sits at 652 - 80n. ItiranObjSet applies these for modes 1 and 2.
    /// </summary>
    private Vector2 GLis02 = new Vector2(480f, 632f);
    private Vector2 GLis03 = new Vector2(480f, 612f);
    private Vector2 GLis11 = new Vector2(480f, 572f);
    private Vector2 GLis12 = new Vector2(480f, 552f);
    private Vector2 GLis13 = new Vector2(480f, 532f);
    private Vector2 GLis21 = new Vector2(480f, 492f);
    private Vector2 GLis22 = new Vector2(480f, 472f);
    private Vector2 GLis23 = new Vector2(480f, 452f);
    private Vector2 GLis31 = new Vector2(480f, 412f);
    private Vector2 GLis32 = new Vector2(480f, 392f);
    private Vector2 GLis33 = new Vector2(480f, 372f);
    private Vector2 GLis41 = new Vector2(480f, 332f);
    private Vector2 GLis42 = new Vector2(480f, 312f);
    private Vector2 GLis43 = new Vector2(480f, 292f);
    private Vector2 GLis51 = new Vector2(480f, 252f);
    private Vector2 GLis52 = new Vector2(480f, 232f);
    private Vector2 GLis53 = new Vector2(480f, 212f);
    private Vector2 GLis61 = new Vector2(480f, 172f);
    private Vector2 GLis62 = new Vector2(480f, 152f);
    private Vector2 GLis63 = new Vector2(480f, 132f);
    private Vector2 GLis71 = new Vector2(480f, 092f);
    private Vector2 GLis72 = new Vector2(480f, 072f);
    private Vector2 GLis73 = new Vector2(480f, 052f);

    //Liste、Edaの位置固定値設定(右列)　①装備（Wakualt00)
    private Vector2 GLft01 = new Vector2(280f, 652f);
    /// <summary>
    /// Same eight-by-three grid as the GLis fields but at x 280. ItiranObjSet uses it only for mode
    /// 21, together with the trophy renderers it lines up.
    /// </summary>
    private Vector2 GLft02 = new Vector2(280f, 632f);
    private Vector2 GLft03 = new Vector2(280f, 612f);
    private Vector2 GLft11 = new Vector2(280f, 572f);
    private Vector2 GLft12 = new Vector2(280f, 552f);
    private Vector2 GLft13 = new Vector2(280f, 532f);
    private Vector2 GLft21 = new Vector2(280f, 492f);
    private Vector2 GLft22 = new Vector2(280f, 472f);
    private Vector2 GLft23 = new Vector2(280f, 452f);
    private Vector2 GLft31 = new Vector2(280f, 412f);
    private Vector2 GLft32 = new Vector2(280f, 392f);
    private Vector2 GLft33 = new Vector2(280f, 372f);
    private Vector2 GLft41 = new Vector2(280f, 332f);
    private Vector2 GLft42 = new Vector2(280f, 312f);
    private Vector2 GLft43 = new Vector2(280f, 292f);
    private Vector2 GLft51 = new Vector2(280f, 252f);
    private Vector2 GLft52 = new Vector2(280f, 232f);
    private Vector2 GLft53 = new Vector2(280f, 212f);
    private Vector2 GLft61 = new Vector2(280f, 172f);
    private Vector2 GLft62 = new Vector2(280f, 152f);
    private Vector2 GLft63 = new Vector2(280f, 132f);
    private Vector2 GLft71 = new Vector2(280f, 092f);
    private Vector2 GLft72 = new Vector2(280f, 072f);
    private Vector2 GLft73 = new Vector2(280f, 052f);

    //Liste、Edaの位置固定値設定(左列)　①商店の商品確認（Waku0A) 01-高レベル魔術 02-買取価格 03-在庫
    private Vector2 GLtA11 = new Vector2(210f, 480f);
    /// <summary>
    /// Only rows 1 to 5 (I011a to I053a) have offsets here, spaced 80 apart from y 480. (-99, -99)
    /// is the offset ItiranEraser uses to hide a label, so in this set the middle line of each row
    /// is parked and only the texts at x 210 and x 740 show.
    /// </summary>
    private Vector2 GLtA12 = new Vector2(-99f, -99f);
    private Vector2 GLtA13 = new Vector2(740f, 480f);
    private Vector2 GLtA21 = new Vector2(210f, 400f);
    private Vector2 GLtA22 = new Vector2(-99f, -99f);
    private Vector2 GLtA23 = new Vector2(740f, 400f);
    private Vector2 GLtA31 = new Vector2(210f, 320f);
    private Vector2 GLtA32 = new Vector2(-99f, -99f);
    private Vector2 GLtA33 = new Vector2(740f, 320f);
    private Vector2 GLtA41 = new Vector2(210f, 240f);
    private Vector2 GLtA42 = new Vector2(-99f, -99f);
    private Vector2 GLtA43 = new Vector2(740f, 240f);
    private Vector2 GLtA51 = new Vector2(210f, 160f);
    private Vector2 GLtA52 = new Vector2(-99f, -99f);
    private Vector2 GLtA53 = new Vector2(740f, 160f);

    //Liste、Edaの位置固定値設定(左列)　①装備（Wakualt00) 01-武器番号 02-武器番号 03-武器番号
    private Vector2 GLtB11 = new Vector2(210f, 480f + 10f);
    /// <summary>
    /// The first two lines share x 210 and sit 10 above and 10 below the row centre, stacking two
    /// texts in one row, while the third stays on the centre line at x 740. For row 1 that is y 490
    /// and 470 around 480.
    /// </summary>
    private Vector2 GLtB12 = new Vector2(210f, 480f - 10f);
    private Vector2 GLtB13 = new Vector2(740f, 480f);
    private Vector2 GLtB21 = new Vector2(210f, 400f + 10f);
    private Vector2 GLtB22 = new Vector2(210f, 400f - 10f);
    private Vector2 GLtB23 = new Vector2(740f, 400f);
    private Vector2 GLtB31 = new Vector2(210f, 320f + 10f);
    private Vector2 GLtB32 = new Vector2(210f, 320f - 10f);
    private Vector2 GLtB33 = new Vector2(740f, 320f);
    private Vector2 GLtB41 = new Vector2(210f, 240f + 10f);
    private Vector2 GLtB42 = new Vector2(210f, 240f - 10f);
    private Vector2 GLtB43 = new Vector2(740f, 240f);
    private Vector2 GLtB51 = new Vector2(210f, 160f + 10f);
    private Vector2 GLtB52 = new Vector2(210f, 160f - 10f);
    private Vector2 GLtB53 = new Vector2(740f, 160f);

    //Liste、Edaの位置固定値設定(右列)　①商店の商品確認（Waku0A) 01-武器名 ②装備（Wakualt00左) 01-武器名
    private Vector2 GLtC11 = new Vector2(260f, 480f);
    /// <summary>
    /// The first line goes to x 260 and the second to x 690, both on the row centre, and the third
    /// line of each row is parked at (-99, -99).
    /// </summary>
    private Vector2 GLtC12 = new Vector2(690f, 480f);
    private Vector2 GLtC13 = new Vector2(-99f, -99f);
    private Vector2 GLtC21 = new Vector2(260f, 400f);
    private Vector2 GLtC22 = new Vector2(690f, 400f);
    private Vector2 GLtC23 = new Vector2(-99f, -99f);
    private Vector2 GLtC31 = new Vector2(260f, 320f);
    private Vector2 GLtC32 = new Vector2(690f, 320f);
    private Vector2 GLtC33 = new Vector2(-99f, -99f);
    private Vector2 GLtC41 = new Vector2(260f, 240f);
    private Vector2 GLtC42 = new Vector2(690f, 240f);
    private Vector2 GLtC43 = new Vector2(-99f, -99f);
    private Vector2 GLtC51 = new Vector2(260f, 160f);
    private Vector2 GLtC52 = new Vector2(690f, 160f);
    private Vector2 GLtC53 = new Vector2(-99f, -99f);

    //Liste、Edaの位置固定値設定(右列)　①商店の商品確認（Waku0A)　②装備（Wakualt00右) 01-武器番号 02-武器番号 03-武器番号
    private Vector2 GLtD11 = new Vector2(260f, 480f);
    /// <summary>
    /// Identical to the GLtC set except that the second line is raised by 5 pixels, e.g. (690, 485)
    /// for row 1.
    /// </summary>
    private Vector2 GLtD12 = new Vector2(690f, 480f + 5f);
    private Vector2 GLtD13 = new Vector2(-99f, -99f);
    private Vector2 GLtD21 = new Vector2(260f, 400f);
    private Vector2 GLtD22 = new Vector2(690f, 400f + 5f);
    private Vector2 GLtD23 = new Vector2(-99f, -99f);
    private Vector2 GLtD31 = new Vector2(260f, 320f);
    private Vector2 GLtD32 = new Vector2(690f, 320f + 5f);
    private Vector2 GLtD33 = new Vector2(-99f, -99f);
    private Vector2 GLtD41 = new Vector2(260f, 240f);
    private Vector2 GLtD42 = new Vector2(690f, 240f + 5f);
    private Vector2 GLtD43 = new Vector2(-99f, -99f);
    private Vector2 GLtD51 = new Vector2(260f, 160f);
    private Vector2 GLtD52 = new Vector2(690f, 160f + 5f);
    private Vector2 GLtD53 = new Vector2(-99f, -99f);

    //Liste、Edaの位置固定値設定(左列)　①魔術書の魔術詳細（Waku0) 01-魔術名 01-対象・タイプ 01-消費ＭＰ
    private Vector2 GLtE11 = new Vector2(210f, 480f + 3f);
    /// <summary>
    /// The first line is raised 3 pixels at x 210, the second sits at x 730 on the row centre, and
    /// the third is parked.
    /// </summary>
    private Vector2 GLtE12 = new Vector2(730f, 480f);
    private Vector2 GLtE13 = new Vector2(-99f, -99f);
    private Vector2 GLtE21 = new Vector2(210f, 400f + 3f);
    private Vector2 GLtE22 = new Vector2(730f, 400f);
    private Vector2 GLtE23 = new Vector2(-99f, -99f);
    private Vector2 GLtE31 = new Vector2(210f, 320f + 3f);
    private Vector2 GLtE32 = new Vector2(730f, 320f);
    private Vector2 GLtE33 = new Vector2(-99f, -99f);
    private Vector2 GLtE41 = new Vector2(210f, 240f + 3f);
    private Vector2 GLtE42 = new Vector2(730f, 240f);
    private Vector2 GLtE43 = new Vector2(-99f, -99f);
    private Vector2 GLtE51 = new Vector2(210f, 160f + 3f);
    private Vector2 GLtE52 = new Vector2(730f, 160f);
    private Vector2 GLtE53 = new Vector2(-99f, -99f);

    //Liste、Edaの位置固定値設定(Head部)　①調薬、製精、分解(GuiC00T)
    private Vector2 GLbHed = new Vector2(480f, 567f);

    /// <summary>
    /// GLbHBf and GLbHAt share the header height 567 but use x -560 and 1520, well outside the x
    /// range of every other offset in this class. ItiranObjSet places I0bBf and I0bAt with them in
    /// modes 3 to 6, 11, 12 and 15.
    /// </summary>
    private Vector2 GLbHBf = new Vector2(-400f - 160f, 567f);
    private Vector2 GLbHAt = new Vector2(400f + 800f + 320f, 567f);

    //Liste、Edaの位置固定値設定(左列)　①調薬(721,3031,1521)、製精(722,3032,1522)、分解(3051,3061)
    private Vector2 GLb001 = new Vector2(330f, 552f);
    /// <summary>
    /// Fourteen cells for ItNmbb in two columns 290 apart (x 330 and 620) and seven rows 80 apart,
    /// from y 552 down to 72. Odd-numbered fields are the left column, so cell k (counted from 1)
    /// is in row (k + 1) / 2.
    /// </summary>
    private Vector2 GLb002 = new Vector2(620f, 552f);
    private Vector2 GLb003 = new Vector2(330f, 472f);
    private Vector2 GLb004 = new Vector2(620f, 472f);
    private Vector2 GLb005 = new Vector2(330f, 392f);
    private Vector2 GLb006 = new Vector2(620f, 392f);
    private Vector2 GLb007 = new Vector2(330f, 312f);
    private Vector2 GLb008 = new Vector2(620f, 312f);
    private Vector2 GLb009 = new Vector2(330f, 232f);
    private Vector2 GLb010 = new Vector2(620f, 232f);
    private Vector2 GLb011 = new Vector2(330f, 152f);
    private Vector2 GLb012 = new Vector2(620f, 152f);
    private Vector2 GLb013 = new Vector2(330f, 72f);
    private Vector2 GLb014 = new Vector2(620f, 72f);

    //Liste、Edaの位置固定値設定(右列)　①調薬(721,3031,1521)、製精(722,3032,1522)、分解(3051,3061)
    private Vector2 GLb401 = new Vector2(330f, 552f + 3f);
    /// <summary>
    /// The GLb001 to GLb014 grid raised 3 pixels; ItiranObjSet uses it for mode 4 only.
    /// </summary>
    private Vector2 GLb402 = new Vector2(620f, 552f + 3f);
    private Vector2 GLb403 = new Vector2(330f, 472f + 3f);
    private Vector2 GLb404 = new Vector2(620f, 472f + 3f);
    private Vector2 GLb405 = new Vector2(330f, 392f + 3f);
    private Vector2 GLb406 = new Vector2(620f, 392f + 3f);
    private Vector2 GLb407 = new Vector2(330f, 312f + 3f);
    private Vector2 GLb408 = new Vector2(620f, 312f + 3f);
    private Vector2 GLb409 = new Vector2(330f, 232f + 3f);
    private Vector2 GLb410 = new Vector2(620f, 232f + 3f);
    private Vector2 GLb411 = new Vector2(330f, 152f + 3f);
    private Vector2 GLb412 = new Vector2(620f, 152f + 3f);
    private Vector2 GLb413 = new Vector2(330f, 72f + 3f);
    private Vector2 GLb414 = new Vector2(620f, 72f + 3f);

    //Liste、Edaの位置固定値設定(左列)　①魔法書の魔術リスト（Waku0) ②Script魔術書でEdaのみ
    private Vector2 GLb601 = new Vector2(200f, 552f + 3f);
    /// <summary>
    /// The same two-column grid moved 130 to the left (x 200 and 490) and raised 3 pixels. It is
    /// used for mode 6, where ItiranObjSet also anchors the cells on the left.
    /// </summary>
    private Vector2 GLb602 = new Vector2(490f, 552f + 3f);
    private Vector2 GLb603 = new Vector2(200f, 472f + 3f);
    private Vector2 GLb604 = new Vector2(490f, 472f + 3f);
    private Vector2 GLb605 = new Vector2(200f, 392f + 3f);
    private Vector2 GLb606 = new Vector2(490f, 392f + 3f);
    private Vector2 GLb607 = new Vector2(200f, 312f + 3f);
    private Vector2 GLb608 = new Vector2(490f, 312f + 3f);
    private Vector2 GLb609 = new Vector2(200f, 232f + 3f);
    private Vector2 GLb610 = new Vector2(490f, 232f + 3f);
    private Vector2 GLb611 = new Vector2(200f, 152f + 3f);
    private Vector2 GLb612 = new Vector2(490f, 152f + 3f);
    private Vector2 GLb613 = new Vector2(200f, 72f + 3f);
    private Vector2 GLb614 = new Vector2(490f, 72f + 3f);

    //Liste、Edaの位置固定値設定(左右列)　①戻るボタン(IReta) ②下部ボタン(IRe1a～IRe3a)
    private Vector2 GLisRt = new Vector2(480f, 52f);

    /// <summary>
    /// Three bottom buttons 190 apart, centred on x 480, which is where GLisRt puts the single
    /// return button.
    /// </summary>
    private Vector2 GLisS1 = new Vector2(480f - 190f, 52f);
    private Vector2 GLisS2 = new Vector2(480f, 52f);
    private Vector2 GLisS3 = new Vector2(480f + 190f, 52f);

    //Liste、Edaの位置固定値設定(左右列)　①頁情報(ItiPage)
    private Vector2 GPageD = new Vector2(730f, 625f);

    //Liste、Edaの位置固定値設定(左右列)　①Eダイアログの垂直位置
    private Vector2 GLiEL1 = new Vector2(340f, 460f);

    /// <summary>
    /// Six label heights for the option frame, a left set at x 340 and a right set at x 610.
    /// ItiranEdaSet picks one set. The gaps are uneven: 67, 80, 80, 68 and 25.
    /// </summary>
    private Vector2 GLiEL2 = new Vector2(340f, 393f);
    private Vector2 GLiEL3 = new Vector2(340f, 313f);
    private Vector2 GLiEL4 = new Vector2(340f, 233f);
    private Vector2 GLiEL5 = new Vector2(340f, 165f);
    private Vector2 GLiEL6 = new Vector2(340f, 140f);
    private Vector2 GLiER1 = new Vector2(610f, 460f);
    private Vector2 GLiER2 = new Vector2(610f, 393f);
    private Vector2 GLiER3 = new Vector2(610f, 313f);
    private Vector2 GLiER4 = new Vector2(610f, 233f);
    private Vector2 GLiER5 = new Vector2(610f, 165f);
    private Vector2 GLiER6 = new Vector2(610f, 140f);

    //Button位置固定値設定 0-位置　1-大きさ BLt*A、BLt*:Title名表示部　BLsb*L(R)、BLst0*:通行先ボタン手前、ボタン本体
    private float[] BLst01 = new float[] { 185f, 48f, 290f * 2, 80f };

    /// <summary>
    /// Rectangles as {x, y, width, height}. There are six full rows 80 high, stacked from y 48,
    /// each 290 * 2 = 580 wide so it covers one left and one right half cell of the BLsb set.
    /// </summary>
    private float[] BLst02 = new float[] { 185f, 128f, 290f * 2, 80f };
    private float[] BLst03 = new float[] { 185f, 208f, 290f * 2, 80f };
    private float[] BLst04 = new float[] { 185f, 288f, 290f * 2, 80f };
    private float[] BLst05 = new float[] { 185f, 368f, 290f * 2, 80f };
    private float[] BLst06 = new float[] { 185f, 448f, 290f * 2, 80f };

    /// <summary>
    /// Half cells: the left one starts at 185 and the right one at 185 + 290 = 475, so each pair
    /// tiles the 580-wide row exactly.
    /// </summary>
    private float[] BLsb1L = new float[] { 185f, 128f, 290f, 80f };
    private float[] BLsb1R = new float[] { 475f, 128f, 290f, 80f };
    private float[] BLsb2L = new float[] { 185f, 208f, 290f, 80f };
    private float[] BLsb2R = new float[] { 475f, 208f, 290f, 80f };
    private float[] BLsb3L = new float[] { 185f, 288f, 290f, 80f };
    private float[] BLsb3R = new float[] { 475f, 288f, 290f, 80f };
    private float[] BLsb4L = new float[] { 185f, 368f, 290f, 80f };
    private float[] BLsb4R = new float[] { 475f, 368f, 290f, 80f };
    private float[] BLsb5L = new float[] { 185f, 448f, 290f, 80f };
    private float[] BLsb5R = new float[] { 475f, 448f, 290f, 80f };

    /// <summary>
    /// Title rows sit 10 above the matching BLst02 to BLst06 rows (118 against 128, 198 against
    /// 208, and so on).
    /// </summary>
    private float[] BLt01A = new float[] { 185f, 118f, 290f * 2, 80f };
    private float[] BLt02A = new float[] { 185f, 198f, 290f * 2, 80f };
    private float[] BLt03A = new float[] { 185f, 278f, 290f * 2, 80f };
    private float[] BLt04A = new float[] { 185f, 358f, 290f * 2, 80f };
    private float[] BLt05A = new float[] { 185f, 438f, 290f * 2, 80f };

    private float[] BLstRt = new float[] { 185f, 547f, 290f * 2, 80f };
    /// <summary>
    /// BLstRt spans the full 580 width at y 547. The three BLstS buttons are 190 wide and placed
    /// end to end at 195, 385 and 575, covering 195 to 765 inside the 185 to 765 span of BLstRt.
    /// </summary>
    private float[] BLstS1 = new float[] { 195f, 547f, 190f, 80f };
    private float[] BLstS2 = new float[] { 385f, 547f, 190f, 80f };
    private float[] BLstS3 = new float[] { 575f, 547f, 190f, 80f };

    /// <summary>
    /// Option buttons, 230 wide, three per side; the right set starts 270 further right than the
    /// left set, at the same three heights.
    /// </summary>
    private float[] BLsEL1 = new float[] { 225f, 205f, 230f, 80f };
    private float[] BLsEL2 = new float[] { 225f, 285f, 230f, 80f };
    private float[] BLsEL3 = new float[] { 225f, 365f, 230f, 80f };
    private float[] BLsER1 = new float[] { 495f, 205f, 230f, 80f };
    private float[] BLsER2 = new float[] { 495f, 285f, 230f, 80f };
    private float[] BLsER3 = new float[] { 495f, 365f, 230f, 80f };

    //NameOutputの固定値部分の設定-各タイトル可変にしている　Y
    private string[] ItNm1a = new string[] { "I001a", "I011a", "I021a", "I031a", "I041a", "I051a", "I061a", "I071a" };

    /// <summary>
    /// Scene object names for the row layout: index r names row r, and the three arrays give its
    /// first, second and third line, e.g. row 2 is I021a, I022a, I023a. Every loop over them runs
    /// to 8, the array length. ItNmbb below names the fourteen cells used by the two-column
    /// layouts.
    /// </summary>
    private string[] ItNm2a = new string[] { "I002a", "I012a", "I022a", "I032a", "I042a", "I052a", "I062a", "I072a" };
    private string[] ItNm3a = new string[] { "I003a", "I013a", "I023a", "I033a", "I043a", "I053a", "I063a", "I073a" };

    //NameOutputの固定値部分の設定-各タイトル可変にしている　X
    private string[] ItNmbb = new string[] { "I001b", "I002b", "I003b", "I004b", "I005b", "I006b", "I007b", "I008b", "I009b", "I010b", "I011b", "I012b", "I013b", "I014b" };

    public CItiran(){}

    //もの品ItiranListsCreate(右面表示用Liste)
    private void ItiranCreate(string optStr)
    {
        // optStr is "tab,top,entry,entry,...". The tab number decides how each entry is read and
        // drawn, top decides which entry comes first in the window, and the rest are the entries.
        // The method blanks the labels of its layout, sets the scroll bar from top, then fills one
        // row or cell per visible entry.
        string[] zwStrs = optStr.Split(',');
        // wsyu counts the entries after the two leading fields. A trailing comma in optStr adds
        // one more, empty entry, which every tab except 1 to 3 treats as the end of the list.
        short wsyu = (short)(zwStrs.Length - 2);
        short iTab = short.Parse(zwStrs[0]);
        short iTop = short.Parse(zwStrs[1]);
        string[] zStrs = new string[wsyu];

        //変数型の設定
        string wLWS = string.Empty; string wLWT = string.Empty; string wLSB = string.Empty;
        string wHB = string.Empty;
        // wIx is the slot being filled. It advances at the top of every pass, before the bounds
        // checks, so a skipped negative position still uses up a slot.
        short wIx = -1;

        //基本情報表示
        for (short i = 0; i < wsyu; i++)
        {
            zStrs[i] = zwStrs[i + 2];
        }

        // Scroll bar defaults for a list that fits on one page: bPy is the step per entry, bSk the
        // bar length and bYA half of it. They are replaced below when the list is longer than one
        // page.
        float bPy = 83f;
        float bSk = 494f;
        float bYA = 248f;

        short iTopS = iTop;
        // lstU chooses the layout. 1 uses the eight three-line rows and shows 8 entries, 2 uses
        // the fourteen cells and shows 14, and 3 uses the rows but shows 7. Tabs not listed keep
        // 1, which covers tabs 1 to 3.
        short lstU = 1;

        if (iTab == 4) { lstU = 2; }//武器と防具
        if (iTab == 5) { lstU = 3; }//商店

        if (iTab == 81) { lstU = 2; }//リスト画面
        if (iTab == 82) { lstU = 2; }//戦闘リスト画面
        if (iTab == 83) { lstU = 1; }//トロフィーリスト画面

        if (iTab >= 6 && iTab <= 9) { lstU = 2; }//魔術書・魔法書
        if (iTab >= 11 && iTab <= 15) { lstU = 3; }//調薬・製精・分解

        if (lstU == 1 && wsyu > 6)
        {
            // The bar shrinks so that its length is six steps on a 500-pixel track. For example,
            // 10 entries give bPy 50, bSk 300 and bYA 150.
            bPy = 500f / wsyu; bSk = 500f / wsyu * 6f; bYA = 500f / wsyu * 3f;
        }

        if (lstU == 2 && wsyu > 10)
        {
            // Two cells share a row, so the step counts rows, and zsr2 rounds up. 15 entries give
            // zsr2 8, bPy 62.5, bSk 312.5 and bYA 156.25. iTopS turns top into a row number the
            // same way, so top 3 becomes row 2.
            short zsr2 = (short)((wsyu + 1) / 2);
            bPy = 500f / zsr2; bSk = 500f / zsr2 * 5f; bYA = 500f / zsr2 * 2.5f;
            iTopS = (short)((iTop + 1) / 2);
        }

        if (lstU == 3 && wsyu > 5)
        {
            // Same scaling with a five-step bar; 20 entries give bPy 25, bSk 125 and bYA 62.5.
            bPy = 500f / wsyu; bSk = 500f / wsyu * 5f; bYA = 500f / wsyu * 2.5f;
        }

        //スクロールバーの座標、大きさ
        Vector3 wsc = GameObject.Find("ItiScBar").transform.localScale;
        Vector3 wpc = GameObject.Find("ItiScBar").transform.position;

        // The bar starts at 290 - bYA and moves down bPy per step of iTopS. With 10 entries in
        // layout 1 and top 1, y is 290 - 150 - 50 = 90. z -98 matches the depth ItiranEraser also
        // gives the bar.
        wsc.y = bSk; wpc.y = 290 - bYA + (iTopS * bPy * -1); wpc.z = -98;
        GameObject.Find("ItiScBar").transform.localScale = wsc;
        GameObject.Find("ItiScBar").transform.position = wpc;

        short wsT0 = 0; short wsT1 = 0;
        if (lstU == 1 || lstU == 3)
        {
            // Row layouts read positions top - 1 up to, but not including, top + 7 (layout 1) or
            // top + 6 (layout 3), which is 8 or 7 entries. All eight rows are blanked first, so
            // when the list ends early the later rows keep no text from an earlier call.
            wsT0 = (short)(iTop - 1);
            if (lstU == 1) { wsT1 = (short)(iTop + 8 - 1); }
            if (lstU == 3) { wsT1 = (short)(iTop + 7 - 1); }
            for (short i = 0; i < 8; i++)
            {
                GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().text = string.Empty;
                GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().text = string.Empty;
            }
        }

        if (lstU == 2)
        {
            // The cell layout starts one position earlier, at top - 2, and covers 14 positions.
            // With top 1 the first pass is position -1: it uses up slot 0, which stays blank, and
            // entry 0 lands in slot 1.
            wsT0 = (short)(iTop - 2);
            wsT1 = (short)(iTop + 14 - 2);
            for (short i = 0; i < 14; i++)
            {
                GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().text = string.Empty;
            }
        }

        // A position past the last entry stops the loop, and a negative one is skipped. Each tab
        // branch also stops at an empty entry, or, for tabs 1 to 3, at an ID at or below its own
        // limit.
        for (short iCnt = wsT0; iCnt < wsT1; iCnt++)
        {
            wIx++;
            if (iCnt >= wsyu){ break; }
            if (iCnt < 0) { continue; }

            if (iTab >= 1 && iTab <= 2)
            {
                wLWS = zStrs[iCnt];
                // Tabs 1 and 2: the entry is an ID in CDB.CDB01PC.ID, and -1 or less ends the
                // list. wJty is the KDB.Iro index later used for all three lines, and it stays 0
                // unless a status flag changes it.
                short wCDB01ID = short.Parse(wLWS);//ID
                short wCDB01Zm = (short)Array.IndexOf(CDB.CDB01PC.ID, wCDB01ID);
                short wJty = 0;
                if (wCDB01ID <= -1){ break; }

                // The name is padded with full-width spaces and cut to 17 characters, so the text
                // from CKansu.PcSzkClsStr always starts in the same column.
                wHB = (CDB.CDB01PC.Name[wCDB01Zm] + "　　　　　　　　　　　　　　　　　").Substring(0, 17);
                wHB = wHB + CKansu.PcSzkClsStr(wCDB01ID, 0) + "　　　　　";
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = wHB;

                // Each number is padded so that digits plus padding take four columns, and the
                // padding owed to the current value is added after the maximum. NowHP 5 puts three
                // spaces in wLWT and MaxHP 20 adds two, giving "5／20" plus five spaces, the same
                // width as "1000／1000".
                wHB = "　　ＨＰ：" + CDB.CDB01PC.NowHP[wCDB01Zm];
                wLWT = "   ";
                if (CDB.CDB01PC.NowHP[wCDB01Zm] >= 10){ wHB = "　　ＨＰ：" + CDB.CDB01PC.NowHP[wCDB01Zm]; wLWT = "  "; }
                if (CDB.CDB01PC.NowHP[wCDB01Zm] >= 100){ wHB = "　　ＨＰ：" + CDB.CDB01PC.NowHP[wCDB01Zm]; wLWT = " "; }
                if (CDB.CDB01PC.NowHP[wCDB01Zm] >= 1000){ wHB = "　　ＨＰ：" + CDB.CDB01PC.NowHP[wCDB01Zm]; wLWT = ""; }
                wLSB = "／" + CDB.CDB01PC.MaxHP[wCDB01Zm] + wLWT + "   ";
                if (CDB.CDB01PC.MaxHP[wCDB01Zm] >= 10){ wLSB = "／" + CDB.CDB01PC.MaxHP[wCDB01Zm] + wLWT + "  "; }
                if (CDB.CDB01PC.MaxHP[wCDB01Zm] >= 100){ wLSB = "／" + CDB.CDB01PC.MaxHP[wCDB01Zm] + wLWT + " "; }
                if (CDB.CDB01PC.MaxHP[wCDB01Zm] >= 1000){ wLSB = "／" + CDB.CDB01PC.MaxHP[wCDB01Zm] + wLWT + ""; }
                wHB = wHB + wLSB;

                // The MP pair is built the same way, reusing wLWT for the current value's padding
                // and wLSB and wLWS as scratch strings. The HP text already stored in wHB is kept
                // and the MP text is appended to it.
                wLSB = "　　ＭＰ：" + CDB.CDB01PC.NowMP[wCDB01Zm];
                wLWT = "   ";
                if (CDB.CDB01PC.NowMP[wCDB01Zm] >= 10){ wLSB = "　　ＭＰ：" + CDB.CDB01PC.NowMP[wCDB01Zm]; wLWT = "  "; }
                if (CDB.CDB01PC.NowMP[wCDB01Zm] >= 100){ wLSB = "　　ＭＰ：" + CDB.CDB01PC.NowMP[wCDB01Zm]; wLWT = " "; }
                if (CDB.CDB01PC.NowMP[wCDB01Zm] >= 1000){ wLSB = "　　ＭＰ：" + CDB.CDB01PC.NowMP[wCDB01Zm]; wLWT = ""; }
                wLWS = "／" + CDB.CDB01PC.MaxMP[wCDB01Zm] + wLWT + "   ";
                if (CDB.CDB01PC.MaxMP[wCDB01Zm] >= 10){ wLWS = "／" + CDB.CDB01PC.MaxMP[wCDB01Zm] + wLWT + "  "; }
                if (CDB.CDB01PC.MaxMP[wCDB01Zm] >= 100){ wLWS = "／" + CDB.CDB01PC.MaxMP[wCDB01Zm] + wLWT + " "; }
                if (CDB.CDB01PC.MaxMP[wCDB01Zm] >= 1000){ wLWS = "／" + CDB.CDB01PC.MaxMP[wCDB01Zm] + wLWT + ""; }
                wHB = wHB + "　　　　　" + wLSB + wLWS + "　　　　　";
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wHB;

                if (iTab == 1)
                {
                    // The checks run from Jty01 to Jty09 and each one overwrites the last, so when
                    // several flags are set the highest-numbered one decides both text and colour.
                    // For example, Jty04 plus Jty05 shows 麻痺 with palette index 7.
                    wHB = "　　状態：正常";
                    if (CDB.CDB01PC.Jty01[wCDB01Zm] > 0){ wHB = "　　状態：昏睡"; wJty = 0; }
                    if (CDB.CDB01PC.Jty02[wCDB01Zm] > 0){ wHB = "　　状態：沈黙"; wJty = 0; }
                    if (CDB.CDB01PC.Jty03[wCDB01Zm] > 0){ wHB = "　　状態：恐怖"; wJty = 0; }
                    if (CDB.CDB01PC.Jty04[wCDB01Zm] > 0){ wHB = "　　状態：猛毒"; wJty = 6; }
                    if (CDB.CDB01PC.Jty05[wCDB01Zm] > 0){ wHB = "　　状態：麻痺"; wJty = 7; }
                    if (CDB.CDB01PC.Jty06[wCDB01Zm] > 0){ wHB = "　　状態：石化"; wJty = 8; }
                    if (CDB.CDB01PC.Jty07[wCDB01Zm] > 0){ wHB = "　　状態：死亡"; wJty = 9; }
                    if (CDB.CDB01PC.Jty08[wCDB01Zm] > 0){ wHB = "　　状態：灰化"; wJty = 9; }
                    if (CDB.CDB01PC.Jty09[wCDB01Zm] > 0){ wHB = "　　状態：消失"; wJty = 9; }
                }
                if (iTab == 2)
                {
                    // Tab 2 shows SzkSW instead of a status. 0 or below is blank, -1 becomes 治療中,
                    // and a positive value is a PTID whose PTName comes from CDB.CDB05Syozoku. The
                    // colour still follows the same Jty order as tab 1.
                    short wSzkSW = CDB.CDB01PC.SzkSW[wCDB01Zm];
                    if (wSzkSW <= 0){ wHB = "　　　　　　　　　　"; }
                    if (wSzkSW == -1){ wHB = "　　治療中　　　　　"; }
                    if (wSzkSW > 0)
                    {
                        short wZk = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wSzkSW);
                        if (wZk != -1){ wHB = "　　所属：" + CDB.CDB05Syozoku.PTName[wZk]; }
                    }
                    if (CDB.CDB01PC.Jty01[wCDB01Zm] > 0){ wJty = 0; }
                    if (CDB.CDB01PC.Jty02[wCDB01Zm] > 0){ wJty = 0; }
                    if (CDB.CDB01PC.Jty03[wCDB01Zm] > 0){ wJty = 0; }
                    if (CDB.CDB01PC.Jty04[wCDB01Zm] > 0){ wJty = 6; }
                    if (CDB.CDB01PC.Jty05[wCDB01Zm] > 0){ wJty = 7; }
                    if (CDB.CDB01PC.Jty06[wCDB01Zm] > 0){ wJty = 8; }
                    if (CDB.CDB01PC.Jty07[wCDB01Zm] > 0){ wJty = 9; }
                    if (CDB.CDB01PC.Jty08[wCDB01Zm] > 0){ wJty = 9; }
                    if (CDB.CDB01PC.Jty09[wCDB01Zm] > 0){ wJty = 9; }
                }

                // Padding to 17 characters before "所在：" is appended puts the location name at
                // character 20 (17 plus the three characters of 所在：). ItiranPcIroCng relies on
                // that position when it reads Substring(20, 3).
                wHB = (wHB + "　　　　　　　　　　　　　　　　　").Substring(0, 17);
                // SzkSW 0 and -1 give fixed locations; a positive value is resolved through its
                // CDB.CDB05Syozoku record below.
                if (CDB.CDB01PC.SzkSW[wCDB01Zm] == 0){ wLSB = "所在：ルイの酒場（フリー）"; }
                if (CDB.CDB01PC.SzkSW[wCDB01Zm] == -1){ wLSB = "所在：センド寺院（フリー）"; }
                if (CDB.CDB01PC.SzkSW[wCDB01Zm] > 0)
                {
                    short wZkGp = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB01PC.SzkSW[wCDB01Zm]);
                    // The branches are tried in order: unknown PTID, PTID equal to
                    // CDB.CDB50ETC.SW[3] (shown as 操作中), then FloorID 0 or below, 1 to 6, and 7
                    // and above. Every location label is padded to the same 13-character width.
                    if (wZkGp == -1) { wLSB = "所在：　　　　　　　　　　"; }
                    else if (CDB.CDB05Syozoku.PTID[wZkGp] == CDB.CDB50ETC.SW[3]) { wLSB = "所在：操作中　　　　　　　"; }
                    else if (CDB.CDB05Syozoku.FloorID[wZkGp] <= 0) { wLSB = "所在：ルイの酒場　　　　　"; }
                    else if (CDB.CDB05Syozoku.FloorID[wZkGp] <= 6) { wLSB = "所在：予見の塔　　　　　　"; }
                    else if (CDB.CDB05Syozoku.FloorID[wZkGp] >= 7) { wLSB = "所在：リル・マズアの遺跡　"; }
                }

                wHB = wHB + wLSB;
                GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().text = wHB;
                // All three lines take the same palette entry, so the whole row shows one status
                // colour.
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wJty];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wJty];
                GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wJty];
            }

            if (iTab == 3)
            {
                // Tab 3: the entry is a PTID in CDB.CDB05Syozoku, and 0 or below ends the list.
                wLWS = zStrs[iCnt];
                short wGpID = short.Parse(wLWS);
                if (wGpID <= 0){ break; }
                short wGpZm = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, wGpID);

                wHB = string.Empty;
                // The three tests overlap and run in order, so the last match wins. FloorID 0 or
                // below first matches "up to 6" but ends with the tavern label; 1 to 6 keeps the
                // first label and 7 or more the second.
                if (CDB.CDB05Syozoku.FloorID[wGpZm] <= 6){ wHB = "（所在：予見の塔）　　　　　"; }
                if (CDB.CDB05Syozoku.FloorID[wGpZm] >= 7){ wHB = "（所在：リル・マズアの遺跡）"; }
                if (CDB.CDB05Syozoku.FloorID[wGpZm] <= 0){ wHB = "（所在：ルイの酒場）　　　　"; }

                wLWS = CDB.CDB05Syozoku.PTName[wGpZm] + wHB + "　　　　　　　　　　　　　　　";
                // Name plus location is forced to exactly 30 characters, so a longer combination
                // is cut.
                wLWS = (wLWS + "　　　　　　　　　　　　　　　").Substring(0, 30);

                wLWT = "　"; wLSB = "　";
                // Member IDs PC01 to PC06 are laid out three per line, each cut or padded to 10
                // characters. A slot with ID 0 or below shows a dash line instead of a CDB.CDB01PC
                // name.
                for (short i3 = 1; i3 < 7; i3++)
                {
                    short wIDA = 0; short wIDB = 0; string wNmA = string.Empty;
                    if (i3 == 1){ wIDA = CDB.CDB05Syozoku.PC01[wGpZm]; }
                    if (i3 == 2){ wIDA = CDB.CDB05Syozoku.PC02[wGpZm]; }
                    if (i3 == 3){ wIDA = CDB.CDB05Syozoku.PC03[wGpZm]; }
                    if (i3 == 4){ wIDA = CDB.CDB05Syozoku.PC04[wGpZm]; }
                    if (i3 == 5){ wIDA = CDB.CDB05Syozoku.PC05[wGpZm]; }
                    if (i3 == 6){ wIDA = CDB.CDB05Syozoku.PC06[wGpZm]; }
                    if (wIDA <= 0)
                    {
                        wNmA = "────────";
                    }
                    else
                    {
                        wIDB = (short)Array.IndexOf(CDB.CDB01PC.ID, wIDA);
                        wNmA = CDB.CDB01PC.Name[wIDB];
                    }
                    wNmA = (wNmA + "　　　　　　　　　　").Substring(0, 10);
                    if (i3 <= 3){ wLWT = wLWT + wNmA; }
                    if (i3 >= 4){ wLSB = wLSB + wNmA; }
                }

                wLWT = wLWT + "　　　　　　　　　　　　　　　　　　　　";
                // Each member line starts with one full-width space, so the space plus three
                // 10-character slots makes 31 characters, and the cut to 30 drops the last
                // character of the third slot.
                wLWT = (wLWT + "　　　　　　　　　　").Substring(0, 30);
                wLSB = wLSB + "　　　　　　　　　　　　　　　　　　　　";
                wLSB = (wLSB + "　　　　　　　　　　").Substring(0, 30);

                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = wLWS;
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wLWT;
                GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().text = wLSB;
                // When CDB.CDB50ETC.SW[3] holds a PTID, every other entry is drawn with palette
                // index 4. Otherwise the colour reset by ItiranObjSet stays.
                if (CDB.CDB50ETC.SW[3] != 0 && CDB.CDB50ETC.SW[3] != wGpID)
                {
                    GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                }
            }

            if (iTab == 4)
            {
                // Tab 4 uses the cells. An empty entry blanks its cell and ends the list.
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty; break;
                }

                wLWS = zStrs[iCnt];
                short wIm = short.Parse(wLWS);
                // The name from CKansu.HaveItem0 is trimmed at the start. HaveItem1 returns
                // comma-separated fields: field 3 or 4 becomes a second line when KDB.KDBItemSW is
                // 1 or 2, and field 1 ("0" or "1") picks palette 5 or 0. Any other field 1 value
                // leaves the colour unchanged.
                wLWS = CKansu.HaveItem0(-2, wIm).TrimStart();
                string[] wItm = CKansu.HaveItem1(-2, wIm).Split(',');

                if (KDB.KDBItemSW == 1) { wLWS = wLWS + '\n' + wItm[3]; }
                if (KDB.KDBItemSW == 2) { wLWS = wLWS + '\n' + wItm[4]; }
                if (wItm[1] == "0"){ GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[5]; }
                if (wItm[1] == "1"){ GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[0]; }

                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = wLWS;
            }

            if (iTab == 5)
            {
                if (zStrs[iCnt] == string.Empty){ break; }

                wLWS = zStrs[iCnt];
                short wIm = short.Parse(wLWS);
                // Tab 5 fills all three lines from HaveItem1 fields. Field 7 goes on the first
                // line, field 3, field 4 or nothing on the second (by KDB.KDBItemSW), and fields 5
                // and 6 joined on the third. UDB.wkArea.wkAreaStr[1] must hold one flag per entry
                // at the same position iCnt.
                wLWS = CKansu.HaveItem1(-1, wIm);
                string[] wItm1 = wLWS.Split(',');
                string[] wItmN = UDB.wkArea.wkAreaStr[1].Split(',');

                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = wItm1[7];
                GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().text = wItm1[5] + wItm1[6];
                if (KDB.KDBItemSW == 0){ GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = string.Empty; }
                if (KDB.KDBItemSW == 1){ GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wItm1[3]; }
                if (KDB.KDBItemSW == 2){ GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wItm1[4]; }

                // Flags "1", "3" and "4" give palette 4, and any other flag gives palette 0.
                if (wItmN[iCnt] == "1" || wItmN[iCnt] == "3" || wItmN[iCnt] == "4")
                {
                    GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                }
                else
                {
                    GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                    GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                    GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                }

                // The sold-out test runs last, so whenever field 6 is exactly that text, palette 1
                // overrides the flag colour.
                if (wItm1[6] == "　　品切れ中　"){
                    GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                    GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                    GameObject.Find(ItNm3a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[1];
                }
            }

            if (iTab == 6 || iTab == 9)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty; break;
                }

                // Tabs 6 and 9: the first four characters are the ID in UDB.UDB05Action and
                // CDB.CDB03Action, while the whole entry goes to CKansu2.MagicDispStr. Its
                // comma-separated result is indexed by KDB.KDBMgcDisp for the second line. An
                // entry shorter than four characters makes Substring throw.
                short wAcID = short.Parse(zStrs[iCnt].Substring(0, 4));
                short wUdb05 = (short)Array.IndexOf(UDB.UDB05Action.ID, wAcID);
                short wCdb03 = (short)Array.IndexOf(CDB.CDB03Action.ActID, wAcID);
                string wMgcN = string.Empty;

                string[] wDsp = CKansu2.MagicDispStr(0, zStrs[iCnt]).Split(',');
                // A non-empty UseName in CDB.CDB03Action replaces UDB.UDB05Action.ActName and is
                // marked with ＃. The two tests are complementary, so exactly one name is chosen.
                if (CDB.CDB03Action.UseName[wCdb03] == null || CDB.CDB03Action.UseName[wCdb03] == string.Empty)
                { wMgcN = UDB.UDB05Action.ActName[wUdb05]; }

                if (CDB.CDB03Action.UseName[wCdb03] != null && CDB.CDB03Action.UseName[wCdb03] != string.Empty)
                { wMgcN = CDB.CDB03Action.UseName[wCdb03] + "＃"; }
                wMgcN = wMgcN + "　　　　　　　　　　　　　　";
                // The name is cut to 14 characters and wrapped in one space on each side, then a
                // newline, then the chosen display field.
                wMgcN = " " + wMgcN.Substring(0, 14) + " " + '\n' + wDsp[KDB.KDBMgcDisp];

                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = wMgcN;
                // Tab 9 draws the entry whose ID equals UDB.wkArea.wkAreaInt[0] in palette 2 and
                // every other cell in palette 0; tab 6 leaves the colours as they are.
                if (iTab == 9 && wAcID == UDB.wkArea.wkAreaInt[0]){ GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[2]; }
                if (iTab == 9 && wAcID != UDB.wkArea.wkAreaInt[0]){ GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[0]; }
            }

            if (iTab == 7)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                short wIm = short.Parse(zStrs[iCnt]);
                short wUdb09 = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, wIm);
                // Tab 7: the entry is an ID in UDB.UDB09Jumonsyo. Its KName is padded and cut to
                // 15 characters, and the CKansu2.MagicDispStr text for mode 1 follows on the next
                // line.
                string wJmsN = UDB.UDB09Jumonsyo.KName[wUdb09] + "　　　　　　　　　　　　　　　";
                string[] wDsp = CKansu2.MagicDispStr(1, zStrs[iCnt]).Split(',');

                wJmsN = wJmsN.Substring(0, 15) + '\n' + wDsp[KDB.KDBMgcDisp];
                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = wJmsN;
            }

            if (iTab == 8)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                short wIm = short.Parse(zStrs[iCnt]);
                short wSkNo = (short)Array.IndexOf(UDB.UDB11Skill.ID, wIm);
                wLWS = string.Empty;
                // Tab 8 shows an entry of UDB.UDB11Skill in three lines. The first is the name cut
                // to 14 characters with a space on each side; the next two are the Setumei1 and
                // Setumei2 texts, each cut to 15 characters including a leading mark.
                wLWS = wLWS + (" " + UDB.UDB11Skill.Name[wSkNo] + "　　　　　　　　　　　　　　　　　").Substring(0, 14) + " " + '\n';
                wLWS = wLWS + ("・" + UDB.UDB11Skill.Setumei1[wSkNo] + "　　　　　　　　　　　　　　　　　").Substring(0, 15) + '\n';
                wLWS = wLWS + ("　" + UDB.UDB11Skill.Setumei2[wSkNo] + "　　　　　　　　　　　　　　　　　").Substring(0, 15);

                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = wLWS;
            }

            if (iTab == 11 || iTab == 12)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                short wItID = short.Parse(zStrs[iCnt]);
                short wHuka;
                // Tabs 11 and 12 pass the position, not the ID, to ItiranKyokaSozai, because its
                // lists in UDB.wkArea.wkAreaStr are indexed like the entries. It returns
                // "text,colour". The first line is CKansu.HojoMeisyo for the tab number plus
                // "の強化".
                string[] wDsp = ItiranKyokaSozai(iCnt).Split(',');
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = CKansu.HojoMeisyo(iTab, wItID) + "の強化";
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wDsp[0];
                wHuka = short.Parse(wDsp[1]);
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
            }

            if (iTab == 13)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                short wItID = short.Parse(zStrs[iCnt]);
                // Tab 13: ItiranSeiseiSozai returns "materials,colour,name". The name field goes
                // to the first line and the three-line material block to the second.
                string[] wDsp = ItiranSeiseiSozai(wItID, iCnt).Split(',');
                short wHuka = short.Parse(wDsp[1]);

                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = wDsp[2];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wDsp[0];
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
            }

            if (iTab == 14 || iTab == 15)
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                //14：調薬　15：分解
                string wDsp = string.Empty;
                // Tabs 14 and 15 format one row from the lists in UDB.wkArea.wkAreaStr. Both
                // helpers return "two-line text,colour,price text". The two-line text goes on the
                // first line and the price on the second.
                if (iTab == 14){ wDsp = ItiranGoseiSozai(iCnt); }
                if (iTab == 15){ wDsp = ItiranBukaiSozai(iCnt); }
                string[] wDsps = wDsp.Split(',');

                short wHuka = short.Parse(wDsps[1]);
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().text = wDsps[0];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().text = wDsps[2];
                GameObject.Find(ItNm1a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
                GameObject.Find(ItNm2a[wIx]).GetComponent<GUIText>().material.color = KDB.Iro[wHuka];
            }

            if (iTab == 81)//リスト・シナリオ
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                // Tab 81: each entry is a number counted from 1 into KDB.BNM, so 1 shows
                // KDB.BNM[0].
                short wIm = (short)(short.Parse(zStrs[iCnt]) - 1);
                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = KDB.BNM[wIm];
            }

            if (iTab == 82)//リスト・戦闘記録
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = string.Empty;
                    break;
                }

                short wIm = short.Parse(zStrs[iCnt]);//BatSID
                // Tab 82 goes from the BatSID in the entry to the record's BatID in
                // CDB.CDB11Toubatu, then to that ID in UDB.UDB20Monster for its KName and Syubetu.
                short wCDB11 = (short)Array.IndexOf(CDB.CDB11Toubatu.BatSID, wIm);
                short wBatID = CDB.CDB11Toubatu.BatID[wCDB11];
                short wUdb20 = (short)Array.IndexOf(UDB.UDB20Monster.ID, wBatID);
                short wSyu = UDB.UDB20Monster.Syubetu[wUdb20];

                // The number is padded to three digits with full-width zeros. The "up to 99" test
                // runs first and the "up to 9" test overrides it, so 7 becomes ００7 and 42 becomes
                // ０42.
                string wN0 = string.Empty + wIm;
                if (wIm <= 99){ wN0 = "０" + wIm; }
                if (wIm <= 9){ wN0 = "００" + wIm; }
                string wN1 = wN0 + ":" + UDB.UDB20Monster.KName[wUdb20].Trim();

                string wN2 = "［" + CKansu.HojoMeisyo(10, wSyu).Trim() + "］";
                // The conversion runs on the joined strings, so it also covers the zeros, colon
                // and brackets added here.
                wN1 = CMoji.HenMoji(wN1);//Font特殊文字の変換
                wN2 = CMoji.HenMoji(wN2);//Font特殊文字の変換

                GameObject.Find(ItNmbb[wIx]).GetComponent<GUIText>().text = wN1 + '\n' + wN2;
            }

            if (iTab == 83)//リスト・トロフィー記録
            {
                if (zStrs[iCnt] == string.Empty)
                {
                    break;
                }

                // Tab 83 draws nothing itself. It sends "entry,slot" to a TrophyDataDisplay method
                // on Script_Trophy, where slot is the position minus the first position shown,
                // from 0 to 7. An empty entry stops the loop without sending.
                string wStW = zStrs[iCnt] + "," + (iCnt - wsT0);
                GameObject.Find("Script_Trophy").SendMessage("TrophyDataDisplay", wStW);
            }
        }
    }

    //ItiranObjSet(右面表示専用)
    private void ItiranObjSet(short optSW)
    {
        // optSW selects a layout. 1, 2 and 21 use the eight three-line rows; 3 to 6 use the
        // fourteen cells; 11 to 15 reposition rows 1 to 5 only. CameraSub and CameraSub1 are
        // switched on and the page label is placed for every value.
        GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
        GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("ItiPage"), GPageD);

        //１面はItiWaku0、２面はItiWaku1
        if (optSW <= 2 || optSW == 21)
        {
            // A frame is shown by moving it to layer 10 at z -99 and hidden by moving it to layer
            // 0 at z 100. The two conditions are complementary, so exactly one frame is shown for
            // any optSW, and every value of 3 or more except 21 shows ItiWaku1.
            GameObject.Find("ItiWaku0").layer = 10;
            GameObject.Find("ItiWaku0").transform.position = new Vector3(0, 0, -99);

            GameObject.Find("ItiWaku1").layer = 0;
            GameObject.Find("ItiWaku1").transform.position = new Vector3(0, 0, 100);
        }
        if (optSW >= 3 && optSW != 21)
        {
            GameObject.Find("ItiWaku0").layer = 0;
            GameObject.Find("ItiWaku0").transform.position = new Vector3(0, 0, 100);

            GameObject.Find("ItiWaku1").layer = 10;
            GameObject.Find("ItiWaku1").transform.position = new Vector3(0, 0, -99);
        }

        if (optSW >= 1 && optSW <= 2)
        {
            // Row layout at x 480. After the rows are placed, optSW 1 adds the single return
            // button and optSW 2 the three bottom buttons.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001a"), GLis01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002a"), GLis02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003a"), GLis03);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLis11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLis12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLis13);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLis21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLis22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLis23);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLis31);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLis32);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLis33);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLis41);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLis42);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLis43);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLis51);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLis52);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLis53);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I061a"), GLis61);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I062a"), GLis62);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I063a"), GLis63);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I071a"), GLis71);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I072a"), GLis72);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I073a"), GLis73);

            if (optSW == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt); }

            if (optSW == 2)
            {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
            }
            //色の初期化
            for (short i = 0; i < 8; i++)
            {
                // Colours are reset to palette 0 because ItiranCreate sets colours only in some
                // tabs and cases. Tab 3, for instance, recolours only entries other than the one
                // in CDB.CDB50ETC.SW[3].
                GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
            }
        }

        if (optSW == 21)
        {
            // Mode 21 mirrors the row layout at x 280 and always shows the return button.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001a"), GLft01);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002a"), GLft02);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003a"), GLft03);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLft11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLft12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLft13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLft21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLft22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLft23);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLft31);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLft32);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLft33);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLft41);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLft42);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLft43);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLft51);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLft52);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLft53);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I061a"), GLft61);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I062a"), GLft62);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I063a"), GLft63);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I071a"), GLft71);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I072a"), GLft72);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I073a"), GLft73);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt);

            //色の初期化
            for (short i = 0; i < 8; i++)
            {
                GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
            }

            // The eight trophy renderers are hidden and lined up 80 apart, from y 312 down to
            // -248, at x -250 and z -110. Nothing in this class turns them back on.
            GameObject.Find("Trpy0").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy1").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy2").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy3").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy5").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy6").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Trpy7").GetComponent<Renderer>().enabled = false;

            GameObject.Find("Trpy0").transform.position = new Vector3(320f - 570f, 320f - 8f, -110);
            GameObject.Find("Trpy1").transform.position = new Vector3(320f - 570f, 240f - 8f, -110);
            GameObject.Find("Trpy2").transform.position = new Vector3(320f - 570f, 160f - 8f, -110);
            GameObject.Find("Trpy3").transform.position = new Vector3(320f - 570f, 080f - 8f, -110);
            GameObject.Find("Trpy4").transform.position = new Vector3(320f - 570f, 000f - 8f, -110);
            GameObject.Find("Trpy5").transform.position = new Vector3(320f - 570f, -80f - 8f, -110);
            GameObject.Find("Trpy6").transform.position = new Vector3(320f - 570f, -160f - 8f, -110);
            GameObject.Find("Trpy7").transform.position = new Vector3(320f - 570f, -240f - 8f, -110);
        }

        if (optSW >= 3 && optSW <= 6)
        {
            //表示とボタンの座標
            GameObject.Find("I000b").layer = 10;
            // Modes 3 to 6 move the header labels to layer 10, the layer used for the shown frame;
            // ItiranEraser sets them back to 9.
            GameObject.Find("I0bBf").layer = 10;
            GameObject.Find("I0bAt").layer = 10;

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I000b"), GLbHed);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt);

            for (short wh = 0; wh < 14; wh++)
            {
                // Cells are centre-anchored here; in mode 6 the loop below switches them to left
                // anchoring.
                GameObject.Find(ItNmbb[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
            }

            //行間の調整
            if (optSW == 3 || optSW == 5)
            {
                // Modes 3 and 5 share the base grid, mode 4 uses the grid raised 3 pixels, and
                // mode 6 the grid shifted left.
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb001);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb002);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb003);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb004);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb005);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb006);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb007);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb008);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb009);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb010);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb011);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb012);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb013);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb014);
            }
            if (optSW == 4)
            {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb401);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb402);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb403);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb404);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb405);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb406);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb407);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb408);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb409);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb410);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb411);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb412);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb413);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb414);
            }
            if (optSW == 6)
            {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I001b"), GLb601);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I002b"), GLb602);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I003b"), GLb603);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I004b"), GLb604);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I005b"), GLb605);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I006b"), GLb606);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I007b"), GLb607);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I008b"), GLb608);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I009b"), GLb609);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I010b"), GLb610);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011b"), GLb611);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012b"), GLb612);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013b"), GLb613);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I014b"), GLb614);
            }

            // Modes 3 and 4 show the three bottom buttons, and modes 5 and 6 the single return
            // button.
            if (optSW <= 4)
            {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
            }
            if (optSW == 5) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt); }
            if (optSW == 6) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("IReta"), GLisRt); }

            //色の初期化　行間・揃えの調整
            for (short i = 0; i < 14; i++)
            {
                // Every cell is reset to palette 0 and given its mode's line spacing: 0.8 for
                // modes 3, 5 and 6 and 0.65 for mode 4.
                GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                if (optSW == 3) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().lineSpacing = 0.8f; }
                if (optSW == 4) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().lineSpacing = 0.65f; }
                if (optSW == 5) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().lineSpacing = 0.80f; }
                if (optSW == 6) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().lineSpacing = 0.80f; }
                if (optSW <= 5) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter; }
                if (optSW == 6) { GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft; }
            }
        }

        if (optSW >= 11 && optSW <= 12)
        {
            //表示とボタンの座標
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"), GLbHed);
            // Modes 11 and 12 use GuiC00T as the header instead of I000b, and do not change any
            // header label's layer.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt);

            for (short wh = 0; wh < 8; wh++)
            {
                GameObject.Find(ItNm1a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm2a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm3a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
            }
            if (optSW == 11)
            {
                // Only rows 1 to 5 are repositioned. Rows 0, 6 and 7 are not touched here, so they
                // stay wherever they were left, for example parked by ItiranEraser.
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtA11);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtA12);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtA13);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtA21);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtA22);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtA23);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtA31);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtA32);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtA33);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtA41);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtA42);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtA43);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtA51);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtA52);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtA53);
            }
            if (optSW == 12)
            {
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtB11);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtB12);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtB13);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtB21);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtB22);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtB23);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtB31);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtB32);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtB33);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtB41);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtB42);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtB43);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtB51);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtB52);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtB53);
            }
            for (short wl = 0; wl < 8; wl++)
            {
                // These anchors replace the centre anchors set above. The first and second lines
                // align left, and the third, at x 740, aligns right so its text ends at one edge.
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
                GameObject.Find(ItNm3a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
            }
            // The bottom buttons get their labels here; the row and cell modes only move them.
            GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示切替";
            GameObject.Find("IRe2a").GetComponent<GUIText>().text = "集金";
            GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);
        }

        if (optSW == 13)
        {
            for (short wk = 0; wk < 8; wk++)
            {
                GameObject.Find(ItNm1a[wk]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm2a[wk]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm3a[wk]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
            }
            // Mode 13 puts two texts per row at x 260 and x 690 and parks the third line.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtC11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtC12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtC13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtC21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtC22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtC23);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtC31);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtC32);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtC33);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtC41);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtC42);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtC43);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtC51);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtC52);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtC53);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);

            GameObject.Find("IRe1a").GetComponent<GUIText>().text = "素材確認";
            GameObject.Find("IRe2a").GetComponent<GUIText>().text = "詳細";
            GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
            for (short wl = 0; wl < 8; wl++)
            {
                // The left text is anchored left and the second text right. The second text gets
                // line spacing 0.75, because ItiranCreate puts multi-line blocks such as material
                // lists on the second line.
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().lineSpacing = 0.75f;
            }
        }

        if (optSW == 14)
        {
            for (short wl = 0; wl < 8; wl++)
            {
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm3a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
            }

            // Mode 14 differs from mode 13 only in the GLtD offsets (second text 5 pixels higher),
            // the second button label, and line spacing 0.70.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtD11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtD12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtD13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtD21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtD22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtD23);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtD31);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtD32);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtD33);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtD41);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtD42);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtD43);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtD51);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtD52);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtD53);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);

            GameObject.Find("IRe1a").GetComponent<GUIText>().text = "素材確認";
            GameObject.Find("IRe2a").GetComponent<GUIText>().text = "生成元の詳細";
            GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
            for (short wl = 0; wl < 8; wl++)
            {
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().lineSpacing = 0.70f;
            }
        }

        if (optSW == 15)
        {
            //表示とボタンの座標
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiC00T"), GLbHed);
            // Mode 15 uses the GuiC00T header like modes 11 and 12, with the GLtE offsets.
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bBf"), GLbHBf);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I0bAt"), GLbHAt);

            for (short wh = 0; wh < 8; wh++)
            {
                GameObject.Find(ItNm1a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm2a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
                GameObject.Find(ItNm3a[wh]).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
            }

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I011a"), GLtE11);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I012a"), GLtE12);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I013a"), GLtE13);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I021a"), GLtE21);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I022a"), GLtE22);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I023a"), GLtE23);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I031a"), GLtE31);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I032a"), GLtE32);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I033a"), GLtE33);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I041a"), GLtE41);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I042a"), GLtE42);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I043a"), GLtE43);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I051a"), GLtE51);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I052a"), GLtE52);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("I053a"), GLtE53);

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe1a"), GLisS1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe2a"), GLisS2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IRe3a"), GLisS3);

            GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示切替";
            GameObject.Find("IRe2a").GetComponent<GUIText>().text = "集金";
            GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
            for (short wl = 0; wl < 8; wl++)
            {
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleLeft;
                GameObject.Find(ItNm2a[wl]).GetComponent<GUIText>().anchor = TextAnchor.MiddleRight;
                // Here the line spacing is set on the first line of each row, not on the second
                // line as in modes 13 and 14.
                GameObject.Find(ItNm1a[wl]).GetComponent<GUIText>().lineSpacing = 0.80f;
            }
        }
    }

    //ItiranEraser(右面表示用Liste)
    private void ItiranEraser()
    {
        //表示消去１
        for (short i = 0; i < 8; i++)
        {
            // Hides rather than clears. Every row and cell label moves to offset (-99, -99) and
            // keeps its text, which ItiranCreate blanks again for its own layout on its next call.
            GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
            GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
            GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        }
        for (short i = 0; i < 14; i++)
        {
            GameObject.Find(ItNmbb[i]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        }
        //表示消去２
        GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
        // Turning off both cameras and returning the header labels to layer 9 undoes what
        // ItiranObjSet and mode 3 to 6 set up.
        GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
        GameObject.Find("I000b").layer = 9;
        GameObject.Find("I0bBf").layer = 9;
        GameObject.Find("I0bAt").layer = 9;

        GameObject.Find("I000b").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("I0bBf").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("I0bAt").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);

        GameObject.Find("IReta").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IRe1a").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IRe2a").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IRe3a").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("ItiPage").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        //表示消去３
        GameObject.Find("ItiScBar").transform.position = new Vector3(320f - 20f, 2000f, -98f);
        // The scroll bar and both frames move to y 2000 instead of being disabled. ItiranCreate
        // puts the bar back, and ItiranObjSet puts the frames back.
        GameObject.Find("ItiWaku0").transform.position = new Vector3(0f, 2000f, -99f);
        GameObject.Find("ItiWaku1").transform.position = new Vector3(0f, 2000f, -99f);
        GameObject.Find("ItiPage").GetComponent<GUIText>().text = string.Empty;
    }

    //ItiranEdaSet(Eターン選択肢表示用)
    private void ItiranEdaSet(short optSW)
    {
        // Places the option frame and six labels on the left (optSW 1) or the right (optSW 2); any
        // other value changes nothing. The frame x is 320 - 460 = -140 or 320 - 190 = 130.
        if (optSW == 1)
        {
            GameObject.Find("ItiWaku2Eda").transform.position = new Vector3(320 - 460, 310 - 320, -100);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda01"), GLiEL1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda02"), GLiEL2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda03"), GLiEL3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda04"), GLiEL4);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda05"), GLiEL5);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda06"), GLiEL6);
        }

        if (optSW == 2)
        {
            GameObject.Find("ItiWaku2Eda").transform.position = new Vector3(320 - 190, 310 - 320, -100);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda01"), GLiER1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda02"), GLiER2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda03"), GLiER3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda04"), GLiER4);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda05"), GLiER5);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("IEda06"), GLiER6);
        }
    }

    //ItiranEdaEraser(Eターン選択肢表示用)
    private void ItiranEdaEraser()
    {
        // Hides the six option labels with the same (-99, -99) offset ItiranEraser uses, and moves
        // their frame to y 2000.
        GameObject.Find("IEda01").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IEda02").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IEda03").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IEda04").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IEda05").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("IEda06").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
        GameObject.Find("ItiWaku2Eda").transform.position = new Vector3(0, 2000, -100);
    }

    //ItiranPcIroCng(行リスト専用)
    private void ItiranPcIroCng()
    {
        // Recolours rows already filled by tabs 1 and 2. A row whose location reads 操作中 gets
        // palette 0, any other non-empty row gets palette 4, and empty rows are left as they are.
        for (short i = 0; i < 8; i++)
        {
            string wStr = GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().text;
            if (wStr != string.Empty)
            {
                // Position 20 is where ItiranCreate's 17-character padding plus 所在： puts the
                // location name. A non-empty third line shorter than 23 characters makes Substring
                // throw.
                wStr = wStr.Substring(20, 3);
                if (wStr == "操作中")
                {
                    GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                    GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                    GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (wStr != "操作中")
                {
                    GameObject.Find(ItNm1a[i]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm2a[i]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                    GameObject.Find(ItNm3a[i]).GetComponent<GUIText>().material.color = KDB.Iro[4];
                }
            }
        }
    }

    //ItiranKyokaSozai(強化の情報を表示用)
    private string ItiranKyokaSozai(short wIx)
    {
        // Builds two material lines for position wIx from four comma lists: slots 0 and 1 hold the
        // first material's ID and required count, and slots 2 and 3 the second's. Each line is the
        // UDB.UDB08Sozai name cut to 8 characters, then the required count and the held count in
        // brackets. The result is "lines,colour".
        string wDsp = string.Empty;
        string[] wSzIDS = UDB.wkArea.wkAreaStr[0].Split(',');
        string[] wSzKSS = UDB.wkArea.wkAreaStr[1].Split(',');
        string[] wSzIDZ = UDB.wkArea.wkAreaStr[2].Split(',');
        string[] wSzKSZ = UDB.wkArea.wkAreaStr[3].Split(',');

        short cFlg = 0;
        short wShzID = 0; short wShzKS = 0; short wPsSzZm = 0; short wPsZm = 0; short wZs = 0;
        // cFlg collects problems across both materials; only whether it ends above 0 matters.
        for (short i2 = 0; i2 < 2; i2++)
        {
            if (i2 == 0) { wShzID = short.Parse(wSzIDS[wIx]); wShzKS = short.Parse(wSzKSS[wIx]); }
            if (i2 == 1) { wShzID = short.Parse(wSzIDZ[wIx]); wShzKS = short.Parse(wSzKSZ[wIx]); }

            if (i2 >= 1) { wDsp = wDsp + '\n'; }
            // An ID of -1 or less means the slot is unused: a dash placeholder is printed and cFlg
            // is not touched.
            if (wShzID <= -1) { wDsp = wDsp + "───────　---(---)"; }
            if (wShzID >= 0)
            {
                wPsSzZm = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID);
                wPsZm = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID);
                wDsp = wDsp + (UDB.UDB08Sozai.KName[wPsSzZm] + "　　　　　　　　").Substring(0, 8);
                // A required count of -1 or less prints dashes and sets cFlg to 2 outright, so
                // that row is always marked.
                if (wShzKS <= -1) { wDsp = wDsp + "---("; cFlg = 2; }
                // Counts are right-aligned to three columns with leading spaces: 5 gives "  5(",
                // 42 gives " 42(", 123 gives "123(".
                if (wShzKS >= 0 && wShzKS <= 9) { wDsp = wDsp + "  " + wShzKS + "("; }
                if (wShzKS >= 10 && wShzKS <= 99) { wDsp = wDsp + " " + wShzKS + "("; }
                if (wShzKS >= 100 && wShzKS <= 999) { wDsp = wDsp + "" + wShzKS + "("; }
                // A material absent from CDB.CDB06Sozai prints "---)" and counts as a problem, as
                // does holding fewer than required. Needing 5 and holding 12 gives "  5( 12)" with
                // no problem.
                if (wPsZm <= -1) { wDsp = wDsp + "---)"; cFlg++; }
                if (wPsZm >= 0)
                {
                    wZs = CDB.CDB06Sozai.Kosu[wPsZm];
                    if (wZs >= 0 && wZs <= 9) { wDsp = wDsp + "  " + wZs + ")"; }
                    if (wZs >= 10 && wZs <= 99) { wDsp = wDsp + " " + wZs + ")"; }
                    if (wZs >= 100 && wZs <= 999) { wDsp = wDsp + "" + wZs + ")"; }
                    if (wZs < wShzKS) { cFlg++; }
                }
            }
        }
        // Any problem gives palette 4 and none gives palette 0; cFlg values 1 and 2 both map to 4.
        if (cFlg <= 0) { wDsp = wDsp + ",0"; }
        if (cFlg == 1) { wDsp = wDsp + ",4"; }
        if (cFlg >= 2) { wDsp = wDsp + ",4"; }
        return wDsp;
    }

    //ItiranSeiseiSozai(製精の情報を表示用)
    private string ItiranSeiseiSozai(short ItID, short wIx)
    {
        // Like ItiranKyokaSozai, but for three materials (slots 0 to 5 as ID and count pairs),
        // without the required-count sentinel, and with ItID's name added as a third field:
        // "lines,colour,name".
        string wDsp = string.Empty;
        string[] wSzIDS = UDB.wkArea.wkAreaStr[0].Split(',');
        string[] wSzKSS = UDB.wkArea.wkAreaStr[1].Split(',');
        string[] wSzIDZ = UDB.wkArea.wkAreaStr[2].Split(',');
        string[] wSzKSZ = UDB.wkArea.wkAreaStr[3].Split(',');
        string[] wSzIDA = UDB.wkArea.wkAreaStr[4].Split(',');
        string[] wSzKSA = UDB.wkArea.wkAreaStr[5].Split(',');

        short cFlg = 0;
        short wShzID = 0; short wShzKS = 0; short wPsSzZm = 0; short wPsZm = 0; short wZs = 0;
        for (short i2 = 0; i2 < 3; i2++)
        {
            if (i2 == 0) { wShzID = short.Parse(wSzIDS[wIx]); wShzKS = short.Parse(wSzKSS[wIx]); }
            if (i2 == 1) { wShzID = short.Parse(wSzIDZ[wIx]); wShzKS = short.Parse(wSzKSZ[wIx]); }
            if (i2 == 2) { wShzID = short.Parse(wSzIDA[wIx]); wShzKS = short.Parse(wSzKSA[wIx]); }

            if (i2 >= 1) { wDsp = wDsp + '\n'; }
            if (wShzID <= -1) { wDsp = wDsp + "───────　---(---)"; }
            if (wShzID >= 0)
            {
                wPsSzZm = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID);
                wPsZm = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID);
                wDsp = wDsp + (UDB.UDB08Sozai.KName[wPsSzZm] + "　　　　　　　　").Substring(0, 8);
                if (wShzKS >= 0 && wShzKS <= 9) { wDsp = wDsp + "  " + wShzKS + "("; }
                if (wShzKS >= 10 && wShzKS <= 99) { wDsp = wDsp + " " + wShzKS + "("; }
                if (wShzKS >= 100 && wShzKS <= 999) { wDsp = wDsp + "" + wShzKS + "("; }
                // A material absent from CDB.CDB06Sozai, or held in fewer than the required count,
                // adds one to cFlg.
                if (wPsZm <= -1) { wDsp = wDsp + "---)"; cFlg++; }
                if (wPsZm >= 0)
                {
                    wZs = CDB.CDB06Sozai.Kosu[wPsZm];
                    if (wZs >= 0 && wZs <= 9) { wDsp = wDsp + "  " + wZs + ")"; }
                    if (wZs >= 10 && wZs <= 99) { wDsp = wDsp + " " + wZs + ")"; }
                    if (wZs >= 100 && wZs <= 999) { wDsp = wDsp + "" + wZs + ")"; }
                    if (wZs < wShzKS) { cFlg++; }
                }
            }
        }

        //製精のアイテムの表示
        short wZm = (short)Array.IndexOf(CDB.CDB10Zaiko.ItemID, ItID);
        // Colour: any shortfall gives palette 1. With none, an ItID already in
        // CDB.CDB10Zaiko.ItemID gives 0, and one not there gives 4.
        if (wZm == -1 && cFlg >= 1) { wDsp = wDsp + ",1,"; }
        if (wZm == -1 && cFlg <= 0) { wDsp = wDsp + ",4,"; }
        if (wZm >= 0 && cFlg >= 1) { wDsp = wDsp + ",1,"; }
        if (wZm >= 0 && cFlg <= 0) { wDsp = wDsp + ",0,"; }
        // The name table comes from the ID range: 2000s UDB.UDB06Buki, 3000s UDB.UDB07Bougu, 5000s
        // UDB.UDB09Jumonsyo, 6000s UDB.UDB10Item. FName is used when ItID is not in CDB.CDB10Zaiko
        // and KName when it is. IDs outside these ranges leave the name field empty.
        if (wZm <= -1)
        {
            short wUdb06 = 0;
            if (ItID >= 2000 && ItID <= 2999) { wUdb06 = (short)Array.IndexOf(UDB.UDB06Buki.ID, ItID); wDsp = wDsp + UDB.UDB06Buki.FName[wUdb06]; }
            if (ItID >= 3000 && ItID <= 3999) { wUdb06 = (short)Array.IndexOf(UDB.UDB07Bougu.ID, ItID); wDsp = wDsp + UDB.UDB07Bougu.FName[wUdb06]; }
            if (ItID >= 5000 && ItID <= 5999) { wUdb06 = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, ItID); wDsp = wDsp + UDB.UDB09Jumonsyo.FName[wUdb06]; }
            if (ItID >= 6000 && ItID <= 6999) { wUdb06 = (short)Array.IndexOf(UDB.UDB10Item.ID, ItID); wDsp = wDsp + UDB.UDB10Item.FName[wUdb06]; }
        }
        if (wZm >= 0)
        {
            short wUdb06 = 0;
            if (ItID >= 2000 && ItID <= 2999) { wUdb06 = (short)Array.IndexOf(UDB.UDB06Buki.ID, ItID); wDsp = wDsp + UDB.UDB06Buki.KName[wUdb06]; }
            if (ItID >= 3000 && ItID <= 3999) { wUdb06 = (short)Array.IndexOf(UDB.UDB07Bougu.ID, ItID); wDsp = wDsp + UDB.UDB07Bougu.KName[wUdb06]; }
            if (ItID >= 5000 && ItID <= 5999) { wUdb06 = (short)Array.IndexOf(UDB.UDB09Jumonsyo.ID, ItID); wDsp = wDsp + UDB.UDB09Jumonsyo.KName[wUdb06]; }
            if (ItID >= 6000 && ItID <= 6999) { wUdb06 = (short)Array.IndexOf(UDB.UDB10Item.ID, ItID); wDsp = wDsp + UDB.UDB10Item.KName[wUdb06]; }
        }
        return wDsp;
    }

    //ItiranGoseiSozai(生成の情報を表示用)=調薬
    private string ItiranGoseiSozai(short wIx)
    {
        // Formats one tab 14 row from three comma lists. Slot 0 holds the input material ID, slot
        // 1 the output material ID, and slot 2 the input count needed. The result is "input line,
        // newline, >> output line,colour,price", with the price ending in Ｇ.
        string wDsp = string.Empty;
        string[] wSzIDS = UDB.wkArea.wkAreaStr[0].Split(',');
        string[] wSzKSS = UDB.wkArea.wkAreaStr[1].Split(',');
        string[] wSzKSG = UDB.wkArea.wkAreaStr[2].Split(',');

        short wShzID = short.Parse(wSzIDS[wIx]);
        short wShzID2 = short.Parse(wSzKSS[wIx]);
        short wShzKS = short.Parse(wSzKSG[wIx]);

        short wPsSzZm = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID);
        short wPsSzZm2 = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID2);
        short wPsZm = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID);
        short wPsZm2 = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID2);

        string wDsp2 = string.Empty;
        string wDsp3 = string.Empty;
        string wDsp4 = string.Empty;

        short wZs = -1; short wZs2 = -1; short cFlg = 0;

        // Names are cut to 9 and 7 characters, and an ID unknown to UDB.UDB08Sozai shows a dash
        // placeholder of the same width.
        if (wPsSzZm >= 0) { wDsp2 = (UDB.UDB08Sozai.KName[wPsSzZm] + "　　　　　　　　　").Substring(0, 9); }
        if (wPsSzZm <= -1) { wDsp2 = "───────　　"; }
        if (wPsSzZm2 >= 0) { wDsp3 = (UDB.UDB08Sozai.KName[wPsSzZm2] + "　　　　　　　　　").Substring(0, 7); }
        if (wPsSzZm2 <= -1) { wDsp3 = "───────"; }

        if (wPsSzZm2 <= -1) { wDsp4 = " ──"; }
        if (wPsSzZm2 >= 0)
        {
            // The output material's Kakaku is right-aligned to five columns: 50 becomes "   50"
            // and 1200 becomes " 1200".
            wDsp4 = " " + UDB.UDB08Sozai.Kakaku[wPsSzZm2];
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm2]).Length == 1) { wDsp4 = "   " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm2]).Length == 2) { wDsp4 = "  " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm2]).Length == 3) { wDsp4 = " " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm2]).Length == 4) { wDsp4 = "" + wDsp4; }
        }

        short wSzBun = wPsSzZm >= 0 ? (short)UDB.UDB08Sozai.Bunrui[wPsSzZm] : (short)0;

        // KDB.KDBItemSW 1 prefixes the input's category from CKansu.HojoMeisyo(9, ...), 2 prefixes
        // a fixed text, and 0 prefixes nothing.
        string wStr5 = wPsSzZm >= 0 ? "(素材・" + CKansu.HojoMeisyo(9, wSzBun) + ")" : "(素材・──)";
        string wStr6 = "(筋力:0　器用さ:0)";
        if (KDB.KDBItemSW == 1) { wDsp4 = wStr5 + "　" + wDsp4; }
        if (KDB.KDBItemSW == 2) { wDsp4 = wStr6 + "　" + wDsp4; }

        //In数の文字数調整
        if (wSzKSG[wIx] == "-1") { wSzKSG[wIx] = "----"; }
        // The "----" substitution above exists so that the length-4 test prints "---". It changes
        // only the array returned by Split, not UDB.wkArea.wkAreaStr.
        if (wSzKSG[wIx].Length == 1) { wDsp2 = wDsp2 + " (  " + wSzKSG[wIx] + "／"; }
        if (wSzKSG[wIx].Length == 2) { wDsp2 = wDsp2 + " ( " + wSzKSG[wIx] + "／"; }
        if (wSzKSG[wIx].Length == 3) { wDsp2 = wDsp2 + " (" + wSzKSG[wIx] + "／"; }
        if (wSzKSG[wIx].Length == 4) { wDsp2 = wDsp2 + " (---／"; }
        // cFlg ends as the last rule that applies, not as a count. No stock record for the input
        // gives 1, and fewer held than needed gives 4. After that, an unknown output material or
        // an output stock of 999 or more sets 1. Needing 3, holding 2 and holding 10 of the output
        // gives 4.
        if (wPsZm <= -1) { wDsp2 = wDsp2 + "---)"; cFlg = 1; }
        if (wPsZm >= 0)
        {
            wZs = CDB.CDB06Sozai.Kosu[wPsZm];
            if ((string.Empty + wZs).Length == 1) { wDsp2 = wDsp2 + "  " + wZs + ")"; }
            if ((string.Empty + wZs).Length == 2) { wDsp2 = wDsp2 + " " + wZs + ")"; }
            if ((string.Empty + wZs).Length == 3) { wDsp2 = wDsp2 + "" + wZs + ")"; }
            if (wShzKS > wZs) { cFlg = 4; }
        }

        if (wPsSzZm2 <= -1) { wDsp3 = wDsp3 + " (---／---)"; cFlg = 1; }
        // The output always shows +1. Without a CDB.CDB06Sozai record, its held count shows "---"
        // and cFlg is unchanged.
        if (wPsSzZm2 >= 0 && wPsZm2 <= -1) { wDsp3 = wDsp3 + " ( +1／---)"; }
        if (wPsSzZm2 >= 0 && wPsZm2 >= 0)
        {
            wZs2 = CDB.CDB06Sozai.Kosu[wPsZm2];
            wDsp3 = wDsp3 + " ( +1／";
            if ((string.Empty + wZs2).Length == 1) { wDsp3 = wDsp3 + "  " + wZs2 + ")"; }
            if ((string.Empty + wZs2).Length == 2) { wDsp3 = wDsp3 + " " + wZs2 + ")"; }
            if ((string.Empty + wZs2).Length == 3) { wDsp3 = wDsp3 + "" + wZs2 + ")"; }
            if (wZs2 >= 999) { cFlg = 1; }
        }

        // Commas separate the three fields ItiranCreate splits apart, so no piece may contain a
        // comma.
        wDsp = wDsp2 + '\n' + ">>　" + wDsp3 + "," + cFlg + "," + wDsp4 + "Ｇ";
        return wDsp;
    }

    //ItiranBukaiSozai(分解の情報を表示用)
    private string ItiranBukaiSozai(short wIx)
    {
        // The tab 15 counterpart. Slot 0 is the material used up (shown as -1), slot 1 the
        // material produced, and slot 2 how many are produced. The result has the same
        // "lines,colour,price" form.
        string wDsp = string.Empty;
        string[] wSzIDS = UDB.wkArea.wkAreaStr[0].Split(',');
        string[] wSzKSS = UDB.wkArea.wkAreaStr[1].Split(',');
        string[] wSzKSG = UDB.wkArea.wkAreaStr[2].Split(',');

        short wShzID = short.Parse(wSzIDS[wIx]);
        short wShzID2 = short.Parse(wSzKSS[wIx]);
        short wShzKS = short.Parse(wSzKSG[wIx]);

        short wPsSzZm = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID);
        short wPsSzZm2 = (short)Array.IndexOf(UDB.UDB08Sozai.ID, wShzID2);
        short wPsZm = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID);
        short wPsZm2 = (short)Array.IndexOf(CDB.CDB06Sozai.SozaiID, wShzID2);

        string wDsp2 = string.Empty;
        string wDsp3 = string.Empty;
        string wDsp4 = string.Empty;

        short wZs = -1; short wZs2 = -1; short cFlg = 0;

        if (wPsSzZm >= 0) { wDsp2 = (UDB.UDB08Sozai.KName[wPsSzZm] + "　　　　　　　　　").Substring(0, 9); }
        if (wPsSzZm <= -1) { wDsp2 = "───────　　"; }
        if (wPsSzZm2 >= 0) { wDsp3 = (UDB.UDB08Sozai.KName[wPsSzZm2] + "　　　　　　　　　").Substring(0, 7); }
        if (wPsSzZm2 <= -1) { wDsp3 = "───────"; }

        // Price and category come from the input material here, whereas ItiranGoseiSozai takes
        // them from the output.
        if (wPsSzZm <= -1) { wDsp4 = " ──"; }
        if (wPsSzZm >= 0)
        {
            wDsp4 = " " + UDB.UDB08Sozai.Kakaku[wPsSzZm];
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm]).Length == 1) { wDsp4 = "   " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm]).Length == 2) { wDsp4 = "  " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm]).Length == 3) { wDsp4 = " " + wDsp4; }
            if ((string.Empty + UDB.UDB08Sozai.Kakaku[wPsSzZm]).Length == 4) { wDsp4 = "" + wDsp4; }
        }

        short wSzBun = wPsSzZm >= 0 ? (short)UDB.UDB08Sozai.Bunrui[wPsSzZm] : (short)0;

        string wStr5 = wPsSzZm >= 0 ? "(素材・" + CKansu.HojoMeisyo(9, wSzBun) + ")" : "(素材・──)";
        string wStr6 = "(筋力:0　器用さ:0)";
        if (KDB.KDBItemSW == 1) { wDsp4 = wStr5 + "　" + wDsp4; }
        if (KDB.KDBItemSW == 2) { wDsp4 = wStr6 + "　" + wDsp4; }

        //OutputNum数の文字数調整
        if (wPsZm <= -1) { wDsp2 = wDsp2 + " (---／---)"; cFlg = 4; }
        // Holding none of the input (no record, or a count of 0 or less) gives colour 4. bFlg lets
        // only the first matching width branch write.
        if (wPsZm >= 0)
        {
            short bFlg = 0;
            wZs = CDB.CDB06Sozai.Kosu[wPsZm];
            if (wZs <= 0 && bFlg == 0) { wDsp2 = wDsp2 + " ( -1／---)"; cFlg = 4; bFlg = 1; }
            if (wZs >= 1 && wZs <= 9 && bFlg == 0) { wDsp2 = wDsp2 + " ( -1／  " + wZs + ")"; bFlg = 1; }
            if (wZs >= 10 && wZs <= 99 && bFlg == 0) { wDsp2 = wDsp2 + " ( -1／ " + wZs + ")"; bFlg = 1; }
            if (wZs >= 100 && wZs <= 999 && bFlg == 0) { wDsp2 = wDsp2 + " ( -1／" + wZs + ")"; bFlg = 1; }
        }

        short bFlg2 = 0;
        // A produced count of -1 or less shows dashes and sets cFlg to 1, replacing an earlier 4.
        if (wShzKS <= -1) { wDsp3 = wDsp3 + " (---／---)"; cFlg = 1; }
        if (wShzKS >= 0)
        {
            // The gain is right-aligned so that five columns precede ／: +5 prints " ( +5／", +12
            // prints " (+12／", +123 prints "(+123／".
            if (wShzKS >= 0 && wShzKS <= 9 && bFlg2 == 0) { wDsp3 = wDsp3 + " ( +" + wShzKS + "／"; bFlg2 = 1; }
            if (wShzKS >= 10 && wShzKS <= 99 && bFlg2 == 0) { wDsp3 = wDsp3 + " (+" + wShzKS + "／"; bFlg2 = 1; }
            if (wShzKS >= 100 && wShzKS <= 999 && bFlg2 == 0) { wDsp3 = wDsp3 + "(+" + wShzKS + "／"; bFlg2 = 1; }

            if (wPsZm2 <= -1) { wDsp3 = wDsp3 + "---)"; }
            if (wPsZm2 >= 0)
            {
                short bFlg3 = 0;
                wZs2 = CDB.CDB06Sozai.Kosu[wPsZm2];
                if (wZs2 >= 0 && wZs2 <= 9 && bFlg3 == 0) { wDsp3 = wDsp3 + "  " + wZs2 + ")"; bFlg3 = 1; }
                if (wZs2 >= 10 && wZs2 <= 99 && bFlg3 == 0) { wDsp3 = wDsp3 + " " + wZs2 + ")"; bFlg3 = 1; }
                if (wZs2 >= 100 && wZs2 <= 999 && bFlg3 == 0) { wDsp3 = wDsp3 + "" + wZs2 + ")"; bFlg3 = 1; }
                // If the held count plus the gain would pass 999, the row gets colour 1; for
                // example, 995 held with +10 produced.
                if (wZs2 + wShzKS > 999) { cFlg = 1; }
            }
        }

        wDsp = wDsp2 + '\n' + ">>　" + wDsp3 + "," + cFlg + "," + wDsp4 + "Ｇ";
        return wDsp;
    }

    //ItiranButtonPos(位置指示Tablet用)
    private void ItiranButtonPos()
    {
        //ｲﾝﾄ一覧
        string wStr = string.Empty;
        // Writes x,y,width,height groups, each followed by a comma, so Split(',') on a slot yields
        // four numbers per rectangle plus an empty last element. All values are whole numbers, so
        // they print without decimals. Slots 0 to 3 overwritten here are the same slots tabs 5 and
        // 11 to 15 of ItiranCreate read.
        wStr = wStr + BLst01[0] + "," + BLst01[1] + "," + BLst01[2] + "," + BLst01[3] + ",";
        wStr = wStr + BLst02[0] + "," + BLst02[1] + "," + BLst02[2] + "," + BLst02[3] + ",";
        wStr = wStr + BLst03[0] + "," + BLst03[1] + "," + BLst03[2] + "," + BLst03[3] + ",";
        wStr = wStr + BLst04[0] + "," + BLst04[1] + "," + BLst04[2] + "," + BLst04[3] + ",";
        wStr = wStr + BLst05[0] + "," + BLst05[1] + "," + BLst05[2] + "," + BLst05[3] + ",";
        wStr = wStr + BLst06[0] + "," + BLst06[1] + "," + BLst06[2] + "," + BLst06[3] + ",";

        // After the six full rows come the return button and the three bottom buttons, making ten
        // rectangles in slot 0, in that order.
        wStr = wStr + BLstRt[0] + "," + BLstRt[1] + "," + BLstRt[2] + "," + BLstRt[3] + ",";
        wStr = wStr + BLstS1[0] + "," + BLstS1[1] + "," + BLstS1[2] + "," + BLstS1[3] + ",";
        wStr = wStr + BLstS2[0] + "," + BLstS2[1] + "," + BLstS2[2] + "," + BLstS2[3] + ",";
        wStr = wStr + BLstS3[0] + "," + BLstS3[1] + "," + BLstS3[2] + "," + BLstS3[3] + ",";
        UDB.wkArea.wkAreaStr[0] = wStr;

        wStr = string.Empty;
        // Slot 1 alternates left and right half cells row by row: 1L, 1R, 2L, up to 5R.
        wStr = wStr + BLsb1L[0] + "," + BLsb1L[1] + "," + BLsb1L[2] + "," + BLsb1L[3] + ",";
        wStr = wStr + BLsb1R[0] + "," + BLsb1R[1] + "," + BLsb1R[2] + "," + BLsb1R[3] + ",";
        wStr = wStr + BLsb2L[0] + "," + BLsb2L[1] + "," + BLsb2L[2] + "," + BLsb2L[3] + ",";
        wStr = wStr + BLsb2R[0] + "," + BLsb2R[1] + "," + BLsb2R[2] + "," + BLsb2R[3] + ",";
        wStr = wStr + BLsb3L[0] + "," + BLsb3L[1] + "," + BLsb3L[2] + "," + BLsb3L[3] + ",";
        wStr = wStr + BLsb3R[0] + "," + BLsb3R[1] + "," + BLsb3R[2] + "," + BLsb3R[3] + ",";
        wStr = wStr + BLsb4L[0] + "," + BLsb4L[1] + "," + BLsb4L[2] + "," + BLsb4L[3] + ",";
        wStr = wStr + BLsb4R[0] + "," + BLsb4R[1] + "," + BLsb4R[2] + "," + BLsb4R[3] + ",";
        wStr = wStr + BLsb5L[0] + "," + BLsb5L[1] + "," + BLsb5L[2] + "," + BLsb5L[3] + ",";
        wStr = wStr + BLsb5R[0] + "," + BLsb5R[1] + "," + BLsb5R[2] + "," + BLsb5R[3] + ",";
        UDB.wkArea.wkAreaStr[1] = wStr;

        wStr = string.Empty;
        // Slot 2 holds the three left option buttons, then the three right ones.
        wStr = wStr + BLsEL1[0] + "," + BLsEL1[1] + "," + BLsEL1[2] + "," + BLsEL1[3] + ",";
        wStr = wStr + BLsEL2[0] + "," + BLsEL2[1] + "," + BLsEL2[2] + "," + BLsEL2[3] + ",";
        wStr = wStr + BLsEL3[0] + "," + BLsEL3[1] + "," + BLsEL3[2] + "," + BLsEL3[3] + ",";
        wStr = wStr + BLsER1[0] + "," + BLsER1[1] + "," + BLsER1[2] + "," + BLsER1[3] + ",";
        wStr = wStr + BLsER2[0] + "," + BLsER2[1] + "," + BLsER2[2] + "," + BLsER2[3] + ",";
        wStr = wStr + BLsER3[0] + "," + BLsER3[1] + "," + BLsER3[2] + "," + BLsER3[3] + ",";
        UDB.wkArea.wkAreaStr[2] = wStr;

        wStr = string.Empty;
        // Slot 3 holds the five title rows, top to bottom.
        wStr = wStr + BLt01A[0] + "," + BLt01A[1] + "," + BLt01A[2] + "," + BLt01A[3] + ",";
        wStr = wStr + BLt02A[0] + "," + BLt02A[1] + "," + BLt02A[2] + "," + BLt02A[3] + ",";
        wStr = wStr + BLt03A[0] + "," + BLt03A[1] + "," + BLt03A[2] + "," + BLt03A[3] + ",";
        wStr = wStr + BLt04A[0] + "," + BLt04A[1] + "," + BLt04A[2] + "," + BLt04A[3] + ",";
        wStr = wStr + BLt05A[0] + "," + BLt05A[1] + "," + BLt05A[2] + "," + BLt05A[3] + ",";
        UDB.wkArea.wkAreaStr[3] = wStr;
    }
}
