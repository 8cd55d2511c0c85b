/*
 * Holds a fixed table of private Vector2 coordinates, grouped by the hundreds digit of each field
 * name, for use by other parts of this partial MonoBehaviour. Each group shares one or two x
 * values, and its y values fall in steady steps. Because the fields are private and carry no
 * SerializeField attribute, Unity does not serialize them, so the values written here apply to
 * every instance.
 */
using UnityEngine;

public partial class CStatusItem : MonoBehaviour
{
    /// <summary>
    /// The first pair shares x 480, with y at 613 and then 575.
    /// </summary>
    private Vector2 Gtp000 = new Vector2(480f, 613f);
    private Vector2 Gtp001 = new Vector2(480f, 575f);
    /// <summary>
    /// Gtp002 to Gtp009 share x 266, and y falls by 25 from 540 down to 365.
    /// </summary>
    private Vector2 Gtp002 = new Vector2(266f, 540f);
    private Vector2 Gtp003 = new Vector2(266f, 515f);
    private Vector2 Gtp004 = new Vector2(266f, 490f);
    private Vector2 Gtp005 = new Vector2(266f, 465f);
    private Vector2 Gtp006 = new Vector2(266f, 440f);
    private Vector2 Gtp007 = new Vector2(266f, 415f);
    private Vector2 Gtp008 = new Vector2(266f, 390f);
    private Vector2 Gtp009 = new Vector2(266f, 365f);
    /// <summary>
    /// These three share x 410, and y falls by 20, giving 330, 310 and 290.
    /// </summary>
    private Vector2 Gtp010 = new Vector2(410f, 330f);
    private Vector2 Gtp011 = new Vector2(410f, 310f);
    private Vector2 Gtp012 = new Vector2(410f, 290f);

    /// <summary>
    /// Gtp101 opens at y 255, the next drops 25 to 230, and Gtp103 to Gtp112 then fall by 20 down
    /// to 30.
    /// </summary>
    private Vector2 Gtp101 = new Vector2(255f, 255f);
    private Vector2 Gtp102 = new Vector2(255f, 230f);
    private Vector2 Gtp103 = new Vector2(255f, 210f);
    private Vector2 Gtp104 = new Vector2(255f, 190f);
    private Vector2 Gtp105 = new Vector2(255f, 170f);
    private Vector2 Gtp106 = new Vector2(255f, 150f);
    private Vector2 Gtp107 = new Vector2(255f, 130f);
    private Vector2 Gtp108 = new Vector2(255f, 110f);
    private Vector2 Gtp109 = new Vector2(255f, 90f);
    private Vector2 Gtp110 = new Vector2(255f, 70f);
    private Vector2 Gtp111 = new Vector2(255f, 50f);
    private Vector2 Gtp112 = new Vector2(255f, 30f);

    /// <summary>
    /// Gtp201 sits alone at x 400, y 255. Gtp202 to Gtp208 form a column at x 370 running from 230
    /// to 110. Gtp209 to Gtp214 form a column at x 430 running from 230 to 130, one row shorter.
    /// </summary>
    private Vector2 Gtp201 = new Vector2(400f, 255f);
    private Vector2 Gtp202 = new Vector2(370f, 230f);
    private Vector2 Gtp203 = new Vector2(370f, 210f);
    private Vector2 Gtp204 = new Vector2(370f, 190f);
    private Vector2 Gtp205 = new Vector2(370f, 170f);
    private Vector2 Gtp206 = new Vector2(370f, 150f);
    private Vector2 Gtp207 = new Vector2(370f, 130f);
    private Vector2 Gtp208 = new Vector2(370f, 110f);
    private Vector2 Gtp209 = new Vector2(430f, 230f);
    private Vector2 Gtp210 = new Vector2(430f, 210f);
    private Vector2 Gtp211 = new Vector2(430f, 190f);
    private Vector2 Gtp212 = new Vector2(430f, 170f);
    private Vector2 Gtp213 = new Vector2(430f, 150f);
    private Vector2 Gtp214 = new Vector2(430f, 130f);

    /// <summary>
    /// These three share x 400, with y dropping 25 and then 20 (80, 55, 35).
    /// </summary>
    private Vector2 Gtp301 = new Vector2(400f, 80f);
    private Vector2 Gtp302 = new Vector2(400f, 55f);
    private Vector2 Gtp303 = new Vector2(400f, 35f);

    /// <summary>
    /// This group follows the 2xx layout, moved right. The head sits at x 545, with two five-row
    /// columns at x 515 and 575 spanning y 230 to 150.
    /// </summary>
    private Vector2 Gtp401 = new Vector2(545f, 255f);
    private Vector2 Gtp402 = new Vector2(515f, 230f);
    private Vector2 Gtp403 = new Vector2(515f, 210f);
    private Vector2 Gtp404 = new Vector2(515f, 190f);
    private Vector2 Gtp405 = new Vector2(515f, 170f);
    private Vector2 Gtp406 = new Vector2(515f, 150f);
    private Vector2 Gtp407 = new Vector2(575f, 230f);
    private Vector2 Gtp408 = new Vector2(575f, 210f);
    private Vector2 Gtp409 = new Vector2(575f, 190f);
    private Vector2 Gtp410 = new Vector2(575f, 170f);
    private Vector2 Gtp411 = new Vector2(575f, 150f);

    /// <summary>
    /// These four share x 545, with y at 100 and then 75, 55 and 35.
    /// </summary>
    private Vector2 Gtp501 = new Vector2(545f, 100f);
    private Vector2 Gtp502 = new Vector2(545f, 75f);
    private Vector2 Gtp503 = new Vector2(545f, 55f);
    private Vector2 Gtp504 = new Vector2(545f, 35f);

    /// <summary>
    /// After 545 and 520, y falls by 19.5 per row. Two gaps of 23 break the run: one from 325 to
    /// 302 before Gtp613, and one from 165.5 to 142.5 before Gtp621.
    /// </summary>
    private Vector2 Gtp601 = new Vector2(710f, 545f);
    private Vector2 Gtp602 = new Vector2(710f, 520f);
    private Vector2 Gtp603 = new Vector2(710f, 500.5f);
    private Vector2 Gtp604 = new Vector2(710f, 481f);
    private Vector2 Gtp605 = new Vector2(710f, 461.5f);
    private Vector2 Gtp606 = new Vector2(710f, 442f);
    private Vector2 Gtp607 = new Vector2(710f, 422.5f);
    private Vector2 Gtp608 = new Vector2(710f, 403f);
    private Vector2 Gtp609 = new Vector2(710f, 383.5f);
    private Vector2 Gtp610 = new Vector2(710f, 364f);
    private Vector2 Gtp611 = new Vector2(710f, 344.5f);
    private Vector2 Gtp612 = new Vector2(710f, 325f);
    private Vector2 Gtp613 = new Vector2(710f, 302f);
    private Vector2 Gtp614 = new Vector2(710f, 282.5f);
    private Vector2 Gtp615 = new Vector2(710f, 263f);
    private Vector2 Gtp616 = new Vector2(710f, 243.5f);
    private Vector2 Gtp617 = new Vector2(710f, 224f);
    private Vector2 Gtp618 = new Vector2(710f, 204.5f);
    private Vector2 Gtp619 = new Vector2(710f, 185f);
    private Vector2 Gtp620 = new Vector2(710f, 165.5f);
    private Vector2 Gtp621 = new Vector2(710f, 142.5f);
    private Vector2 Gtp622 = new Vector2(710f, 123f);
    private Vector2 Gtp623 = new Vector2(710f, 103.5f);
    private Vector2 Gtp624 = new Vector2(710f, 84f);
    private Vector2 Gtp625 = new Vector2(710f, 64.5f);
    private Vector2 Gtp626 = new Vector2(710f, 45f);
    private Vector2 Gtp627 = new Vector2(710f, 25.5f);

    /// <summary>
    /// The y values step by 25 from 540 to 465. A 50 gap follows before Gtp705 at 415, then 390.
    /// </summary>
    private Vector2 Gtp701 = new Vector2(520f, 540f);
    private Vector2 Gtp702 = new Vector2(520f, 515f);
    private Vector2 Gtp703 = new Vector2(520f, 490f);
    private Vector2 Gtp704 = new Vector2(520f, 465f);
    private Vector2 Gtp705 = new Vector2(520f, 415f);
    private Vector2 Gtp706 = new Vector2(520f, 390f);
}
