/*
 * Lays out the status window for one screen state, picked by OptSW. Every branch finds scene
 * objects by name with GameObject.Find and then moves them, sets their layer, sets their text or
 * colour, or passes them to CPositionSet helpers. Each branch is a separate if, so an OptSW value
 * with no branch does nothing. Values 12 and 13 share one trailing block, and so do 14 and 15.
 * Branches read state that the caller must set first, such as CtrlSW, wkUseSW, wkMoraPs, wkTnt2Ps,
 * wkMgcSel and wkMgcID. They write wkNameArea, wkNameFocus, wkSjIx, wkMgcStr1, wkMgcStr2,
 * wkTnt2ID, wkTnt2Ps and the first slot of the NmMtPos and ClMtPos arrays.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
  //
  //###########################################################################
  //　ウィンドウ実行時の各オブジェクトの設定
  //
  private void ObjSet( short OptSW ){
    //#
    //#
    if( OptSW == -1 ){
      // OptSW -1 calls CPositionSet.GUIButtonPositionSetting with 0f on every button-position
      // field, group by group. It touches no GameObject, so it is the only branch that works when
      // none of the named scene objects exist. GameObject.Find returns null for a missing or
      // inactive object, and every later branch then throws on the first member access.
      CPositionSet.GUIButtonPositionSetting( Btp01 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp02 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp03 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp04 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp05 , 0f );
      //#
      CPositionSet.GUIButtonPositionSetting( Btp01I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp02I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp03I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp04I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp05I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp06I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp07I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp08I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp09I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp10I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp11I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp12I1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp12Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp13Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp14Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp15Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp16Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp17Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp18Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp19Ir , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp12Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp13Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp14Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp15Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp16Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp17Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp18Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp19Il , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp11Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp12Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp13Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp14Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp15Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp16Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp17Pr , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp11Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp12Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp13Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp14Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp15Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp16Pl , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp17Pl , 0f );
      //#
      CPositionSet.GUIButtonPositionSetting( BMnm1p , 0f );
      CPositionSet.GUIButtonPositionSetting( BMnm2p , 0f );
      CPositionSet.GUIButtonPositionSetting( BMnm3p , 0f );
      CPositionSet.GUIButtonPositionSetting( BMnm4p , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp01M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp02M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp03M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp04M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp05M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( Btp06M1 , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu1R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu2R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu3R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu4R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu1L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu2L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu3L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMu4L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv1R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv2R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv3R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv4R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv5R , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv1L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv2L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv3L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv4L , 0f );
      CPositionSet.GUIButtonPositionSetting( BtpMv5L , 0f );
      //#
      CPositionSet.GUIButtonPositionSetting( BWarp1 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp2 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp3 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp4 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp5 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp6 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp7 , 0f );
      CPositionSet.GUIButtonPositionSetting( BWarp8 , 0f );
    }
    //#
    //#
    if( OptSW == 1 ){
      // OptSW 1 places the main status texts, attribute texts, the ten GuiItem texts and Gui01B to
      // Gui06B. It then calls ObjTextUpd(1). A name that is missing from the scene makes Find
      // return null and stops the branch partway.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui00Title" ) , Gtp00M );
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Name"  ) , Gtp01M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01NameN" ) , Gtps1Mn );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01NameB" ) , Gtps1Mb );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Class" ) , Gtp02M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02ClassN") , Gtps2Mn );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02ClassB") , Gtps2Mb );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02SzkMei") , Gtp02Ma );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Exp" ) , Gtp03M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Gold") , Gtp04M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui27Tobatu") , Gtp04Ma );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05HP"  ) , Gtp05M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06MP"  ) , Gtp06M );
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Status" ) , Gtp07M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Combo"  ) , Gtp08M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09HitRate") , Gtp09M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Damage" ) , Gtp10M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11AvoidRate") , Gtp11M );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12ArmorValue") , Gtp12M );
      //#
      //#
      NmMtPos[0] = GameObject.Find( "Gui01Name"  ).GetComponent<GUIText>().pixelOffset;
      NmNxPos[0] = GameObject.Find( "Gui01NameN").GetComponent<GUIText>().pixelOffset;
      NmBfPos[0] = GameObject.Find( "Gui01NameB").GetComponent<GUIText>().pixelOffset;
      ClMtPos[0] = GameObject.Find( "Gui02Class" ).GetComponent<GUIText>().pixelOffset;
      ClNxPos[0] = GameObject.Find( "Gui02ClassN").GetComponent<GUIText>().pixelOffset;
      ClBfPos[0] = GameObject.Find( "Gui02ClassB").GetComponent<GUIText>().pixelOffset;
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Pow" ) , Gtp01P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Dex" ) , Gtp02P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Qui" ) , Gtp03P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Dur" ) , Gtp04P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05Vit" ) , Gtp05P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06Int" ) , Gtp06P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Map" ) , Gtp07P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Fai" ) , Gtp08P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09Spp" ) , Gtp09P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Men" ) , Gtp10P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11Luc" ) , Gtp11P );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem01" ) , Gtp01I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem02" ) , Gtp02I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem03" ) , Gtp03I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem04" ) , Gtp04I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem05" ) , Gtp05I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem06" ) , Gtp06I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem07" ) , Gtp07I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem08" ) , Gtp08I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem09" ) , Gtp09I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem10" ) , Gtp10I );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01B" ) , Gtp01B );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02B" ) , Gtp02B );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03B" ) , Gtp03B );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04B" ) , Gtp04B );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05B" ) , Gtp05B );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06B" ) , Gtp06B );
      // ObjTextUpd runs last, after every text object has been placed.
      ObjTextUpd(1);
    }
    //#
    //#
    if( OptSW == 11 ){
      // OptSW 11 re-places GuiItem01 to GuiItem12 with the I1 fields. That is two more texts than
      // branch 1 places, so GuiItem11 and GuiItem12 must exist in the scene. It then calls
      // ItemTextSet(2).
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem01" ) , Gtp01I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem02" ) , Gtp02I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem03" ) , Gtp03I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem04" ) , Gtp04I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem05" ) , Gtp05I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem06" ) , Gtp06I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem07" ) , Gtp07I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem08" ) , Gtp08I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem09" ) , Gtp09I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem10" ) , Gtp10I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem11" ) , Gtp11I1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiItem12" ) , Gtp12I1 );
      ItemTextSet(2);
    }
    //#
    //#
    if( OptSW == 12 ){
      // OptSW 12 and 13 are mirror images. Both send ObjSetAssist with EnterSW to the
      // Script_Assist object, and they differ only in Cursor110's x (70 on the right, -190 on the
      // left) and the Br or Bl field set. SendMessage logs an error by default if no component
      // there has that method.
      GameObject.Find( "Script_Assist").SendMessage( "ObjSetAssist" , EnterSW );
      // wkUseSW[0] picks the cursor row: 0 gives y 35 and 1 gives y -45. Any other value leaves
      // Cursor110 where it was.
      if( wkUseSW[0] == 0 ){
        GameObject.Find( "Cursor110" ).transform.position = new Vector3( 70f , 35f , -130 );
      }
      if( wkUseSW[0] == 1 ){
        GameObject.Find( "Cursor110" ).transform.position = new Vector3( 70f , -45f , -130 );
      }
      // Gui11B to Gui19B take their right-hand positions. Branch 13 places the same nine objects
      // from the Bl fields.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18B" ) , Gtp18Br );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19B" ) , Gtp19Br );
    }
    // This is the left-hand copy of branch 12. It keeps the same y rows and z -130 and changes
    // only x and the field suffix.
    if( OptSW == 13 ){
      GameObject.Find( "Script_Assist" ).SendMessage( "ObjSetAssist" , EnterSW );
      if( wkUseSW[0] == 0 ){
        GameObject.Find( "Cursor110" ).transform.position = new Vector3( -190f , 35f , -130 );
      }
      if( wkUseSW[0] == 1 ){
        GameObject.Find( "Cursor110" ).transform.position = new Vector3( -190f , -45f , -130 );
      }
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18B" ) , Gtp18Bl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19B" ) , Gtp19Bl );
    }
    // This block runs after branch 12 or 13 and needs their shared state. It sets StaItmWatWk and
    // Cursor270 to layer 0, sets Arrow to layer 9, and calls KeyImageDepth(9).
    if( OptSW >= 12 && OptSW <= 13 ){
      GameObject.Find( "StaItmWatWk").layer = 0;
      GameObject.Find( "Cursor270" ).layer = 0;
      GameObject.Find( "Arrow" ).layer = 9;
      CPositionSet.KeyImageDepth(9);
      // The colours are offset by one: Gui12B takes wkUseSW[0] and Gui19B takes wkUseSW[7]. Gui11B
      // is not recoloured. wkUseSW must hold at least eight entries, and each must be a valid
      // index into KDB.Iro, or the lookup throws.
      GameObject.Find( "Gui12B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[0]];
      GameObject.Find( "Gui13B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[1]];
      GameObject.Find( "Gui14B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[2]];
      GameObject.Find( "Gui15B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[3]];
      GameObject.Find( "Gui16B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[4]];
      GameObject.Find( "Gui17B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[5]];
      GameObject.Find( "Gui18B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[6]];
      GameObject.Find( "Gui19B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkUseSW[7]];
    }
    //#
    //#
    if( OptSW == 14 ){
      // OptSW 14 is the right-hand party pick. Psct starts at 0, so the cursor falls to the top
      // row when no CtrlSW case below sets it.
      short Psct = 0;
      GameObject.Find( "StaItmWatWk").transform.position = new Vector3( 150f , -15f , -120 );
      GameObject.Find( "StaItmSelWk").transform.position = new Vector3( 130f , -50f , 100 );
      // Field 7 of PartyMembers' comma-separated result is parsed as the starting row. short.Parse
      // throws on text that is not a number, and indexing throws if there are fewer than eight
      // fields.
      if( CtrlSW == 5 || CtrlSW == 1 || CtrlSW == 12 ){
        var pms1 = PartyMembers( UDB.Matagi.ItemShort[0] , 0 ).Split(',');
        Psct = short.Parse(pms1[7]);
        if( CtrlSW == 1 || CtrlSW == 12 ){
          GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(0,0,270);
          GameObject.Find( "Arrow" ).GetComponent<Renderer>().material.color = KDB.Iro[0];
          // In CtrlSW 1 or 12 the arrow also points at row wkMoraPs 1 to 5 at x 5. Each step goes
          // down 80 units from y 130, so wkMoraPs 3 gives y -30. Values outside 1 to 5 leave the
          // arrow in place.
          if( wkMoraPs == 1 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( 5f , 130f , -150f );
          }
          if( wkMoraPs == 2 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( 5f , 50f , -150f );
          }
          if( wkMoraPs == 3 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( 5f , -30f , -150f );
          }
          if( wkMoraPs == 4 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( 5f , -110f , -150f );
          }
          if( wkMoraPs == 5 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( 5f , -190f , -150f );
          }
        }
      }
      // In CtrlSW 7 the row comes from wkTnt2Ps instead. This read must happen before the shared
      // block at 350 zeroes that field.
      if( CtrlSW == 7 ){ Psct = wkTnt2Ps; }
      // The rows are 80 units apart, starting at y 225 for Psct 1 or less. For example, Psct 4
      // gives 225 - 3*80 = -15. Psct above 6 leaves Cursor270 unmoved.
      if( Psct <= 1 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , 225f , -130 );
      }
      if( Psct == 2 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , 145f , -130 );
      }
      if( Psct == 3 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , 65f , -130 );
      }
      if( Psct == 4 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , -15f , -130 );
      }
      if( Psct == 5 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , -95f , -130 );
      }
      if( Psct == 6 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( 150f , -175f , -130 );
      }
      // Only Gui11B to Gui17B are placed here, seven texts instead of the nine in branch 12.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Pr );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Pr );
    }
    //#
    //#
    if( OptSW == 15 ){
      // OptSW 15 is the left-hand mirror of branch 14. It uses x -150, CtrlSW 6 and 13 in place of
      // 5 and 12, and CtrlSW 8 in place of 7.
      short ScPs2 = 0;
      GameObject.Find( "StaItmWatWk").transform.position = new Vector3( -150f , -15f , -120 );
      GameObject.Find( "StaItmSelWk").transform.position = new Vector3( -130f , -50f , 100 );
      // As in branch 14, the starting row is field 7 of PartyMembers for the member in
      // UDB.Matagi.ItemShort[0].
      if( CtrlSW == 6 || CtrlSW == 1 || CtrlSW == 13 ){
        var pms2 = PartyMembers( UDB.Matagi.ItemShort[0] , 0 ).Split(',');
        ScPs2 = short.Parse(pms2[7]);
        if( CtrlSW == 1 || CtrlSW == 13 ){
          // The arrow is rotated the other way and uses wkMoraPs 6 to 10 at x -5, on the same
          // 80-unit steps from y 130. wkMoraPs 8 gives y -30.
          GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(0,8,90);
          GameObject.Find( "Arrow" ).GetComponent<Renderer>().material.color = KDB.Iro[0];
          if( wkMoraPs == 6 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( -5f , 130f , -150f );
          }
          if( wkMoraPs == 7 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( -5f , 50f , -150f );
          }
          if( wkMoraPs == 8 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( -5f , -30f , -150f );
          }
          if( wkMoraPs == 9 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( -5f , -110f , -150f );
          }
          if( wkMoraPs == 10 ){
            GameObject.Find( "Arrow" ).transform.position = new Vector3( -5f , -190f , -150f );
          }
        }
      }
      // ScPs2 follows the same row table as Psct: 1 or less gives y 225, 6 gives y -175, and
      // higher values leave the cursor unmoved.
      if( CtrlSW == 8 ){ ScPs2 = wkTnt2Ps; }
      // Same as 262 but at x -150.
      if( ScPs2 <= 1 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , 225f , -130 );
      }
      if( ScPs2 == 2 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , 145f , -130 );
      }
      if( ScPs2 == 3 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , 65f , -130 );
      }
      if( ScPs2 == 4 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , -15f , -130 );
      }
      if( ScPs2 == 5 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , -95f , -130 );
      }
      if( ScPs2 == 6 ){
        GameObject.Find( "Cursor270" ).transform.position = new Vector3( -150f , -175f , -130 );
      }
      // These are the left-hand placements of Gui11B to Gui17B.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11B" ) , Gtp11Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12B" ) , Gtp12Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13B" ) , Gtp13Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14B" ) , Gtp14Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15B" ) , Gtp15Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16B" ) , Gtp16Pl );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17B" ) , Gtp17Pl );
    }
    // This block runs after branch 14 or 15. Cursor110 keeps its x and y but moves to z 100, the
    // same z that StaMgcUseWk gets at 658.
    if( OptSW >= 14 && OptSW <= 15 ){
      Vector3 wkVc3 = GameObject.Find( "Cursor110" ).transform.position;
      GameObject.Find( "Cursor110" ).transform.position 
        = new Vector3( wkVc3.x , wkVc3.y , 100f );
      // These objects go back to layer 9, the reverse of the layer 0 set at 219.
      GameObject.Find( "StaItmWatWk").layer = 9;
      GameObject.Find( "Cursor270" ).layer = 9;
      // The resets come last, so CtrlSW 7 and 8 have already read wkTnt2Ps for the cursor row. The
      // next call of branch 14 or 15 therefore starts at the top row unless that field is set
      // again.
      wkTnt2ID = 0;
      wkTnt2Ps = 0;
    }

    //#
    //#
    if( OptSW == 16 ){
      // OptSW 16 only recolours Gui11B to Gui16B from wkWatSW[0] to wkWatSW[5]. Each value must
      // index KDB.Iro.
      GameObject.Find( "Gui11B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[0]];
      GameObject.Find( "Gui12B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[1]];
      GameObject.Find( "Gui13B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[2]];
      GameObject.Find( "Gui14B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[3]];
      GameObject.Find( "Gui15B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[4]];
      GameObject.Find( "Gui16B" ).GetComponent<GUIText>().material.color = KDB.Iro[wkWatSW[5]];
    }

    //#
    //#
    if( OptSW == 18 ){
      // OptSW 18 prepares naming of a held item. It sends ObjSetAssist first, then places the four
      // Mnmc texts and clears wkNameFocus.
      GameObject.Find( "Script_Assist" ).SendMessage( "ObjSetAssist" , EnterSW );
      //#
      //#名前入力時のオブジェクトの位置
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc01" ) , GtpMNm1 );    //#指示
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc02" ) , GtpMNm2 );    //#名称
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc03" ) , GtpMNm3 );    //#現在
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc04" ) , GtpMNm4 );    //#枠内
      //#
      wkNameFocus = 0;
      //#
      //#名前入力関係
      short WSItMax = (short)CDB.CDB02SyojiItem.ID.Length; //#所持品
      // HaveItem1 is called before the search loop. Its field 7 is the fallback name at 393 when
      // no custom name is stored.
      var itPms5 = CKansu.HaveItem1( UDB.Matagi.ItemShort[0] , wkSjPos ).Split(',');
      //#
      for( short ii = 0; ii < WSItMax; ii++ ){
        // An ID of 0 ends the scan as the end of the held list. The first entry whose ID and Pos
        // match the selected member and wkSjPos sets wkSjIx. If nothing matches, wkSjIx keeps its
        // earlier value.
        if( CDB.CDB02SyojiItem.ID[ii] == 0 ){ break; }
        if( CDB.CDB02SyojiItem.ID[ii] == UDB.Matagi.ItemShort[0] &&
            CDB.CDB02SyojiItem.Pos[ii] == wkSjPos ){
          wkSjIx = ii;
          break;
        }
      }
      //#
      if( CDB.CDB02SyojiItem.UseName[wkSjIx] == null ||
          CDB.CDB02SyojiItem.UseName[wkSjIx] == string.Empty ){
        // The two ifs test opposite conditions, so exactly one of them writes wkNameArea. For
        // example, a null or empty UseName takes itPms5[7].
        wkNameArea = itPms5[7];
      }
      if( CDB.CDB02SyojiItem.UseName[wkSjIx] != null &&
          CDB.CDB02SyojiItem.UseName[wkSjIx] != string.Empty ){
        wkNameArea = CDB.CDB02SyojiItem.UseName[wkSjIx];  //#入力済みの名前
      }

    }

    //#
    //#
    if( OptSW == 21 ){
      //#詳細なステータス画面
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13MapSyut"  ) , Gtp13M1 );
      // OptSW 21 is the detailed status page. It places the Syut/Hatu/Teik rows, fifteen resist
      // texts, two status texts and the bottom row Gui01B to Gui06B with their B1 fields.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14MapHatu"  ) , Gtp14M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15MapTeik"  ) , Gtp15M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16FaiSyut"  ) , Gtp16M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17FaiHatu"  ) , Gtp17M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui18FaiTeik"  ) , Gtp18M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui19SppSyut"  ) , Gtp19M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui20SppHatu"  ) , Gtp20M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui21SppTeik"  ) , Gtp21M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui22MenSyut"  ) , Gtp22M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui23MenHatu"  ) , Gtp23M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui24MenTeik"  ) , Gtp24M1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui25SkillSyut"  ) , Gtp25M1 );
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01Resist" ) , Gtp01Z );      //#1
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02Resist" ) , Gtp02Z );      //#2
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03Resist" ) , Gtp03Z );      //#3
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04Resist" ) , Gtp04Z );      //#4
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05Resist" ) , Gtp05Z );      //#5
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06Resist" ) , Gtp06Z );      //#6
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui07Resist" ) , Gtp07Z );      //#7
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui08Resist" ) , Gtp08Z );      //#8
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui09Resist" ) , Gtp09Z );      //#9
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui10Resist" ) , Gtp10Z );      //#10
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui11Resist" ) , Gtp11Z );      //#11
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui12Resist" ) , Gtp12Z );      //#12
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui13Resist" ) , Gtp13Z );      //#13
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui14Resist" ) , Gtp14Z );      //#14
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui15Resist" ) , Gtp15Z );      //#15
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui16Status" ) , Gtp16Z );      //#16
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui17StAvoid" ) , Gtp17Z );      //#17
      //#
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui01B" ) , Gtp01B1 );
      // These use the same six objects as branch 1 but the B1 fields, so which of the two branches
      // ran last decides where they sit.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui02B" ) , Gtp02B1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui03B" ) , Gtp03B1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui04B" ) , Gtp04B1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui05B" ) , Gtp05B1 );
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Gui06B" ) , Gtp06B1 );
      // The first four button captions come from CKansu.HojoMeisyo with first argument 8 and
      // second arguments 2 to 5. Gui05B and Gui06B get fixed labels meaning "skill" and "go back
      // one".
      GameObject.Find( "Gui01B" ).GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,2);
      GameObject.Find( "Gui02B" ).GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,3);
      GameObject.Find( "Gui03B" ).GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,4);
      GameObject.Find( "Gui04B" ).GetComponent<GUIText>().text = CKansu.HojoMeisyo(8,5);
      //#
      GameObject.Find( "Gui05B" ).GetComponent<GUIText>().text = "スキル";
      // After the labels are set, ColorGrayMagic is sent to Script_Assist with BtmClM1.
      GameObject.Find( "Gui06B" ).GetComponent<GUIText>().text = "ひとつ戻る";
      //#
      GameObject.Find( "Script_Assist").SendMessage( "ColorGrayMagic" , BtmClM1);
    }
    //#
    //#
    if( OptSW == 22 ){
      // OptSW 22 opens the action menu for the selected magic. TxPsst3 is the arrow's x: -3 for
      // odd wkMgcSel and -7 for even.
      float TxPsst3 = -3f;
      Vector3 wkVct3 = GameObject.Find( "Cursor290").transform.position;
      // MagicDispStr's result for entry MgHenPos1 of MgListStr must have at least four
      // comma-separated fields, since fields 0, 1 and 3 are read below.
      var mSTPms3 = CKansu2.MagicDispStr(2,MgListStr[MgHenPos1]).Split(',');
      //#
      GameObject.Find( "StaMgcUseWk").layer = 10;
      GameObject.Find( "SelectLine").layer = 10;
      GameObject.Find( "Arrow").layer = 10;
      GameObject.Find( "Cursor210").layer = 10;
      GameObject.Find( "Cursor29w"  ).layer = 9;
      GameObject.Find( "Cursor290"  ).layer = 0;
      GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "使用する";
      GameObject.Find( "GuiMu2" ).GetComponent<GUIText>().text = "並び順の指定";
      GameObject.Find( "GuiMu3" ).GetComponent<GUIText>().text = "名称の変更";
      GameObject.Find( "GuiMu4" ).GetComponent<GUIText>().text = "ひとつ戻る";

      GameObject.Find( "Cursor290" ).transform.position = new Vector3( wkVct3.x , wkVct3.y , 100f );
      GameObject.Find( "Cursor29w" ).transform.position = new Vector3( wkVct3.x , wkVct3.y , -110f );
      // wkMgcStr1 is field 0. wkMgcStr2 is field 1 and field 3 on two lines. KDB.KDBMgcDisp 0
      // shows wkMgcStr2 in GuiMu5 and any other value shows wkMgcStr1.
      wkMgcStr1 = mSTPms3[0];
      wkMgcStr2 = mSTPms3[1] + "\n" + mSTPms3[3];
      //#魔法の分類欄
      if( KDB.KDBMgcDisp == 0 ){
        GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().text = wkMgcStr2;
      }
      if( KDB.KDBMgcDisp != 0 ){
        GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().text = wkMgcStr1;
      }
      // The tighter spacing and top anchor fit the two-line text. Branch 24 sets them back to 1
      // and MiddleCenter when it reuses GuiMu5 as a plain button.
      GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().lineSpacing = 0.7f;
      GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().anchor = TextAnchor.UpperCenter;
      if( wkMgcSel % 2 == 0 ){
        TxPsst3 = -7f;
      }
      //#
      if( wkMgcSel >= 1 && wkMgcSel <= 2 ){
        // Two selections share each row, 80 units apart from y 150. For example, wkMgcSel 4 is
        // even, so x is -7, and it falls in 3 to 4, so y is 70. wkMgcSel 0 or above 10 leaves the
        // arrow unmoved.
        GameObject.Find( "Arrow" ).transform.position = new Vector3( TxPsst3 , 150f , -150f );
      }
      if( wkMgcSel >= 3 && wkMgcSel <= 4 ){
        GameObject.Find( "Arrow" ).transform.position = new Vector3( TxPsst3 , 70f , -150f );
      }
      if( wkMgcSel >= 5 && wkMgcSel <= 6 ){
        GameObject.Find( "Arrow" ).transform.position = new Vector3( TxPsst3 , -10f , -150f );
      }
      if( wkMgcSel >= 7 && wkMgcSel <= 8 ){
        GameObject.Find( "Arrow" ).transform.position = new Vector3( TxPsst3 , -90f , -150f );
      }
      if( wkMgcSel >= 9 && wkMgcSel <= 10 ){
        GameObject.Find( "Arrow" ).transform.position = new Vector3( TxPsst3 , -170f , -150f );
      }
      //#
      if( CtrlSW == 104 ){
        // CtrlSW 104 builds the menu on the right at x 140 and CtrlSW 105 on the left at x -150.
        // Any other CtrlSW leaves the menu objects where they were.
        GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(0,0,270);
        GameObject.Find( "StaMgcUseWk").transform.position = new Vector3( 140f , 3f , -100f );
        GameObject.Find( "SelectLine").transform.position = new Vector3( 140f , -140f , -120f );
        GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140f , 155f , -110f );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMu1R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMu2R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMu3R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMu4R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMu5R );
      }
      // The left-hand version flips the arrow rotation and uses the L-suffixed text positions.
      if( CtrlSW == 105 ){
        GameObject.Find( "Arrow" ).transform.localRotation = Quaternion.Euler(0,8,90);
        GameObject.Find( "StaMgcUseWk").transform.position = new Vector3( -150f , 3f , -100f );
        GameObject.Find( "SelectLine").transform.position = new Vector3( -150f , -140f , -120f );
        GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150f , 155f , -110f );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMu1L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMu2L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMu3L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMu4L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMu5L );
      }
      //#
      short UdbMgix = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wkMgcID);
      short UdbAkIt = (short)UDB.UDB05Action.inCamp[UdbMgix];
      short UdbTown = (short)UDB.UDB05Action.inTown[UdbMgix];
      short UdbPsPs = UDB.Matagi.ItemShort[0];
      short DonoId = CDB.CDB50ETC.SW[3];         //#主人公の現在位置のPdbID
      // The selected member's ID must likewise be present in CDB.CDB01PC.ID, because PdbID indexes
      // the Jty arrays with no check.
      short PdbID = (short)System.Array.IndexOf(CDB.CDB01PC.ID, UdbPsPs);
      // ChypId may be -1 when the current location has no Syozoku row. BonusSw then stays -1, as
      // it also does when DonoId is 0 or less.
      short ChypId = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, DonoId);
      short BonusSw = -1;
      if( ChypId >= 0 && DonoId >= 1 ){ BonusSw = CDB.CDB05Syozoku.FloorID[ChypId]; }
      //#
      short Pcopedi = 0;
      Pcopedi += CDB.CDB01PC.Jty01[PdbID];
      Pcopedi += CDB.CDB01PC.Jty02[PdbID];
      Pcopedi += CDB.CDB01PC.Jty03[PdbID];
      Pcopedi += CDB.CDB01PC.Jty05[PdbID];
      Pcopedi += CDB.CDB01PC.Jty06[PdbID];
      Pcopedi += CDB.CDB01PC.Jty07[PdbID];
      Pcopedi += CDB.CDB01PC.Jty08[PdbID];
      Pcopedi += CDB.CDB01PC.Jty09[PdbID];
      // The entry is blocked if any one of four tests fails. The town test passes when inTown is 1
      // or when BonusSw is positive.
      if( Pcopedi > 0 ||
          UdbAkIt != 1 ||
          UseKeng != 1 ||
          (UdbTown != 1 && BonusSw <= 0 ) ){
        // The captions overwrite each other in this order, so the last failing test decides the
        // text. For example, Pcopedi 2 with inTown 0 and BonusSw -1 shows the town message, not
        // the status message.
        if( Pcopedi > 0 ){
          GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "状態異常 使用不可";
        }
        if( UdbAkIt != 1 ){
          GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "キャンプ中 使用不可";
        }
        if( UseKeng != 1 ){
          GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "使用不可";
        }
        if( UdbTown != 1 && BonusSw <= 0 ){
          GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "街では使用不可";
        }
        // When the first entry is blocked, Cursor210 starts one row lower, at y 75 instead of 155,
        // for whichever side is in use.
        if( CtrlSW == 104 ){
          GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140f , 75f , -110f );
        }
        if( CtrlSW == 105 ){
          GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150f , 75f , -110f );
        }
        // The blocked caption uses KDB.Iro[4], the same colour branch 24 gives to options whose
        // wkMgcKaku flag is 0.
        GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().material.color = KDB.Iro[4];
        // The return ends the method here. No later branch matches OptSW 22, so only the unblocked
        // path falls out of the block normally.
        return;
      }
    }
    //#
    if( OptSW == 23 ){
      // OptSW 23 switches from the menu to naming the magic. It saves Cursor290's position first
      // so Cursor29w can take the same x and y.
      Vector3 wkVct23 = GameObject.Find( "Cursor290").transform.position;
      // The name box, cube, Cursor110 and the four Mnmc texts go to layer 10. Cursor29w goes to
      // layer 0.
      GameObject.Find( "NameWaku" ).layer = 10;
      GameObject.Find( "NameCube" ).layer = 10;
      GameObject.Find( "Cursor110"  ).layer = 10;
      GameObject.Find( "Cursor29w"  ).layer = 0;
      GameObject.Find( "Mnmc01" ).layer = 10;
      GameObject.Find( "Mnmc02" ).layer = 10;
      GameObject.Find( "Mnmc03" ).layer = 10;
      GameObject.Find( "Mnmc04" ).layer = 10;
      //#
      GameObject.Find( "Cursor290" ).transform.position = new Vector3( wkVct23.x , wkVct23.y , 100f );
      // Cursor290 is moved to z 100, matching branch 22.
      GameObject.Find( "Cursor29w" ).transform.position = new Vector3( wkVct23.x , wkVct23.y , -110f );
      //#
      GameObject.Find( "NameCube" ).transform.position = new Vector3( 0f , 75f , -120f );
      GameObject.Find( "NameWaku" ).transform.position = new Vector3( 0f , 60f , -110f );
      //#
      GameObject.Find( "Cursor110" ).transform.position = new Vector3( -110f , -20f , 100f );
      //#
      GameObject.Find( "Mnmc01" ).GetComponent<GUIText>().text = "魔法の名称を入力してください" + "\n" + "（最大１２文字まで入ります）";
      // These use the same four Mnmc positions as branch 18.
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc01" ) , GtpMNm1 );    //#指示
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc02" ) , GtpMNm2 );    //#名称
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc03" ) , GtpMNm3 );    //#現在
      CPositionSet.GUItextPositionSetTantai( GameObject.Find( "Mnmc04" ) , GtpMNm4 );    //#枠内
      //#
      wkNameFocus = 0;
      // This mirrors the item case at 393 but reads CDB.CDB03Action.UseName at wkActIx. The
      // default name comes from UDB.UDB05Action.ActName at wkMgcIx, a separate index that the
      // caller must keep consistent.
      if( CDB.CDB03Action.UseName[wkActIx] == null ||
          CDB.CDB03Action.UseName[wkActIx] == string.Empty ){
        wkNameArea = UDB.UDB05Action.ActName[wkMgcIx];  //#デフォルト
      }
      if( CDB.CDB03Action.UseName[wkActIx] != null &&
          CDB.CDB03Action.UseName[wkActIx] != string.Empty ){
        wkNameArea = CDB.CDB03Action.UseName[wkActIx];  //#入力済みの名前
      }
    }
    //#
    if( OptSW == 24 ){
      // OptSW 24 turns the five GuiMu texts into the cast sub-menu. It restores GuiMu5's spacing
      // and anchor that branch 22 changed.
      GameObject.Find( "SelectLine").layer = 0;
      GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().lineSpacing = 1f;
      GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().anchor = TextAnchor.MiddleCenter;
      GameObject.Find( "GuiMu1" ).GetComponent<GUIText>().text = "発動";
      GameObject.Find( "GuiMu2" ).GetComponent<GUIText>().text = "発動値強化";
      GameObject.Find( "GuiMu3" ).GetComponent<GUIText>().text = "対象の増加";
      GameObject.Find( "GuiMu4" ).GetComponent<GUIText>().text = "効果上昇";
      GameObject.Find( "GuiMu5" ).GetComponent<GUIText>().text = "ひとつ戻る";
      // CtrlSW 110 places the sub-menu on the right at x 140 and CtrlSW 111 on the left at x -150.
      // Cursor210 starts at y 163.
      if( CtrlSW == 110 ){
        GameObject.Find( "Cursor210" ).transform.position = new Vector3( 140f , 163f , -110f );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMv1R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMv2R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMv3R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMv4R );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMv5R );
      }
      // This is the left-hand version, using the Mv L-suffixed positions.
      if( CtrlSW == 111 ){
        GameObject.Find( "Cursor210" ).transform.position = new Vector3( -150f , 163f , -110f );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu1" ) , GtpMv1L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu2" ) , GtpMv2L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu3" ) , GtpMv3L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu4" ) , GtpMv4L );
        CPositionSet.GUItextPositionSetTantai( GameObject.Find( "GuiMu5" ) , GtpMv5L );
      }
      //#
      if( wkMgcKaku[0] == 0 ){
        // Each wkMgcKaku flag that is 0 colours its option with KDB.Iro[4]. A nonzero flag leaves
        // whatever colour the text already had, because nothing here resets it.
        GameObject.Find( "GuiMu2" ).GetComponent<GUIText>().material.color = KDB.Iro[4];
      }
      if( wkMgcKaku[1] == 0 ){
        GameObject.Find( "GuiMu3" ).GetComponent<GUIText>().material.color = KDB.Iro[4];
      }
      if( wkMgcKaku[2] == 0 ){
        GameObject.Find( "GuiMu4" ).GetComponent<GUIText>().material.color = KDB.Iro[4];
      }
    }

    //#
    //#
    if( OptSW == 31 ){
      // OptSW 31 and 32 differ only in MPst: 150 on the right, -150 on the left. Each first sends
      // ObjSet2 with the OptSW value to Script_Assist.
      float MPst = 150f;
      GameObject.Find( "Script_Assist" ).SendMessage( "ObjSet2" , OptSW );
      //#
      GameObject.Find( "StaItmWatWk").transform.position = new Vector3( MPst , -15f , -120 );
      GameObject.Find( "Cursor270" ).transform.position = new Vector3( MPst , 225f , -130 );
      // HelpCamera's Camera is enabled. StaMgcUseWk goes to layer 0 at x -150 and z 100 on both
      // sides, because its position does not use MPst.
      GameObject.Find ("HelpCamera").GetComponent<Camera>().enabled = true;
      GameObject.Find( "StaMgcUseWk").layer = 0;
      GameObject.Find( "StaMgcUseWk").transform.position = new Vector3( -150f , 3f , 100f );
      // These are the ten objects moved to layer 29.
      string[] HelpLayName = new string[]{
        "StaItmWatWk" ,
        "Cursor270" ,
        "Gui11B" ,
        "Gui12B" ,
        "Gui13B" ,
        "Gui14B" ,
        "Gui15B" ,
        "Gui16B" ,
        "Gui17B" ,
        "Arrow" ,
      };
      // The loop bound is a literal 10, not HelpLayName.Length. Adding a name to the list
      // therefore also needs the bound changed, or the new name is skipped.
      for( short ii = 0 ; ii < 10 ; ii++ ){
        GameObject.Find( HelpLayName[ii] ).layer = 29;
      }
      //#
    }
    if( OptSW == 32 ){
      // This is the left-hand copy of branch 31, with the same layer list and camera step.
      float MPst = -150f;
      GameObject.Find( "Script_Assist" ).SendMessage( "ObjSet2" , OptSW );
      //#
      GameObject.Find( "StaItmWatWk").transform.position = new Vector3( MPst , -15f , -120 );
      GameObject.Find( "Cursor270" ).transform.position = new Vector3( MPst , 225f , -130 );
      GameObject.Find ("HelpCamera").GetComponent<Camera>().enabled = true;
      // As in branch 31, StaMgcUseWk goes to the same fixed position whichever side is in use.
      GameObject.Find( "StaMgcUseWk").layer = 0;
      GameObject.Find( "StaMgcUseWk").transform.position = new Vector3( -150f , 3f , 100f );
      string[] HelpLayName = new string[]{
        "StaItmWatWk" ,
        "Cursor270" ,
        "Gui11B" ,
        "Gui12B" ,
        "Gui13B" ,
        "Gui14B" ,
        "Gui15B" ,
        "Gui16B" ,
        "Gui17B" ,
        "Arrow" ,
      };
      // The same hard-coded count of 10 applies here as at 671.
      for( short ii = 0 ; ii < 10 ; ii++ ){
        GameObject.Find( HelpLayName[ii] ).layer = 29;
      }
    }
  }
}
