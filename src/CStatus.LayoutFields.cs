/*
 * Fixed screen-layout data for the CStatus component: preset Vector2 points, eight-slot float
 * arrays, and small working buffers of shorts, strings and floats. Most Vector2 fields come in
 * families that share an x or a y and step by a fixed amount. Each literal float array fills only
 * its first four slots and leaves the last four at zero. Those four values behave like x, y, width
 * and height, because neighbouring arrays differ in x or y by exactly their third or fourth value.
 * The x of many Vector2 points equals a matching array's first value plus half its third, so each
 * point sits at the horizontal middle of that array. All of these are private fields without
 * SerializeField, so Unity does not serialize them, and the initializers here set their starting
 * values for each instance.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour {
    /// <summary>
    /// Most Err points share x 480 and differ only in y, from 345 to 450. ErrTPy and ErrTPn break
    /// this: they sit 120 to the left and right of 480 on a shared y of 295, which are the
    /// horizontal midpoints of Bt996Er and Bt997Er (275 + 170/2 = 360, 515 + 170/2 = 600).
    /// </summary>
    private Vector2 ErrTP = new Vector2(480f, 385f);
    private Vector2 ErrTP1 = new Vector2(480f, 430f);
    private Vector2 ErrTP2 = new Vector2(480f, 345f);
    private Vector2 ErrTP3 = new Vector2(480f, 450f);
    private Vector2 ErrTPy = new Vector2(360f, 295f);
    private Vector2 ErrTPn = new Vector2(600f, 295f);
    private Vector2 ErrTgl = new Vector2(505f, 380f);
    /// <summary>
    /// Gtp00M stands alone at the centre x 480. Gtp01M and Gtp02M share x 180, 25 apart, and the
    /// next four rows step down by 20 at x 510.
    /// </summary>
    private Vector2 Gtp00M = new Vector2(480f, 613f);
    private Vector2 Gtp01M = new Vector2(180f, 590f);
    private Vector2 Gtp02M = new Vector2(180f, 565f);
    private Vector2 Gtp02Ma = new Vector2(510f, 531f);
    private Vector2 Gtp03M = new Vector2(510f, 511f);
    private Vector2 Gtp04M = new Vector2(510f, 491f);
    private Vector2 Gtp04Ma = new Vector2(510f, 471f);
    /// <summary>
    /// Three rows at x 520 step down by 20 from 440 to 400. Then five rows at x 510 step down by
    /// 22, from 368 to 280.
    /// </summary>
    private Vector2 Gtp05M = new Vector2(520f, 440f);
    private Vector2 Gtp06M = new Vector2(520f, 420f);
    private Vector2 Gtp07M = new Vector2(520f, 400f);
    private Vector2 Gtp08M = new Vector2(510f, 368f);
    private Vector2 Gtp09M = new Vector2(510f, 346f);
    private Vector2 Gtp10M = new Vector2(510f, 324f);
    private Vector2 Gtp11M = new Vector2(510f, 302f);
    private Vector2 Gtp12M = new Vector2(510f, 280f);
    /// <summary>
    /// These four share their y with Gtp01M (590) and Gtp02M (565). Their x values lie 740 either
    /// side of Gtp01M's x: 180 − 740 = −560 and 180 + 740 = 920.
    /// </summary>
    private Vector2 Gtps1Mb = new Vector2(-560f, 590f);
    private Vector2 Gtps1Mn = new Vector2(920f, 590f);
    private Vector2 Gtps2Mb = new Vector2(-560f, 565f);
    private Vector2 Gtps2Mn = new Vector2(920f, 565f);
    private Vector2 Gtp05M1 = new Vector2(230f, 530f);
    private Vector2 Gtp06M1 = new Vector2(510f, 530f);
    /// <summary>
    /// A column at x 380 made of triples 20 apart, with a 40 gap between triples (442 to 402, 362
    /// to 322, 282 to 242) and a 60 gap before the last point (202 to 142).
    /// </summary>
    private Vector2 Gtp13M1 = new Vector2(380f, 482f);
    private Vector2 Gtp14M1 = new Vector2(380f, 462f);
    private Vector2 Gtp15M1 = new Vector2(380f, 442f);
    private Vector2 Gtp16M1 = new Vector2(380f, 402f);
    private Vector2 Gtp17M1 = new Vector2(380f, 382f);
    private Vector2 Gtp18M1 = new Vector2(380f, 362f);
    private Vector2 Gtp19M1 = new Vector2(380f, 322f);
    private Vector2 Gtp20M1 = new Vector2(380f, 302f);
    private Vector2 Gtp21M1 = new Vector2(380f, 282f);
    private Vector2 Gtp22M1 = new Vector2(380f, 242f);
    private Vector2 Gtp23M1 = new Vector2(380f, 222f);
    private Vector2 Gtp24M1 = new Vector2(380f, 202f);
    private Vector2 Gtp25M1 = new Vector2(380f, 142f);
    /// <summary>
    /// A column at x 575 stepping down by 25. Gaps of 40 at 305 to 265 and at 115 to 75 split it
    /// into blocks of 8, 7 and 2 points.
    /// </summary>
    private Vector2 Gtp01Z = new Vector2(575f, 480f);
    private Vector2 Gtp02Z = new Vector2(575f, 455f);
    private Vector2 Gtp03Z = new Vector2(575f, 430f);
    private Vector2 Gtp04Z = new Vector2(575f, 405f);
    private Vector2 Gtp05Z = new Vector2(575f, 380f);
    private Vector2 Gtp06Z = new Vector2(575f, 355f);
    private Vector2 Gtp07Z = new Vector2(575f, 330f);
    private Vector2 Gtp08Z = new Vector2(575f, 305f);
    private Vector2 Gtp09Z = new Vector2(575f, 265f);
    private Vector2 Gtp10Z = new Vector2(575f, 240f);
    private Vector2 Gtp11Z = new Vector2(575f, 215f);
    private Vector2 Gtp12Z = new Vector2(575f, 190f);
    private Vector2 Gtp13Z = new Vector2(575f, 165f);
    private Vector2 Gtp14Z = new Vector2(575f, 140f);
    private Vector2 Gtp15Z = new Vector2(575f, 115f);
    private Vector2 Gtp16Z = new Vector2(575f, 75f);
    private Vector2 Gtp17Z = new Vector2(575f, 50f);
    /// <summary>
    /// Eleven rows at x 220 stepping down by 25. Working from 530 gives 530 − 10 × 25 = 280 for the
    /// last.
    /// </summary>
    private Vector2 Gtp01P = new Vector2(220f, 530f);
    private Vector2 Gtp02P = new Vector2(220f, 505f);
    private Vector2 Gtp03P = new Vector2(220f, 480f);
    private Vector2 Gtp04P = new Vector2(220f, 455f);
    private Vector2 Gtp05P = new Vector2(220f, 430f);
    private Vector2 Gtp06P = new Vector2(220f, 405f);
    private Vector2 Gtp07P = new Vector2(220f, 380f);
    private Vector2 Gtp08P = new Vector2(220f, 355f);
    private Vector2 Gtp09P = new Vector2(220f, 330f);
    private Vector2 Gtp10P = new Vector2(220f, 305f);
    private Vector2 Gtp11P = new Vector2(220f, 280f);
    /// <summary>
    /// A pair on one row, 290 apart in x, the same spacing as the two columns of the I1 points
    /// below.
    /// </summary>
    private Vector2 Gtp01P1 = new Vector2(200f, 525f);
    private Vector2 Gtp02P1 = new Vector2(490f, 525f);
    /// <summary>
    /// Two columns 320 apart (x 185 and 505), each with five rows from 230 down to 130 in steps of
    /// 25.
    /// </summary>
    private Vector2 Gtp01I = new Vector2(185f, 230f);
    private Vector2 Gtp02I = new Vector2(185f, 205f);
    private Vector2 Gtp03I = new Vector2(185f, 180f);
    private Vector2 Gtp04I = new Vector2(185f, 155f);
    private Vector2 Gtp05I = new Vector2(185f, 130f);
    private Vector2 Gtp06I = new Vector2(505f, 230f);
    private Vector2 Gtp07I = new Vector2(505f, 205f);
    private Vector2 Gtp08I = new Vector2(505f, 180f);
    private Vector2 Gtp09I = new Vector2(505f, 155f);
    private Vector2 Gtp10I = new Vector2(505f, 130f);
    /// <summary>
    /// Two columns at x 200 and 490, with five rows stepping down by 80 from 452 to 132. Gtp11I1
    /// and Gtp12I1 continue that step (132 − 80 = 52). Their x values, 335 and 625, are the
    /// midpoints of Btp11I1 and Btp12I1 (190 + 145, 480 + 145).
    /// </summary>
    private Vector2 Gtp01I1 = new Vector2(200f, 452f);
    private Vector2 Gtp02I1 = new Vector2(200f, 372f);
    private Vector2 Gtp03I1 = new Vector2(200f, 292f);
    private Vector2 Gtp04I1 = new Vector2(200f, 212f);
    private Vector2 Gtp05I1 = new Vector2(200f, 132f);
    private Vector2 Gtp06I1 = new Vector2(490f, 452f);
    private Vector2 Gtp07I1 = new Vector2(490f, 372f);
    private Vector2 Gtp08I1 = new Vector2(490f, 292f);
    private Vector2 Gtp09I1 = new Vector2(490f, 212f);
    private Vector2 Gtp10I1 = new Vector2(490f, 132f);
    private Vector2 Gtp11I1 = new Vector2(335f, 52f);
    private Vector2 Gtp12I1 = new Vector2(625f, 52f);
    /// <summary>
    /// Centre-column points at x 480. After the first, a 45 drop leads into five rows 25 apart (485
    /// to 385), and Gtp06Ic stands alone far below at 150.
    /// </summary>
    private Vector2 Gtp00Ic = new Vector2(480f, 530f);
    private Vector2 Gtp01Ic = new Vector2(480f, 485f);
    private Vector2 Gtp02Ic = new Vector2(480f, 460f);
    private Vector2 Gtp03Ic = new Vector2(480f, 435f);
    private Vector2 Gtp04Ic = new Vector2(480f, 410f);
    private Vector2 Gtp05Ic = new Vector2(480f, 385f);
    private Vector2 Gtp06Ic = new Vector2(480f, 150f);
    /// <summary>
    /// A grid of seven rows by three columns. In each name the first digit picks the row (y 340
    /// down to 190 in steps of 25) and the second digit picks the column (x 330, 510 or 640). For
    /// example, Gtp42Ic is row 4, column 2, at (510, 265). The column gaps are uneven: 180, then
    /// 130.
    /// </summary>
    private Vector2 Gtp11Ic = new Vector2(330f, 340f);
    private Vector2 Gtp12Ic = new Vector2(510f, 340f);
    private Vector2 Gtp13Ic = new Vector2(640f, 340f);
    private Vector2 Gtp21Ic = new Vector2(330f, 315f);
    private Vector2 Gtp22Ic = new Vector2(510f, 315f);
    private Vector2 Gtp23Ic = new Vector2(640f, 315f);
    private Vector2 Gtp31Ic = new Vector2(330f, 290f);
    private Vector2 Gtp32Ic = new Vector2(510f, 290f);
    private Vector2 Gtp33Ic = new Vector2(640f, 290f);
    private Vector2 Gtp41Ic = new Vector2(330f, 265f);
    private Vector2 Gtp42Ic = new Vector2(510f, 265f);
    private Vector2 Gtp43Ic = new Vector2(640f, 265f);
    private Vector2 Gtp51Ic = new Vector2(330f, 240f);
    private Vector2 Gtp52Ic = new Vector2(510f, 240f);
    private Vector2 Gtp53Ic = new Vector2(640f, 240f);
    private Vector2 Gtp61Ic = new Vector2(330f, 215f);
    private Vector2 Gtp62Ic = new Vector2(510f, 215f);
    private Vector2 Gtp63Ic = new Vector2(640f, 215f);
    private Vector2 Gtp71Ic = new Vector2(330f, 190f);
    private Vector2 Gtp72Ic = new Vector2(510f, 190f);
    private Vector2 Gtp73Ic = new Vector2(640f, 190f);
    /// <summary>
    /// One row at y 53 stepping right by 120. Each x is the midpoint of the matching Btp01 to Btp05
    /// array (180 + 60 = 240 and so on up to 660 + 60 = 720).
    /// </summary>
    private Vector2 Gtp01B = new Vector2(240f, 53f);
    private Vector2 Gtp02B = new Vector2(360f, 53f);
    private Vector2 Gtp03B = new Vector2(480f, 53f);
    private Vector2 Gtp04B = new Vector2(600f, 53f);
    private Vector2 Gtp05B = new Vector2(720f, 53f);
    private Vector2 Gtp06B = new Vector2(-99f, -99f);
    /// <summary>
    /// The Br and Bl families share every y value, and each Bl point is its Br partner moved 260 to
    /// the left (610 → 350, 550 → 290, 670 → 410). Within a family, the first point sits alone at y
    /// 434. The rest form two columns 120 apart, with y running 354 to 114 in steps of 80.
    /// </summary>
    private Vector2 Gtp11Br = new Vector2(610f, 434f);
    private Vector2 Gtp12Br = new Vector2(550f, 354f);
    private Vector2 Gtp13Br = new Vector2(550f, 274f);
    private Vector2 Gtp14Br = new Vector2(550f, 194f);
    private Vector2 Gtp15Br = new Vector2(550f, 114f);
    private Vector2 Gtp16Br = new Vector2(670f, 354f);
    private Vector2 Gtp17Br = new Vector2(670f, 274f);
    private Vector2 Gtp18Br = new Vector2(670f, 194f);
    private Vector2 Gtp19Br = new Vector2(670f, 114f);
    private Vector2 Gtp11Bl = new Vector2(350f, 434f);
    private Vector2 Gtp12Bl = new Vector2(290f, 354f);
    private Vector2 Gtp13Bl = new Vector2(290f, 274f);
    private Vector2 Gtp14Bl = new Vector2(290f, 194f);
    private Vector2 Gtp15Bl = new Vector2(290f, 114f);
    private Vector2 Gtp16Bl = new Vector2(410f, 354f);
    private Vector2 Gtp17Bl = new Vector2(410f, 274f);
    private Vector2 Gtp18Bl = new Vector2(410f, 194f);
    private Vector2 Gtp19Bl = new Vector2(410f, 114f);
    /// <summary>
    /// Pr and Pl are two columns 300 apart at x 630 and 330. Each has seven rows from 543 down to
    /// 63 in steps of 80 (543 − 6 × 80 = 63). Those x values are the midpoints of the Btp1xPr and
    /// Btp1xPl arrays (490 + 140, 190 + 140).
    /// </summary>
    private Vector2 Gtp11Pr = new Vector2(630f, 543f);
    private Vector2 Gtp12Pr = new Vector2(630f, 463f);
    private Vector2 Gtp13Pr = new Vector2(630f, 383f);
    private Vector2 Gtp14Pr = new Vector2(630f, 303f);
    private Vector2 Gtp15Pr = new Vector2(630f, 223f);
    private Vector2 Gtp16Pr = new Vector2(630f, 143f);
    private Vector2 Gtp17Pr = new Vector2(630f, 63f);
    private Vector2 Gtp11Pl = new Vector2(330f, 543f);
    private Vector2 Gtp12Pl = new Vector2(330f, 463f);
    private Vector2 Gtp13Pl = new Vector2(330f, 383f);
    private Vector2 Gtp14Pl = new Vector2(330f, 303f);
    private Vector2 Gtp15Pl = new Vector2(330f, 223f);
    private Vector2 Gtp16Pl = new Vector2(330f, 143f);
    private Vector2 Gtp17Pl = new Vector2(330f, 63f);
    /// <summary>
    /// A column at x 251 stepping down by 80 from 448 to 128. Gtp06B1 keeps the 80 step in y (128 −
    /// 80 = 48) but moves to x 350.
    /// </summary>
    private Vector2 Gtp01B1 = new Vector2(251f, 448f);
    private Vector2 Gtp02B1 = new Vector2(251f, 368f);
    private Vector2 Gtp03B1 = new Vector2(251f, 288f);
    private Vector2 Gtp04B1 = new Vector2(251f, 208f);
    private Vector2 Gtp05B1 = new Vector2(251f, 128f);
    private Vector2 Gtp06B1 = new Vector2(350f, 48f);
    /// <summary>
    /// Mu points form two columns 290 apart, whose x values are the midpoints of the BtpMu arrays
    /// (225 + 105 = 330, 515 + 105 = 620). The first four rows step by 80. The fifth is only 63
    /// below the fourth (233 to 170), so it does not follow the step.
    /// </summary>
    private Vector2 GtpMu1L = new Vector2(330f, 473f);
    private Vector2 GtpMu2L = new Vector2(330f, 393f);
    private Vector2 GtpMu3L = new Vector2(330f, 313f);
    private Vector2 GtpMu4L = new Vector2(330f, 233f);
    private Vector2 GtpMu5L = new Vector2(330f, 170f);
    private Vector2 GtpMu1R = new Vector2(620f, 473f);
    private Vector2 GtpMu2R = new Vector2(620f, 393f);
    private Vector2 GtpMu3R = new Vector2(620f, 313f);
    private Vector2 GtpMu4R = new Vector2(620f, 233f);
    private Vector2 GtpMu5R = new Vector2(620f, 170f);
    /// <summary>
    /// Mv points use the same two x values as Mu but step evenly by 80 through all five rows, 480
    /// to 160. Their first four rows lie 7 above the matching Mu rows.
    /// </summary>
    private Vector2 GtpMv1L = new Vector2(330f, 480f);
    private Vector2 GtpMv2L = new Vector2(330f, 400f);
    private Vector2 GtpMv3L = new Vector2(330f, 320f);
    private Vector2 GtpMv4L = new Vector2(330f, 240f);
    private Vector2 GtpMv5L = new Vector2(330f, 160f);
    private Vector2 GtpMv1R = new Vector2(620f, 480f);
    private Vector2 GtpMv2R = new Vector2(620f, 400f);
    private Vector2 GtpMv3R = new Vector2(620f, 320f);
    private Vector2 GtpMv4R = new Vector2(620f, 240f);
    private Vector2 GtpMv5R = new Vector2(620f, 160f);
    /// <summary>
    /// GtpMNm1 is centred on BMnm1p (370 + 220/2 = 480). The other three sit 110 apart on y 300 at
    /// the midpoints of BMnm2p to BMnm4p; for example, 315 + 110/2 = 370.
    /// </summary>
    private Vector2 GtpMNm1 = new Vector2(480f, 465f);
    private Vector2 GtpMNm2 = new Vector2(370f, 300f);
    private Vector2 GtpMNm3 = new Vector2(480f, 300f);
    private Vector2 GtpMNm4 = new Vector2(590f, 300f);
    /// <summary>
    /// Each of these two-element arrays starts with both entries at (0, 0), the default Vector2
    /// value.
    /// </summary>
    private Vector2[] NmMtPos = new Vector2[2];
    private Vector2[] NmNxPos = new Vector2[2];
    private Vector2[] NmBfPos = new Vector2[2];
    private Vector2[] ClMtPos = new Vector2[2];
    private Vector2[] ClNxPos = new Vector2[2];
    private Vector2[] ClBfPos = new Vector2[2];
    private string wkPowSv = string.Empty;
    private string wkPowIS = string.Empty;
    private string wkDexSv = string.Empty;
    private string wkDexIS = string.Empty;
    /// <summary>
    /// Fixed-length buffers whose elements start at zero. Code that indexes them must stay below
    /// their lengths of 8 and 6, or an IndexOutOfRangeException is thrown.
    /// </summary>
    private short[] wkUseSW = new short[8];
    private short[] wkWatSW = new short[6];
    /// <summary>
    /// These three arrays share the length 70, so one index from 0 to 69 is valid in all of them.
    /// </summary>
    private short[] zSkPCID = new short[70];
    private short[] zSkItID = new short[70];
    private short[] zSkRzSW = new short[70];
    private bool mouseSW = true;
    /// <summary>
    /// A strip of five boxes that touch edge to edge, because each x step of 120 equals the width
    /// (180 + 120 = 300). Together they span x 180 to 780.
    /// </summary>
    private float[] Btp01 = new float[] { 180f, 547f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp02 = new float[] { 300f, 547f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp03 = new float[] { 420f, 547f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp04 = new float[] { 540f, 547f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp05 = new float[] { 660f, 547f, 120f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// A single wide box covering the same horizontal extent as the strip above (180 + 600 = 780),
    /// and 140 tall.
    /// </summary>
    private float[] Btp11 = new float[] { 180f, 390f, 600f, 140f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// A two-column grid of 290 × 80 boxes that touch on every side. The left column ends at 190 +
    /// 290 = 480, where the right one starts, and the y values step by the height, 80. The y order
    /// runs opposite to the Gtp I1 points: Btp01I1 has the smallest y of its group, while Gtp01I1
    /// has the largest of its group.
    /// </summary>
    private float[] Btp01I1 = new float[] { 190f, 150f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp02I1 = new float[] { 190f, 230f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp03I1 = new float[] { 190f, 310f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp04I1 = new float[] { 190f, 390f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp05I1 = new float[] { 190f, 470f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp06I1 = new float[] { 480f, 150f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp07I1 = new float[] { 480f, 230f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp08I1 = new float[] { 480f, 310f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp09I1 = new float[] { 480f, 390f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp10I1 = new float[] { 480f, 470f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp11I1 = new float[] { 190f, 550f, 290f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp12I1 = new float[] { 480f, 550f, 290f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Two 2 × 4 grids of 120 × 80 boxes whose columns touch (490 + 120 = 610). The Il grid is the
    /// Ir grid moved 260 to the left, the same shift as between the Br and Bl points.
    /// </summary>
    private float[] Btp12Ir = new float[] { 490f, 245f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp13Ir = new float[] { 490f, 325f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp14Ir = new float[] { 490f, 405f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp15Ir = new float[] { 490f, 485f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp16Ir = new float[] { 610f, 245f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp17Ir = new float[] { 610f, 325f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp18Ir = new float[] { 610f, 405f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp19Ir = new float[] { 610f, 485f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp12Il = new float[] { 230f, 245f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp13Il = new float[] { 230f, 325f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp14Il = new float[] { 230f, 405f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp15Il = new float[] { 230f, 485f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp16Il = new float[] { 350f, 245f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp17Il = new float[] { 350f, 325f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp18Il = new float[] { 350f, 405f, 120f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp19Il = new float[] { 350f, 485f, 120f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Two columns of seven 280 × 80 boxes stepping by 80 in y, from 55 to 535. The left column
    /// ends at 190 + 280 = 470, leaving a 20 gap before the right column at 490.
    /// </summary>
    private float[] Btp11Pr = new float[] { 490f, 55f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp12Pr = new float[] { 490f, 135f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp13Pr = new float[] { 490f, 215f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp14Pr = new float[] { 490f, 295f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp15Pr = new float[] { 490f, 375f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp16Pr = new float[] { 490f, 455f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp17Pr = new float[] { 490f, 535f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp11Pl = new float[] { 190f, 55f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp12Pl = new float[] { 190f, 135f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp13Pl = new float[] { 190f, 215f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp14Pl = new float[] { 190f, 295f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp15Pl = new float[] { 190f, 375f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp16Pl = new float[] { 190f, 455f, 280f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp17Pl = new float[] { 190f, 535f, 280f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// One column of six 350 × 80 boxes at x 176, stacked without gaps from y 150 to 550.
    /// </summary>
    private float[] Btp01M1 = new float[] { 176f, 150f, 350f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp02M1 = new float[] { 176f, 230f, 350f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp03M1 = new float[] { 176f, 310f, 350f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp04M1 = new float[] { 176f, 390f, 350f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp05M1 = new float[] { 176f, 470f, 350f, 80f, 0f, 0f, 0f, 0f };
    private float[] Btp06M1 = new float[] { 176f, 550f, 350f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Six shorts starting at zero, the same count as the Btp01M1 to Btp06M1 boxes above.
    /// </summary>
    private short[] BtmClM1 = new short[6];
    /// <summary>
    /// The Mu boxes have four rows per side, while the Mu points have five. The Mv boxes below have
    /// five rows, matching the five Mv points. A 210-wide box at x 225 ends at 435, leaving an 80
    /// gap before the right column at 515.
    /// </summary>
    private float[] BtpMu1L = new float[] { 225f, 125f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu2L = new float[] { 225f, 205f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu3L = new float[] { 225f, 285f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu4L = new float[] { 225f, 365f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu1R = new float[] { 515f, 125f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu2R = new float[] { 515f, 205f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu3R = new float[] { 515f, 285f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMu4R = new float[] { 515f, 365f, 210f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// The Mv boxes sit 8 lower in y than the Mu boxes and use the same columns and 80 step.
    /// </summary>
    private float[] BtpMv1L = new float[] { 225f, 117f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv2L = new float[] { 225f, 197f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv3L = new float[] { 225f, 277f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv4L = new float[] { 225f, 357f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv5L = new float[] { 225f, 437f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv1R = new float[] { 515f, 117f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv2R = new float[] { 515f, 197f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv3R = new float[] { 515f, 277f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv4R = new float[] { 515f, 357f, 210f, 80f, 0f, 0f, 0f, 0f };
    private float[] BtpMv5R = new float[] { 515f, 437f, 210f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// BMnm1p spans 370 to 590. BMnm2p to BMnm4p are three 110-wide boxes that touch, spanning 315
    /// to 645.
    /// </summary>
    private float[] BMnm1p = new float[] { 370f, 230f, 220f, 80f, 0f, 0f, 0f, 0f };
    private float[] BMnm2p = new float[] { 315f, 300f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BMnm3p = new float[] { 425f, 300f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BMnm4p = new float[] { 535f, 300f, 110f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// The first six boxes form two columns of 110-wide boxes at x 290 and 560, with rows 80 apart.
    /// BWarp7 and BWarp8 are 190 wide and meet at x 480 (290 + 190). Together they span 290 to 670,
    /// the same outer edges as the narrow columns (560 + 110 = 670).
    /// </summary>
    private float[] BWarp1 = new float[] { 290f, 160f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp2 = new float[] { 560f, 160f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp3 = new float[] { 290f, 240f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp4 = new float[] { 560f, 240f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp5 = new float[] { 290f, 320f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp6 = new float[] { 560f, 320f, 110f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp7 = new float[] { 290f, 400f, 190f, 80f, 0f, 0f, 0f, 0f };
    private float[] BWarp8 = new float[] { 480f, 400f, 190f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Fourteen arrays with the same eight-slot shape as the literal boxes above, but every slot
    /// starts at zero.
    /// </summary>
    private float[] BLsb1L = new float[8];
    private float[] BLsb1R = new float[8];
    private float[] BLsb2L = new float[8];
    private float[] BLsb2R = new float[8];
    private float[] BLsb3L = new float[8];
    private float[] BLsb3R = new float[8];
    private float[] BLsb4L = new float[8];
    private float[] BLsb4R = new float[8];
    private float[] BLsb5L = new float[8];
    private float[] BLsb5R = new float[8];
    private float[] BLstRt = new float[8];
    private float[] BLstS1 = new float[8];
    private float[] BLstS2 = new float[8];
    private float[] BLstS3 = new float[8];
    /// <summary>
    /// Seven two-element short arrays, each starting at zero.
    /// </summary>
    private short[] SbCmb1 = new short[2];
    private short[] SbCmb2 = new short[2];
    private short[] SbHr = new short[2];
    private short[] SbDmg1 = new short[2];
    private short[] SbDmg2 = new short[2];
    private short[] SbAr = new short[2];
    private short[] SbAv = new short[2];
    private string wkNameArea = string.Empty;
    private string wkNameArea1 = string.Empty;
    /// <summary>
    /// Fixed-size short buffers of 4, 4 and 3 elements, all starting at zero.
    /// </summary>
    private short[] wkMgcKaku = new short[4];
    private short[] wkMgcKakuU = new short[4];
    private short[] wkWarpMv = new short[3];
    private string wkMgcStr1 = string.Empty;
    private string wkMgcStr2 = string.Empty;
    /// <summary>
    /// Bt996Er and Bt997Er are 170-wide boxes on one row. Bt99Tgl spans from the left edge of the
    /// first (275) to the right edge of the second (515 + 170 = 685), so its midpoint is 275 +
    /// 410/2 = 480.
    /// </summary>
    private float[] Bt996Er = new float[] { 275f, 305f, 170f, 80f, 0f, 0f, 0f, 0f };
    private float[] Bt997Er = new float[] { 515f, 305f, 170f, 80f, 0f, 0f, 0f, 0f };
    private float[] Bt99Tgl = new float[] { 275f, 215f, 410f, 80f, 0f, 0f, 0f, 0f };
    /// <summary>
    /// Both fields start with identical values but are separate array instances, so a write to one
    /// leaves the other unchanged.
    /// </summary>
    private float[] CllSLx = new float[] { 185f, 118f, 580f, 400f, 0f, 0f, 0f, 0f };
    private float[] CllSLy = new float[] { 185f, 118f, 580f, 400f, 0f, 0f, 0f, 0f };
}
