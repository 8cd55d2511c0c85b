/*
 * Drives a status/menu screen built from scene GameObjects looked up by name: each call moves
 * panels and cursors, changes their render layers, hides or fills GUIText labels, and recolours
 * labels and frames from the game's data tables. The methods take a small integer or
 * comma-separated option that picks one fixed layout, so the screen's state lives entirely in the
 * scene objects and the shared static tables (CDB, UDB, KDB), not in this component. Layout swaps
 * are paired: a block in ObjSet2 or ObjSetAssist brings a panel forward (negative z, often layer 9
 * or 10), and a matching ObjVisible case sends it back to z 100 and parks its labels at pixel
 * offset (-99,-99). SoseiRateDisp and StrHensyu26 both work on the shared text slot
 * UDB.wkArea.wkAreaStr[0], and the Vector2 fields at the bottom hold the screen positions ObjSet2
 * applies to its labels.
 */
using System;
using UnityEngine;

/// <summary>
/// MonoBehaviour with no per-instance state beyond the fixed Vector2 label positions; every other
/// read or write goes through GameObject.Find or the static tables, so an object renamed in the
/// scene makes the matching Find return null here.
/// </summary>
public class CStatus2 : MonoBehaviour
{
    /// <summary>
    /// Positions label groups for option 31, 32 or 33, using CPositionSet.GUItextPositionSetTantai
    /// with this component's Vector2 fields; any other value does nothing, and the three blocks
    /// test disjoint values so at most one runs per call.
    /// </summary>
    private void ObjSet2(short OptSW)
    {
        // Option 31 places the seven labels Gui11B to Gui17B in the right-hand column (x 630), one
        // row per label from y 548 down to 63.
        if (OptSW == 31)
        {
            UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("Gui11B");
            UnityEngine.GameObject gameObject2 = UnityEngine.GameObject.Find("Gui12B");
            UnityEngine.GameObject gameObject3 = UnityEngine.GameObject.Find("Gui13B");
            UnityEngine.GameObject gameObject4 = UnityEngine.GameObject.Find("Gui14B");
            UnityEngine.GameObject gameObject5 = UnityEngine.GameObject.Find("Gui15B");
            UnityEngine.GameObject gameObject6 = UnityEngine.GameObject.Find("Gui16B");
            UnityEngine.GameObject gameObject7 = UnityEngine.GameObject.Find("Gui17B");
            CPositionSet.GUItextPositionSetTantai(gameObject, this.Gtp11Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject2, this.Gtp12Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject3, this.Gtp13Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject4, this.Gtp14Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject5, this.Gtp15Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject6, this.Gtp16Pr3);
            CPositionSet.GUItextPositionSetTantai(gameObject7, this.Gtp17Pr3);
        }
        // Option 32 places the same seven labels Gui11B to Gui17B in the left-hand column (x 330),
        // with the same row heights as option 31.
        if (OptSW == 32)
        {
            UnityEngine.GameObject gameObject8 = UnityEngine.GameObject.Find("Gui11B");
            UnityEngine.GameObject gameObject9 = UnityEngine.GameObject.Find("Gui12B");
            UnityEngine.GameObject gameObject10 = UnityEngine.GameObject.Find("Gui13B");
            UnityEngine.GameObject gameObject11 = UnityEngine.GameObject.Find("Gui14B");
            UnityEngine.GameObject gameObject12 = UnityEngine.GameObject.Find("Gui15B");
            UnityEngine.GameObject gameObject13 = UnityEngine.GameObject.Find("Gui16B");
            UnityEngine.GameObject gameObject14 = UnityEngine.GameObject.Find("Gui17B");
            CPositionSet.GUItextPositionSetTantai(gameObject8, this.Gtp11Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject9, this.Gtp12Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject10, this.Gtp13Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject11, this.Gtp14Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject12, this.Gtp15Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject13, this.Gtp16Pl3);
            CPositionSet.GUItextPositionSetTantai(gameObject14, this.Gtp17Pl3);
        }
        // Option 33 brings the warp panel forward: the cube, frame and Cursor110 move to z around
        // -210 and onto layer 10, which ObjVisible option 26 later reverses by moving them back to
        // z 100 on layer 0.
        if (OptSW == 33)
        {
            UnityEngine.GameObject.Find("MgcWarpCube").transform.position = new UnityEngine.Vector3(0f, 40f, -211f);
            UnityEngine.GameObject.Find("MgcWarpWk").transform.position = new UnityEngine.Vector3(0f, 0f, -210f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-135f, 120f, -220f);
            UnityEngine.GameObject.Find("MgcWarpCube").layer = 10;
            UnityEngine.GameObject.Find("MgcWarpWk").layer = 10;
            UnityEngine.GameObject.Find("Cursor110").layer = 10;
            // Eight GWp labels fill a two-column grid and the three GWpT labels sit in the middle
            // column at x 480, on the same three rows as the first six GWp labels.
            UnityEngine.GameObject gameObject15 = UnityEngine.GameObject.Find("GWp01B");
            UnityEngine.GameObject gameObject16 = UnityEngine.GameObject.Find("GWp02B");
            UnityEngine.GameObject gameObject17 = UnityEngine.GameObject.Find("GWp03B");
            UnityEngine.GameObject gameObject18 = UnityEngine.GameObject.Find("GWp04B");
            UnityEngine.GameObject gameObject19 = UnityEngine.GameObject.Find("GWp05B");
            UnityEngine.GameObject gameObject20 = UnityEngine.GameObject.Find("GWp06B");
            UnityEngine.GameObject gameObject21 = UnityEngine.GameObject.Find("GWp07B");
            UnityEngine.GameObject gameObject22 = UnityEngine.GameObject.Find("GWp08B");
            UnityEngine.GameObject gameObject23 = UnityEngine.GameObject.Find("GWpT1B");
            UnityEngine.GameObject gameObject24 = UnityEngine.GameObject.Find("GWpT2B");
            UnityEngine.GameObject gameObject25 = UnityEngine.GameObject.Find("GWpT3B");
            CPositionSet.GUItextPositionSetTantai(gameObject15, this.GWarp1);
            CPositionSet.GUItextPositionSetTantai(gameObject16, this.GWarp2);
            CPositionSet.GUItextPositionSetTantai(gameObject17, this.GWarp3);
            CPositionSet.GUItextPositionSetTantai(gameObject18, this.GWarp4);
            CPositionSet.GUItextPositionSetTantai(gameObject19, this.GWarp5);
            CPositionSet.GUItextPositionSetTantai(gameObject20, this.GWarp6);
            CPositionSet.GUItextPositionSetTantai(gameObject21, this.GWarp7);
            CPositionSet.GUItextPositionSetTantai(gameObject22, this.GWarp8);
            CPositionSet.GUItextPositionSetTantai(gameObject23, this.GWarT1);
            CPositionSet.GUItextPositionSetTantai(gameObject24, this.GWarT2);
            CPositionSet.GUItextPositionSetTantai(gameObject25, this.GWarT3);
            // Resets the three distance labels to the same default text WarpTextSet uses for a
            // zero move, so a freshly opened warp panel shows no movement until WarpTextSet fills
            // in real values.
            UnityEngine.GameObject.Find("GWpT1B").GetComponent<UnityEngine.GUIText>().text = "移動なし";
            UnityEngine.GameObject.Find("GWpT2B").GetComponent<UnityEngine.GUIText>().text = "移動なし";
            UnityEngine.GameObject.Find("GWpT3B").GetComponent<UnityEngine.GUIText>().text = "移動なし";
        }
    }

    /// <summary>
    /// Applies one fixed arrangement of panels, cursors, the Arrow marker and title text for the
    /// given option; the option values and ranges tested here never overlap, so a call runs at most
    /// one block and an unknown value changes nothing.
    /// </summary>
    private void ObjSetAssist(short OptSW)
    {
        // Options 11 and 21 show the item panel: the StaTop pieces go back to z 100 while StaItm
        // pieces come forward to z about -100, Cursor290 lands on the first item slot at
        // (-145,130), and Arrow moves to layer 9.
        if (OptSW == 11 || OptSW == 21)
        {
            UnityEngine.GameObject.Find("Arrow").layer = 9;
            UnityEngine.GameObject.Find("StaTopTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaItmTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, -101f);
            UnityEngine.GameObject.Find("StaTopWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, 100f);
            UnityEngine.GameObject.Find("StaItmWk").transform.position = new UnityEngine.Vector3(0f, 0f, -100f);
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-145f, 130f, -110f);
        }
        // Options 12 and 22 do the same swap for the magic panel: the title label gets its magic
        // caption, StaTop goes back to z 100 and the StaMgc pieces come forward; option 106 below
        // is its reverse.
        if (OptSW == 12 || OptSW == 22)
        {
            UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "魔法";
            UnityEngine.GameObject.Find("StaTopTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaTopWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, -101f);
            UnityEngine.GameObject.Find("StaMgcWk").transform.position = new UnityEngine.Vector3(0f, 0f, -100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, 100f);
        }
        // Options 31 to 35 dock the item sub-menu on the right (x 130 to 150) and point Arrow at
        // one of five rows; the rotation and colour are set before the per-row position, so every
        // row in this range gets the same facing and colour.
        if (OptSW >= 31 && OptSW <= 35)
        {
            UnityEngine.GameObject.Find("StaItmSelWk").transform.position = new UnityEngine.Vector3(130f, -50f, -120f);
            UnityEngine.GameObject.Find("StaItmWatWk").transform.position = new UnityEngine.Vector3(150f, -15f, 100f);
            UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(150f, 225f, 100f);
            // A 270 degree turn around z points the arrow one way; the 36 to 40 branch uses a 90
            // degree turn with a small y tilt for the mirrored left-side layout.
            UnityEngine.GameObject.Find("Arrow").transform.localRotation = UnityEngine.Quaternion.Euler(0f, 0f, 270f);
            UnityEngine.GameObject.Find("Arrow").GetComponent<UnityEngine.Renderer>().material.color = (UnityEngine.Color)KDB.Iro[0];
            // Row heights step by 80 from 130 down to -190, the same five rows SoubiCursorNew
            // uses; for example option 33 puts Arrow at (5,-30,-150).
            if (OptSW == 31)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(5f, 130f, -150f);
            }
            if (OptSW == 32)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(5f, 50f, -150f);
            }
            if (OptSW == 33)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(5f, -30f, -150f);
            }
            if (OptSW == 34)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(5f, -110f, -150f);
            }
            if (OptSW == 35)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(5f, -190f, -150f);
            }
        }
        // Options 36 to 40 mirror the 31 to 35 layout onto the left (negative x) and place Arrow
        // on the same five rows at x -5, e.g. option 40 gives (-5,-190,-150).
        if (OptSW >= 36 && OptSW <= 40)
        {
            UnityEngine.GameObject.Find("StaItmSelWk").transform.position = new UnityEngine.Vector3(-130f, -50f, -120f);
            UnityEngine.GameObject.Find("StaItmWatWk").transform.position = new UnityEngine.Vector3(-150f, -15f, 100f);
            UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(-150f, 225f, 100f);
            UnityEngine.GameObject.Find("Arrow").transform.localRotation = UnityEngine.Quaternion.Euler(0f, 8f, 90f);
            UnityEngine.GameObject.Find("Arrow").GetComponent<UnityEngine.Renderer>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (OptSW == 36)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-5f, 130f, -150f);
            }
            if (OptSW == 37)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-5f, 50f, -150f);
            }
            if (OptSW == 38)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-5f, -30f, -150f);
            }
            if (OptSW == 39)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-5f, -110f, -150f);
            }
            if (OptSW == 40)
            {
                UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-5f, -190f, -150f);
            }
        }
        // Option 42 reverses options 11 and 21: StaTop comes forward, StaItm goes back to z 100,
        // two item labels are parked at (-99,-99), and Cursor110 comes forward to z -110 while
        // Cursor290 drops to the bottom row at z 100.
        if (OptSW == 42)
        {
            UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "ステータス表示";
            UnityEngine.GameObject.Find("GuiItem11").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem12").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("StaTopTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, -101f);
            UnityEngine.GameObject.Find("StaItmTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaTopWk").transform.position = new UnityEngine.Vector3(0f, 0f, -100f);
            UnityEngine.GameObject.Find("StaItmWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(0f, -270f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, -110f);
        }
        // Option 55 opens the name-entry view: NameWaku, NameCube, the four Mnmc labels and
        // Cursor110 go to layer 9, the item selector and Arrow drop to layer 0, and Mnmc01 gets a
        // two-line prompt joined by a newline character. ObjVisible options 18 and 23 undo this
        // layout.
        if (OptSW == 55)
        {
            UnityEngine.GameObject.Find("StaItmSelWk").layer = 0;
            UnityEngine.GameObject.Find("Arrow").layer = 0;
            UnityEngine.GameObject.Find("NameWaku").layer = 9;
            UnityEngine.GameObject.Find("NameCube").layer = 9;
            UnityEngine.GameObject.Find("Mnmc01").layer = 9;
            UnityEngine.GameObject.Find("Mnmc02").layer = 9;
            UnityEngine.GameObject.Find("Mnmc03").layer = 9;
            UnityEngine.GameObject.Find("Mnmc04").layer = 9;
            UnityEngine.GameObject.Find("Cursor29w").layer = 0;
            UnityEngine.GameObject.Find("Cursor110").layer = 9;
            UnityEngine.GameObject.Find("StaItmSelWk").transform.position = new UnityEngine.Vector3(150f, -70f, 100f);
            UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("NameCube").transform.position = new UnityEngine.Vector3(0f, 75f, -120f);
            UnityEngine.GameObject.Find("NameWaku").transform.position = new UnityEngine.Vector3(0f, 60f, -110f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-110f, -20f, 100f);
            UnityEngine.GameObject.Find("Mnmc01").GetComponent<UnityEngine.GUIText>().text = "アイテムの名称を入力してください" + '\n' + "　（最大１０文字まで入ります）　";
        }
        // Option 106 reverses options 12 and 22: StaTop comes forward, the StaMgc pieces go back
        // to z 100, Cursor340 is placed on the first magic row, and the extra StaMgcTtlWk230 title
        // is moved to z 100 and set to layer 0.
        if (OptSW == 106)
        {
            UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "ステータス表示";
            UnityEngine.GameObject.Find("StaTopTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, -101f);
            UnityEngine.GameObject.Find("StaTopWk").transform.position = new UnityEngine.Vector3(0f, 0f, -100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaMgcWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, -110f);
            UnityEngine.GameObject.Find("Cursor340").transform.position = new UnityEngine.Vector3(-130f, 130f, 100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk230").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk230").layer = 0;
        }
        // Options 996 and 997 close the error dialog by turning off ErrCamera, moving its cube,
        // cursor and toggles up to y 2000, and parking its four text labels at pixel offset
        // (-99,-99).
        if (OptSW == 996 || OptSW == 997)
        {
            UnityEngine.GameObject.Find("ErrCamera").GetComponent<UnityEngine.Camera>().enabled = false;
            UnityEngine.GameObject.Find("ErrCube1").transform.position = new UnityEngine.Vector3(0f, 2000f, 120f);
            UnityEngine.GameObject.Find("ErrCursor").transform.position = new UnityEngine.Vector3(0f, 2000f, 110f);
            UnityEngine.GameObject.Find("Errtgl0").transform.position = new UnityEngine.Vector3(0f, 2000f, 100f);
            UnityEngine.GameObject.Find("Errtgl1").transform.position = new UnityEngine.Vector3(0f, 2000f, 100f);
            UnityEngine.GameObject.Find("ErrText").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("ErrTextY").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("ErrTextN").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("ErrTextT").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
    }

    /// <summary>
    /// Takes one screen element group out of view for the given option, mostly by parking GUIText
    /// labels at pixel offset (-99,-99) and by moving objects back to z 100 or onto layer 0; each
    /// option matches at most one block and unknown values do nothing.
    /// </summary>
    private void ObjVisible(short OptSW)
    {
        // Options 1 to 8 each park one fixed group of labels, for example option 3 parks Gui01B to
        // Gui06B and option 7 parks Gui11B to Gui19B; the labels keep their text, so a later
        // layout call can show them again without refilling them.
        if (OptSW == 1)
        {
            UnityEngine.GameObject.Find("Gui02SzkMei").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui03Exp").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui04Gold").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui07Status").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui08Combo").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui09HitRate").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui10Damage").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui11AvoidRate").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui12ArmorValue").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui27Tobatu").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 2)
        {
            UnityEngine.GameObject.Find("Gui01Pow").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui02Dex").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui03Qui").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui04Dur").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui05Vit").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui06Int").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui07Map").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui08Fai").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui09Spp").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui10Men").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui11Luc").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 3)
        {
            UnityEngine.GameObject.Find("Gui01B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui02B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui03B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui04B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui05B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui06B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 4)
        {
            UnityEngine.GameObject.Find("GuiItem01").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem02").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem03").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem04").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem05").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem06").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem07").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem08").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem09").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem10").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem11").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiItem12").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 5)
        {
            UnityEngine.GameObject.Find("Gui13MapSyut").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui14MapHatu").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui15MapTeik").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui16FaiSyut").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui17FaiHatu").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui18FaiTeik").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui19SppSyut").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui20SppHatu").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui21SppTeik").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui22MenSyut").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui23MenHatu").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui24MenTeik").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui25SkillSyut").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 6)
        {
            UnityEngine.GameObject.Find("Gui01Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui02Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui03Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui04Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui05Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui06Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui07Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui08Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui09Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui10Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui11Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui12Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui13Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui14Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui15Resist").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui16Status").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui17StAvoid").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        // Besides parking Gui11B to Gui19B, option 7 returns the StaItmWatWk frame and Cursor270
        // to layer 0 and to the left-side spot also used by ObjSetAssist options 36 to 40.
        if (OptSW == 7)
        {
            UnityEngine.GameObject.Find("StaItmWatWk").layer = 0;
            UnityEngine.GameObject.Find("Cursor270").layer = 0;
            UnityEngine.GameObject.Find("StaItmWatWk").transform.position = new UnityEngine.Vector3(-150f, -15f, 100f);
            UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(-150f, 225f, 100f);
            UnityEngine.GameObject.Find("Gui11B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui12B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui13B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui14B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui15B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui16B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui17B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui18B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui19B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        if (OptSW == 8)
        {
            UnityEngine.GameObject.Find("GuiSb0").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb1").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb2").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb3").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb4").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb5").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb6").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb11").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb12").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb13").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb21").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb22").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb23").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb31").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb32").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb33").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb41").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb42").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb43").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb51").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb52").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb53").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb61").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb62").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb63").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb71").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb72").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiSb73").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        // Option 17 turns off the two sub cameras, resets the item cursors and selector to their
        // default spots, sends StaItmSobWK up to y 4000, and calls CPositionSet.KeyImageDepth with
        // 0.
        if (OptSW == 17)
        {
            UnityEngine.GameObject.Find("CameraSub").GetComponent<UnityEngine.Camera>().enabled = false;
            UnityEngine.GameObject.Find("CameraSub1").GetComponent<UnityEngine.Camera>().enabled = false;
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-145f, 130f, -110f);
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, 130f, 100f);
            UnityEngine.GameObject.Find("StaItmSelWk").transform.position = new UnityEngine.Vector3(-150f, -70f, 100f);
            UnityEngine.GameObject.Find("StaItmSobWK").transform.position = new UnityEngine.Vector3(0f, 4000f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, 100f);
            UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(0f, -245f, -150f);
            UnityEngine.GameObject.Find("StaItmSelWk").layer = 0;
            UnityEngine.GameObject.Find("Cursor110").layer = 0;
            UnityEngine.GameObject.Find("Arrow").layer = 9;
            CPositionSet.KeyImageDepth(0);
        }
        // Options 18 and 23 undo ObjSetAssist option 55: the name frame and cube go back to layer
        // 0 at z 100, Cursor110 returns to layer 0, and the four Mnmc labels are parked.
        if (OptSW == 18 || OptSW == 23)
        {
            UnityEngine.GameObject.Find("NameWaku").layer = 0;
            UnityEngine.GameObject.Find("NameCube").layer = 0;
            UnityEngine.GameObject.Find("Cursor110").layer = 0;
            UnityEngine.GameObject.Find("NameCube").transform.position = new UnityEngine.Vector3(0f, 140f, 100f);
            UnityEngine.GameObject.Find("NameWaku").transform.position = new UnityEngine.Vector3(0f, 140f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-90f, 60f, 100f);
            UnityEngine.GameObject.Find("Mnmc01").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Mnmc02").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Mnmc03").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Mnmc04").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        // Option 22 closes the magic-use sub-panel and moves the row cursor from the working
        // Cursor29w back to Cursor290 at z -110, keeping the same x and y.
        if (OptSW == 22)
        {
            // The Cursor29w position is read before anything is moved; lines below then put
            // Cursor290 at that spot in front and Cursor29w at the same spot behind at z 100.
            UnityEngine.Vector3 position = UnityEngine.GameObject.Find("Cursor29w").transform.position;
            UnityEngine.GameObject.Find("Cursor210").layer = 0;
            UnityEngine.GameObject.Find("SelectLine").layer = 0;
            UnityEngine.GameObject.Find("StaMgcUseWk").layer = 0;
            UnityEngine.GameObject.Find("Cursor29w").layer = 0;
            UnityEngine.GameObject.Find("Arrow").layer = 0;
            UnityEngine.GameObject.Find("StaMgcUseWk").transform.position = new UnityEngine.Vector3(140f, 3f, 100f);
            UnityEngine.GameObject.Find("SelectLine").transform.position = new UnityEngine.Vector3(140f, -140f, 100f);
            UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(140f, 155f, 100f);
            UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-3f, 150f, 100f);
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(position.x, position.y, -110f);
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(position.x, position.y, 100f);
            UnityEngine.GameObject.Find("GuiMu1").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu2").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu3").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu4").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu5").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        // Option 24 returns from the magic list to the top-level magic menu: it restores the
        // title, brings the StaMgc panel forward and pushes Cursor340 to z -110 at its current x
        // and y.
        if (OptSW == 24)
        {
            UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "魔法";
            // Read before Cursor340 is moved, so only its z changes further down; the later move
            // keeps x and y exactly as they were.
            UnityEngine.Vector3 position2 = UnityEngine.GameObject.Find("Cursor340").transform.position;
            UnityEngine.GameObject.Find("StaTopTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, 100f);
            UnityEngine.GameObject.Find("StaTopWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk").transform.position = new UnityEngine.Vector3(0f, 295f, -101f);
            UnityEngine.GameObject.Find("StaMgcWk").transform.position = new UnityEngine.Vector3(0f, 0f, -100f);
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(-145f, 130f, 100f);
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, 130f, 100f);
            UnityEngine.GameObject.Find("Cursor340").transform.position = new UnityEngine.Vector3(position2.x, position2.y, -110f);
            UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190f, -267f, 100f);
            UnityEngine.GameObject.Find("StaMgcTtlWk").layer = 0;
            UnityEngine.GameObject.Find("Gui00Title").layer = 8;
            UnityEngine.GameObject.Find("Cursor290").layer = 0;
            UnityEngine.GameObject.Find("Cursor190").layer = 0;
            UnityEngine.GameObject.Find("Cursor29w").layer = 9;
        }
        // Option 25 closes the party/help sub-panel: the help camera goes off, frames and cursors
        // drop to layer 0 at z 100, the party labels Gui11B to Gui17B go to layer 9 and are parked
        // with the GuiMu labels.
        if (OptSW == 25)
        {
            UnityEngine.Vector3 position3 = UnityEngine.GameObject.Find("Cursor29w").transform.position;
            UnityEngine.GameObject.Find("HelpCamera").GetComponent<UnityEngine.Camera>().enabled = false;
            UnityEngine.GameObject.Find("StaItmWatWk").layer = 0;
            UnityEngine.GameObject.Find("StaMgcUseWk").layer = 0;
            UnityEngine.GameObject.Find("SelectLine").layer = 0;
            UnityEngine.GameObject.Find("Cursor270").layer = 0;
            UnityEngine.GameObject.Find("Cursor210").layer = 0;
            UnityEngine.GameObject.Find("Cursor29w").layer = 0;
            UnityEngine.GameObject.Find("Arrow").layer = 0;
            UnityEngine.GameObject.Find("Gui11B").layer = 9;
            UnityEngine.GameObject.Find("Gui12B").layer = 9;
            UnityEngine.GameObject.Find("Gui13B").layer = 9;
            UnityEngine.GameObject.Find("Gui14B").layer = 9;
            UnityEngine.GameObject.Find("Gui15B").layer = 9;
            UnityEngine.GameObject.Find("Gui16B").layer = 9;
            UnityEngine.GameObject.Find("Gui17B").layer = 9;
            UnityEngine.GameObject.Find("StaItmWatWk").transform.position = new UnityEngine.Vector3(-160f, -15f, 100f);
            UnityEngine.GameObject.Find("StaMgcUseWk").transform.position = new UnityEngine.Vector3(-150f, 3f, 100f);
            UnityEngine.GameObject.Find("SelectLine").transform.position = new UnityEngine.Vector3(140f, -140f, 100f);
            UnityEngine.GameObject.Find("Cursor270").transform.position = new UnityEngine.Vector3(-150f, 130f, 100f);
            UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(-150f, 155f, 100f);
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, 130f, 100f);
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(position3.x, position3.y, -110f);
            UnityEngine.GameObject.Find("Arrow").transform.position = new UnityEngine.Vector3(-3f, 150f, 100f);
            UnityEngine.GameObject.Find("Gui11B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui12B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui13B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui14B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui15B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui16B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("Gui17B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu1").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu2").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu3").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu4").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GuiMu5").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
        }
        // Option 26 undoes ObjSet2 option 33: the warp panel pieces go back to z 100 on layer 0,
        // all eleven warp labels are parked, and Cursor190 and Cursor290 move to layers 10 and 9.
        if (OptSW == 26)
        {
            UnityEngine.GameObject.Find("MgcWarpCube").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("MgcWarpWk").transform.position = new UnityEngine.Vector3(0f, 0f, 100f);
            UnityEngine.GameObject.Find("Cursor110").transform.position = new UnityEngine.Vector3(-240f, -267f, 100f);
            UnityEngine.GameObject.Find("Cursor190").transform.position = new UnityEngine.Vector3(-190f, -267f, 100f);
            UnityEngine.GameObject.Find("MgcWarpCube").layer = 0;
            UnityEngine.GameObject.Find("MgcWarpWk").layer = 0;
            UnityEngine.GameObject.Find("Cursor110").layer = 0;
            UnityEngine.GameObject.Find("Cursor190").layer = 10;
            UnityEngine.GameObject.Find("Cursor290").layer = 9;
            UnityEngine.GameObject.Find("GWp01B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp02B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp03B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp04B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp05B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp06B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp07B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWp08B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWpT1B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWpT2B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            UnityEngine.GameObject.Find("GWpT3B").GetComponent<UnityEngine.GUIText>().pixelOffset = new UnityEngine.Vector2(-99f, -99f);
            // Both cursor positions are captured before either is written, which lets the two
            // lines below swap Cursor29w and Cursor290 without a third Find.
            UnityEngine.Vector3 position4 = UnityEngine.GameObject.Find("Cursor29w").transform.position;
            UnityEngine.Vector3 position5 = UnityEngine.GameObject.Find("Cursor290").transform.position;
            UnityEngine.GameObject.Find("Cursor29w").transform.position = position5;
            UnityEngine.GameObject.Find("Cursor290").transform.position = position4;
        }
    }

    /// <summary>
    /// Writes caption text into fixed labels for menu mode optSw 1, 2 or 3 to 7; other values leave
    /// every label as it is.
    /// </summary>
    private void ObjTextUpdAssist(short optSw)
    {
        // Mode 1 fills the five command labels Gui01B to Gui05B: the first two are fixed, and the
        // last three depend on UDB.Matagi.ID.
        if (optSw == 1)
        {
            UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("Gui01B");
            UnityEngine.GameObject gameObject2 = UnityEngine.GameObject.Find("Gui02B");
            UnityEngine.GameObject gameObject3 = UnityEngine.GameObject.Find("Gui03B");
            UnityEngine.GameObject gameObject4 = UnityEngine.GameObject.Find("Gui04B");
            UnityEngine.GameObject gameObject5 = UnityEngine.GameObject.Find("Gui05B");
            gameObject.GetComponent<UnityEngine.GUIText>().text = "道具";
            gameObject2.GetComponent<UnityEngine.GUIText>().text = "魔法";
            // Each tested ID is checked on its own, so an ID not listed here (for example 6 to 18
            // or 30 to 52) leaves Gui03B to Gui05B with whatever text they had before.
            if (UDB.Matagi.ID == 1)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "登録";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = "戻る";
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "破棄";
            }
            if (UDB.Matagi.ID == 2)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "集金";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = "分配";
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 3)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 4)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "削除";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 5)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "転職";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 19)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "決定";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 22)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 24)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 26)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "集金";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = "分配";
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 28)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "集金";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = "分配";
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            if (UDB.Matagi.ID == 29)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject4.GetComponent<UnityEngine.GUIText>().text = string.Empty;
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
            // Any ID of 53 or above gets the same three captions as IDs 2, 26 and 28.
            if (UDB.Matagi.ID >= 53)
            {
                gameObject3.GetComponent<UnityEngine.GUIText>().text = "集金";
                gameObject4.GetComponent<UnityEngine.GUIText>().text = "分配";
                gameObject5.GetComponent<UnityEngine.GUIText>().text = "戻る";
            }
        }
        // Mode 2 writes the nine item-command captions into Gui11B to Gui19B, the same labels
        // ObjSet2 positions and ObjVisible option 7 parks.
        if (optSw == 2)
        {
            UnityEngine.GameObject.Find("Gui11B").GetComponent<UnityEngine.GUIText>().text = "＊何を？＊";
            UnityEngine.GameObject.Find("Gui12B").GetComponent<UnityEngine.GUIText>().text = "装備";
            UnityEngine.GameObject.Find("Gui13B").GetComponent<UnityEngine.GUIText>().text = "渡す";
            UnityEngine.GameObject.Find("Gui14B").GetComponent<UnityEngine.GUIText>().text = "使う";
            UnityEngine.GameObject.Find("Gui15B").GetComponent<UnityEngine.GUIText>().text = "ＳＰ";
            UnityEngine.GameObject.Find("Gui16B").GetComponent<UnityEngine.GUIText>().text = "識別";
            UnityEngine.GameObject.Find("Gui17B").GetComponent<UnityEngine.GUIText>().text = "詳細";
            UnityEngine.GameObject.Find("Gui18B").GetComponent<UnityEngine.GUIText>().text = "捨てる";
            UnityEngine.GameObject.Find("Gui19B").GetComponent<UnityEngine.GUIText>().text = "戻る";
        }
        // Modes 3 to 7 set a title for a party-member picker; modes 6 and 7 get the same title.
        // The shared lines below then reset all six member slots to a placeholder, so member names
        // are filled in by later calls.
        if (optSw >= 3 && optSw <= 7)
        {
            if (optSw == 3)
            {
                UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "渡す";
            }
            if (optSw == 4)
            {
                UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "識別する";
            }
            if (optSw == 5)
            {
                UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "貰う";
            }
            if (optSw == 6)
            {
                UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "魔法発動";
            }
            if (optSw == 7)
            {
                UnityEngine.GameObject.Find("Gui00Title").GetComponent<UnityEngine.GUIText>().text = "魔法発動";
            }
            // Gui17B becomes the step-back entry and Gui18B and Gui19B are emptied, so this picker
            // shows seven entries: six member slots and one back entry.
            UnityEngine.GameObject.Find("Gui11B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui12B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui13B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui14B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui15B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui16B").GetComponent<UnityEngine.GUIText>().text = "──　不在　──";
            UnityEngine.GameObject.Find("Gui17B").GetComponent<UnityEngine.GUIText>().text = "ひとつ戻る";
            UnityEngine.GameObject.Find("Gui18B").GetComponent<UnityEngine.GUIText>().text = string.Empty;
            UnityEngine.GameObject.Find("Gui19B").GetComponent<UnityEngine.GUIText>().text = string.Empty;
        }
    }

    /// <summary>
    /// Moves the magic cursor Cursor290 off empty slots in a two-column grid of ten slots (labels
    /// I003b to I012b, left column x -150, right column x 140, rows y 152, 72, -8, -88 and -168).
    /// Option 1 steps toward lower-numbered slots and option 2 toward higher ones; if the chain
    /// runs off the grid the cursor drops to the bottom spot (190,-267).
    /// </summary>
    private void MagicCursorPos(short OptSW)
    {
        // The comparisons below match the exact literal coordinates this method and the layout
        // methods write, so a cursor placed anywhere else matches no test and is left where it is.
        UnityEngine.Vector3 position = UnityEngine.GameObject.Find("Cursor290").transform.position;
        // y -267 is the bottom spot, so a cursor already there is left untouched.
        if (position.y == -267f)
        {
            return;
        }
        // The tests run in order and each can move position into the slot that the next test
        // checks, so one call skips a whole run of empty slots. Example: at (140,-8) with I008b
        // and I007b both empty, the cursor goes to (-150,-8), then to (140,72), and stops there if
        // I006b has text.
        if (OptSW == 1)
        {
            if (position.y == -168f && position.x == 140f && UnityEngine.GameObject.Find("I012b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -168f, -110f);
            }
            if (position.y == -168f && position.x == -150f && UnityEngine.GameObject.Find("I011b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, -88f, -110f);
            }
            if (position.y == -88f && position.x == 140f && UnityEngine.GameObject.Find("I010b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -88f, -110f);
            }
            if (position.y == -88f && position.x == -150f && UnityEngine.GameObject.Find("I009b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, -8f, -110f);
            }
            if (position.y == -8f && position.x == 140f && UnityEngine.GameObject.Find("I008b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -8f, -110f);
            }
            if (position.y == -8f && position.x == -150f && UnityEngine.GameObject.Find("I007b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, 72f, -110f);
            }
            if (position.y == 72f && position.x == 140f && UnityEngine.GameObject.Find("I006b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, 72f, -110f);
            }
            if (position.y == 72f && position.x == -150f && UnityEngine.GameObject.Find("I005b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, 152f, -110f);
            }
            if (position.y == 152f && position.x == 140f && UnityEngine.GameObject.Find("I004b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, 152f, -110f);
            }
            if (position.y == 152f && position.x == -150f && UnityEngine.GameObject.Find("I003b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(190f, -267f, -110f);
            }
        }
        // Same chain walked the other way. Example: at (-150,152) with I003b empty and I004b
        // filled, the cursor moves to (140,152) and stops; with both empty it goes on to
        // (-150,72).
        if (OptSW == 2)
        {
            if (position.y == 152f && position.x == -150f && UnityEngine.GameObject.Find("I003b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, 152f, -110f);
            }
            if (position.y == 152f && position.x == 140f && UnityEngine.GameObject.Find("I004b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, 72f, -110f);
            }
            if (position.y == 72f && position.x == -150f && UnityEngine.GameObject.Find("I005b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, 72f, -110f);
            }
            if (position.y == 72f && position.x == 140f && UnityEngine.GameObject.Find("I006b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -8f, -110f);
            }
            if (position.y == -8f && position.x == -150f && UnityEngine.GameObject.Find("I007b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, -8f, -110f);
            }
            if (position.y == -8f && position.x == 140f && UnityEngine.GameObject.Find("I008b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -88f, -110f);
            }
            if (position.y == -88f && position.x == -150f && UnityEngine.GameObject.Find("I009b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, -88f, -110f);
            }
            if (position.y == -88f && position.x == 140f && UnityEngine.GameObject.Find("I010b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(-150f, -168f, -110f);
            }
            if (position.y == -168f && position.x == -150f && UnityEngine.GameObject.Find("I011b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(140f, -168f, -110f);
            }
            if (position.y == -168f && position.x == 140f && UnityEngine.GameObject.Find("I012b").GetComponent<UnityEngine.GUIText>().text == string.Empty)
            {
                position = new UnityEngine.Vector3(190f, -267f, -110f);
            }
        }
        // Any grid row (y -168 or higher) is written back to Cursor290; the bottom spot at y -267
        // is handled by the next block instead.
        if (position.y >= -168f)
        {
            UnityEngine.GameObject.Find("Cursor290").transform.position = position;
        }
        // When the chain ran off the grid, Cursor190 takes the bottom spot at z -110 and Cursor290
        // stays at the same x and y but moves back to z 100.
        if (position.y == -267f)
        {
            UnityEngine.GameObject.Find("Cursor190").transform.position = position;
            UnityEngine.GameObject.Find("Cursor290").transform.position = new UnityEngine.Vector3(190f, -267f, 100f);
        }
    }

    /// <summary>
    /// Puts the equipment cursor Cursor29w at z -110 on one of ten fixed slots: 1 to 5 are the left
    /// column (x -145) and 6 to 10 the right column (x 145), each on rows y 130, 50, -30, -110 and
    /// -190. Example: 7 gives (145,50,-110). Any other value leaves the cursor where it is.
    /// </summary>
    private void SoubiCursorNew(short sbNewPs)
    {
        if (sbNewPs == 1)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, 130f, -110f);
        }
        if (sbNewPs == 2)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, 50f, -110f);
        }
        if (sbNewPs == 3)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, -30f, -110f);
        }
        if (sbNewPs == 4)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, -110f, -110f);
        }
        if (sbNewPs == 5)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(-145f, -190f, -110f);
        }
        if (sbNewPs == 6)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(145f, 130f, -110f);
        }
        if (sbNewPs == 7)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(145f, 50f, -110f);
        }
        if (sbNewPs == 8)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(145f, -30f, -110f);
        }
        if (sbNewPs == 9)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(145f, -110f, -110f);
        }
        if (sbNewPs == 10)
        {
            UnityEngine.GameObject.Find("Cursor29w").transform.position = new UnityEngine.Vector3(145f, -190f, -110f);
        }
    }

    /// <summary>
    /// Deletes the character whose id is in UDB.Matagi.ItemShort[0] from the CDB tables 01, 02, 03,
    /// 04, 05 (the Pc variant), 07 and 08, then passes that same table list to
    /// CPositionSet.ManualSaveSort; table 06 is touched by neither step.
    /// </summary>
    private void DeletePcSect()
    {
        // The id is read once and passed to every delete call.
        short num = UDB.Matagi.ItemShort[0];
        CDBSort.CDB01Delete(num);
        CDBSort.CDB02Delete(num);
        CDBSort.CDB03Delete(num);
        CDBSort.CDB04Delete(num);
        CDBSort.CDB05PcDelete(num);
        CDBSort.CDB07Delete(num);
        CDBSort.CDB08Delete(num);
        // Runs after all the deletes, and its list "1,2,3,4,5,7,8" names the same tables deleted
        // from above, so a table added to the deletes needs adding here too.
        CPositionSet.ManualSaveSort("1,2,3,4,5,7,8");
    }

    /// <summary>
    /// Colours the six party-member labels Gui11B to Gui16B by each member's state text for the
    /// party whose id is in CDB.CDB50ETC.SW[3].
    /// </summary>
    private void ColorJtyPtMen()
    {
        // The party id is turned into a row index of the CDB05Syozoku columns, and PC01 to PC06 at
        // that row give the six member ids.
        short partyId = CDB.CDB50ETC.SW[3];
        short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
        for (short num3 = 0; num3 < 6; num3 += 1)
        {
            short num4 = 0;
            short num5 = -1;
            string[] array = new string[]
            {
                "Gui11B",
                "Gui12B",
                "Gui13B",
                "Gui14B",
                "Gui15B",
                "Gui16B"
            };
            string text = string.Empty;
            if (num3 == 0)
            {
                num4 = CDB.CDB05Syozoku.PC01[partyIndex];
            }
            if (num3 == 1)
            {
                num4 = CDB.CDB05Syozoku.PC02[partyIndex];
            }
            if (num3 == 2)
            {
                num4 = CDB.CDB05Syozoku.PC03[partyIndex];
            }
            if (num3 == 3)
            {
                num4 = CDB.CDB05Syozoku.PC04[partyIndex];
            }
            if (num3 == 4)
            {
                num4 = CDB.CDB05Syozoku.PC05[partyIndex];
            }
            if (num3 == 5)
            {
                num4 = CDB.CDB05Syozoku.PC06[partyIndex];
            }
            // A member id of 0 or one missing from CDB01PC.ID skips the slot, leaving that label's
            // colour unchanged.
            num5 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num4);
            // Only the six state strings tested below change the colour, using KDB.Iro entries 6,
            // 7, 8 and 9; the last three states all share entry 9. Any other state, including a
            // healthy one, leaves the label in whatever colour it already has.
            if (num4 > 0 && num5 > -1)
            {
                text = CKansu.PcJyotaiStr(num4);
                if (text == "猛毒")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[6];
                }
                if (text == "麻痺")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[7];
                }
                if (text == "石化")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[8];
                }
                if (text == "死亡")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[9];
                }
                if (text == "灰化")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[9];
                }
                if (text == "消失")
                {
                    UnityEngine.GameObject.Find(array[(int)num3]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[9];
                }
            }
        }
    }

    /// <summary>
    /// Colours the five command labels Gui01B to Gui05B from the flags in BtmClM1 (1 gives
    /// KDB.Iro[4], 0 gives KDB.Iro[0], any other value leaves the colour), then puts Cursor340 on
    /// the first label whose flag is 0. BtmClM1 needs at least five entries.
    /// </summary>
    private void ColorGrayMagic(short[] BtmClM1)
    {
        // z starts at 100 and serves as a "no row chosen yet" marker: the first 0 flag writes a z
        // of -110, so every later z >= 0 test fails and that first row is kept.
        UnityEngine.Vector3 vector = new UnityEngine.Vector3(-130f, 130f, 100f);
        UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find("Cursor340");
        UnityEngine.GameObject gameObject2 = UnityEngine.GameObject.Find("Gui01B");
        UnityEngine.GameObject gameObject3 = UnityEngine.GameObject.Find("Gui02B");
        UnityEngine.GameObject gameObject4 = UnityEngine.GameObject.Find("Gui03B");
        UnityEngine.GameObject gameObject5 = UnityEngine.GameObject.Find("Gui04B");
        UnityEngine.GameObject gameObject6 = UnityEngine.GameObject.Find("Gui05B");
        // Flags of 1 are handled in their own pass before the 0 flags, so the colour and cursor
        // results do not depend on each other.
        if (BtmClM1[0] == 1)
        {
            gameObject2.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
        }
        if (BtmClM1[1] == 1)
        {
            gameObject3.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
        }
        if (BtmClM1[2] == 1)
        {
            gameObject4.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
        }
        if (BtmClM1[3] == 1)
        {
            gameObject5.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
        }
        if (BtmClM1[4] == 1)
        {
            gameObject6.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
        }
        // Example: flags {1,1,0,0,1} grey Gui01B, Gui02B and Gui05B, colour Gui03B and Gui04B with
        // entry 0, and the cursor lands on the third row at (-130,-30,-110).
        if (BtmClM1[0] == 0)
        {
            gameObject2.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (vector.z >= 0f)
            {
                vector = new UnityEngine.Vector3(-130f, 130f, -110f);
            }
        }
        if (BtmClM1[1] == 0)
        {
            gameObject3.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (vector.z >= 0f)
            {
                vector = new UnityEngine.Vector3(-130f, 50f, -110f);
            }
        }
        if (BtmClM1[2] == 0)
        {
            gameObject4.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (vector.z >= 0f)
            {
                vector = new UnityEngine.Vector3(-130f, -30f, -110f);
            }
        }
        if (BtmClM1[3] == 0)
        {
            gameObject5.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (vector.z >= 0f)
            {
                vector = new UnityEngine.Vector3(-130f, -110f, -110f);
            }
        }
        if (BtmClM1[4] == 0)
        {
            gameObject6.GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[0];
            if (vector.z >= 0f)
            {
                vector = new UnityEngine.Vector3(-130f, -190f, -110f);
            }
        }
        // With no 0 flag the z stays 100 and the cursor falls to the spot below the five rows, at
        // y -270.
        if (vector.z >= 0f)
        {
            vector = new UnityEngine.Vector3(-130f, -270f, -110f);
        }
        // The cursor is written once at the end, so only the chosen row position is ever applied.
        gameObject.transform.position = vector;
    }

    /// <summary>
    /// Greys item labels GuiItem01 to GuiItem10 for owned items matching an id, depending on a
    /// mode. wOptShort[0] is compared with CDB02SyojiItem.ID and wOptShort[1] selects the rule (81
    /// or 189, or 101).
    /// </summary>
    private void ColorGrayMgcForItem(short[] wOptShort)
    {
        short num = wOptShort[1];
        short num2 = wOptShort[0];
        short num3 = (short)CDB.CDB02SyojiItem.ID.Length;
        string[] array = new string[]
        {
            "GuiItem01",
            "GuiItem02",
            "GuiItem03",
            "GuiItem04",
            "GuiItem05",
            "GuiItem06",
            "GuiItem07",
            "GuiItem08",
            "GuiItem09",
            "GuiItem10"
        };
        // Walks every row of the owned-item table; rows with an ID of 0 or below are skipped.
        for (short num4 = 0; num4 < num3; num4 += 1)
        {
            if (CDB.CDB02SyojiItem.ID[(int)num4] > 0)
            {
                // Modes 81 and 189 grey a matching row only when its Siki field is 1. Pos is
                // 1-based, so Pos 3 maps to the label GuiItem03.
                if (CDB.CDB02SyojiItem.ID[(int)num4] == num2 && CDB.CDB02SyojiItem.Siki[(int)num4] == 1 && (num == 81 || num == 189))
                {
                    short num5 = (short)(CDB.CDB02SyojiItem.Pos[(int)num4] - 1);
                    UnityEngine.GameObject.Find(array[(int)num5]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
                }
                // Mode 101 greys a matching row when Soubi is 0, and when Soubi is 1 only if the
                // item's Jubaku value is 0.
                if (CDB.CDB02SyojiItem.ID[(int)num4] == num2 && num == 101)
                {
                    short num6 = (short)(CDB.CDB02SyojiItem.Pos[(int)num4] - 1);
                    short itemNo = CDB.CDB02SyojiItem.ItemID[(int)num4];
                    short num7 = 0;
                    short jubaku = 0;
                    if (CDB.CDB02SyojiItem.Soubi[(int)num4] == 0)
                    {
                        UnityEngine.GameObject.Find(array[(int)num6]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
                    }
                    // ItemID 2000 to 2999 is looked up in UDB06Buki and 3000 to 3999 in
                    // UDB07Bougu. An ItemID outside both ranges keeps jubaku at 0, so such a row
                    // is greyed too.
                    if (CDB.CDB02SyojiItem.Soubi[(int)num4] == 1)
                    {
                        if (itemNo >= 2000 && itemNo <= 2999)
                        {
                            num7 = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)itemNo);
                        }
                        if (itemNo >= 3000 && itemNo <= 3999)
                        {
                            num7 = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)itemNo);
                        }
                        if (itemNo >= 2000 && itemNo <= 2999)
                        {
                            jubaku = (short)UDB.UDB06Buki.Jubaku[(int)num7];
                        }
                        if (itemNo >= 3000 && itemNo <= 3999)
                        {
                            jubaku = (short)UDB.UDB07Bougu.Jubaku[(int)num7];
                        }
                        // Example: an equipped row whose ItemID is 2105 with a Buki Jubaku of 0 is
                        // greyed, while a non-zero Jubaku leaves the label colour alone.
                        if (jubaku == 0)
                        {
                            UnityEngine.GameObject.Find(array[(int)num6]).GetComponent<UnityEngine.GUIText>().material.color = (UnityEngine.Color)KDB.Iro[4];
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Recolours every object tagged "Frame" from the highest-numbered positive Jty column of the
    /// character in UDB.Matagi.ItemShort[0]. A character not found in CDB01PC.ID returns at once.
    /// </summary>
    private void FrameColorChk()
    {
        short num = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, UDB.Matagi.ItemShort[0]);
        short num2 = 0;
        if (num == -1)
        {
            return;
        }
        // The num2 == 0 guard means the first positive column, checked from Jty09 down to Jty01,
        // decides the colour: 09, 08 or 07 give entry 9, 06 gives 8, 05 gives 7, and 04 gives 6.
        // Example: Jty05 and Jty02 positive with higher columns zero gives 7.
        if (CDB.CDB01PC.Jty09[(int)num] > 0 && num2 == 0)
        {
            num2 = 9;
        }
        if (CDB.CDB01PC.Jty08[(int)num] > 0 && num2 == 0)
        {
            num2 = 9;
        }
        if (CDB.CDB01PC.Jty07[(int)num] > 0 && num2 == 0)
        {
            num2 = 9;
        }
        if (CDB.CDB01PC.Jty06[(int)num] > 0 && num2 == 0)
        {
            num2 = 8;
        }
        if (CDB.CDB01PC.Jty05[(int)num] > 0 && num2 == 0)
        {
            num2 = 7;
        }
        if (CDB.CDB01PC.Jty04[(int)num] > 0 && num2 == 0)
        {
            num2 = 6;
        }
        if (CDB.CDB01PC.Jty03[(int)num] > 0 && num2 == 0)
        {
            num2 = 1;
        }
        if (CDB.CDB01PC.Jty02[(int)num] > 0 && num2 == 0)
        {
            num2 = 1;
        }
        if (CDB.CDB01PC.Jty01[(int)num] > 0 && num2 == 0)
        {
            num2 = 1;
        }
        // Columns 01 to 03 give 1, which returns without touching the frames. With no positive
        // column num2 stays 0, and the frames get KDB.Iro[0].
        if (num2 == 1)
        {
            return;
        }
        // Every tagged object gets the same colour; its Renderer material colour is set directly.
        UnityEngine.GameObject[] array = UnityEngine.GameObject.FindGameObjectsWithTag("Frame");
        int num3 = UnityEngine.GameObject.FindGameObjectsWithTag("Frame").Length;
        for (short num4 = 0; num4 < num3; num4 += 1)
        {
            array[(int)num4].GetComponent<UnityEngine.Renderer>().material.color = (UnityEngine.Color)KDB.Iro[(int)num2];
        }
    }

    /// <summary>
    /// Builds the revival-chance line into UDB.wkArea.wkAreaStr[0] from a comma-separated option:
    /// [0] action id, [1] target character id, [2] caster character id, then three flags [3], [4]
    /// and [5], each acting only when it equals 1.
    /// </summary>
    private void SoseiRateDisp(string OptStr)
    {
        // The six fields are parsed with short.Parse, so each field must be a plain integer.
        string[] array = OptStr.Split(Convert.ToChar(","));
        short num = short.Parse(array[0]);
        short num2 = (short)Array.IndexOf<int>(UDB.UDB05Action.ID, (int)num);
        short num3 = short.Parse(array[1]);
        short num4 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num3);
        short num5 = (short)CDB.CDB01PC.Lv[(int)num4];
        short num6 = short.Parse(array[2]);
        short num7 = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, num6);
        short num8 = CDB.CDB50ETC.SW[4];
        short num9 = short.Parse(array[3]);
        short num10 = short.Parse(array[4]);
        short num11 = short.Parse(array[5]);
        // Caster stats get the item adjustments from CKansu.ItemHosei: field 5 is added to Int,
        // field 7 to Fai, and field 17 is a flat bonus used in the formulas.
        string[] array2 = CKansu.ItemHosei(num6).Split(Convert.ToChar(","));
        short num12 = CDB.CDB01PC.Int[(int)num7];
        short num13 = CDB.CDB01PC.Fai[(int)num7];
        short num14 = (short)(num12 + short.Parse(array2[5]));
        short num15 = (short)(num13 + short.Parse(array2[7]));
        short num16 = short.Parse(array2[17]);
        short num17 = CDB.CDB01PC.Seikak[(int)num7];
        // The target's Vit gets field 4 of its own ItemHosei string, and its level is capped at
        // 100 further down.
        string[] array3 = CKansu.ItemHosei(num3).Split(Convert.ToChar(","));
        short num18 = CDB.CDB01PC.Vit[(int)num4];
        short num19 = (short)(num18 + short.Parse(array3[4]));
        string text = CKansu.PcJyotaiStr(num3);
        short num21;
        short num20 = num21 = 0;
        // SW[4] ranges scale the caster stats: Seikak 1 with 0 to 49 raises both by 10%, 51 to 99
        // raises Int by 30% for any Seikak, and Seikak 2 or more with 150 to 199 raises both by
        // 10%. Values 50, 100 to 149, and 200 and up change nothing. Each cast to short truncates
        // the fraction.
        if (num17 == 1 && num8 >= 0 && num8 < 50)
        {
            num14 = (short)((float)num14 * 1.1f);
        }
        if (num17 == 1 && num8 >= 0 && num8 < 50)
        {
            num15 = (short)((float)num15 * 1.1f);
        }
        if (num8 >= 51 && num8 < 100)
        {
            num14 = (short)((float)num14 * 1.3f);
        }
        if (num17 >= 2 && num8 >= 150 && num8 < 200)
        {
            num14 = (short)((float)num14 * 1.1f);
        }
        if (num17 >= 2 && num8 >= 150 && num8 < 200)
        {
            num15 = (short)((float)num15 * 1.1f);
        }
        // Flag [5] replaces both scaled values with twice the action's HtyInt and HtyFai, so the
        // scaling above has no effect in that case.
        if (num11 == 1)
        {
            num14 = (short)(UDB.UDB05Action.HtyInt[(int)num2] * 2);
            num15 = (short)(UDB.UDB05Action.HtyFai[(int)num2] * 2);
        }
        // Default dashed line, left in place when the target is in neither of the two states
        // tested at the end.
        UDB.wkArea.wkAreaStr[0] = " ───────── ";
        if (num5 >= 100)
        {
            num5 = 100;
        }
        // Action 99 divides by 7 and action 100 by 6, and other actions leave both rates at 0
        // (later raised to 30). Example for 99: Int 80, Fai 60, bonus 0, Vit 20, level 30 give
        // 700/7 + (20-30-10) = 80 for the first rate and 640/7 = 91 + (20-30-15) = 66 for the
        // second.
        if (num == 99)
        {
            num20 = (short)((num14 * 5 + num15 * 5) / 7 + (num16 + num19 - num5 - 10));
        }
        if (num == 99)
        {
            num21 = (short)((num14 * 5 + num15 * 4) / 7 + (num16 + num19 - num5 - 15));
        }
        if (num == 100)
        {
            num20 = (short)((num14 * 5 + num15 * 5) / 6 + (num16 + num19 - num5 - 10));
        }
        if (num == 100)
        {
            num21 = (short)((num14 * 5 + num15 * 4) / 6 + (num16 + num19 - num5 - 15));
        }
        // Flag [4] scales both rates by 0.8 and flag [3] by 1.2. When both are set they multiply
        // in that order, each step truncated to short.
        if (num10 == 1)
        {
            num20 = (short)((float)num20 * 0.8f);
            num21 = (short)((float)num21 * 0.8f);
        }
        if (num9 == 1)
        {
            num20 = (short)((float)num20 * 1.2f);
            num21 = (short)((float)num21 * 1.2f);
        }
        // The first rate is clamped to 30 to 95 and the second to 30 to 80.
        if (num20 > 95)
        {
            num20 = 95;
        }
        if (num21 > 80)
        {
            num21 = 80;
        }
        if (num20 < 30)
        {
            num20 = 30;
        }
        if (num21 < 30)
        {
            num21 = 30;
        }
        // With KDB.KDBRateSW at 1, the target's state picks the rate: the first state uses the
        // first rate and the second state the second. Each is passed to CRan.RateComp as 100 minus
        // the rate.
        if (text == "死亡" && KDB.KDBRateSW == 1)
        {
            UDB.wkArea.wkAreaStr[0] = "蘇生率：" + CRan.RateComp(1, 100, (short)(100 - num20));
        }
        if (text == "灰化" && KDB.KDBRateSW == 1)
        {
            UDB.wkArea.wkAreaStr[0] = "蘇生率：" + CRan.RateComp(1, 100, (short)(100 - num21));
        }
        // With KDB.KDBRateSW at 0, a fixed message per state is shown instead of a number.
        if (text == "死亡" && KDB.KDBRateSW == 0)
        {
            UDB.wkArea.wkAreaStr[0] = "失敗すると灰化します";
        }
        if (text == "灰化" && KDB.KDBRateSW == 0)
        {
            UDB.wkArea.wkAreaStr[0] = "失敗すると消失します";
        }
    }

    /// <summary>
    /// Parses "slot,actionId" and sets the PC column for that slot (1 to 40) to 0 in every
    /// CDB03Action row whose ActID equals actionId. A slot outside 1 to 40 changes nothing.
    /// </summary>
    private void MagicForget(string optStr)
    {
        string[] array = optStr.Split(Convert.ToChar(","));
        short num = short.Parse(array[0]);
        short num2 = short.Parse(array[1]);
        short num3 = (short)CDB.CDB03Action.ActID.Length;
        for (short num4 = 0; num4 < num3; num4 += 1)
        {
            // Rows with ActID 0 are skipped, and the loop does not stop at the first match, so
            // every row with the same ActID is cleared.
            if (CDB.CDB03Action.ActID[(int)num4] != 0)
            {
                if (CDB.CDB03Action.ActID[(int)num4] == num2)
                {
                    switch (num)
                    {
                    case 1:
                        CDB.CDB03Action.PC01[(int)num4] = 0;
                        break;
                    case 2:
                        CDB.CDB03Action.PC02[(int)num4] = 0;
                        break;
                    case 3:
                        CDB.CDB03Action.PC03[(int)num4] = 0;
                        break;
                    case 4:
                        CDB.CDB03Action.PC04[(int)num4] = 0;
                        break;
                    case 5:
                        CDB.CDB03Action.PC05[(int)num4] = 0;
                        break;
                    case 6:
                        CDB.CDB03Action.PC06[(int)num4] = 0;
                        break;
                    case 7:
                        CDB.CDB03Action.PC07[(int)num4] = 0;
                        break;
                    case 8:
                        CDB.CDB03Action.PC08[(int)num4] = 0;
                        break;
                    case 9:
                        CDB.CDB03Action.PC09[(int)num4] = 0;
                        break;
                    case 10:
                        CDB.CDB03Action.PC10[(int)num4] = 0;
                        break;
                    case 11:
                        CDB.CDB03Action.PC11[(int)num4] = 0;
                        break;
                    case 12:
                        CDB.CDB03Action.PC12[(int)num4] = 0;
                        break;
                    case 13:
                        CDB.CDB03Action.PC13[(int)num4] = 0;
                        break;
                    case 14:
                        CDB.CDB03Action.PC14[(int)num4] = 0;
                        break;
                    case 15:
                        CDB.CDB03Action.PC15[(int)num4] = 0;
                        break;
                    case 16:
                        CDB.CDB03Action.PC16[(int)num4] = 0;
                        break;
                    case 17:
                        CDB.CDB03Action.PC17[(int)num4] = 0;
                        break;
                    case 18:
                        CDB.CDB03Action.PC18[(int)num4] = 0;
                        break;
                    case 19:
                        CDB.CDB03Action.PC19[(int)num4] = 0;
                        break;
                    case 20:
                        CDB.CDB03Action.PC20[(int)num4] = 0;
                        break;
                    case 21:
                        CDB.CDB03Action.PC21[(int)num4] = 0;
                        break;
                    case 22:
                        CDB.CDB03Action.PC22[(int)num4] = 0;
                        break;
                    case 23:
                        CDB.CDB03Action.PC23[(int)num4] = 0;
                        break;
                    case 24:
                        CDB.CDB03Action.PC24[(int)num4] = 0;
                        break;
                    case 25:
                        CDB.CDB03Action.PC25[(int)num4] = 0;
                        break;
                    case 26:
                        CDB.CDB03Action.PC26[(int)num4] = 0;
                        break;
                    case 27:
                        CDB.CDB03Action.PC27[(int)num4] = 0;
                        break;
                    case 28:
                        CDB.CDB03Action.PC28[(int)num4] = 0;
                        break;
                    case 29:
                        CDB.CDB03Action.PC29[(int)num4] = 0;
                        break;
                    case 30:
                        CDB.CDB03Action.PC30[(int)num4] = 0;
                        break;
                    case 31:
                        CDB.CDB03Action.PC31[(int)num4] = 0;
                        break;
                    case 32:
                        CDB.CDB03Action.PC32[(int)num4] = 0;
                        break;
                    case 33:
                        CDB.CDB03Action.PC33[(int)num4] = 0;
                        break;
                    case 34:
                        CDB.CDB03Action.PC34[(int)num4] = 0;
                        break;
                    case 35:
                        CDB.CDB03Action.PC35[(int)num4] = 0;
                        break;
                    case 36:
                        CDB.CDB03Action.PC36[(int)num4] = 0;
                        break;
                    case 37:
                        CDB.CDB03Action.PC37[(int)num4] = 0;
                        break;
                    case 38:
                        CDB.CDB03Action.PC38[(int)num4] = 0;
                        break;
                    case 39:
                        CDB.CDB03Action.PC39[(int)num4] = 0;
                        break;
                    case 40:
                        CDB.CDB03Action.PC40[(int)num4] = 0;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Writes the three warp distance labels GWpT1B to GWpT3B from a signed move vector: [0] is
    /// east-west, [1] north-south and [2] the floor change. Each sign picks a direction word and a
    /// zero keeps the default text.
    /// </summary>
    private void WarpTextSet(short[] wMove)
    {
        // Same default text ObjSet2 option 33 writes, so a zero component reads the same as a
        // freshly opened panel.
        string[] array = new string[]
        {
            "移動なし",
            "移動なし",
            "移動なし"
        };
        short[] array2 = new short[3];
        // array2 holds the magnitudes, made by negating the negative components.
        if (wMove[0] < 0)
        {
            array2[0] = (short)(wMove[0] * -1);
        }
        if (wMove[0] >= 0)
        {
            array2[0] = wMove[0];
        }
        if (wMove[1] < 0)
        {
            array2[1] = (short)(wMove[1] * -1);
        }
        if (wMove[1] >= 0)
        {
            array2[1] = wMove[1];
        }
        if (wMove[2] < 0)
        {
            array2[2] = (short)(wMove[2] * -1);
        }
        if (wMove[2] >= 0)
        {
            array2[2] = wMove[2];
        }
        // Magnitudes under 10 get an extra half-width space after the direction word so one- and
        // two-digit counts line up. Example: {-3, 12, 0} gives the west label with " 3", the south
        // label with "12", and the default third line.
        if (wMove[0] < 0 && array2[0] < 10)
        {
            array[0] = "西 " + array2[0] + "マス";
        }
        if (wMove[0] < 0 && array2[0] >= 10)
        {
            array[0] = "西" + array2[0] + "マス";
        }
        if (wMove[0] > 0 && array2[0] < 10)
        {
            array[0] = "東 " + array2[0] + "マス";
        }
        if (wMove[0] > 0 && array2[0] >= 10)
        {
            array[0] = "東" + array2[0] + "マス";
        }
        if (wMove[1] < 0 && array2[1] < 10)
        {
            array[1] = "北 " + array2[1] + "マス";
        }
        if (wMove[1] < 0 && array2[1] >= 10)
        {
            array[1] = "北" + array2[1] + "マス";
        }
        if (wMove[1] > 0 && array2[1] < 10)
        {
            array[1] = "南 " + array2[1] + "マス";
        }
        if (wMove[1] > 0 && array2[1] >= 10)
        {
            array[1] = "南" + array2[1] + "マス";
        }
        // The floor lines put a full-width space between word and number, plus the same half-width
        // space for single digits.
        if (wMove[2] < 0 && array2[2] < 10)
        {
            array[2] = "上　 " + array2[2] + "階";
        }
        if (wMove[2] < 0 && array2[2] >= 10)
        {
            array[2] = "上　" + array2[2] + "階";
        }
        if (wMove[2] > 0 && array2[2] < 10)
        {
            array[2] = "下　 " + array2[2] + "階";
        }
        if (wMove[2] > 0 && array2[2] >= 10)
        {
            array[2] = "下　" + array2[2] + "階";
        }
        // The labels are written after all three strings are built.
        UnityEngine.GameObject.Find("GWpT1B").GetComponent<UnityEngine.GUIText>().text = array[0];
        UnityEngine.GameObject.Find("GWpT2B").GetComponent<UnityEngine.GUIText>().text = array[1];
        UnityEngine.GameObject.Find("GWpT3B").GetComponent<UnityEngine.GUIText>().text = array[2];
    }

    /// <summary>
    /// Centres UDB.wkArea.wkAreaStr[0] in place by wrapping it in space padding chosen by its
    /// length, 0 to 25 characters; a longer string is written back unchanged.
    /// </summary>
    private void StrHensyu26()
    {
        string text = UDB.wkArea.wkAreaStr[0];
        short num = (short)text.Length;
        // Each side carries (26 - length) / 2 full-width spaces. A half step becomes a half-width
        // space, so odd lengths get a half-width space on each side: length 2 gets 12 full-width
        // spaces per side and length 25 one half-width space per side.
        if (num == 0)
        {
            text = "　　　　　　　　　　　　　" + text + "　　　　　　　　　　　　　";
        }
        if (num == 1)
        {
            text = "　　　　　　　　　　　　 " + text + "　 　　　　　　　　　　　";
        }
        if (num == 2)
        {
            text = "　　　　　　　　　　　　" + text + "　　　　　　　　　　　　";
        }
        if (num == 3)
        {
            text = "　　　　　　　　　　　 " + text + "　 　　　　　　　　　　";
        }
        if (num == 4)
        {
            text = "　　　　　　　　　　　" + text + "　　　　　　　　　　　";
        }
        if (num == 5)
        {
            text = "　　　　　　　　　　 " + text + "　 　　　　　　　　　";
        }
        if (num == 6)
        {
            text = "　　　　　　　　　　" + text + "　　　　　　　　　　";
        }
        if (num == 7)
        {
            text = "　　　　　　　　　 " + text + "　 　　　　　　　　";
        }
        if (num == 8)
        {
            text = "　　　　　　　　　" + text + "　　　　　　　　　";
        }
        if (num == 9)
        {
            text = "　　　　　　　　 " + text + "　 　　　　　　　";
        }
        if (num == 10)
        {
            text = "　　　　　　　　" + text + "　　　　　　　　";
        }
        if (num == 11)
        {
            text = "　　　　　　　 " + text + "　 　　　　　　";
        }
        if (num == 12)
        {
            text = "　　　　　　　" + text + "　　　　　　　";
        }
        if (num == 13)
        {
            text = "　　　　　　 " + text + "　 　　　　　";
        }
        if (num == 14)
        {
            text = "　　　　　　" + text + "　　　　　　";
        }
        if (num == 15)
        {
            text = "　　　　　 " + text + "　 　　　　";
        }
        if (num == 16)
        {
            text = "　　　　　" + text + "　　　　　";
        }
        if (num == 17)
        {
            text = "　　　　 " + text + "　 　　　";
        }
        if (num == 18)
        {
            text = "　　　　" + text + "　　　　";
        }
        if (num == 19)
        {
            text = "　　　 " + text + "　 　　";
        }
        if (num == 20)
        {
            text = "　　　" + text + "　　　";
        }
        if (num == 21)
        {
            text = "　　 " + text + "　 　";
        }
        if (num == 22)
        {
            text = "　　" + text + "　　";
        }
        if (num == 23)
        {
            text = "　 " + text + " 　";
        }
        if (num == 24)
        {
            text = "　" + text + "　";
        }
        if (num == 25)
        {
            text = " " + text + " ";
        }
        // The result goes back into the same shared slot it was read from, so calling this twice
        // pads the text twice.
        UDB.wkArea.wkAreaStr[0] = text;
    }

    /// <summary>
    /// Right-column label spots for ObjSet2 option 31: x 630, rows 80 apart from y 548 to 148, with
    /// the last row at 63.
    /// </summary>
    private UnityEngine.Vector2 Gtp11Pr3 = new UnityEngine.Vector2(630f, 548f);

    private UnityEngine.Vector2 Gtp12Pr3 = new UnityEngine.Vector2(630f, 468f);

    private UnityEngine.Vector2 Gtp13Pr3 = new UnityEngine.Vector2(630f, 388f);

    private UnityEngine.Vector2 Gtp14Pr3 = new UnityEngine.Vector2(630f, 308f);

    private UnityEngine.Vector2 Gtp15Pr3 = new UnityEngine.Vector2(630f, 228f);

    private UnityEngine.Vector2 Gtp16Pr3 = new UnityEngine.Vector2(630f, 148f);

    private UnityEngine.Vector2 Gtp17Pr3 = new UnityEngine.Vector2(630f, 63f);

    /// <summary>
    /// Left-column spots for ObjSet2 option 32, on the same rows as the right column but at x 330.
    /// </summary>
    private UnityEngine.Vector2 Gtp11Pl3 = new UnityEngine.Vector2(330f, 548f);

    private UnityEngine.Vector2 Gtp12Pl3 = new UnityEngine.Vector2(330f, 468f);

    private UnityEngine.Vector2 Gtp13Pl3 = new UnityEngine.Vector2(330f, 388f);

    private UnityEngine.Vector2 Gtp14Pl3 = new UnityEngine.Vector2(330f, 308f);

    private UnityEngine.Vector2 Gtp15Pl3 = new UnityEngine.Vector2(330f, 228f);

    private UnityEngine.Vector2 Gtp16Pl3 = new UnityEngine.Vector2(330f, 148f);

    private UnityEngine.Vector2 Gtp17Pl3 = new UnityEngine.Vector2(330f, 63f);

    /// <summary>
    /// Warp label grid for ObjSet2 option 33: three rows (y 438, 358, 278) with columns at x 345
    /// and 615, and a fourth row at y 198 pulled in to x 385 and 575.
    /// </summary>
    private UnityEngine.Vector2 GWarp1 = new UnityEngine.Vector2(345f, 438f);

    private UnityEngine.Vector2 GWarp2 = new UnityEngine.Vector2(615f, 438f);

    private UnityEngine.Vector2 GWarp3 = new UnityEngine.Vector2(345f, 358f);

    private UnityEngine.Vector2 GWarp4 = new UnityEngine.Vector2(615f, 358f);

    private UnityEngine.Vector2 GWarp5 = new UnityEngine.Vector2(345f, 278f);

    private UnityEngine.Vector2 GWarp6 = new UnityEngine.Vector2(615f, 278f);

    private UnityEngine.Vector2 GWarp7 = new UnityEngine.Vector2(385f, 198f);

    private UnityEngine.Vector2 GWarp8 = new UnityEngine.Vector2(575f, 198f);

    /// <summary>
    /// Middle-column spots at x 480 for the three distance labels, on the same three rows as the
    /// first six warp labels.
    /// </summary>
    private UnityEngine.Vector2 GWarT1 = new UnityEngine.Vector2(480f, 438f);

    private UnityEngine.Vector2 GWarT2 = new UnityEngine.Vector2(480f, 358f);

    private UnityEngine.Vector2 GWarT3 = new UnityEngine.Vector2(480f, 278f);
}
