/*
 * Runs the dungeon screen's GUI pass once per GUI event. It keeps the cursor blinking and the
 * background music playing. It gathers at most one input code per call into CursorEnter, from
 * on-screen buttons, the Inkey value, polled touches or clicks, and slide gestures. It then turns
 * that code into either a cursor move or a command number in EnterSW. CtrlSW picks the cursor
 * object, buttons and translation rules: 0 is free movement, and other values are menus or
 * dialogs. Gesture state and start/end coordinates live in fields that persist between calls.
 * Button rectangle arrays hold x, y, width and height in slots 4 to 7, in GUI coordinates.
 */
using UnityEngine;

public partial class CDungeon : MonoBehaviour {
	
	/// <summary>
	/// Unity can call OnGUI several times per frame, once per GUI event. Counters such as EnterCnt,
	/// BtKeyRes and QuitEntCnt therefore advance per call, not per frame. GUI.Button reports a
	/// click only in the event where the press is released.
	/// </summary>
	void OnGUI (){
		// While help is shown the whole pass is skipped, so the cursor does not blink, the music
		// is not restarted and no input is read.
		if(KDB.HelpDispSW==true){return;} 
		
		CPositionSet.HelpYudoTenmetu();	
		CPositionSet.KeyImgDisp(88);
		
		// Input code for this call, where 0 means nothing was entered. Codes 1 to 4 step the
		// cursor, 5 selects the item under it and 6 jumps to the final item and selects it. Larger
		// values name a specific row or mode action, and -3 or -4 come from the extra on-screen
		// keys.
		short CursorEnter =0;
		
		DgnLightPrc(1);
		CPositionSet.TenmetuHalf( GameObject.Find("EzParty") );
		
		// Picks the object that marks the current selection in this mode; Cursor210 is used for
		// any mode not listed, including 0. The object must exist in the scene, because
		// GameObject.Find returns null on no match and its transform is read right below.
		GameObject CcPoint = GameObject.Find("Cursor210");
		if(CtrlSW==6){ CcPoint = GameObject.Find("Cursor420"); } 
		if(CtrlSW==7){ CcPoint = GameObject.Find("Cursor420"); } 
		if(CtrlSW==8){ CcPoint = GameObject.Find("ErrPoint"); } 
		if(CtrlSW==21){ CcPoint = GameObject.Find("Cursor270"); } 
		if(CtrlSW==22){ CcPoint = GameObject.Find("Cursor270"); } 
		if(CtrlSW==23){ CcPoint = GameObject.Find("Cursor270"); } 
		if(CtrlSW==24){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==32){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==42){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==43){ CcPoint = GameObject.Find("Cursor150"); } 
		if(CtrlSW==52){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==53){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==60){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==61){ CcPoint = GameObject.Find("Arrow"); } 
		if(CtrlSW==-999){ CcPoint = GameObject.Find("QuitCursor");	} 

		// Copy of the cursor position taken before input is handled. The dispatch code edits this
		// copy and writes it back, and the confirm step compares it with fixed row coordinates.
		Vector3 CcPos = CcPoint.transform.position;
		// Only menu modes (positive values) and the quit dialog blink their cursor; free movement
		// (0) has none.
		if(CtrlSW>=1){
			CPositionSet.Tenmetu(CcPoint);
		}
		if(CtrlSW==-999){
			CPositionSet.Tenmetu(CcPoint);
		}
		// Debug overlay as a column of 20-pixel rows. CursorEnter is still 0 here because input is
		// read later in the call.
		if(UDB.DebugMap==true){

		// Facing label: cPtMk 1, 2 and 3 pick other labels, and any other value keeps the first.
		string MapKa = "北";														
		if(cPtMk==1){ MapKa = "南"; }											
		if(cPtMk==2){ MapKa = "東"; }											
		if(cPtMk==3){ MapKa = "西"; }											

		// Aspect-ratio text for the overlay; AspRate values other than 1 to 3 show the default.
		string haba="３：２";
		if(KDB.KDB01CtrlImg.AspRate==1){ haba="１６：１０"; }
		if(KDB.KDB01CtrlImg.AspRate==2){ haba="１６：９"; }
		if(KDB.KDB01CtrlImg.AspRate==3){ haba="４：３"; }

		GUI.Label( new Rect(0,  0, 200, 20) , MapKa );							
		GUI.Label( new Rect(0, 20, 200, 20) , "cNowViewX:"+cNowViewX);			
		GUI.Label( new Rect(0, 40, 200, 20) , "cNowViewZ:"+cNowViewZ);			
		GUI.Label( new Rect(0, 60, 200, 20) , "Data上の座標:"+cPtXX+"," + cPtYY);	
		// Grid cells are half the data coordinates, so data (10, 6) shows as cell (5, 3).
		GUI.Label( new Rect(0, 80, 200, 20) , "マス目の座標:"+(cPtXX/2) +"," + cPtYY/2 );			
		GUI.Label( new Rect(0, 100, 200, 20) , " cMapFr:"+cMapFr);
		GUI.Label( new Rect(0, 120, 200, 20) , " cMapSD:"+cMapHH +"  "+ cMapMH);
		GUI.Label( new Rect(0, 140, 200, 20) , " cMapBc:"+cMapBc);
		GUI.Label( new Rect(0, 160, 200, 20) , "  Inkey:"+Inkey);
		GUI.Label( new Rect(0, 180, 200, 20) , "  InCmd:"+CursorEnter);
		GUI.Label( new Rect(0, 200, 200, 20) , "AspRate:"+haba);
		GUI.Label( new Rect(0, 220, 600, 140) , DebugStr);
		}
		// Touch debug draws every hit rectangle in the visible AndSty style so the areas tested
		// below can be seen. The map area follows the same SW[30] choice as the map gesture.
		if(UDB.DebugTouch==true){
			GUI.Label( new Rect(CllMv1[4], CllMv1[5], CllMv1[6], CllMv1[7]) , string.Empty	, AndSty);
			GUI.Label( new Rect(CllMv2[4], CllMv2[5], CllMv2[6], CllMv2[7]) , string.Empty	, AndSty);
			if(CDB.CDB50ETC.SW[30]==0){
				GUI.Label( new Rect(CllMap[4], CllMap[5], CllMap[6], CllMap[7]) , string.Empty , AndSty);
			}
			if(CDB.CDB50ETC.SW[30]==1){
				GUI.Label( new Rect(CllMp2[4], CllMp2[5], CllMp2[6], CllMp2[7]) , string.Empty , AndSty);
			}
			GUI.Label( new Rect(CllCmp[4], CllCmp[5], CllCmp[6], CllCmp[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.HHei[4], KDB.KDB02CtrlBtn.HHei[5], KDB.KDB02CtrlBtn.HHei[6], KDB.KDB02CtrlBtn.HHei[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.MHei[4], KDB.KDB02CtrlBtn.MHei[5], KDB.KDB02CtrlBtn.MHei[6], KDB.KDB02CtrlBtn.MHei[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.HHe2[4], KDB.KDB02CtrlBtn.HHe2[5], KDB.KDB02CtrlBtn.HHe2[6], KDB.KDB02CtrlBtn.HHe2[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.MHe2[4], KDB.KDB02CtrlBtn.MHe2[5], KDB.KDB02CtrlBtn.MHe2[6], KDB.KDB02CtrlBtn.MHe2[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Pkey[4], KDB.KDB02CtrlBtn.Pkey[5], KDB.KDB02CtrlBtn.Pkey[6], KDB.KDB02CtrlBtn.Pkey[7]) , string.Empty , AndSty);
			GUI.Label( new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]) , string.Empty , AndSty);
		}		

		// Restarts the dungeon track whenever the shared music player is idle. Any clip that
		// finishes is therefore replaced by KDB.BGM06 on loop.
		if(GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().isPlaying==false){
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM06;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().loop = true;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
		}

		// A command is already pending, so keyboard input is dropped and calls are counted until
		// EnterSW is cleared elsewhere. Nothing below runs, so a second command cannot be queued
		// on top.
		if(EnterSW>=1){
			Inkey = 0;
			EnterCnt=(short)(EnterCnt+1);
			return;
		}
		// During the elevator step keyboard input is dropped; the CtrlSW 41 block further down
		// sets EnterSW without reading input.
		if(ElevatorOk>=1 && CtrlSW==41 ){
			Inkey=0;
		}

		// BtKeyRes counts down once per call from at most 300. A value of 301 is outside the
		// decrement range and stays put, while any value from 1 to 301 keeps the arrow blinking.
		if(BtKeyRes>=1 && BtKeyRes<=300){
			BtKeyRes = (short)(BtKeyRes-1);
		}
		if(BtKeyRes>=1 && BtKeyRes<=301){			
			CPositionSet.Tenmetu1( GameObject.Find("Arrow") );
		}

		// Mode 5 treats a tap anywhere, any key, or the countdown reaching 0 as the same
		// acknowledgement, 123. Because BtKeyRes at 0 or below confirms at once, this mode waits
		// only while a countdown runs.
		if(CtrlSW==5){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 123;
			}
			if(Inkey!=0){
				CursorEnter = 123;
				Inkey = 0;
			}
			if(BtKeyRes<=0){
				CursorEnter = 123;
				Inkey = 0;
			}
		}
		// Modes 24, 32, 42, 60 and 61 use the same pattern. An invisible full-screen button or any
		// key gives one fixed code. Inkey is cleared so the generic key copy below cannot replace
		// that code.
		if(CtrlSW==24){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 522;
			}
			if(Inkey!=0){
				CursorEnter = 522;
				Inkey = 0;
			}
		}
		if(CtrlSW==32){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 14;
			}
			if(Inkey!=0){
				CursorEnter = 14;
				Inkey = 0;
			}
		}
		if(CtrlSW==42){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 202;
			}
			if(Inkey!=0){
				CursorEnter = 202;
				Inkey = 0;
			}
		}
		if(CtrlSW==60){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 151;
			}
			if(Inkey!=0){
				CursorEnter = 151;
				Inkey = 0;
			}
		}
		if(CtrlSW==61){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 151;
			}
			if(Inkey!=0){
				CursorEnter = 151;
				Inkey = 0;
			}
		}
		// A key not consumed by a mode above becomes the input code directly, so keyboard codes
		// share the numbering of the on-screen buttons.
		if(Inkey!=0){
			CursorEnter = Inkey;
			Inkey = 0;
		}
		
		// In menu modes the direction rectangles are GUI.Button, so one click gives one step. In
		// free movement the same rectangles are polled further down, so holding them produces a
		// move on every call.
		if(CtrlSW!=0){
			if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]) , string.Empty , NonSty)){
				CursorEnter = 1;
				CPositionSet.KeyImgDisp(1);
			}
			if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]) , string.Empty , NonSty)){
				CursorEnter = 2;
				CPositionSet.KeyImgDisp(2);
			}
			if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]) , string.Empty , NonSty)){
				CursorEnter = 3;
				CPositionSet.KeyImgDisp(3);
			}
			if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]) , string.Empty , NonSty)){
				CursorEnter = 4;
				CPositionSet.KeyImgDisp(4);
			}
		}
		// The A, B, R and menu buttons work in every mode. Since they run after the direction
		// buttons, a later match in the same event replaces an earlier one.
		if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]) , string.Empty , NonSty)){
				CursorEnter = 5;
			CPositionSet.KeyImgDisp(5);
		}
		if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]) , string.Empty , NonSty)){
				CursorEnter = 6;
			CPositionSet.KeyImgDisp(6);
		}
		if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]) , string.Empty , NonSty)){
				CursorEnter = 7;
			CPositionSet.KeyImgDisp(7);
		}
		if(GUI.Button( new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]) , string.Empty , NonSty)){
				CursorEnter = 9;
			CPositionSet.KeyImgDisp(9);
		}
		// Mode 7 is the only mode without the status button. Every other mode also asks
		// Script_EzyStatus to redraw its status display on each call.
		if(CtrlSW!=7){
			if(GUI.Button( new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]) , string.Empty,NonSty) ){
				CursorEnter = 10;
			}
			GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
		}
		// Two-choice modes map their left and right buttons to 11 and 12, which the dispatch below
		// turns into cursor x -105 or 105.
		if(CtrlSW==1 || CtrlSW==33){
			if(GUI.Button( new Rect(BDe1Ps[4], BDe1Ps[5], BDe1Ps[6], BDe1Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 11;
			}
			if(GUI.Button( new Rect(BDe2Ps[4], BDe2Ps[5], BDe2Ps[6], BDe2Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 12;
			}
		}
		if(CtrlSW>=2 && CtrlSW<=3){
			if(GUI.Button( new Rect(BHa1Ps[4], BHa1Ps[5], BHa1Ps[6], BHa1Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 11;
			}
			if(GUI.Button( new Rect(BHa2Ps[4], BHa2Ps[5], BHa2Ps[6], BHa2Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 12;
			}}
		// Three-row list. Codes 131 to 133 are later checked against whether the matching GYk
		// label is greyed out.
		if(CtrlSW==6){
			if(GUI.Button(new Rect(YukoB1[4], YukoB1[5], YukoB1[6], YukoB1[7]) , string.Empty , NonSty)){
				CursorEnter = 131;
			}
			if(GUI.Button(new Rect(YukoB2[4], YukoB2[5], YukoB2[6], YukoB2[7]) , string.Empty , NonSty)){
				CursorEnter = 132;
			}
			if(GUI.Button(new Rect(YukoB3[4], YukoB3[5], YukoB3[6], YukoB3[7]) , string.Empty , NonSty)){
				CursorEnter = 133;
			}
		}
		// Seven-row list. Codes 134 to 140 are later checked against the GPcM row labels.
		if(CtrlSW==7){
			if(GUI.Button(new Rect(YukoNg1[4], YukoNg1[5], YukoNg1[6], YukoNg1[7]) , string.Empty , NonSty)){
				CursorEnter = 134;
			}
			if(GUI.Button(new Rect(YukoNg2[4], YukoNg2[5], YukoNg2[6], YukoNg2[7]) , string.Empty , NonSty)){
				CursorEnter = 135;
			}
			if(GUI.Button(new Rect(YukoNg3[4], YukoNg3[5], YukoNg3[6], YukoNg3[7]) , string.Empty , NonSty)){
				CursorEnter = 136;
			}
			if(GUI.Button(new Rect(YukoNg4[4], YukoNg4[5], YukoNg4[6], YukoNg4[7]) , string.Empty , NonSty)){
				CursorEnter = 137;
			}
			if(GUI.Button(new Rect(YukoNg5[4], YukoNg5[5], YukoNg5[6], YukoNg5[7]) , string.Empty , NonSty)){
				CursorEnter = 138;
			}
			if(GUI.Button(new Rect(YukoNg6[4], YukoNg6[5], YukoNg6[6], YukoNg6[7]) , string.Empty , NonSty)){
				CursorEnter = 139;
			}
			if(GUI.Button(new Rect(YukoNg7[4], YukoNg7[5], YukoNg7[6], YukoNg7[7]) , string.Empty , NonSty)){
				CursorEnter = 140;
			}
		}
		// Mode 8 turns a full-screen tap, or any code from -4 to 6 other than 0, into the single
		// code 141, so every input simply dismisses it.
		if(CtrlSW==8){
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = 141;
			}
			if(CursorEnter>=-4 && CursorEnter<=6 && CursorEnter!=0){
				CursorEnter = 141;
			}
		}
		if(CtrlSW==9 || CtrlSW==10 || CtrlSW==11){
			if(GUI.Button( new Rect(BHa1Ps[4], BHa1Ps[5], BHa1Ps[6], BHa1Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 11;
			}
			if(GUI.Button( new Rect(BHa2Ps[4], BHa2Ps[5], BHa2Ps[6], BHa2Ps[7]) , string.Empty , NonSty)){
				CursorEnter = 12;
			}
		}
		// Three-row choice, coded 21 to 23 from top to bottom.
		if(CtrlSW==21){
			if(GUI.Button(new Rect(KeyDrB1[4], KeyDrB1[5], KeyDrB1[6], KeyDrB1[7]) , string.Empty , NonSty) ){
				CursorEnter = 21;
			}
			if(GUI.Button(new Rect(KeyDrB2[4], KeyDrB2[5], KeyDrB2[6], KeyDrB2[7]) , string.Empty , NonSty) ){
				CursorEnter = 22;
			}
			if(GUI.Button(new Rect(KeyDrB3[4], KeyDrB3[5], KeyDrB3[6], KeyDrB3[7]) , string.Empty , NonSty) ){
				CursorEnter = 23;
			}
		}
		// Modes 22 and 23 share the seven row buttons.
		if(CtrlSW==22 || CtrlSW==23){
			if(GUI.Button(new Rect(PtMen01[4], PtMen01[5], PtMen01[6], PtMen01[7]) , string.Empty , NonSty) ){
				CursorEnter = 24;
			}
			if(GUI.Button(new Rect(PtMen02[4], PtMen02[5], PtMen02[6], PtMen02[7]) , string.Empty , NonSty) ){
				CursorEnter = 25;
			}
			if(GUI.Button(new Rect(PtMen03[4], PtMen03[5], PtMen03[6], PtMen03[7]) , string.Empty , NonSty) ){
				CursorEnter = 26;
			}
			if(GUI.Button(new Rect(PtMen04[4], PtMen04[5], PtMen04[6], PtMen04[7]) , string.Empty , NonSty) ){
				CursorEnter = 27;
			}
			if(GUI.Button(new Rect(PtMen05[4], PtMen05[5], PtMen05[6], PtMen05[7]) , string.Empty , NonSty) ){
				CursorEnter = 28;
			}
			if(GUI.Button(new Rect(PtMen06[4], PtMen06[5], PtMen06[6], PtMen06[7]) , string.Empty , NonSty) ){
				CursorEnter = 29;
			}
			if(GUI.Button(new Rect(PtMen07[4], PtMen07[5], PtMen07[6], PtMen07[7]) , string.Empty , NonSty) ){
				CursorEnter = 30;
			}
			// Mode 23 shifts row codes by 7, so its first row gives 31 instead of 24 and the later
			// handler can tell the two lists apart. Only codes of 24 and up are shifted, so
			// direction and confirm codes pass unchanged.
			if(CtrlSW==23 && 24<=CursorEnter){ CursorEnter = (short)(CursorEnter+7); }
		}
		// Elevator step, which reads no input. On a floor whose map flag is D, the party position
		// is stored in CDB05Syozoku slot cPtIx and command 201 is issued; otherwise command 104 is
		// issued. ElevatorOk records which branch ran, and the return skips all input handling.
		if(CtrlSW==41){
			if(cMapFr=="D"){
				CDB.CDB05Syozoku.FloorID[cPtIx] = cPtFr;
				CDB.CDB05Syozoku.FloorMk[cPtIx] = cPtMk;
				CDB.CDB05Syozoku.FloorY [cPtIx] = cPtXX;
				CDB.CDB05Syozoku.FloorX [cPtIx] = cPtYY;
				EnterSW = 201;
				ElevatorOk= 4;
			}else{
				EnterSW = 104;
				ElevatorOk= 2;
			}
			return;
		}
		// Twelve event buttons in three columns by four rows, coded 203 to 214 left to right, top
		// to bottom.
		if(CtrlSW==43){
			if(GUI.Button( new Rect(EvBtn01[4], EvBtn01[5], EvBtn01[6], EvBtn01[7]) , string.Empty , NonSty) ){
				CursorEnter = 203;
			}
			if(GUI.Button( new Rect(EvBtn02[4], EvBtn02[5], EvBtn02[6], EvBtn02[7]) , string.Empty , NonSty) ){
				CursorEnter = 204;
			}
			if(GUI.Button( new Rect(EvBtn03[4], EvBtn03[5], EvBtn03[6], EvBtn03[7]) , string.Empty , NonSty) ){
				CursorEnter = 205;
			}
			if(GUI.Button( new Rect(EvBtn04[4], EvBtn04[5], EvBtn04[6], EvBtn04[7]) , string.Empty , NonSty) ){
				CursorEnter = 206;
			}
			if(GUI.Button( new Rect(EvBtn05[4], EvBtn05[5], EvBtn05[6], EvBtn05[7]) , string.Empty , NonSty) ){
				CursorEnter = 207;
			}
			if(GUI.Button( new Rect(EvBtn06[4], EvBtn06[5], EvBtn06[6], EvBtn06[7]) , string.Empty , NonSty) ){
				CursorEnter = 208;
			}
			if(GUI.Button( new Rect(EvBtn07[4], EvBtn07[5], EvBtn07[6], EvBtn07[7]) , string.Empty , NonSty) ){
				CursorEnter = 209;
			}
			if(GUI.Button( new Rect(EvBtn08[4], EvBtn08[5], EvBtn08[6], EvBtn08[7]) , string.Empty , NonSty) ){
				CursorEnter = 210;
			}
			if(GUI.Button( new Rect(EvBtn09[4], EvBtn09[5], EvBtn09[6], EvBtn09[7]) , string.Empty , NonSty) ){
				CursorEnter = 211;
			}
			if(GUI.Button( new Rect(EvBtn10[4], EvBtn10[5], EvBtn10[6], EvBtn10[7]) , string.Empty , NonSty) ){
				CursorEnter = 212;
			}
			if(GUI.Button( new Rect(EvBtn11[4], EvBtn11[5], EvBtn11[6], EvBtn11[7]) , string.Empty , NonSty) ){
				CursorEnter = 213;
			}
			if(GUI.Button( new Rect(EvBtn12[4], EvBtn12[5], EvBtn12[6], EvBtn12[7]) , string.Empty , NonSty) ){
				CursorEnter = 214;
			}
		}
		// Modes 51 to 53 map to 501 to 503. As in mode 8, a full-screen tap or any basic key code
		// becomes that one code.
		if(CtrlSW>=51 && CtrlSW<=53){
			short Set1=0;
			if(CtrlSW==51){ Set1 = 501; }
			if(CtrlSW==52){ Set1 = 502; }
			if(CtrlSW==53){ Set1 = 503; }
			if(GUI.Button( new Rect(0, 0, Screen.width, Screen.height) , string.Empty,NonSty)){
				CursorEnter = Set1;
			}
			if(CursorEnter>=-4 && CursorEnter<=6 && CursorEnter!=0){
				CursorEnter = Set1;
			}
		}
		// Quit dialog. It returns at its end, so the generic dispatch never sees its input.
		if(CtrlSW==-999){
			// Once an answer is chosen only the call counter advances, and QuitEntSW is left for
			// other code to act on.
			if(KDB.QuitEntSW>=1){
				KDB.QuitEntCnt=(short)(KDB.QuitEntCnt+1);
				return;
			}
			if(GUI.Button( new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]) , string.Empty , NonSty) ){
				KDB.QuitEntSW = 1;
			}
			if(GUI.Button( new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]) , string.Empty , NonSty) ){
				KDB.QuitEntSW = 2;
			}

			// Codes 3 and 4 mirror x, so either key toggles the cursor between the answers at x
			// -120 and 120, with y -25 and z -120. Confirm (5) picks the answer under the cursor,
			// and cancel (6) picks answer 2 from either side.
			if(CursorEnter!=0){
				float SetX = GameObject.Find("QuitCursor").transform.position.x;
				if(CursorEnter==3 || CursorEnter==4){
					SetX =  -SetX;
				}
				if(CursorEnter==3 || CursorEnter==4){ 	GameObject.Find("SEPlayer").SendMessage("SE03Play"); }				
				
				if(CursorEnter==5 && SetX==-120){ KDB.QuitEntSW = 1; }
				if(CursorEnter==5 && SetX== 120){ KDB.QuitEntSW = 2; }
				if(CursorEnter==6 && SetX==-120){ KDB.QuitEntSW = 2; }
				if(CursorEnter==6 && SetX== 120){ KDB.QuitEntSW = 2; }
				GameObject.Find("QuitCursor").transform.position = new Vector3 (SetX, -25, -120);
			}
			// Once an answer is set, the cursor is snapped onto it, whatever x it held before.
			if(KDB.QuitEntSW==1){ 	GameObject.Find("QuitCursor").transform.position = new Vector3 ( -120, -25, -120); }
			if(KDB.QuitEntSW==2){ 	GameObject.Find("QuitCursor").transform.position = new Vector3 (  120, -25, -120); }
			
			// Cancel plays a different sound from the other ways of choosing.
			if(KDB.QuitEntSW>=1 && CursorEnter!=6){ 	GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
			if(KDB.QuitEntSW>=1 && CursorEnter==6){ 	GameObject.Find("SEPlayer").SendMessage("SE02Play"); }

			return;
		}


		// Held touches and clicks are polled only when no button or key produced a code this call.
		// The touch path runs when mouseSW is false and the mouse path when it is true.
		if(CursorEnter==0){
		if(mouseSW==false){
		if(CtrlSW==0){
		// Only the first touch is used; Stationary or Began means the finger is down, so a held
		// key repeats each call. Touch y is flipped from the bottom-left input origin to the
		// top-left GUI origin before it is compared with the rectangles.
		if(Input.touchCount>0){
		if(Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(0).phase == TouchPhase.Began){
			Vector2 TapPoint = Input.GetTouch(0).position;
			TapPoint.y = Screen.height - TapPoint.y;
			// Bounds are inclusive on all four edges, and when rectangles overlap the last
			// matching test wins.
			if( KDB.KDB02CtrlBtn.Ukey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Ukey[4] + KDB.KDB02CtrlBtn.Ukey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Ukey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Ukey[5] + KDB.KDB02CtrlBtn.Ukey[7] >= TapPoint.y ){
					CursorEnter= 1;
					CPositionSet.KeyImgDisp(1);
			}
			if( KDB.KDB02CtrlBtn.Skey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Skey[4] + KDB.KDB02CtrlBtn.Skey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Skey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Skey[5] + KDB.KDB02CtrlBtn.Skey[7] >= TapPoint.y ){
					CursorEnter= 2;
					CPositionSet.KeyImgDisp(2);
			}
			if( KDB.KDB02CtrlBtn.Hkey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Hkey[4] + KDB.KDB02CtrlBtn.Hkey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Hkey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Hkey[5] + KDB.KDB02CtrlBtn.Hkey[7] >= TapPoint.y ){
					CursorEnter= 3;
					CPositionSet.KeyImgDisp(3);
			}
			if( KDB.KDB02CtrlBtn.Mkey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Mkey[4] + KDB.KDB02CtrlBtn.Mkey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Mkey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Mkey[5] + KDB.KDB02CtrlBtn.Mkey[7] >= TapPoint.y ){
					CursorEnter= 4;
					CPositionSet.KeyImgDisp(4);
			}
			if( KDB.KDB02CtrlBtn.HHei[4] <= TapPoint.x && KDB.KDB02CtrlBtn.HHei[4] + KDB.KDB02CtrlBtn.HHei[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.HHei[5] <= TapPoint.y && KDB.KDB02CtrlBtn.HHei[5] + KDB.KDB02CtrlBtn.HHei[7] >= TapPoint.y ){
					CursorEnter= -3;
					CPositionSet.KeyImgDisp(-3);
			}
			if( KDB.KDB02CtrlBtn.MHei[4] <= TapPoint.x && KDB.KDB02CtrlBtn.MHei[4] + KDB.KDB02CtrlBtn.MHei[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.MHei[5] <= TapPoint.y && KDB.KDB02CtrlBtn.MHei[5] + KDB.KDB02CtrlBtn.MHei[7] >= TapPoint.y ){
					CursorEnter= -4;
					CPositionSet.KeyImgDisp(-4);
			}
			// HHe2 and MHe2 give the same codes as HHei and MHei (-3 and -4) but request images -5
			// and -6 from KeyImgDisp.
			if( KDB.KDB02CtrlBtn.HHe2[4] <= TapPoint.x && KDB.KDB02CtrlBtn.HHe2[4] + KDB.KDB02CtrlBtn.HHe2[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.HHe2[5] <= TapPoint.y && KDB.KDB02CtrlBtn.HHe2[5] + KDB.KDB02CtrlBtn.HHe2[7] >= TapPoint.y ){
					CursorEnter= -3;
					CPositionSet.KeyImgDisp(-5);
			}
			if( KDB.KDB02CtrlBtn.MHe2[4] <= TapPoint.x && KDB.KDB02CtrlBtn.MHe2[4] + KDB.KDB02CtrlBtn.MHe2[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.MHe2[5] <= TapPoint.y && KDB.KDB02CtrlBtn.MHe2[5] + KDB.KDB02CtrlBtn.MHe2[7] >= TapPoint.y ){
					CursorEnter= -4;
					CPositionSet.KeyImgDisp(-6);
			}
		}
		}
		}
		// A touch that begins inside CllCmp starts the camp slide, but only when no map, move or
		// tweet gesture is active, so one finger drives one gesture at a time.
		if(CursorEnter==0){
		if(CtrlSW==0){
		if(ySldMap==0 && ySldMove==0 && ySldTwet==0){
		if(Input.touchCount>0){
		Vector2 SwType = Input.GetTouch(0).position;
		SwType.y = Screen.height - SwType.y;
		if(Input.GetTouch(0).phase == TouchPhase.Began){
			if( CllCmp[4] <= SwType.x && CllCmp[4] + CllCmp[6] >= SwType.x && 
				CllCmp[5] <= SwType.y && CllCmp[5] + CllCmp[7] >= SwType.y ){
					ySldCmp=1;
					ySiten = Input.GetTouch(0).position.y;
			}
		}
		}}}
		// The camp slide tracks the latest y while the finger moves and goes to state 2 when it
		// lifts; both states are turned into commands further down.
		if(ySldCmp==1){
			if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				ySyuten = Input.GetTouch(0).position.y;
			}}
			if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				ySldCmp=2;
			}}
		}
		if(CtrlSW==0){
		if(ySldCmp==0 && ySldMove==0 && ySldTwet==0){
		if(Input.touchCount>0){
		Vector2 SwType = Input.GetTouch(0).position;
		SwType.y = Screen.height - SwType.y;
		if(Input.GetTouch(0).phase == TouchPhase.Began){
			// SW[30] decides which map rectangle is live. Both start the same map slide, with end
			// set equal to start so the first displacement is zero.
			if( CllMap[4] <= SwType.x && CllMap[4] + CllMap[6] >= SwType.x && 
				CllMap[5] <= SwType.y && CllMap[5] + CllMap[7] >= SwType.y && CDB.CDB50ETC.SW[30]==0){
					ySldMap=1;
					ySiten = Input.GetTouch(0).position.y;
					ySyuten = ySiten;
					XSldMap=1;
					XSiten = Input.GetTouch(0).position.x;
					XSyuten = XSiten;
			}
			if( CllMp2[4] <= SwType.x && CllMp2[4] + CllMp2[6] >= SwType.x && 
				CllMp2[5] <= SwType.y && CllMp2[5] + CllMp2[7] >= SwType.y && CDB.CDB50ETC.SW[30]==1){
					ySldMap=1;
					ySiten = Input.GetTouch(0).position.y;
					ySyuten = ySiten;
					XSldMap=1;
					XSiten = Input.GetTouch(0).position.x;
					XSyuten = XSiten;
			}
		}
		}}}
		// While the map slide is active, the small map is asked to be visible on every call.
		if(ySldMap==1){
			GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible",(short)1);	
			if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				XSyuten = Input.GetTouch(0).position.x;
				ySyuten = Input.GetTouch(0).position.y;
			}}
			if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Ended){
				ySldMap=2;
			}}
		}
		if(CtrlSW==0){
		if(ySldMap==0 && ySldCmp==0 && ySldTwet==0){
		if(Input.touchCount>0){
		Vector2 SwType = Input.GetTouch(0).position;
		SwType.y = Screen.height - SwType.y;
		if(Input.GetTouch(0).phase == TouchPhase.Began){
			// A touch in either movement area starts a move swipe. SldSW is reset so this swipe
			// can produce one confirm code.
			if( CllMv1[4] <= SwType.x && CllMv1[4] + CllMv1[6] >= SwType.x && 
				CllMv1[5] <= SwType.y && CllMv1[5] + CllMv1[7] >= SwType.y ||
				CllMv2[4] <= SwType.x && CllMv2[4] + CllMv2[6] >= SwType.x && 
				CllMv2[5] <= SwType.y && CllMv2[5] + CllMv2[7] >= SwType.y ){
					ySldMove=1; SldSW = 0;
					ySiten = Input.GetTouch(0).position.y;
					ySyuten = ySiten;
					XSiten = Input.GetTouch(0).position.x;
					XSyuten = XSiten;
			}
		}
		}}}
		if(ySldMove==1){
			if(Input.touchCount>0){
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				XSyuten = Input.GetTouch(0).position.x;
				ySyuten = Input.GetTouch(0).position.y;
			}}
			// The move swipe ends when no finger is down or the touch ends, and all coordinates
			// are cleared so the next swipe starts fresh.
			if(Input.touchCount==0 || Input.GetTouch(0).phase == TouchPhase.Ended){
				ySldMove=0;XSiten=0;XSyuten=0; ySiten=0;ySyuten=0;
			}
		}
		// A press on the tweet key is not limited to free movement. It starts a one-second
		// deadline in TwTime.
		if(ySldMap==0 && ySldCmp==0 && ySldMove==0){
		if(Input.touchCount>0){
		Vector2 SwType = Input.GetTouch(0).position;
		SwType.y = Screen.height - SwType.y;
		if(Input.GetTouch(0).phase == TouchPhase.Began){
			if( KDB.KDB02CtrlBtn.Pkey[4] <= SwType.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= SwType.x && 
				KDB.KDB02CtrlBtn.Pkey[5] <= SwType.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= SwType.y ){
					TwTime = Time.time + 1;
					ySldTwet = 1;
			}
		}}}
		// Lifting before the deadline is a short tap and gives code 8. Holding past it opens
		// UDB.WebAccess.TweetURL instead and gives no code. Example: pressed at Time.time 10,
		// TwTime is 11; release at 10.4 gives 8, while still holding at 11.2 opens the link.
		if(ySldTwet==1 && TwTime>0){
		if(Input.touchCount>0 && Input.GetTouch(0).phase == TouchPhase.Ended){
				if(TwTime>=Time.time){
					CPositionSet.KeyImgDisp(8);
					TwTime = 0;
					ySldTwet = 0;
					CursorEnter = 8;
				}
		}else{
		if(TwTime<Time.time){
			Application.OpenURL(UDB.WebAccess.TweetURL);
			CPositionSet.KeyImgDisp(8);
			TwTime = 0;
			ySldTwet = 0;
		}}
		}
		}
		}

		// The mouse path mirrors the touch path. GetMouseButton stands for a held press, and
		// GetMouseButtonDown and Up mark gesture start and end.
		if(mouseSW==true){
		if(CtrlSW==0){
		if(Input.GetMouseButton(0)){
			Vector3 TapPoint = Input.mousePosition;
			TapPoint.y = Screen.height - TapPoint.y;
			if( KDB.KDB02CtrlBtn.Ukey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Ukey[4] + KDB.KDB02CtrlBtn.Ukey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Ukey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Ukey[5] + KDB.KDB02CtrlBtn.Ukey[7] >= TapPoint.y ){
					CursorEnter= 1;
					CPositionSet.KeyImgDisp(1);
			}
			if( KDB.KDB02CtrlBtn.Skey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Skey[4] + KDB.KDB02CtrlBtn.Skey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Skey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Skey[5] + KDB.KDB02CtrlBtn.Skey[7] >= TapPoint.y ){
					CursorEnter= 2;
					CPositionSet.KeyImgDisp(2);
			}
			if( KDB.KDB02CtrlBtn.Hkey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Hkey[4] + KDB.KDB02CtrlBtn.Hkey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Hkey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Hkey[5] + KDB.KDB02CtrlBtn.Hkey[7] >= TapPoint.y ){
					CursorEnter= 3;
					CPositionSet.KeyImgDisp(3);
			}
			if( KDB.KDB02CtrlBtn.Mkey[4] <= TapPoint.x && KDB.KDB02CtrlBtn.Mkey[4] + KDB.KDB02CtrlBtn.Mkey[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.Mkey[5] <= TapPoint.y && KDB.KDB02CtrlBtn.Mkey[5] + KDB.KDB02CtrlBtn.Mkey[7] >= TapPoint.y ){
					CursorEnter= 4;
					CPositionSet.KeyImgDisp(4);
			}
			if( KDB.KDB02CtrlBtn.HHei[4] <= TapPoint.x && KDB.KDB02CtrlBtn.HHei[4] + KDB.KDB02CtrlBtn.HHei[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.HHei[5] <= TapPoint.y && KDB.KDB02CtrlBtn.HHei[5] + KDB.KDB02CtrlBtn.HHei[7] >= TapPoint.y ){
					CursorEnter= -3;
					CPositionSet.KeyImgDisp(-3);
			}
			if( KDB.KDB02CtrlBtn.MHei[4] <= TapPoint.x && KDB.KDB02CtrlBtn.MHei[4] + KDB.KDB02CtrlBtn.MHei[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.MHei[5] <= TapPoint.y && KDB.KDB02CtrlBtn.MHei[5] + KDB.KDB02CtrlBtn.MHei[7] >= TapPoint.y ){
					CursorEnter= -4;
					CPositionSet.KeyImgDisp(-4);
			}
			if( KDB.KDB02CtrlBtn.HHe2[4] <= TapPoint.x && KDB.KDB02CtrlBtn.HHe2[4] + KDB.KDB02CtrlBtn.HHe2[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.HHe2[5] <= TapPoint.y && KDB.KDB02CtrlBtn.HHe2[5] + KDB.KDB02CtrlBtn.HHe2[7] >= TapPoint.y ){
					CursorEnter= -3;
					CPositionSet.KeyImgDisp(-5);
			}
			if( KDB.KDB02CtrlBtn.MHe2[4] <= TapPoint.x && KDB.KDB02CtrlBtn.MHe2[4] + KDB.KDB02CtrlBtn.MHe2[6] >= TapPoint.x && 
				KDB.KDB02CtrlBtn.MHe2[5] <= TapPoint.y && KDB.KDB02CtrlBtn.MHe2[5] + KDB.KDB02CtrlBtn.MHe2[7] >= TapPoint.y ){
					CursorEnter= -4;
					CPositionSet.KeyImgDisp(-6);
			}
		}}
		if(CtrlSW==0){
		if(Input.GetMouseButtonDown(0)){
			Vector3 SwType = Input.mousePosition;
			SwType.y = Screen.height - SwType.y;
			if( CllCmp[4] <= SwType.x && CllCmp[4] + CllCmp[6] >= SwType.x && 
				CllCmp[5] <= SwType.y && CllCmp[5] + CllCmp[7] >= SwType.y ){
					ySldCmp=1;
					ySiten = Input.mousePosition.y;
			}}
		}
		// Camp slide by mouse, with the same states as the touch version.
		if(ySldCmp==1){
			if(Input.GetMouseButton(0)){
				ySyuten = Input.mousePosition.y;
			}
			if(Input.GetMouseButtonUp(0)){
				ySldCmp=2;
			}
		}
		if(CtrlSW==0){
		if(Input.GetMouseButtonDown(0)){
			Vector3 SwType = Input.mousePosition;
			SwType.y = Screen.height - SwType.y;
			// Mouse map slide. The end point is filled in the same call by the held-button check
			// below, because GetMouseButton is also true on the press frame.
			if( CllMap[4] <= SwType.x && CllMap[4] + CllMap[6] >= SwType.x && 
				CllMap[5] <= SwType.y && CllMap[5] + CllMap[7] >= SwType.y && CDB.CDB50ETC.SW[30]==0){
					ySldMap=1;
					ySiten = Input.mousePosition.y;
					XSldMap=1;
					XSiten = Input.mousePosition.x;
			}
			if( CllMp2[4] <= SwType.x && CllMp2[4] + CllMp2[6] >= SwType.x && 
				CllMp2[5] <= SwType.y && CllMp2[5] + CllMp2[7] >= SwType.y && CDB.CDB50ETC.SW[30]==1){
					ySldMap=1;
					ySiten = Input.mousePosition.y;
					XSldMap=1;
					XSiten = Input.mousePosition.x;
			}
		}}
		if(ySldMap==1){
			GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible",(short)1);	
			if(Input.GetMouseButton(0)){
				XSyuten = Input.mousePosition.x;
				ySyuten = Input.mousePosition.y;
			}
			if(Input.GetMouseButtonUp(0)){
				ySldMap=2;
			}
		}
		// Tweet deadline by mouse. The short-tap branch sets ySldTwet to 2 rather than 0, so the
		// free-drag block below does not start a drag in the same call; handling code 8 later
		// resets it to 0.
		if(Input.GetMouseButtonDown(0)){
			Vector3 SwType = Input.mousePosition;
			SwType.y = Screen.height - SwType.y;
			if( KDB.KDB02CtrlBtn.Pkey[4] <= SwType.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= SwType.x && 
				KDB.KDB02CtrlBtn.Pkey[5] <= SwType.y && KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7] >= SwType.y ){
					TwTime = Time.time + 1;
					ySldTwet = 1;
			}
		}
		if(ySldTwet==1 && TwTime>0){
			if(Input.GetMouseButtonUp(0)){
				if(TwTime>=Time.time){
					CPositionSet.KeyImgDisp(8);
					TwTime = 0;
					CursorEnter = 8;
					ySldTwet = 2;
				}
			}else{
				// Holding past the deadline opens the link and returns, so no other input is
				// handled in that call.
				if(TwTime<Time.time){
					Application.OpenURL(UDB.WebAccess.TweetURL);
					CPositionSet.KeyImgDisp(8);
					TwTime = 0;
					ySldTwet = 0;
					return;
				}
		}}
		// A free mouse drag acts as the movement swipe, and any press starts one when no other
		// gesture is running. With the button up it clears the swipe and returns. That return
		// drops nothing, since CursorEnter is 0 here and dispatch would stop anyway.
		if(CtrlSW==0 && ySldMap!=1 && ySldMap!=2 && ySldCmp!=1 && ySldCmp!=2 && ySldTwet!=1 && ySldTwet!=2 && CursorEnter==0){
		if(Input.GetMouseButtonDown(0)){
			Vector3 TapPoint = Input.mousePosition;
			TapPoint.y = Screen.height - TapPoint.y;
			ySldMove=1; ySiten = Input.mousePosition.y; XSiten = Input.mousePosition.x;
			SldSW = 0;
		}
		if(Input.GetMouseButton(0)){
		if(ySldMove==1){
			XSyuten = Input.mousePosition.x;
			ySyuten = Input.mousePosition.y;
		}}else{
			XSyuten=0;ySyuten=0;ySldMove=0;return;
		}
		}
		}
		}

		// Camp slide result. yMove is the upward drag in screen pixels, and CampCallwk follows it
		// from y -285. Dragging 80 or more issues 301, and releasing earlier issues 302. Example:
		// start y 200 and current y 290 give yMove 90, so 301.
		if(CtrlSW==0){
		if(ySldCmp!=0){
			if(ySldCmp==1){
				yMove =          ySyuten - ySiten;
				GameObject.Find("CampCallwk").transform.position = new Vector3(0, yMove - 285, 110);
				if(yMove>=80){
					EnterSW=301;
				}
			}
			if(ySldCmp==2){
				EnterSW=302;
			}
		}}
		// Map slide result. yMove is the downward drag and XMove the leftward drag, clamped to at
		// least 0 and at least -113. Their sum YwX decides the outcome: 80 or more issues 303,
		// -113 or less issues 305, and any negative sum keeps the map shown. Example: 30 down and
		// 60 left give 90, so 303.
		if(CtrlSW==0){
		if(XSldMap!=0 || ySldMap!=0){

			if(ySldMap==1){
				yMove =          ySiten - ySyuten;
				XMove =          XSiten - XSyuten;
				if(yMove<=0){ yMove=0; }
				if(XMove<=-113){ XMove=-113; }

				float YwX = yMove + XMove;
				// Swaps the layers of EzMap and EzMaN, then moves EzMaN against the drag from its
				// rest point (430, 353).
				GameObject.Find("EzMap").layer=0;
				GameObject.Find("EzMaN").layer=13;
				GameObject.Find("EzMaN").transform.position = new Vector3(430 - XMove , 353 - yMove, 190);
				if(YwX >= 80 ){
					EnterSW=303; 
				}
				if(YwX <= -1 ){
					GameObject.Find("Script_Assist1").SendMessage("DgnEzMapVisible",(short)1);	
				}
				if(YwX <= -113 ){
					EnterSW=305; 
				}
				// With DgnSikaiSW set, the map cannot move past its rest point, and a 305 result
				// becomes 304, the same as releasing the slide.
				if(KDB.DgnSikaiSW==1){
					GameObject SetObj = GameObject.Find("EzMaN");
					Vector3 MapPs = SetObj.transform.position;					
					if(MapPs.x >= 430){ 	MapPs.x = 430; }
					if(MapPs.y >= 353){  	MapPs.y = 353; }
					SetObj.transform.position = MapPs;
					if(EnterSW==305) { EnterSW = 304; }
				}
			}
			// A release without reaching either threshold issues 304.
			if(ySldMap==2){
				EnterSW=304;
			}
		}}
		// Move swipe. A drag of more than 30 pixels gives 1 for down, 2 for up, 3 for right and 4
		// for left. Because the start point stays fixed, a held drag keeps producing the code on
		// every call. Example: start (100, 400), now (110, 350) gives yMove 50 and XMove -10, so
		// code 1.
		if(CtrlSW==0 && ySldMove!=0){
		if(ySldMove==1){
			yMove =          ySiten - ySyuten;
			XMove =          XSiten - XSyuten;
				 if(yMove <  -30 ){ CursorEnter = 2 ; }
			else if(yMove >   30 ){ CursorEnter = 1 ; }
			if(XMove <  -30 ){ CursorEnter = 3 ; }
			else if(XMove >   30 ){ CursorEnter = 4 ; }
			// The first downward drag of a swipe gives confirm (5) instead, once, guarded by
			// SldSW.
			if(SldSW==0 && yMove > 30){ CursorEnter = 5 ; SldSW=1; }
			
			// A diagonal beyond 30 on both axes is discarded and the swipe coordinates are zeroed.
			if(yMove <  -30 || yMove >   30 ){if(XMove <  -30 || XMove >   30 ){
				XSiten=0;XSyuten=0; ySiten=0;ySyuten=0; CursorEnter=0; }}
		}}
		
		// From here on, the gathered code is acted on.
		if(CursorEnter== 0){return;}
		// The extra keys matter only in free movement, as commands 107 and 108.
		if(CursorEnter==-3 && CtrlSW==0 ){ EnterSW = 107; }
		if(CursorEnter==-4 && CtrlSW==0 ){ EnterSW = 108; }

		// In free mode code 1 issues 101; in list modes it steps the cursor 80 units with
		// wraparound. Example for mode 6, whose rows sit at y 140, 60 and -20: from 140 the step
		// gives 220, which is past 140, so the cursor wraps to -20.
		if(CursorEnter== 1 ){
			if(CtrlSW==0 ){
				EnterSW = 101;
			}

			if(CtrlSW==6){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 140 ){ CcPos.y = -20; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==7){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 215 ){ CcPos.y = -265; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==21){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 218 ){ CcPos.y = 58; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==22){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 218 ){ CcPos.y = -262; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==23){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 218 ){ CcPos.y = -262; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==43){
					CcPos.y = CcPos.y + 80;
				if(CcPos.y > 220 ){ CcPos.y = -20; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
		}
		// Code 2 steps the other way. Example for mode 7: from -265 the step gives -345, which is
		// below -265, so the cursor wraps to the top row at 215.
		if(CursorEnter== 2 ){
			if(CtrlSW==0 ){
				EnterSW = 102;
			}
			if(CtrlSW==6){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < -20 ){ CcPos.y = 140; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==7){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < -265 ){ CcPos.y = 215; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==21){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < 58 ){ CcPos.y = 218; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==22){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < -262 ){ CcPos.y = 218; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==23){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < -262 ){ CcPos.y = 218; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==43){
					CcPos.y = CcPos.y - 80;
				if(CcPos.y < -20 ){ CcPos.y = 220; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
		}
		// In two-choice modes the cursor swaps between x -105 and 105. The second test reads the
		// transform, which still holds the old x, so the swap happens only once; any other x
		// leaves the cursor where it is.
		if(CursorEnter== 3 ){
			if(CtrlSW==0){
				EnterSW = 103;
			}
			if(CtrlSW==1 || CtrlSW==2 || CtrlSW==3 || CtrlSW==9 || CtrlSW==10 || CtrlSW==33){
			if(CcPoint.transform.position.x==-105) {
					CcPos.x =  105;
				}if(CcPoint.transform.position.x== 105) {
					CcPos.x = -105;
				}
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			// Mode 43 columns sit at -155, 0 and 155; stepping left from -155 gives -310, which
			// wraps to 155.
			if(CtrlSW==43){
					CcPos.x = CcPos.x - 155;
				if(CcPos.x < -155 ){ CcPos.x = 155; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
		}
		if(CursorEnter== 4 ){
			if(CtrlSW==0 ){
				EnterSW = 104;
			}
			if(CtrlSW==1 || CtrlSW==2 || CtrlSW==3 || CtrlSW==9 || CtrlSW==10 || CtrlSW==33){
			if(CcPoint.transform.position.x==-105) {
					CcPos.x =  105;
				}if(CcPoint.transform.position.x== 105) {
					CcPos.x = -105;
				}
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if(CtrlSW==43){
					CcPos.x = CcPos.x + 155;
				if(CcPos.x > 155 ){ CcPos.x = -155; }
					CcPoint.transform.position = CcPos;
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
		}
		// Confirm turns the cursor position into the code the matching on-screen button would
		// give, so the handlers below serve both paths. The comparisons are exact, so the cursor
		// must sit on one of the row coordinates this method sets; in free mode confirm issues
		// 105.
		if(CursorEnter== 5){
			if(CtrlSW==0 ){
				EnterSW = 105;
			}
			if(CtrlSW==1 || CtrlSW==2 || CtrlSW==3 || CtrlSW==9 || CtrlSW==10 || CtrlSW==33){
			if(CcPos.x==-105){
					CursorEnter = 11;
			}}
			if(CtrlSW==1 || CtrlSW==2 || CtrlSW==3 || CtrlSW==9 || CtrlSW==10 || CtrlSW==33){
			if(CcPos.x==105){
					CursorEnter = 12;
			}}
			if(CtrlSW==6 && CcPos.y ==140){
					CursorEnter = 131;
			}
			if(CtrlSW==6 && CcPos.y ==60){
					CursorEnter = 132;
			}
			if(CtrlSW==6 && CcPos.y ==-20){
					CursorEnter = 133;
			}
			if(CtrlSW==7 && CcPos.y ==215){
					CursorEnter = 134;
			}
			if(CtrlSW==7 && CcPos.y ==135){
					CursorEnter = 135;
			}
			if(CtrlSW==7 && CcPos.y ==55){
					CursorEnter = 136;
			}
			if(CtrlSW==7 && CcPos.y ==-25){
					CursorEnter = 137;
			}
			if(CtrlSW==7 && CcPos.y ==-105){
					CursorEnter = 138;
			}
			if(CtrlSW==7 && CcPos.y ==-185){
					CursorEnter = 139;
			}
			if(CtrlSW==7 && CcPos.y ==-265){
					CursorEnter = 140;
			}
			if(CtrlSW==21 && CcPos.y ==218){
					CursorEnter = 21;
			}
			if(CtrlSW==21 && CcPos.y ==138){
					CursorEnter = 22;
			}
			if(CtrlSW==21 && CcPos.y ==58){
					CursorEnter = 23;
			}
			if(CtrlSW==22 && CcPos.y ==218){
					CursorEnter = 24;
			}
			if(CtrlSW==22 && CcPos.y ==138){
					CursorEnter = 25;
			}
			if(CtrlSW==22 && CcPos.y ==58){
					CursorEnter = 26;
			}
			if(CtrlSW==22 && CcPos.y ==-22){
					CursorEnter = 27;
			}
			if(CtrlSW==22 && CcPos.y ==-102){
					CursorEnter = 28;
			}
			if(CtrlSW==22 && CcPos.y ==-182){
					CursorEnter = 29;
			}
			if(CtrlSW==22 && CcPos.y ==-262){
					CursorEnter = 30;
			}
			if(CtrlSW==23 && CcPos.y ==218){
					CursorEnter = 31;
			}
			if(CtrlSW==23 && CcPos.y ==138){
					CursorEnter = 32;
			}
			if(CtrlSW==23 && CcPos.y ==58){
					CursorEnter = 33;
			}
			if(CtrlSW==23 && CcPos.y ==-22){
					CursorEnter = 34;
			}
			if(CtrlSW==23 && CcPos.y ==-102){
					CursorEnter = 35;
			}
			if(CtrlSW==23 && CcPos.y ==-182){
					CursorEnter = 36;
			}
			if(CtrlSW==23 && CcPos.y ==-262){
					CursorEnter = 37;
			}
			if(CtrlSW==43 && CcPos.x==-155 && CcPos.y==220 ){
					CursorEnter = 203;
			}
			if(CtrlSW==43 && CcPos.x== 0   && CcPos.y==220 ){
					CursorEnter = 204;
			}
			if(CtrlSW==43 && CcPos.x== 155 && CcPos.y==220 ){
					CursorEnter = 205;
			}
			if(CtrlSW==43 && CcPos.x==-155 && CcPos.y==140 ){
					CursorEnter = 206;
			}
			if(CtrlSW==43 && CcPos.x== 0   && CcPos.y==140 ){
					CursorEnter = 207;
			}
			if(CtrlSW==43 && CcPos.x== 155 && CcPos.y==140 ){
					CursorEnter = 208;
			}
			if(CtrlSW==43 && CcPos.x==-155 && CcPos.y==60 ){
					CursorEnter = 209;
			}
			if(CtrlSW==43 && CcPos.x== 0   && CcPos.y==60 ){
					CursorEnter = 210;
			}
			if(CtrlSW==43 && CcPos.x== 155 && CcPos.y==60 ){
					CursorEnter = 211;
			}
			if(CtrlSW==43 && CcPos.x==-155 && CcPos.y==-20 ){
					CursorEnter = 212;
			}
			if(CtrlSW==43 && CcPos.x== 0   && CcPos.y==-20 ){
					CursorEnter = 213;
			}
			if(CtrlSW==43 && CcPos.x== 155 && CcPos.y==-20 ){
					CursorEnter = 214;
			}
		}
		
		// Cancel moves the cursor to the last item of the current list and issues that item's code
		// directly, without the greyed-out check that confirm goes through. In free movement it
		// issues 106.
		if(CursorEnter== 6){
			if(CtrlSW==0 ){
				EnterSW = 106;
				return;
			}
			if(CtrlSW==1 ){
				CcPoint.transform.position = new Vector3(105, -20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==2 ){
				CcPoint.transform.position = new Vector3(105,  20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==3 ){
				CcPoint.transform.position = new Vector3(105,  20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==6 ){	CcPoint.transform.position = new Vector3(0, 60  ,-200);
				EnterSW = 132;	}	
			if(CtrlSW==7 ){	CcPoint.transform.position = new Vector3(0, -265,-200);
				EnterSW = 140;	}	
			if(CtrlSW==9 ){
				CcPoint.transform.position = new Vector3(105,  20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==10 ){
				CcPoint.transform.position = new Vector3(105,  20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==21 ){
				CcPoint.transform.position = new Vector3(-160,  58 ,-130);
				EnterSW = 23;
			}
			if(CtrlSW==22 ){
				CcPoint.transform.position = new Vector3(-160, -262 ,-130);
				EnterSW = 30;
			}
			if(CtrlSW==23 ){
				CcPoint.transform.position = new Vector3(-160, -262 ,-130);
				EnterSW = 37;
			}
			if(CtrlSW==33 ){
				CcPoint.transform.position = new Vector3(105, -20 ,-200);
				EnterSW = 12;
			}
			if(CtrlSW==43 ){ CcPoint.transform.position = new Vector3(155, -20 ,-210); 
				EnterSW = 214;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}
		// Keys 7 to 10 issue commands of the same number in any mode.
		if(CursorEnter== 7){
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			EnterSW = 7;
			return;
		}
		// Handling the tweet tap also clears the tweet state that the mouse path leaves at 2.
		if(CursorEnter== 8 ){
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 8;
			ySldTwet = 0;
			return;
		}
		
		if(CursorEnter== 9){
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 9;
			return;
		}
		if(CursorEnter== 10 ){
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = 10;
			return;
		}
		// Left or right choice: the cursor is placed on the chosen side and the code itself
		// becomes the command.
		if(CursorEnter>= 11 && CursorEnter<= 12 ){ if(CursorEnter== 11 ){ CcPoint.transform.position = new Vector3(-105, CcPos.y,-200); } 
			if(CursorEnter== 12 ){ CcPoint.transform.position = new Vector3( 105, CcPos.y,-200); } 
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW =CursorEnter; return;
		}
		// Single-code acknowledgements from the full-screen modes. Issuing one also ends the
		// BtKeyRes countdown and its blinking.
		if(CursorEnter==14 || CursorEnter==123 || CursorEnter==141 || CursorEnter==151 || CursorEnter==202 || CursorEnter==501 || CursorEnter==502 || CursorEnter==503 || CursorEnter==522 ){
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW = CursorEnter;	BtKeyRes = 0;	return;
		}
		// Rows 21 to 23 are issued without any greyed-out check.
		if(CursorEnter>= 21 && CursorEnter<= 23 ){ if(CursorEnter== 21 ){ CcPoint.transform.position = new Vector3(-160, 218,-130); } 
			if(CursorEnter== 22 ){ CcPoint.transform.position = new Vector3(-160, 138,-130); } 
			if(CursorEnter== 23 ){ CcPoint.transform.position = new Vector3(-160,  58,-130); } 
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW =CursorEnter; return;
		}
		// A row can be chosen only if its label colour differs from KDB.Iro[4]. The sound plays
		// either way. For a blocked row the cursor is written back at its current position and no
		// command is issued. Codes 24 to 30 and 31 to 37 share the labels GPcM01 to GPcM07.
		if(CursorEnter>= 24 && CursorEnter<= 37 ){
			short JudgSW = 0;
			if(CursorEnter==24 || CursorEnter==31){
				if( GameObject.Find("GPcM01").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, 218,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==25 || CursorEnter==32){
				if( GameObject.Find("GPcM02").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, 138,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==26 || CursorEnter==33){
				if( GameObject.Find("GPcM03").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160,  58,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==27 || CursorEnter==34){
				if( GameObject.Find("GPcM04").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, -22,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==28 || CursorEnter==35){
				if( GameObject.Find("GPcM05").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, -102,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==29 || CursorEnter==36){
				if( GameObject.Find("GPcM06").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, -182,-130);	JudgSW = 1;
				}
			}
			if(CursorEnter==30 || CursorEnter==37){
				if( GameObject.Find("GPcM07").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPos = new Vector3 (-160, -262,-130);	JudgSW = 1;
				}
			}
			CcPoint.transform.position = CcPos;				GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(JudgSW==1){ 	EnterSW = CursorEnter; }
		}
		// Same check for the three-row list, using labels GYk002 to GYk004 for codes 131 to 133.
		if(CursorEnter>= 131 && CursorEnter<= 133 ){ 
			short JudgSW = 0;
			if(CursorEnter== 131  ){ if(GameObject.Find("GYk002").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
				CcPoint.transform.position = new Vector3( 0 , 140 ,-200);	JudgSW = 1;	} } 
			if(CursorEnter== 132  ){ if(GameObject.Find("GYk003").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
				CcPoint.transform.position = new Vector3( 0 ,  60 ,-200);	JudgSW = 1;	} } 
			if(CursorEnter== 133  ){ if(GameObject.Find("GYk004").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
				CcPoint.transform.position = new Vector3( 0 , -20 ,-200);	JudgSW = 1;	} } 
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(JudgSW==1){ 	EnterSW = CursorEnter; }
		}
		// The seven-row list checks GPcM01 to GPcM07 as codes 24 to 37 do, but places the cursor
		// at x 0 and z -200.
		if(CursorEnter>= 134 && CursorEnter<= 140 ){
			short JudgSW = 0;
			if(CursorEnter== 134  ){ 
				if(GameObject.Find("GPcM01").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 , 215 ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 135  ){ 
				if(GameObject.Find("GPcM02").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 , 135  ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 136  ){ 
				if(GameObject.Find("GPcM03").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 ,  55 ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 137  ){ 
				if(GameObject.Find("GPcM04").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 , -25 ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 138  ){ 
				if(GameObject.Find("GPcM05").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 ,-105 ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 139  ){ 
				if(GameObject.Find("GPcM06").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 ,-185 ,-200);	JudgSW = 1; 
				}
			} 
			if(CursorEnter== 140  ){ 
				if(GameObject.Find("GPcM07").GetComponent<GUIText>().material.color != KDB.Iro[4] ){
					CcPoint.transform.position = new Vector3( 0 ,-265 ,-200);	JudgSW = 1; 
				}
			} 
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(JudgSW==1){ 	EnterSW = CursorEnter; }
		}
		// Event grid: code 202 + n checks label GEvt n. For example, 207 checks GEvt05 and places
		// the cursor at (0, 140).
		if(CursorEnter>=203 && CursorEnter<=214 ){
			short JudgSW = 0;
			if(GameObject.Find("GEvt01").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 203  ){
				CcPoint.transform.position = new Vector3(-155 , 220 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt02").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 204  ){
				CcPoint.transform.position = new Vector3( 0   , 220 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt03").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 205  ){
				CcPoint.transform.position = new Vector3( 155 , 220 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt04").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 206  ){
				CcPoint.transform.position = new Vector3(-155 , 140 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt05").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 207  ){
				CcPoint.transform.position = new Vector3( 0   , 140 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt06").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 208  ){
				CcPoint.transform.position = new Vector3( 155 , 140 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt07").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 209  ){
				CcPoint.transform.position = new Vector3(-155 ,  60 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt08").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 210  ){
				CcPoint.transform.position = new Vector3( 0   ,  60 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt09").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 211  ){
				CcPoint.transform.position = new Vector3( 155 ,  60 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt10").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 212  ){
				CcPoint.transform.position = new Vector3(-155 , -20 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt11").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 213  ){
				CcPoint.transform.position = new Vector3( 0   , -20 ,-210);	JudgSW = 1;
			}
			if(GameObject.Find("GEvt12").GetComponent<GUIText>().material.color != KDB.Iro[4] && CursorEnter== 214  ){
				CcPoint.transform.position = new Vector3( 155 , -20 ,-210);	JudgSW = 1;
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			if(JudgSW==1){ 	EnterSW = CursorEnter; }
		}
	}	
}
