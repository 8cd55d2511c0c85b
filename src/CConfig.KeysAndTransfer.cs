/*==============================================================================
概要 : C-Config (※C-Gameから起動、オプション設定等を受け持つ )
========1=========2=========3=========4=========5=========6=========7=========*/
using UnityEngine;
using System;
using System.Collections;

public partial class CConfig : MonoBehaviour
{
	/*========1=========2=========3=========4=========5=========6=========7=========/
	  Ｏｂｊ表示制御
	/========1=========2=========3=========4=========6=========7========*/
	private void ObjVisible(){
		// Ｉｍａｇｅ調整
		GameObject.Find("Cursor080").transform.position = new Vector3(0,0,100);
		// Each object is looked up by its scene name on every call, and GameObject.Find returns
		// null for a missing or inactive object. So every name used in this method must exist and
		// be active when it runs. Cursors and NameCube are placed at depth 100.
		GameObject.Find("Cursor140").transform.position = new Vector3(0,0,100);
		GameObject.Find("Cursor190").transform.position = new Vector3(0,0,100);
		GameObject.Find("Cursor380").transform.position = new Vector3(0,0,100);
		
		// Depths are layered by value: frames at 200, bar frames at 205 and bars at 210. The x and
		// y values place the bar frames and bars at fixed screen spots.
		GameObject.Find("ConfigWaku1").transform.position 	= new Vector3(0,0,200);
		GameObject.Find("ConfigWaku2").transform.position 	= new Vector3(0,0,200);
		GameObject.Find("ConfigWaku3").transform.position = new Vector3(0,0,200);
		GameObject.Find("ConfigWaku4").transform.position	= new Vector3(0,0,200);
		GameObject.Find("ConfigBar1Waku").transform.position	= new Vector3(80,82,205);
		GameObject.Find("ConfigBar2Waku").transform.position	= new Vector3(80,-18,205);
		GameObject.Find("ConfigBar1").transform.position	= new Vector3(0,102,210);
		GameObject.Find("ConfigBar2").transform.position	= new Vector3(0,22,210);
		GameObject.Find("NameCube").transform.position	= new Vector3(0,-118,100);

		// 頭文字は「○番号」処理：１行目、２行目
		GameObject.Find("G01C10").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		// A pixelOffset of (-99,-99) moves each label to one shared offset rather than disabling
		// it. The object stays findable by name and its text is left unchanged.
		GameObject.Find("G01C11").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C12").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C20").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C21").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C22").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C23").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C30").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C31").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C32").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C33").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C40").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C41").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C42").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G01C43").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		
		// 頭文字は「○　」処理：１行目、２行目
		GameObject.Find("G02C10").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		// Gives this group the same offset as the first group. Each group has its own set of
		// suffixes, so a new label needs its own line here.
		GameObject.Find("G02C11").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C12").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C13").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C14").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C15").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C20").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C21").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C22").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C23").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C30").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C31").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C32").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C40").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C41").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G02C42").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		
		// 頭文字は「○ＯＮ／ＯＦＦ」処理：１行目、２行目、３行目
		GameObject.Find("G03C10").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		// This group has 21 labels in five rows, and every one gets the same offset.
		GameObject.Find("G03C11").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C12").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C20").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C21").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C22").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C23").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C24").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C25").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C30").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C31").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C32").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C33").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C34").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C35").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C40").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C41").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C42").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C50").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C51").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G03C52").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		
		// 頭文字は「○のみ」処理：１行目、２行目
		GameObject.Find("G04C10").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		// Same offset for the fourth group's 14 labels.
		GameObject.Find("G04C11").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C12").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C20").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C21").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C22").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C30").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C31").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C32").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C40").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C41").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C50").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C51").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G04C52").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );

		// 頭文字は「○自分」処理：１行目、２行目
		GameObject.Find("G05C10").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		// G05C11 is also the label that Tuusin and Tuusin2 write status text into, so this call
		// moves where those messages appear.
		GameObject.Find("G05C11").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G05C12").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G05C20").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G05C21").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
		GameObject.Find("G05C22").GetComponent<GUIText>().pixelOffset = new Vector2(  -99, -99 );
	}
	//=======1=========2=========3=========4=========5=========6=========7=========*/
	// キー押し込み制御
	//=======1=========2=========3=========4=========5=========6=========7=========*/
	private short KeySetProc(){
		// Stays 0 unless a short press ends inside the control button this frame, in which case 8
		// is returned. A long press opens the URL instead and still returns 0.
		short    IMGNo = 0;
		// スマートフォン処理
		if( !mouseSW ){
			// GetTouch(0) is used only when a touch is present; otherwise the last pointer
			// position stands in for it.
			Vector2 wkPoint  = Input.touchCount > 0 ? Input.GetTouch(0).position : (Vector2)Input.mousePosition;
			// Unity puts the screen origin at the bottom-left, while the Pkey rectangle is
			// compared in a top-down y. For a 960-pixel-high screen, a touch at y=900 becomes
			// y=60.
			wkPoint.y = Screen.height - wkPoint.y;
			// Pkey[4] and Pkey[5] give the rectangle's left and top, and Pkey[6] and Pkey[7] give
			// its width and height, with inclusive edges. For example, values 10, 20, 100, 40
			// accept x from 10 to 110 and y from 20 to 60.
			if(( KDB.KDB02CtrlBtn.Pkey[4] <= wkPoint.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= wkPoint.x ) &&
					( KDB.KDB02CtrlBtn.Pkey[5] <= wkPoint.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= wkPoint.y ) ){
				// 時間戻し処理
				if( Input.touchCount > 0 ){
					if( Input.GetTouch(0).phase == TouchPhase.Began ){
						// TwTime carries across frames as a deadline one second after the press
						// began. A value of 0 means no press is pending.
						TwTime = Time.time + 1.0f;
					}
				}
				if( TwTime > 0 ){
					if( Input.touchCount > 0 ){
						if( Input.GetTouch(0).phase == TouchPhase.Ended ){
							// A release at or before the deadline counts as a short press. The key
							// image 8 is shown and 8 is returned.
							if( TwTime >= Time.time ){
								CPositionSet.KeyImgDisp(8);
								TwTime = 0;
								IMGNo = 8;
							}
						}else{
							// Still held after the deadline counts as a long press. The URL opens
							// once, and clearing TwTime keeps it from opening again on later
							// frames.
							if( TwTime < Time.time ){
								// 本処理
								Application.OpenURL(UDB.WebAccess.TweetURL);
								CPositionSet.KeyImgDisp(8);
								TwTime = 0;
							}
						}
					}else{
						// With no touch this frame only the deadline is checked, against the last
						// pointer position. Once it passes while that position is inside the
						// button, the URL opens.
						if( TwTime < Time.time ){
							// 本処理
 							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				}
			}
		}

		// マウス処理
		if( mouseSW ){
			// Same rectangle test as the touch path, using the mouse position with y flipped the
			// same way.
			Vector2 wkPoint  = Input.mousePosition;
			wkPoint.y = Screen.height - wkPoint.y;
			if(( KDB.KDB02CtrlBtn.Pkey[4] <= wkPoint.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= wkPoint.x ) &&
					( KDB.KDB02CtrlBtn.Pkey[5] <= wkPoint.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= wkPoint.y ) ){
				// 時間戻し処理
				if( Input.GetMouseButtonDown(0) ){
					TwTime = Time.time + 1.0f;
				}
				if( TwTime > 0 ){
					// Same short and long press rule as the touch path, driven by the left mouse
					// button.
					if( Input.GetMouseButtonUp(0) ){
						if( TwTime >= Time.time ){
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
							IMGNo = 8;
						}
					}else{
						if( TwTime < Time.time ){
							// 本処理
							Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							TwTime = 0;
						}
					}
				}
			}
			// Any frame without the left button held clears a pending press, even outside the
			// rectangle. A long press therefore fires only while the button stays down.
			if( !Input.GetMouseButton(0) ){ TwTime = 0; }
		}
		// The caller receives 0 or 8 per frame.
		return IMGNo;
	}
	/*==============================================================================
	CConfig７．１以前データ変換処理
	========1=========2=========3=========4=========5=========5=========6=========*/
	private void KDBFormat(){
		// Writes a fixed default into every Sv setting listed. Settings not listed here keep their
		// current values.
		SvSaveAuto = 0;
		SvKDBEzySW = 0;
		SvKDBItemSW = 0;
		SvKDBSoukSW = 0;
		SvKDBMgcDisp = 0;
		SvKeyResponse = 40;
		SvBtlResPonse = 301;
		SvVolumeBGM = 0.5f;
		SvVolumeSE = 0.5f;
		SvDayStepSW = 0;
		SvPtRankPos = 1;
		SvSozaiAuto = 0;
		SvWireFrameSW = 0;
		SvDgnMoveSW = 4;
		SvDgnSenkSW = 4;
		SvDgnSikaiSW = 0;
		SvKDBRateSW = 1;
		SvDgnSpecSW = 0;
		SvKeyImgFlSW = 0;
		SvBbuttonRun = 0;
	}
	/*==============================================================================
	通信データ処理
	========1=========2=========3=========4=========5=========5=========6=========*/
	short CDBDataSosin(){
		short	Retm = 0;
		// Called before the path is built. The file read below is KDB.SaveDataPath plus /CDB.dat,
		// the same file that Tuusin2 overwrites.
		CPositionSet.SavePathGet();
		string  SavePath = KDB.SaveDataPath + "/CDB.dat";
		if (!(System.IO.File.Exists(SavePath))){
			// Returns 1 when no save file exists yet, with an error result so the wait for it
			// ends; 0 means the upload was started or had already been started.
			Retm = 1;
			StrResult = "er";
		}else{
			// Reads the whole file in one Read call and Base64-encodes it, which grows the size by
			// 4/3. For example, a 3-byte file becomes 4 characters.
			System.IO.FileStream CDBFile = new System.IO.FileStream( SavePath, System.IO.FileMode.Open ,System.IO.FileAccess.Read);
			byte[] memoryData = new byte[CDBFile.Length];
			CDBFile.Read(memoryData, 0, memoryData.Length);
			CDBFile.Close();
			StrPostGUID = CDB.CDB52ETC.Word[0];
			StrPostCDB = Convert.ToBase64String(memoryData);
			// The form is built when the coroutine starts, so only the first call while TuusinSW
			// is false sends data. Later calls just refresh StrPostGUID and StrPostCDB.
			if( TuusinSW == false ){
				StartCoroutine("Tuusin");
			}
			TuusinSW = true;
		}
		return Retm;
	}
	/*==============================================================================
	通信データ処理
	========1=========2=========3=========4=========5=========5=========6=========*/
	short CDBDataJusin(){
		short	Retm = 0;
		// Always returns 0. The guid and wkPushAr are sent as form fields by Tuusin2.
		StrPostGUID = CDB.CDB52ETC.Word[0];
		// Uses the same TuusinSW guard as CDBDataSosin, so only one of the two coroutines starts
		// while the flag is true.
		if( TuusinSW == false ){
			StartCoroutine("Tuusin2");
		}
		TuusinSW = true;
		return Retm;
	}
	/*==============================================================================
	送信処理
	========1=========2=========3=========4=========5=========6=========7=========*/
	private IEnumerator Tuusin () {
		// Posts guid and the Base64 data, then waits up to 10 seconds of real time, which is
		// unaffected by Time.timeScale. The status label is rewritten every frame while waiting.
		string  wkURL  = UDB.WebAccess.ConfigTuusin1URL;
		string ret1 = string.Empty;
		string ret2 = string.Empty;
		string ret4 = string.Empty;
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField( "guid", StrPostGUID );
		wwwForm.AddField( "cdb", StrPostCDB );
		WWW www = new WWW( wkURL, wwwForm );
		float endTime = Time.realtimeSinceStartup +10f;
		while (!www.isDone && Time.realtimeSinceStartup < endTime) {
			GameObject.Find("G05C11").GetComponent<GUIText>().text = "サーバー接続中……";
			yield return null;
		}
		// The error is checked first, so a request that finished with an error reports "er". One
		// still unfinished at the deadline reports "ti".
		if (www.error != null){
			StrResult = "er";
			yield break;
		}
		if (Time.realtimeSinceStartup >= endTime) {
			StrResult = "ti";
			yield break;
		}
		// The response is read at fixed character positions. Characters 2 to 7 must be "result",
		// character 10 is the flag, and characters 23 to 30 become StrGetPass, so the text needs
		// at least 31 characters.
		ret1 = www.text.Substring(2,6);
		ret2 = www.text.Substring(10,1);		
		ret4 = www.text.Substring(23,8);
		// Only flag "1" gives "ok" and flag "0" gives "ng". Any other reply leaves StrResult as it
		// was, while StrGetPass is set in every case.
		if( ret1 == "result" ){
			if( ret2 == "1" ){
				StrResult = "ok";
			}
		}
		if( ret1 == "result" ){
			if( ret2 == "0" ){
				StrResult = "ng";
			}
		}
		StrGetPass = ret4;
	}
	/*==============================================================================
	受信処理
	========1=========2=========3=========4=========5=========6=========7=========*/
	private IEnumerator Tuusin2 () {
		// Same post and wait pattern as Tuusin, but with a 5-second limit and no status text while
		// waiting.
		string  wkURL  = UDB.WebAccess.ConfigTuusin2URL;
		string  WaitMsg = "しばらくお待ちください"+'\n';
		string ret1 = string.Empty;
		string ret2 = string.Empty;
		string NewStr = string.Empty;
		string NewStrSum = string.Empty;
		int    StrLen = 0;
		int    errCnt = 0;
		int    prcCnt = 0;
		int	   wariIn = 0;
		float  wariAi = 0f;
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddField( "guid", StrPostGUID );
		wwwForm.AddField( "move_cd", wkPushAr );
		WWW www = new WWW( wkURL, wwwForm );
		float endTime = Time.realtimeSinceStartup +5f;
		while (!www.isDone && Time.realtimeSinceStartup < endTime) {
			yield return null;
		}
		// エラー処理
		if (www.error != null){
			StrResult = "er";
			yield break;
		}
		if (Time.realtimeSinceStartup >= endTime) {
			StrResult = "ti";
			yield break;
		}
		// Reading the flag at character 10 needs at least 11 characters of response.
		ret1 = www.text.Substring(2,6);
		ret2 = www.text.Substring(10,1);
		int JusinLen = www.text.Length;
		// Only responses longer than 22 characters carry data. The payload starts at index 19 and
		// drops the last two characters; for example, length 30 gives Substring(19,9), covering
		// indices 19 to 27.
		if( JusinLen > 22 ){
			StrPostCDB = www.text.Substring(19,JusinLen -21);
			StrLen = StrPostCDB.Length;
			// Keeps the screen awake through the long, frame-spread conversion. It is restored
			// once the file is written.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			for( int ix=0; ix<StrLen; ix++ ){
				string chr1;
				chr1 = StrPostCDB.Substring(ix,1);
				char HanC = chr1[0];
				int HanI = HanC;
				prcCnt++;
				// Character 92 is the backslash. Each one is counted and dropped so that only
				// Base64 text reaches the decoder.
				if( HanI == 92){ errCnt++; }
				if( HanI != 92 ){
					NewStr = NewStr + chr1;
				}
				// Every 10000 characters, the chunk built so far is moved into NewStrSum, the
				// percentage is shown, and one frame is yielded. The percentage uses integer
				// division: ix 9999 of 40000 gives 999900/40000 = 24.
				if( prcCnt >= 10000 ){
					prcCnt = 0;
					wariAi = ix * 100 / StrLen;
					wariIn = (int)wariAi;
					GameObject.Find("G05C11").GetComponent<GUIText>().text = WaitMsg + "データ変換中 : "+wariIn+"％";
					NewStrSum = NewStrSum + NewStr;
					NewStr = string.Empty;
					yield return null;
				}
			}
			// Adds the characters left over after the last full chunk of 10000.
			NewStrSum = NewStrSum + NewStr;
			byte[] memoryData = Convert.FromBase64String(NewStrSum);
		 	// FileMode.Create replaces any existing CDB.dat with the decoded bytes. FileShare.Read
		 	// lets others read the file while it is being written.
		 	System.IO.FileStream CDBFile = new System.IO.FileStream( KDB.SaveDataPath + "/CDB.dat", System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read ); 
		 	CDBFile.Write(memoryData, 0, memoryData.Length);
		 	CDBFile.Close();
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
		// 処理戻し値 → ＯＫかエラー
		if( ret1 == "result" ){
			if( ret2 == "1" ){
				StrResult = "ok";
			}
		}
		if( ret1 == "result" ){
			if( ret2 == "0" ){
				StrResult = "ng";
			}
		}
	}
	/*===============================================================================
	入力文字分別処理
	========1=========2=========3=========4=========5=========5=========6=========*/
	private void EnterHanbetu(){
		// Removes line feeds (character 10) from wkPushAr and sets wkPushE to 1 if any were found;
		// it is never set back to 0 here. For example, "ab\ncd" becomes "abcd" with wkPushE = 1.
		string NewStr = string.Empty;
		int  r =  wkPushAr.Length;
		char HanC;
		int  HanI;
		for( short ix = 0; ix < r; ix++ ){
			string chr1;
			chr1 = wkPushAr.Substring(ix,1);
			HanC = chr1[0];
			HanI = HanC;
			if( HanI == 10 ){ wkPushE = 1; }
			if( HanI != 10 ){
				NewStr = NewStr + chr1;
			}	
		}
		wkPushAr = NewStr;
	}
}
