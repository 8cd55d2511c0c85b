/*
 * Drives the configuration screen's immediate-mode GUI. Each OnGUI call finds the visible cursor,
 * then turns on-screen buttons, held slider buttons, queued key codes and touch or mouse drags
 * into one numeric command, rtn, and acts on it. CtrlSW picks the page or dialog, and ErrorSW
 * picks an error overlay. The focused item is known only from the exact coordinates of whichever
 * cursor has negative z. Arrow commands move cursors between fixed positions, and enter converts a
 * position into the code a direct tap would give. Each selection code stores itself in EnterSW,
 * after which calls only count EnterCnt until EnterSW drops below 1.
 */
using System;
using UnityEngine;

public partial class CConfig : MonoBehaviour
{
/* 文字表示 */
private void OnGUI()
{
	// While help is shown nothing is drawn and no input is read, so no cursor blinks and a queued
	// Inkey value stays where it is until help closes.
	if( KDB.HelpDispSW )
	{
		return; /* ヘルプ表示中 */
	}

	// These two calls run on every OnGUI call unless help is showing, even while EnterSW holds a
	// pending choice. When one of the on-screen keys is pressed, the later KeyImgDisp call passes
	// that key's command code instead of 88.
	CPositionSet.HelpYudoTenmetu();		/* ヘルプ誘導カーソル */
	CPositionSet.KeyImgDisp(88);		/* 短キー＆ﾎﾞﾀﾝﾀｯﾁ表示 */

	Vector3 vec3Cpos;
	GameObject goCsr;
	// rtn collects this call's command, and 0 means none. Each later source of input overwrites
	// the value set by an earlier one, so the order of the checks below decides which input wins.
	short rtn					= 0;

	// Cursor190 is the default. Each of the four cursors is then tested in turn, and the last one
	// with negative z wins, so Cursor380 would win over Cursor190, Cursor190 over Cursor140, and
	// Cursor140 over Cursor080 if more than one were in front. Cursors hidden by this method are
	// parked at z 100.
	goCsr						= GameObject.Find("Cursor190");
	if( GameObject.Find("Cursor080").transform.position.z < 0f )
	{
		goCsr					= GameObject.Find("Cursor080");
	}
	if( GameObject.Find("Cursor140").transform.position.z < 0f )
	{
		goCsr					= GameObject.Find("Cursor140");
	}
	if( GameObject.Find("Cursor190").transform.position.z < 0f )
	{
		goCsr					= GameObject.Find("Cursor190");
	}
	if( GameObject.Find("Cursor380").transform.position.z < 0f )
	{
		goCsr					= GameObject.Find("Cursor380");
	}
	// On the privacy-policy page (7001), PPCsr replaces the setting cursors whenever it is in
	// front. On the quit dialog (-999), QuitCursor is used without any z test.
	if( CtrlSW					== 7001 )
	{
		if( GameObject.Find("PPCsr").transform.position.z < 0f )
		{
			goCsr				= GameObject.Find("PPCsr");
		}
	}
	if( CtrlSW					== -999 )		/* ゲーム終了CD */
	{
		goCsr					= GameObject.Find("QuitCursor");
	}

	// With no error the active cursor blinks. The error states blink a separate object and make it
	// goCsr, so every position test below then reads that object's coordinates. ErrorSW 3 matches
	// none of these branches and leaves goCsr without a blink call.
	if( ErrorSW					== 0 )
	{
		CPositionSet.Tenmetu(goCsr);
	}
	if( ErrorSW					== 1 )
	{
		CPositionSet.Tenmetu(GameObject.Find("ErrCursor"));
		// ErrorSW 1 blinks ErrCursor, the cursor that the yes/no cases below move. ErrorSW 2, 110,
		// 120 and 121 blink ErrPoint, which no case in this method repositions.
		goCsr					= GameObject.Find("ErrCursor");
	}
	if( ErrorSW					== 2 )
	{
		CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		goCsr					= GameObject.Find("ErrPoint");
	}
	if( ErrorSW					== 110 )			/* 電源コマンド用ｴﾗｰ */
	{
		CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		goCsr					= GameObject.Find("ErrPoint");
	}
	if( ErrorSW					== 120 )		/* 音量エラー用ｴﾗｰA */
	{
		CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		goCsr					= GameObject.Find("ErrPoint");
	}
	if( ErrorSW					== 121 )		/* 音量エラー用ｴﾗｰB */
	{
		CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
		goCsr					= GameObject.Find("ErrPoint");
	}

	// This is a snapshot of the active cursor's position. Vector3 is a struct, so later moves of
	// cursor objects do not change it. That keeps the long chains of independent if-statements
	// below from matching a second time after one of them has repositioned a cursor. Every item
	// test compares these floats for exact equality with the literal coordinates used when placing
	// cursors.
	vec3Cpos					= goCsr.transform.position;

/* 入力待ちボタン */
	if( ((CtrlSW				== 50)
		&&(ErrorSW				== 0)
		)
	)
	{
		// This is the name-entry field for page 50. It is drawn before the EnterSW early return,
		// so it stays on screen while a choice is pending. The control name wkName lets the focus
		// checks further down tell whether typing is in progress. The field holds at most 10
		// characters.
		GUI.SetNextControlName("wkName");
		wkPushAr				= GUI.TextField(
								  new Rect(BPnm1p[4]				/* インスタンス名 */
								 ,BPnm1p[5]
								 ,BPnm1p[6]
								 ,BPnm1p[7]
								 )
								,wkPushAr
								,10
								,NonSty
								);
	}

/* 入力スキップ(何もしない) */
	if( EnterSW					>= 1 )
	{
		// A choice is pending, so this call only counts and skips all input handling. EnterCnt
		// counts OnGUI calls, which Unity makes one or more times per frame, so it is not a frame
		// count. Nothing below can change EnterSW until it is set below 1 again.
		EnterCnt++;
		return;
	}

/* 代替キー入力用キー割当 */
	if( KDB.KDB02CtrlBtn.Pkey[4] == 0F )
	{
		// Index 4 of each key array is used as the x of its touch rectangle below. A zero there on
		// Pkey is the cue to call KeyImagePositionSetting before any of the rectangles are used.
		CPositionSet.KeyImagePositionSetting();
	}
/* 代替キー入出力用ボタン配置 */
	if( (ErrorSW					== 2)
		&&(GUI.Button(
				new Rect(
				  0F											/* 全画面にボタン */
				 ,0F
				 ,Screen.width
				 ,Screen.height
				)
				,string.Empty
				,NonSty
				)
			)
	  )
	{
		rtn							= 93;
	}
	if( (ErrorSW					== 3)
		&&(GUI.Button(
				new Rect(
				  0F											/* 全画面にボタン */
				 ,0F
				 ,Screen.width
				 ,Screen.height
				)
				,string.Empty
				,NonSty
				)
			)
	  )
	{
		rtn							= 93;
	}

	if( (ErrorSW					== 110)
		&&(GUI.Button(
				new Rect(
				  0F											/* 全画面にボタン */
				 ,0F
				 ,Screen.width
				 ,Screen.height
				)
				,string.Empty
				,NonSty
				)
			)
	  )
	{
		rtn							= 113;
	}
	if( (ErrorSW					== 120)
		&&(GUI.Button(
				new Rect(
				  0F											/* 全画面にボタン */
				 ,0F
				 ,Screen.width
				 ,Screen.height
				)
				,string.Empty
				,NonSty
				)
			)
	  )
	{
		rtn							= 123;
	}
	if( (ErrorSW					== 121)
		&&(GUI.Button(
				new Rect(
				  0F											/* 全画面にボタン */
				 ,0F
				 ,Screen.width
				 ,Screen.height
				)
				,string.Empty
				,NonSty
				)
			)
	  )
	{
		rtn							= 124;
	}

	// These are the slider rows: BGM (y 100) and SE (y 20) on page 0, and the response row (y 75)
	// on page 10. Here the left and right key rectangles are RepeatButtons, which report true on
	// every GUI event while held. Keeping a finger on them therefore keeps producing commands 3
	// and 4, stepping the slider repeatedly instead of once per tap.
	if( ((CtrlSW				== 0)
		&&((vec3Cpos.y == 100F)||(vec3Cpos.y == 20F)))	/* 音量調整つまみ（画面用） */
	||((CtrlSW					== 10)
		&&(vec3Cpos.y == 75F)))
	{
		if( GUI.RepeatButton(
			  new Rect(
				KDB.KDB02CtrlBtn.Hkey[4]
			   ,KDB.KDB02CtrlBtn.Hkey[5]
			   ,KDB.KDB02CtrlBtn.Hkey[6]
			   ,KDB.KDB02CtrlBtn.Hkey[7]
			  )
			  ,string.Empty
			  ,NonSty
			  )
		)
		{
			rtn						= 3;
		}	/* 個別IF扱いが多い場合はアンダーライン入れます */
		if( GUI.RepeatButton(
			  new Rect(
				KDB.KDB02CtrlBtn.Mkey[4]
			   ,KDB.KDB02CtrlBtn.Mkey[5]
			   ,KDB.KDB02CtrlBtn.Mkey[6]
			   ,KDB.KDB02CtrlBtn.Mkey[7]
			  )
			  ,string.Empty
			  ,NonSty
			  )
		)
		{
			rtn						= 4;
		}
	}

/* 個別IF扱いが多い場合はアンダーラインを入れます */
	short KeyDown				= 0;
	// This is the virtual key pad: up 1, down 2, left 3, right 4, enter 5, cancel 6, help 7 and
	// close-help 9. Each key sits on an invisible rectangle read from index 4 to 7 (x, y, width,
	// height) of its array. KeyDown remembers which key was pressed, and if two reported in the
	// same event, the later button in this list wins.
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Ukey[4]
		   ,KDB.KDB02CtrlBtn.Ukey[5]
		   ,KDB.KDB02CtrlBtn.Ukey[6]
		   ,KDB.KDB02CtrlBtn.Ukey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 1;
		KeyDown						= 1;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Skey[4]
		   ,KDB.KDB02CtrlBtn.Skey[5]
		   ,KDB.KDB02CtrlBtn.Skey[6]
		   ,KDB.KDB02CtrlBtn.Skey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 2;
		KeyDown						= 2;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Hkey[4]
		   ,KDB.KDB02CtrlBtn.Hkey[5]
		   ,KDB.KDB02CtrlBtn.Hkey[6]
		   ,KDB.KDB02CtrlBtn.Hkey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 3;
		KeyDown						= 3;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Mkey[4]
		   ,KDB.KDB02CtrlBtn.Mkey[5]
		   ,KDB.KDB02CtrlBtn.Mkey[6]
		   ,KDB.KDB02CtrlBtn.Mkey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 4;
		KeyDown						= 4;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Akey[4]
		   ,KDB.KDB02CtrlBtn.Akey[5]
		   ,KDB.KDB02CtrlBtn.Akey[6]
		   ,KDB.KDB02CtrlBtn.Akey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 5;
		KeyDown						= 5;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Bkey[4]
		   ,KDB.KDB02CtrlBtn.Bkey[5]
		   ,KDB.KDB02CtrlBtn.Bkey[6]
		   ,KDB.KDB02CtrlBtn.Bkey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 6;
		KeyDown						= 6;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Rkey[4]
		   ,KDB.KDB02CtrlBtn.Rkey[5]
		   ,KDB.KDB02CtrlBtn.Rkey[6]
		   ,KDB.KDB02CtrlBtn.Rkey[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 7;
		KeyDown						= 7;
	}
	if( GUI.Button(
		  new Rect(
			KDB.KDB02CtrlBtn.Manu[4]
		   ,KDB.KDB02CtrlBtn.Manu[5]
		   ,KDB.KDB02CtrlBtn.Manu[6]
		   ,KDB.KDB02CtrlBtn.Manu[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
	)
	{
		rtn							= 9;
		KeyDown						= 9;
	}
	// The pressed key's code goes to KeyImgDisp only while SvKeyImgFlSW is 0. That is the value
	// stored by choice 46 further down, and choice 47 stores 1 to stop it.
	if( (KeyDown				>= 1)		/* ボタンのクリックがあったら以下処理 */
		&&(SvKeyImgFlSW				== 0)
	)
	{
		CPositionSet.KeyImgDisp(KeyDown);	/* ｷｰ＆ﾎﾞﾀﾝ画像ﾀｯﾁ時入替(仮) */
	}

/* 待機中の入力がある場合の上書き */
	if( ((ErrorSW				<= 1)
		&&(Inkey				!= 0)
		)
	)
	{
		rtn							= Inkey;
		Inkey						= 0;
	}
	if( (ErrorSW				== 2)
		&&(Inkey				!= 0)
	)
	{
		rtn							= 93;
		Inkey						= 0;
	}

	if( (ErrorSW				== 3)
		&&(Inkey				!= 0)
	)
	{
		rtn							= 93;
		Inkey						= 0;
	}

	if( (ErrorSW				== 110)
		&&(Inkey				!= 0)
	)
	{
		rtn							= 113;
		Inkey						= 0;
	}
	if( (ErrorSW				== 120)
		&&(Inkey				!= 0)
	)
	{
		rtn							= 123;
		Inkey						= 0;
	}
	if( (ErrorSW				== 121)
		&&(Inkey				!= 0)
	)
	{
		rtn							= 124;
		Inkey						= 0;
	}

/********** 画面個別のボタン配置 */
	if( CtrlSW					<= 30 )		/* カーソル００－３０ボタン共通配置 */
	{
		if( GUI.Button(
			new Rect(
			  B0C00Ps[4]
			 ,B0C00Ps[5]
			 ,B0C00Ps[6]
			 ,B0C00Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 20;
		}
		if( GUI.Button(
			new Rect(
			  B0C01Ps[4]
			 ,B0C01Ps[5]
			 ,B0C01Ps[6]
			 ,B0C01Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 21;
		}
		if( GUI.Button(
			new Rect(
			  B0C02Ps[4]
			 ,B0C02Ps[5]
			 ,B0C02Ps[6]
			 ,B0C02Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 22;
		}
	}

/********** ボタン画面 */
	if( CtrlSW					<= 90)
	{
		if( GUI.Button(
			new Rect(
			  B1C00Ps[4]
			 ,B1C00Ps[5]
			 ,B1C00Ps[6]
			 ,B1C00Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 23;	/* タブ01 */
		}
		if( GUI.Button(
			new Rect(
			  B2C00Ps[4]
			 ,B2C00Ps[5]
			 ,B2C00Ps[6]
			 ,B2C00Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 24;	/* タブ02 */
		}
		if( GUI.Button(
			new Rect(
			  B3C00Ps[4]
			 ,B3C00Ps[5]
			 ,B3C00Ps[6]
			 ,B3C00Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 25;	/* タブ03 */
		}
		if( GUI.Button(
			new Rect(
			  B4C00Ps[4]
			 ,B4C00Ps[5]
			 ,B4C00Ps[6]
			 ,B4C00Ps[7]
			)
			,string.Empty
			,NonSty
			)	/* タブ04 */
		  )
		{
			rtn						= 26;
		}
	}


/********** 画面１－１ */
	if( CtrlSW					== 0 )
	{
		// These are the page 0 choice buttons. Each code equals the one the enter command produces
		// for the same cursor position, so tap and keyboard selection share the handlers at the
		// end.
		if( GUI.Button(
			new Rect(
			  B1C01Ps[4]
			 ,B1C01Ps[5]
			 ,B1C01Ps[6]
			 ,B1C01Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 31;	/* 効果音フィードバックON */
		}
		if( GUI.Button(
			new Rect(
			  B1C02Ps[4]
			 ,B1C02Ps[5]
			 ,B1C02Ps[6]
			 ,B1C02Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 32;	/* 効果音フィードバックOFF */
		}
		if( GUI.Button(
			new Rect(
			  B1C05Ps[4]
			 ,B1C05Ps[5]
			 ,B1C05Ps[6]
			 ,B1C05Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 35;	/* 画面表示見本初期化ON */
		}
		if( GUI.Button(
			new Rect(
			  B1C06Ps[4]
			 ,B1C06Ps[5]
			 ,B1C06Ps[6]
			 ,B1C06Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 36;	/* 画面表示見本初期化OFF */
		}
	}

/********** 画面１－２ */
	if( CtrlSW					== 10 )
	{
		// Page 10 has five response speeds (41 to 45), the B-button swap (48/49) and the key
		// display (46/47). The codes are not in screen order, and the handlers below group them by
		// numeric range.
		if( GUI.Button(
			new Rect(
			  B2C11Ps[4]
			 ,B2C11Ps[5]
			 ,B2C11Ps[6]
			 ,B2C11Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 41;	/* 反応速度１．４倍速 */
		}
		if( GUI.Button(
			new Rect(
			  B2C12Ps[4]
			 ,B2C12Ps[5]
			 ,B2C12Ps[6]
			 ,B2C12Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 42;	/* 反応速度１．３倍速 */
		}
		if( GUI.Button(
			new Rect(
			  B2C13Ps[4]
			 ,B2C13Ps[5]
			 ,B2C13Ps[6]
			 ,B2C13Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 43;	/* 反応速度１．２倍速 */
		}
		if( GUI.Button(
			new Rect(
			  B2C14Ps[4]
			 ,B2C14Ps[5]
			 ,B2C14Ps[6]
			 ,B2C14Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 44;	/* 反応速度１．１倍速 */
		}
		if( GUI.Button(
			new Rect(
			  B2C15Ps[4]
			 ,B2C15Ps[5]
			 ,B2C15Ps[6]
			 ,B2C15Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 45;	/* 反応速度１．０倍速 */
		}
		if( GUI.Button(
			new Rect(
			  B2C31Ps[4]
			 ,B2C31Ps[5]
			 ,B2C31Ps[6]
			 ,B2C31Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 48;	/* Ｂボタン交換ON */
		}
		if( GUI.Button(
			new Rect(
			  B2C32Ps[4]
			 ,B2C32Ps[5]
			 ,B2C32Ps[6]
			 ,B2C32Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 49;	/* Ｂボタン交換OFF */
		}
		if( GUI.Button(
			new Rect(
			  B2C41Ps[4]
			 ,B2C41Ps[5]
			 ,B2C41Ps[6]
			 ,B2C41Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 46;	/* キー設定表示ON */
		}
		if( GUI.Button(
			new Rect(
			  B2C42Ps[4]
			 ,B2C42Ps[5]
			 ,B2C42Ps[6]
			 ,B2C42Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 47;	/* キー設定表示OFF */
		}
	}

/********** 画面２－１ */
	if( CtrlSW					== 20 )
	{
		// Page 20 uses codes 51 to 66: help on/off, five key-response steps, five card layouts,
		// reverse/reset, and two timing choices.
		if( GUI.Button(
			new Rect(
			  B3C11Ps[4]
			 ,B3C11Ps[5]
			 ,B3C11Ps[6]
			 ,B3C11Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 51;	/* ヘルプＯＮ */
		}
		if( GUI.Button(
			new Rect(
			  B3C12Ps[4]
			 ,B3C12Ps[5]
			 ,B3C12Ps[6]
			 ,B3C12Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 52;	/* ヘルプＯＦＦ */
		}
		if( GUI.Button(
			new Rect(
			  B3C21Ps[4]
			 ,B3C21Ps[5]
			 ,B3C21Ps[6]
			 ,B3C21Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 53;	/* キー反応【１０】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C22Ps[4]
			 ,B3C22Ps[5]
			 ,B3C22Ps[6]
			 ,B3C22Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 54;	/* キー反応【２０】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C23Ps[4]
			 ,B3C23Ps[5]
			 ,B3C23Ps[6]
			 ,B3C23Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 55;	/* キー反応【３０】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C24Ps[4]
			 ,B3C24Ps[5]
			 ,B3C24Ps[6]
			 ,B3C24Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 56;	/* キー反応【４０】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C25Ps[4]
			 ,B3C25Ps[5]
			 ,B3C25Ps[6]
			 ,B3C25Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 57;	/* キー反応【５０】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C31Ps[4]
			 ,B3C31Ps[5]
			 ,B3C31Ps[6]
			 ,B3C31Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 58;	/* ８枚カード【２画面】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C32Ps[4]
			 ,B3C32Ps[5]
			 ,B3C32Ps[6]
			 ,B3C32Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 59;	/* ８枚カード【１画面】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C33Ps[4]
			 ,B3C33Ps[5]
			 ,B3C33Ps[6]
			 ,B3C33Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 60;	/* ６枚カード【２画面】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C34Ps[4]
			 ,B3C34Ps[5]
			 ,B3C34Ps[6]
			 ,B3C34Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 61;	/* ６枚カード【１画面】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C35Ps[4]
			 ,B3C35Ps[5]
			 ,B3C35Ps[6]
			 ,B3C35Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 62;	/* ４枚カード【１画面】 */
		}
		if( GUI.Button(
			new Rect(
			  B3C41Ps[4]
			 ,B3C41Ps[5]
			 ,B3C41Ps[6]
			 ,B3C41Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 63;	/* カード表示反転 */
		}
		if( GUI.Button(
			new Rect(
			  B3C42Ps[4]
			 ,B3C42Ps[5]
			 ,B3C42Ps[6]
			 ,B3C42Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 64;	/* カード表示初期化 */
		}
		if( GUI.Button(
			new Rect(
			  B3C51Ps[4]
			 ,B3C51Ps[5]
			 ,B3C51Ps[6]
			 ,B3C51Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 65;	/* 次のゲームプレイ時 */
		}
		if( GUI.Button(
			new Rect(
			  B3C52Ps[4]
			 ,B3C52Ps[5]
			 ,B3C52Ps[6]
			 ,B3C52Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 66;	/* 即挙動 */
		}
	}

/********** 画面２－２ */
	if( CtrlSW					== 30 )
	{
		// Page 30 uses codes 71 to 79. Code 73 is the single centred item on row -60 and has its
		// own handler, because it uses Cursor380 rather than Cursor190.
		if( GUI.Button(
			new Rect(
			  B4C11Ps[4]
			 ,B4C11Ps[5]
			 ,B4C11Ps[6]
			 ,B4C11Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 71;	/* バイブレーションＯＮ */
		}
		if( GUI.Button(
			new Rect(
			  B4C12Ps[4]
			 ,B4C12Ps[5]
			 ,B4C12Ps[6]
			 ,B4C12Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 72;	/* バイブレーションＯＦＦ */
		}
		if( GUI.Button(
			new Rect(
			  B4C21Ps[4]
			 ,B4C21Ps[5]
			 ,B4C21Ps[6]
			 ,B4C21Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 74;	/* ＰＰ表示ＯＮ */
		}
		if( GUI.Button(
			new Rect(
			  B4C22Ps[4]
			 ,B4C22Ps[5]
			 ,B4C22Ps[6]
			 ,B4C22Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 75;	/* ＰＰ表示ＯＦＦ */
		}
		if( GUI.Button(
			new Rect(
			  B4C31Ps[4]
			 ,B4C31Ps[5]
			 ,B4C31Ps[6]
			 ,B4C31Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 76;
		}
		if( GUI.Button(
			new Rect(
			  B4C32Ps[4]
			 ,B4C32Ps[5]
			 ,B4C32Ps[6]
			 ,B4C32Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 77;	/* 終了時画像変更ＯＦＦ */
		}
		if( GUI.Button(
			new Rect(
			  B4C41Ps[4]
			 ,B4C41Ps[5]
			 ,B4C41Ps[6]
			 ,B4C41Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 73;	/* ＰＰ表示初期化 */
		}
		if( GUI.Button(
			new Rect(
			  B4C51Ps[4]
			 ,B4C51Ps[5]
			 ,B4C51Ps[6]
			 ,B4C51Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 78;	/* プライバシーポリシの表示 */
		}
		if( GUI.Button(
			new Rect(
			  B4C52Ps[4]
			 ,B4C52Ps[5]
			 ,B4C52Ps[6]
			 ,B4C52Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 79;	/* セーブデータ初期化とデータ別初期化 */
		}

	}

/********** 画面２－３ */
	if( CtrlSW					== 40 )
	{
		// Page 40 offers save (101) and discard (102). Page 50 reuses the same two rectangles and
		// codes.
		if( GUI.Button(
			new Rect(
			  B5C21Ps[4]
			 ,B5C21Ps[5]
			 ,B5C21Ps[6]
			 ,B5C21Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 101;	/* 設定の保存 */
		}
		if( GUI.Button(
			new Rect(
			  B5C22Ps[4]
			 ,B5C22Ps[5]
			 ,B5C22Ps[6]
			 ,B5C22Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 102;	/* 設定の保存を行わない */
		}
	}

/********** 画面４ */
	if( CtrlSW					== 50 )
	{
		// wkPushE is cleared here, so within this block only the EnterHanbetu call below can set
		// it to 1.
		wkPushE						= 0;		/* 名前入力時のみ入力をデータパックへ反映 */
		if( GUI.Button(
			new Rect(
			  B5C21Ps[4]
			 ,B5C21Ps[5]
			 ,B5C21Ps[6]
			 ,B5C21Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 101;
		}
		if( GUI.Button(
			new Rect(
			  B5C22Ps[4]
			 ,B5C22Ps[5]
			 ,B5C22Ps[6]
			 ,B5C22Ps[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 102;
		}
		// While the name field has focus, a cancel-type input moves focus away and shows Cursor190
		// on the discard position. That input is Escape, one of two further key codes compared as
		// numbers, or command 6. It also empties the typed name and forces command 6, which the
		// cancel handler later turns into EnterSW 102.
		if( GUI.GetNameOfFocusedControl() == "wkName"
		)
		{
			if( Event.current.keyCode == KeyCode.Escape
				||(int)Event.current.keyCode 	== 278
				||(int)Event.current.keyCode 	== 319
				||rtn				== 6
			)
			{
				GUI.FocusControl("wkCance");
				GameObject.Find("Cursor190").transform.position
						= new Vector3(185F,-260F,-110F);
				wkPushAr			= string.Empty;
				rtn					= 6;
			}
		}
		// This runs only on the first call on this page. It focuses the name field and parks
		// Cursor190, hidden, on the discard position. wkFocus stops it from taking focus back on
		// later calls.
		if( wkFocus				== 0 )
		{
			GUI.FocusControl("wkName");		/* オンフォーカス時決定ボタンを初期点滅 */
			GameObject.Find("Cursor190").transform.position
						= new Vector3(185F,-260F,100F);
			wkFocus				= 1;
		}
		EnterHanbetu();
		// On a confirmed entry, focus goes to the save control and Cursor190 shows on the save
		// position at x -5. The name is then forced to exactly 8 characters: longer text is cut
		// and shorter text is padded with X. For example, "ABC" becomes "ABCXXXXX", and a
		// 10-character input keeps its first 8 characters.
		if( wkPushE				== 1  )
		{
			GUI.FocusControl("wkKetei");		/* Ｙｅｓ案内 */
			GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-260F,-110F);
			if( wkPushAr.Length		>= 9)
			{
				wkPushAr			= wkPushAr.Substring(0,8);
			}
			if( wkPushAr.Length		<= 7 )
			{
				wkPushAr	
						= (wkPushAr + "XXXXXXXX").Substring(0,8);
			}
		}
		// The same 8-character rule applies when saving by tap (101) or by enter with the cursor
		// on the save position. Both save routes therefore pass on an 8-character name.
		if(rtn					== 101
			||(rtn				== 5 && vec3Cpos.y == -260 && vec3Cpos.x == -5) )
		{
			if( wkPushAr.Length		>= 9)
			{
				wkPushAr			= wkPushAr.Substring(0,8);
			}
			if( wkPushAr.Length		<= 7 )
			{
				wkPushAr	
						= (wkPushAr + "XXXXXXXX").Substring(0,8);
			}
		}
		// While typing continues, Cursor190 stays hidden, overriding any placement made above in
		// this call.
		if( GUI.GetNameOfFocusedControl() == "wkName" )
		{
			GameObject.Find("Cursor190").transform.position
						= new Vector3(185F,-260F,100F);
		}
	}

/********** 画面９ */
	if( CtrlSW					== 90)
	{
		// The page 90 yes/no dialog gives 91 for ErrBty and 92 for ErrBtn. Pages 110 and 120 use
		// the same two rectangles with codes 111/112 and 121/122.
		if( GUI.Button(
			new Rect(
			  ErrBty[4]
			 ,ErrBty[5]
			 ,ErrBty[6]
			 ,ErrBty[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 91;
		}
		if( GUI.Button(
			new Rect(
			  ErrBtn[4]
			 ,ErrBtn[5]
			 ,ErrBtn[6]
			 ,ErrBtn[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 92;
		}
	}

/********** 画面１１０（電源コマンド用ｴﾗｰ） */
	if( CtrlSW					== 110)
	{
		if( GUI.Button(
			new Rect(
			  ErrBty[4]
			 ,ErrBty[5]
			 ,ErrBty[6]
			 ,ErrBty[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 111;	/* Ｙ側反応 */
		}
		if( GUI.Button(
			new Rect(
			  ErrBtn[4]
			 ,ErrBtn[5]
			 ,ErrBtn[6]
			 ,ErrBtn[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 112;	/* Ｎ側反応 */
		}
	}

/********** 音量エラー用ｴﾗｰＡ */
	if( CtrlSW					== 120)
	{
		if( GUI.Button(
			new Rect(
			  ErrBty[4]
			 ,ErrBty[5]
			 ,ErrBty[6]
			 ,ErrBty[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 121;	/* Ｙ側反応 */
		}
		if( GUI.Button(
			new Rect(
			  ErrBtn[4]
			 ,ErrBtn[5]
			 ,ErrBtn[6]
			 ,ErrBtn[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			rtn						= 122;	/* Ｎ側反応 */
		}
	}

/********** ゲーム終了CD */
	if( CtrlSW					== -999 )
	{
		// Once an answer is stored in KDB.QuitEntSW, later calls only count in QuitEntCnt and
		// accept no input. This mirrors EnterSW and EnterCnt on the settings pages.
		if( KDB.QuitEntSW >= 1 )
		{
			KDB.QuitEntCnt++;
			return;
		}

		// Tapping yes or no records the answer (1 or 2) directly. Keyboard commands take the route
		// below.
		if( GUI.Button(
		  new Rect(
			KDB.EndYs[4]
		   ,KDB.EndYs[5]
		   ,KDB.EndYs[6]
		   ,KDB.EndYs[7]
		  )
		  ,string.Empty
		  ,NonSty
		  )
		  )
		{
			KDB.QuitEntSW			= 1;
		}
		if( GUI.Button(
			new Rect(
			  KDB.EndNo[4]
			 ,KDB.EndNo[5]
			 ,KDB.EndNo[6]
			 ,KDB.EndNo[7]
			)
			,string.Empty
			,NonSty
			)
		  )
		{
			KDB.QuitEntSW			= 2;
		}

		// Keyboard handling here works on QuitCursor's x, which is -120 for yes and 120 for no.
		// Left and right flip the sign, so -120 becomes 120, and play SE03. Enter answers
		// whichever side the cursor was on, and cancel always answers no (2).
		if( rtn						!= 0 )
		{
			float wkX				= GameObject.Find("QuitCursor").transform.position.x;
			if( (rtn				== 3)
				||(rtn				== 4)
			)
			{
				wkX					*= -1;
			}
			if( (rtn				== 3)
				||(rtn				== 4)
			)
			{
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if( (rtn				== 5)
				&&(wkX					== -120F)
			)
			{
				KDB.QuitEntSW			= 1;
			}
			if( (rtn				== 5)
				&&(wkX					== 120F)
			)
			{
				KDB.QuitEntSW			= 2;
			}
			if( (rtn				== 6)
				&&(wkX					== -120F)
			)
			{
				KDB.QuitEntSW			= 2;
			}
			if( (rtn				== 6)
				&&(wkX					== 120F)
			)
			{
				KDB.QuitEntSW			= 2;
			}
			GameObject.Find("QuitCursor").transform.position
						= new Vector3(wkX,-25F,-120F);
		}

		// The stored answer overrides any cursor move made above, so the cursor always ends on the
		// chosen side: x -120 for 1 and x 120 for 2.
		if(KDB.QuitEntSW			== 1 )	/* はい */
		{
			GameObject.Find("QuitCursor").transform.position
						= new Vector3(-120F,-25F,-120F);
		}
		if(KDB.QuitEntSW			== 2 )	/* いいえ */
		{
			GameObject.Find("QuitCursor").transform.position
						= new Vector3(120F,-25F,-120F);
		}

		// An answer plays SE02 when it came from cancel and SE01 otherwise. The block then
		// returns, so on the quit dialog neither the slider code nor the general command dispatch
		// below ever runs.
		if( KDB.QuitEntSW			>= 1
			&&rtn					!= 6
		)
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
		}
		if( KDB.QuitEntSW			>= 1
			&&rtn					== 6
		)
		{
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
		}
		return;
	}

/********** 個人情報の保護方針表示用 */
	if( (CtrlSW					== 7001 )
		&&(ErrorSW				== 0 )
	)
	{
		// On the privacy-policy page, CPrivacy reports by name which of its buttons was hit. The
		// names map to 7011 to 7015, or 0 when none was hit. PPInCmdProc is called on every call,
		// even with 0, and its return value replaces CtrlSW.
		string wkStr			= GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPRaycastRtn();
		int wkInt				= 0;
		if( wkStr				== "PPBtn1" )
		{
			wkInt				= 7011;	/* トップへ */
		}
		if( wkStr				== "PPBtn2" )
		{
			wkInt				= 7012;	/* 個人情報の保護方針へ */
		}
		if( wkStr				== "PPBtn3" )
		{
			wkInt				= 7013;	/* 設定画面へ戻る */
		}
		if( wkStr				== "PPBtn4" )
		{
			wkInt				= 7014;
		}
		if( wkStr				== "PPBtn5" )
		{
			wkInt				= 7015;
		}

		CtrlSW					= (short)GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPInCmdProc(wkInt
																		,CtrlSW
																		,13
																		);

		// Leaving the privacy page re-enables the settings texts and headings and recolours the
		// two labels G04C51 and G04C52 with KDB.Iro[4]. If the result is page 30, EnterSW is
		// restored from PPEnterSV (78 or 79, stored when the page was opened) with EnterCnt at
		// 9999. A result of -7001 lands on page 30 with nothing pending.
		if( CtrlSW				!= 7001 )
		{
			string[] wkGobjAr	=
			{"G04C10"
			,"G04C11"
			,"G04C12"
			,"G04C20"
			,"G04C21"
			,"G04C22"
			,"G04C30"
			,"G04C31"
			,"G04C32"
			,"G04C40"
			,"G04C41"
			,"G04C50"
			,"G04C51"
			,"G04C52"
			};	/* 設定画面のテキスト群 */
			string[] wkG01gAr		=
			{"G00C00"
			,"G00C01"
			,"G00C02"
			,"G01C00"
			,"G02C00"
			,"G03C00"
			,"G04C00"
			};	/* 共通の見出し群 */
			for( short i=0; i < wkGobjAr.Length; i++ )
			{	/* 設定画面のテキスト群を全部表示 */
				// All 14 setting texts and all 7 headings are looked up by name and switched back
				// on.
				GameObject.Find(wkGobjAr[i]).GetComponent<GUIText>().enabled
						= true;
			}
			for( short i=0; i < wkG01gAr.Length; i++ )
			{	/* 共通の見出し群を全部表示 */
				GameObject.Find(wkG01gAr[i]).GetComponent<GUIText>().enabled
						= true;
			}
			GameObject.Find("G04C51").GetComponent<GUIText>().material.color
						= KDB.Iro[4];
			GameObject.Find("G04C52").GetComponent<GUIText>().material.color
						= KDB.Iro[4];

			if( CtrlSW			== 30 )
			{
				EnterSW				= (short)PPEnterSV;
				EnterCnt			= 9999;
			}
			if( CtrlSW				== -7001 )
			{
				CtrlSW				= 30;
				EnterSW				= 0;
				EnterCnt			= 0;
			}
		}
	}

/**** スライダー制御Ａ誤動作対策 */
	if( rtn						== 0 )
	{	/* タッチとマウスでの差動制御 */
		// Slider dragging starts only when no other command arose in this call. mouseSW chooses
		// between touch and mouse. Both paths share the xSld flags (0 idle, 1 dragging, 2 just
		// released) and store the pointer's x in xSyuten. Everything up to the flag reset below
		// sits inside this rtn == 0 check.
		if(!mouseSW)
		{	/* タッチで制御 */
			if( Input.touchCount > 0 )
			{
				if( Input.GetTouch(0).phase == TouchPhase.Began )
				{
					// Touch positions have their origin at the bottom-left, while GUI rectangles
					// start at the top-left, so y is flipped before hit-testing and x is left as
					// it is. A rectangle's index 4 to 7 hold x, y, width and height, and the test
					// includes the edges.
					Vector2 wkTp	= Input.GetTouch(0).position;
					xSyuten	= Input.GetTouch(0).position.x;
					wkTp.y	= Screen.height - wkTp.y;
					if(( CtrlSW	== 0 )
						&&( B1C03Ps[4] <= wkTp.x && wkTp.x <= B1C03Ps[4]+B1C03Ps[6]
						  &&B1C03Ps[5] <= wkTp.y && wkTp.y <= B1C03Ps[5]+B1C03Ps[7] )
					)
					{
						// Starting a drag shows Cursor380 on that slider's row, so the position
						// tests treat the slider as focused.
						xSldBGM		= 1;	/* スライダー制御開始 */
						GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F,100F,-110F);
					}
					if(( CtrlSW	== 0 )
						&&( B1C04Ps[4] <= wkTp.x && wkTp.x <= B1C04Ps[4]+B1C04Ps[6]
						  &&B1C04Ps[5] <= wkTp.y && wkTp.y <= B1C04Ps[5]+B1C04Ps[7] )
					)
					{
						xSldSE		= 1;	/* スライダー制御開始 */
						GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F, 20F,-110F);
					}
					if(( CtrlSW	== 10 )
						&&( B2C21Ps[4] <= wkTp.x && wkTp.x <= B2C21Ps[4]+B2C21Ps[6]
						  &&B2C21Ps[5] <= wkTp.y && wkTp.y <= B2C21Ps[5]+B2C21Ps[7] )
					)
					{
						xSldBtl		= 1;	/* スライダー制御開始 */
						GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F, 75F,-110F);
					}
				}
			}
			// During a drag the other three cursors are parked hidden on every call, and xSyuten
			// follows the finger on each move. On release the active flag becomes 2 before the
			// value update below runs. Only positions seen while the flag was 1 are applied, so
			// the release itself changes nothing.
			if((xSldBGM				== 1)
				||(xSldSE			== 1)
				||(xSldBtl			== 1)
			)
			{	/* ｶｰｿﾙの位置固定 */
				GameObject.Find("Cursor080").transform.position
							= new Vector3( 0F, 0F, 100F);
				GameObject.Find("Cursor140").transform.position
							= new Vector3( 0F, 0F, 100F);
				GameObject.Find("Cursor190").transform.position
							= new Vector3( 0F, 0F, 100F);

				if( Input.touchCount > 0 )
				{
					if( Input.GetTouch(0).phase == TouchPhase.Moved )
					{
						xSyuten	= Input.GetTouch(0).position.x;
					}					
				}
				if( Input.touchCount > 0 )
				{
					if( Input.GetTouch(0).phase == TouchPhase.Ended )
					{
						if( xSldBGM			== 1 )
						{
							xSldBGM				= 2;	/* スライダー制御終了 */
						}
						if( xSldSE			== 1 )
						{
							xSldSE				= 2;	/* スライダー制御終了 */
						}
						if( xSldBtl			== 1 )
						{
							xSldBtl				= 2;	/* スライダー制御終了 */
						}
					}
				}
			}
		}
		if(mouseSW)
		{	/* マウスで制御 */
			// The mouse path follows the same logic: button-down starts a drag, holding the button
			// updates xSyuten on each call, and button-up ends the drag.
			if( Input.GetMouseButtonDown(0) )
			{
				Vector3 wkTm		= Input.mousePosition;
				xSyuten			= wkTm.x;
				wkTm.y 			= Screen.height - wkTm.y;
				if(( CtrlSW	== 0 )
					&&( B1C03Ps[4] <= wkTm.x && wkTm.x <= B1C03Ps[4]+B1C03Ps[6]
					  &&B1C03Ps[5] <= wkTm.y && wkTm.y <= B1C03Ps[5]+B1C03Ps[7] )
				)
				{
					xSldBGM		= 1;	/* スライダー制御開始 */
					GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F,100F,-110F);
				}
				if(( CtrlSW	== 0 )
						&&( B1C04Ps[4] <= wkTm.x && wkTm.x <= B1C04Ps[4]+B1C04Ps[6]
						  &&B1C04Ps[5] <= wkTm.y && wkTm.y <= B1C04Ps[5]+B1C04Ps[7] )
					)
				{
					xSldSE		= 1;	/* スライダー制御開始 */
					GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F, 20F,-110F);
				}
				if(( CtrlSW	== 10 )
					&&( B2C21Ps[4] <= wkTm.x && wkTm.x <= B2C21Ps[4]+B2C21Ps[6]
					  &&B2C21Ps[5] <= wkTm.y && wkTm.y <= B2C21Ps[5]+B2C21Ps[7] )
				)
				{
					xSldBtl		= 1;	/* スライダー制御開始 */
					GameObject.Find("Cursor380").transform.position
							= new Vector3( 80F, 75F,-110F);
				}
			}
			if((xSldBGM				== 1)
				||(xSldSE			== 1)
				||(xSldBtl			== 1)
			)
			{	/* ｶｰｿﾙの位置固定 */
				GameObject.Find("Cursor080").transform.position
							= new Vector3( 0F, 0F, 100F);
				GameObject.Find("Cursor140").transform.position
							= new Vector3( 0F, 0F, 100F);
				GameObject.Find("Cursor190").transform.position
							= new Vector3( 0F, 0F, 100F);

				if( Input.GetMouseButton(0) )
				{
					xSyuten		= Input.mousePosition.x;
				}
				if( Input.GetMouseButtonUp(0) )
				{
					if( xSldBGM			== 1 )
					{
						xSldBGM				= 2;	/* スライダー制御終了 */
					}
					if( xSldSE			== 1 )
					{
						xSldSE				= 2;	/* スライダー制御終了 */
					}
					if( xSldBtl			== 1 )
					{
						xSldBtl				= 2;	/* スライダー制御終了 */
					}
				}
			}
		}
		
/*********** 直接制御で移動 */
	if( xSldBGM				== 1 )
	{
		// The pointer's x becomes a 0 to 1 volume. The track is 300 units in a 640-high reference
		// layout, scaled by the real screen height. On a 1280-pixel-high screen the track is 600
		// pixels, so a pointer 150 pixels right of B1C03Ps[4] gives 0.25. A pointer 700 pixels
		// right clamps to 1.0.
		SvVolumeBGM			= (xSyuten - B1C03Ps[4]) / (300F * Screen.height / 640F);
		if( SvVolumeBGM			> 1.0F)
		{
			SvVolumeBGM		 	= 1.0F;
		}
		if( SvVolumeBGM		 	< 0.0F)
		{
			SvVolumeBGM			= 0.0F;
		}
		// The bar grows from a fixed left edge at x -70. Its length is volume × 300, and its
		// centre is half the length minus 70. For example, volume 0.5 gives length 150 and centre
		// 5, whose left edge is 5 − 75 = −70. The label shows the floored percentage, so 0.257
		// reads 25%.
		BarBGSize[0]		= SvVolumeBGM * 300F;
		BarBGSize[1]		= BarBGSize[0]/2 -70F;
		GameObject.Find("ConfigBar1").transform.localScale
				= new Vector3( BarBGSize[0], 16F, 1F);
		GameObject.Find("ConfigBar1").transform.position
				= new Vector3( BarBGSize[1],102F,-110F);
		// The volume is applied to the BGM object's AudioSource on every update while the drag
		// continues.
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume
				= SvVolumeBGM;
		GameObject.Find("G01C23").GetComponent<GUIText>().text
				= (Math.Floor(SvVolumeBGM * 100F) + "%");
	}
	if( xSldSE				== 1 )
	{
		// The SE slider uses the same mapping against B1C04Ps. It is drawn with ConfigBar2 at y
		// 22, and the value goes to SEPlayer's AudioSource and the G01C33 label.
		SvVolumeSE			= (xSyuten - B1C04Ps[4]) / (300F * Screen.height / 640F);
		if( SvVolumeSE			> 1.0F)
		{
			SvVolumeSE		 	= 1.0F;
		}
		if( SvVolumeSE		 	< 0.0F)
		{
			SvVolumeSE			= 0.0F;
		}
		BarSESize[0]		= SvVolumeSE * 300F;
		BarSESize[1]		= BarSESize[0]/2 -70F;
		GameObject.Find("ConfigBar2").transform.localScale
				= new Vector3( BarSESize[0], 16F, 1F);
		GameObject.Find("ConfigBar2").transform.position
				= new Vector3( BarSESize[1], 22F,-110F);
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume
				= SvVolumeSE;
		GameObject.Find("G01C33").GetComponent<GUIText>().text
				= (Math.Floor(SvVolumeSE * 100F) + "%");
	}
	if( xSldBtl				== 1 )
	{
		// The response slider converts the pointer offset back to 640-high reference units,
		// truncates it to short and clamps it to 0 to 301. On a 1280-high screen, a pointer 200
		// pixels right of B2C21Ps[4] gives 100. This slider reuses ConfigBar1, drawn at y 82 on
		// this page, with the value itself as the bar length.
		SvBtlResPonse		= (short)((xSyuten - B2C21Ps[4]) * 640F / Screen.height);
		if( SvBtlResPonse		> 301)
		{
			SvBtlResPonse		= 301;
		}
		if( SvBtlResPonse		< 0)
		{
			SvBtlResPonse		= 0;
		}
		BarBtSize[0]		= (float)SvBtlResPonse;
		BarBtSize[1]		= BarBtSize[0]/2 -70F;
		GameObject.Find("ConfigBar1").transform.localScale
				= new Vector3( BarBtSize[0], 16F, 1F);
		GameObject.Find("ConfigBar1").transform.position
				= new Vector3( BarBtSize[1], 82F,-110F);
		// Only the top value 301 shows 入力待ち ("waiting for input"). Any value from 0 to 300 shows
		// "Wait:" followed by the number.
		if( SvBtlResPonse		== 301 )
		{
			GameObject.Find("G02C23").GetComponent<GUIText>().text
					= ("入力待ち");
		}
		if( SvBtlResPonse		<= 300 )
		{
			GameObject.Find("G02C23").GetComponent<GUIText>().text
					= ("Wait:" + SvBtlResPonse);
		}
	}
	// Flags at 2 return to idle here. Only the SE slider plays a sound on release, so the new
	// effect volume is heard once, after it is final.
	if( xSldBGM				== 2 )
	{
		xSldBGM				= 0;
	}
	if( xSldBtl				== 2 )
	{
		xSldBtl				= 0;
	}
	if( xSldSE				== 2 )
	{
		xSldSE				= 0;
		GameObject.Find("SEPlayer").SendMessage("SE01Play");	/* 変更が確定した時に音を出す */
	}
	}
	// KeySetProc runs on every call that gets this far, whatever other input arrived. A result of
	// 8 replaces any command from this call with the key-layout switch.
	if( KeySetProc()		== 8 )
	{
		rtn					= 8;
	}

	if( rtn != 0)
	{
/*********** カーソルの移動(同じ行の場合は左右キーによる移動) */
		if( rtn					== 1 )		/* 上キー */
		{
			// For the up command, pages 0 to 30 first hide the current cursor (same x and y, z
			// 100). The row table below then shows the right cursor on the row above. The row is
			// found from the snapshot's y alone, and the column resets to a fixed x. From the tab
			// row (292) it wraps to the bottom middle button, and from the first row it goes to
			// the current page's tab.
			if( CtrlSW <= 30 )
			{
				goCsr.transform.position	= new Vector3 (vec3Cpos.x
													  ,vec3Cpos.y
													  ,100 );
			}

			// On page 50, up only returns focus to the name field and hides Cursor190.
			if( CtrlSW				== 50 )
			{
				GUI.FocusControl("wkName");		/* オンフォーカス時決定ボタンを初期点滅 */
				GameObject.Find("Cursor190").transform.position
						= new Vector3(185F,-260F,100F);
			}

			// Page 0 rows from top are: tabs 292, sound feedback 180, BGM slider 100, SE slider
			// 20, sample reset -100 and bottom buttons -260. The slider rows use Cursor380 at x
			// 80, the tabs use Cursor140 and the other rows use Cursor190.
			if( (CtrlSW == 0 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(-232F,292F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-15F,180F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,100F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,20F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-15F,-100F,-110F);
			}

			// Page 10 rows are: tabs 292, speed choices 180 (Cursor080), response slider 75,
			// B-button swap -25, key display -105 and bottom -260.
			if( (CtrlSW == 10 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(-84F,292F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 75)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,75F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-105F,-110F);
			}

			// Page 20 rows are: tabs 292, help 180, key response 100 and card layout 20 (both on
			// Cursor080), reverse/reset -60, timing -140 and bottom -260.
			if( (CtrlSW == 20 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(66F,292F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -60)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-140F,-110F);
			}

			// Page 30 rows are: tabs 292, vibration 180, PP display 100, row 20, the single
			// Cursor380 item at -60 (x 90), row -140 and bottom -260.
			if( (CtrlSW == 30 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(214F,292F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -60)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(90F,-60F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-140F,-110F);
			}

			// SE03 plays for every up command, even when no row matched.
			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}

/*********** カーソルの移動(同じ行の場合は左右キーによる移動) */
		if( rtn					== 2 )		/* 下キー */
		{
			// The down command mirrors the up table, wrapping from the bottom row to the page's
			// own tab. It has no page 50 case, so on page 50 down only plays the sound.
			if( CtrlSW <= 30 )
			{
				goCsr.transform.position	= new Vector3 (vec3Cpos.x
													  ,vec3Cpos.y
													  ,100 );
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-15F,180F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,100F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,20F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-15F,-100F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(-232F,292F,-110F);
			}

			if( (CtrlSW == 10 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(80F,75F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 75)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-105F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(-84F,292F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(100F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -60)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-140F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(66F,292F,-110F);
			}

			if( (CtrlSW == 30 && vec3Cpos.y == 292)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 180)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20)
			)
			{
				GameObject.Find("Cursor380").transform.position
						= new Vector3(90F,-60F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -60)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-5F,-140F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -260)
			)
			{
				GameObject.Find("Cursor140").transform.position
						= new Vector3(214F,292F,-110F);
			}

			GameObject.Find("SEPlayer").SendMessage("SE03Play");
		}

/********************* タブ移動 */
		if( rtn == 3 )
		{
			// wkInt records whether this press adjusted a slider instead of moving a cursor: 1 for
			// a volume, 2 for the response value. At the end it selects SliderProc in place of the
			// move sound.
			short wkInt				= 0;

			// Every left press hides the active cursor first, on every page. Each matching case
			// below then shows a cursor again at its new spot.
			goCsr.transform.position	= new Vector3 (vec3Cpos.x
													  ,vec3Cpos.y
													  ,100 );

			// On the tab row, left selects the previous tab by rewriting rtn to that tab's code,
			// wrapping from the first tab to the fourth. The tab handler further down performs the
			// move in this same call. InTabSW is set to 1 on every such tab move.
			if( (CtrlSW == 0 && vec3Cpos.y == 292)
			)	/* タブ04に移動(←キー)*/
			{
				rtn					= 26;
				InTabSW				= 1;
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 292)
			)	/* タブ01に移動(←キー)*/
			{
				rtn					= 23;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 292)
			)	/* タブ02に移動(←キー)*/
			{
				rtn					= 24;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 292)
			)	/* タブ03に移動(←キー)*/
			{
				rtn					= 25;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}


			// Two-choice rows toggle between their two x positions, so left and right behave the
			// same on them.
			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == -15)
			)	/* 効果音フィードバックON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(175F,180F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == 175)
			)	/* 効果音フィードバックON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-15F,180F,-110F);
			}
			// On a slider row, the hidden cursor is shown again at z -110 and the value moves one
			// step. A volume step is 0.0025, so 400 steps cover the whole 0 to 1 range. Holding
			// the left key repeats this through the RepeatButton above.
			if( (CtrlSW == 0 && vec3Cpos.y == 100)
			)	/* 音量を下げるクリックがONの場合 */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				SvVolumeBGM		-= 0.0025f;
				wkInt			= 1;
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 20)
			)	/* 音量を下げるクリックがONの場合 */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				SvVolumeSE		-= 0.0025f;
				wkInt			= 1;
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == -15)
			)	/* 画面表示見本初期化ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(175F,-100F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == 175)
			)	/* 画面表示見本初期化ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-15F,-100F,-110F);
			}
			// Five-choice rows step left through x 260, 180, 100, 20 and -60, wrapping from -60
			// back to 260.
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == -60)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 20)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 100)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 180)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 260)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 75)
			)	/* 反応速度を下げる */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				// Each press changes the response value by one whole unit. wkInt 2 tells
				// SliderProc that this slider, not a volume, changed.
				SvBtlResPonse--;
				wkInt			= 2;
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == -5)
			)	/* Ｂボタン交換ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == 185)
			)	/* Ｂボタン交換ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == -5)
			)	/* キー設定表示ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-105F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == 185)
			)	/* キー設定表示ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-105F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)	/* ヘルプＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)	/* ヘルプＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == -60)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 20)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 100)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 180)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 260)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,100F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == -60)
			)	/* カード枚数・画面数間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 20)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 100)
			)	/* カード枚数・画面数間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 180)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 260)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,20F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == -5)
			)	/* カード表示反転／初期化間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == 185)
			)	/* カード表示反転／初期化間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)	/* 次のゲームプレイ時／即挙動間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-140F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)	/* 次のゲームプレイ時／即挙動間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-140F,-110F);
			}

			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)	/* バイブレーションＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)	/* バイブレーションＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == -5)
			)	/* ＰＰ表示ＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == 185)
			)	/* ＰＰ表示ＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == -5)
			)	/* プライバシーポリシー／終了時画像変更ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == 185)
			)	/* プライバシーポリシー／終了時画像変更ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)	/* ユーザ情報クリア／ゲーム毎削除間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-140F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)	/* ユーザ情報クリア／ゲーム毎削除間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-140F,-110F);
			}

			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)	/* 変更反映ＯＫ／ＮＧ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-260F,-110F);
			}
			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)	/* 変更反映ＯＫ／ＮＧの行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-260F,-110F);
			}

			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)	/* 変更反映ＯＫ／ＮＧ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-260F,-110F);
			}
			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)	/* 変更反映ＯＫ／ＮＧの行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-260F,-110F);
			}

			// Error dialogs toggle ErrCursor between yes (x -120) and no (x 120). ErrCursor keeps
			// a positive z here, unlike the settings cursors, because it is selected through
			// ErrorSW rather than by the z test.
			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}

			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}
			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}

			// On the privacy page, PPCsr cycles through its three buttons at x -190, 0 and 190,
			// keeping its y and z. Left moves 0 to -190, -190 to 190 and 190 to 0.
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == -190)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(190,vec3Cpos.y,vec3Cpos.z);
	
			}	/* 前面に表示されている画像カーソルを右移動させる */
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 0)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(-190,vec3Cpos.y,vec3Cpos.z);
	
			}	/* 前面に表示されている画像カーソルを左移動させる */
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 190)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(0,vec3Cpos.y,vec3Cpos.z);
			}	/* 前面に表示されている画像カーソルを中移動させる */

			// The bottom-row buttons at x -190, 0 and 190 cycle the same way with Cursor190. These
			// tests do not check CtrlSW. Pages 40 and 50 use x -5 and 185 on this row, so their
			// cases do not overlap with these.
			if( (vec3Cpos.y == -260 && vec3Cpos.x == -190)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(190F,-260F,-110F);
			}	/* 下段の決定カーソルを右移動させる */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 0)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-190F,-260F,-110F);
			}	/* 下段の決定カーソルを左移動させる */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 190)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}	/* 下段の決定カーソルを中移動させる */

			// Plain moves play SE03. Slider steps go to SliderProc with 1 or 2 instead.
			if( wkInt			== 0 )
			{
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}

			if( wkInt			>= 1 )
			{
				SliderProc(wkInt);
			}
		}

/********************* タブ移動 */
		if( rtn == 4 )
		{
			// The right command mirrors left with every direction reversed. Tabs advance, wrapping
			// from the fourth to the first, and five-choice rows step -60, 20, 100, 180, 260 and
			// wrap. Volumes rise by 0.0025 and the response value by 1. The privacy and bottom
			// rows cycle -190, 0, 190.
			short wkInt				= 0;

			goCsr.transform.position	= new Vector3 (vec3Cpos.x
													  ,vec3Cpos.y
													  ,100 );

			if( (CtrlSW == 0 && vec3Cpos.y == 292)
			)	/* タブ02に移動(→キー)*/
			{
				rtn					= 24;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 292)
			)	/* タブ03に移動(→キー)*/
			{
				rtn					= 25;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 292)
			)	/* タブ04に移動(→キー)*/
			{
				rtn					= 26;
				InTabSW				= 1;
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 292)
			)	/* タブ01に移動(→キー)*/
			{
				rtn					= 23;
				InTabSW				= 1;	/* DBデータを呼び出さない */
			}


			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == -15)
			)	/* 効果音フィードバックON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(175F,180F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == 175)
			)	/* 効果音フィードバックON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-15F,180F,-110F);
			}
			// Volume rises by the same 0.0025 step. The value is not clamped in this method; it
			// goes to SliderProc with wkInt 1.
			if( (CtrlSW == 0 && vec3Cpos.y == 100)
			)	/* 音量を上げる */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				SvVolumeBGM		+= 0.0025f;
				wkInt			= 1;
			}
			if( (CtrlSW == 0 && vec3Cpos.y == 20)
			)	/* 音量を上げる */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				SvVolumeSE		+= 0.0025f;
				wkInt			= 1;
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == -15)
			)	/* 画面表示見本初期化ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(175F,-100F,-110F);
			}
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == 175)
			)	/* 画面表示見本初期化ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-15F,-100F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == -60)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 20)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 100)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 180)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 260)
			)	/* 反応速度OFF/30/40/50/60/70間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,180F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == 75)
			)	/* 反応速度を上げる */
			{
								goCsr.transform.position
						= new Vector3(vec3Cpos.x
									  ,vec3Cpos.y
									  ,-110 );
				SvBtlResPonse++;
				wkInt			= 2;
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == -5)
			)	/* Ｂボタン交換ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == 185)
			)	/* Ｂボタン交換ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-25F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == -5)
			)	/* キー設定表示ON/OFF間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-105F,-110F);
			}
			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == 185)
			)	/* キー設定表示ON/OFF間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-105F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)	/* ヘルプＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)	/* ヘルプＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == -60)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 20)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 100)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 180)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,100F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 260)
			)	/* キー反応 １０／２０／３０／４０／５０間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,100F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == -60)
			)	/* カード枚数・画面数間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(20F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 20)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(100F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 100)
			)	/* カード枚数・画面数間の行き来（←キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(180F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 180)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(260F,20F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 260)
			)	/* カード枚数・画面数間の行き来（→キー）*/
			{
				GameObject.Find("Cursor080").transform.position
					= new Vector3(-60F,20F,-110F);
			}

			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == -5)
			)	/* カード表示反転／初期化間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == 185)
			)	/* カード表示反転／初期化間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-60F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)	/* 次のゲームプレイ時／即挙動間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-140F,-110F);
			}
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)	/* 次のゲームプレイ時／即挙動間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-140F,-110F);
			}

			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)	/* バイブレーションＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)	/* バイブレーションＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,180F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == -5)
			)	/* ＰＰ表示ＯＮ／ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == 185)
			)	/* ＰＰ表示ＯＮ／ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,100F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == -5)
			)	/* プライバシーポリシー／終了時画像変更ＯＦＦ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == 185)
			)	/* プライバシーポリシー／終了時画像変更ＯＦＦ間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,20F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)	/* ユーザ情報クリア／ゲーム毎削除間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-140F,-110F);
			}
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)	/* ユーザ情報クリア／ゲーム毎削除間の行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-140F,-110F);
			}

			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)	/* 変更反映ＯＫ／ＮＧ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-260F,-110F);
			}
			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)	/* 変更反映ＯＫ／ＮＧの行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-260F,-110F);
			}

			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)	/* 変更反映ＯＫ／ＮＧ間の行き来（←キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(185F,-260F,-110F);
			}
			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)	/* 変更反映ＯＫ／ＮＧの行き来（→キー）*/
			{
				GameObject.Find("Cursor190").transform.position
					= new Vector3(-5F,-260F,-110F);
			}

			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}

			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}
			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(-120F,-25F,110F);
			}
			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)	/* Ｙｅｓ／Ｎｏ間の行き来（→キー）*/
			{
				GameObject.Find("ErrCursor").transform.position
					= new Vector3(120F,-25F,110F);
			}

			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == -190)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(0,vec3Cpos.y,vec3Cpos.z);
	
			}	/* 前面に表示されている画像カーソルを中移動させる */
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 0)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(190,vec3Cpos.y,vec3Cpos.z);
	
			}	/* 前面に表示されている画像カーソルを右移動させる */
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 190)
				)
			)
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(-190,vec3Cpos.y,vec3Cpos.z);
			}	/* 前面に表示されている画像カーソルを左移動させる */

			if( (vec3Cpos.y == -260 && vec3Cpos.x == -190)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
			}	/* 下段の決定カーソルを中移動させる */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 0)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(190F,-260F,-110F);
			}	/* 下段の決定カーソルを右移動させる */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 190)
			)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(-190F,-260F,-110F);
			}	/* 下段の決定カーソルを左移動させる */

			if( wkInt			== 0 )
			{
				GameObject.Find("SEPlayer").SendMessage("SE03Play");
			}
			if( wkInt			>= 1 )
			{
				SliderProc(wkInt);
			}
		}

/*********** 決定ボタン確定処理 */
		if( rtn					== 5 )
		{
			// The enter command translates the snapshot position into the code a tap on that item
			// would produce, so the range handlers below treat both the same way. Positions with
			// no case here, such as the tab row and the slider rows, leave rtn at 5. No handler
			// below accepts 5, so enter does nothing there.
			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == -15)
			)
			{
				rtn					= 31;
			}	/* 効果音フィードバックＯＮに移動  */
			if( (CtrlSW == 0 && vec3Cpos.y == 180 && vec3Cpos.x == 175)
			)
			{
				rtn					= 32;
			}	/* 効果音フィードバックＯＦＦに移動  */
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == -15)
			)
			{
				rtn					= 35;
			}	/* 画面表示見本初期化ＯＮに移動  */
			if( (CtrlSW == 0 && vec3Cpos.y == -100 && vec3Cpos.x == 175)
			)
			{
				rtn					= 36;
			}	/* 画面表示見本初期化ＯＦＦに移動  */

			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == -60)
			)
			{
				rtn					= 41;
			}	/* 反応速度１．４倍速に移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 20)
			)
			{
				rtn					= 42;
			}	/* 反応速度１．３倍速に移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 100)
			)
			{
				rtn					= 43;
			}	/* 反応速度１．２倍速に移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 180)
			)
			{
				rtn					= 44;
			}	/* 反応速度１．１倍速に移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == 180 && vec3Cpos.x == 260)
			)
			{
				rtn					= 45;
			}	/* 反応速度１．０倍速に移動  */

			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == -5)
			)
			{
				rtn					= 48;
			}	/* Ｂボタン交換ＯＮに移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == -25 && vec3Cpos.x == 185)
			)
			{
				rtn					= 49;
			}	/* Ｂボタン交換ＯＦＦに移動  */

			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == -5)
			)
			{
				rtn					= 46;
			}	/* キー設定表示ＯＮに移動  */
			if( (CtrlSW == 10 && vec3Cpos.y == -105 && vec3Cpos.x == 185)
			)
			{
				rtn					= 47;
			}	/* キー設定表示ＯＦＦに移動  */

			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)
			{
				rtn					= 51;
			}	/* ヘルプＯＮに移動  */
			if( (CtrlSW == 20 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)
			{
				rtn					= 52;
			}	/* ヘルプＯＦＦに移動  */

			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == -60)
			)
			{
				rtn					= 53;
			}	/* キー反応 １０に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 20)
			)
			{
				rtn					= 54;
			}	/* キー反応 ２０に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 100)
			)
			{
				rtn					= 55;
			}	/* キー反応 ３０に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 180)
			)
			{
				rtn					= 56;
			}	/* キー反応 ４０に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 100 && vec3Cpos.x == 260)
			)
			{
				rtn					= 57;
			}	/* キー反応 ５０に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == -60)
			)
			{
				rtn					= 58;
			}	/* ８枚カード ２画面に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 20)
			)
			{
				rtn					= 59;
			}	/* ８枚カード １画面に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 100)
			)
			{
				rtn					= 60;
			}	/* ６枚カード ２画面に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 180)
			)
			{
				rtn					= 61;
			}	/* ６枚カード １画面に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == 20 && vec3Cpos.x == 260)
			)
			{
				rtn					= 62;
			}	/* ４枚カード １画面に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == -5)
			)
			{
				rtn					= 63;
			}	/* カード表示反転に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == -60 && vec3Cpos.x == 185)
			)
			{
				rtn					= 64;
			}	/* カード表示初期化に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)
			{
				rtn					= 65;
			}	/* 次のゲームプレイ時に移動 */
			if( (CtrlSW == 20 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)
			{
				rtn					= 66;
			}	/* 即挙動に移動 */

			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == -5)
			)
			{
				rtn					= 71;
			}	/* バイブレーションＯＮに移動 */
			if( (CtrlSW == 30 && vec3Cpos.y == 180 && vec3Cpos.x == 185)
			)
			{
				rtn					= 72;
			}	/* バイブレーションＯＦＦに移動 */

			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == -5)
			)
			{
				rtn					= 74;
			}	/* ＰＰ表示ＯＮ */
			if( (CtrlSW == 30 && vec3Cpos.y == 100 && vec3Cpos.x == 185)
			)
			{
				rtn					= 75;
			}	/* ＰＰ表示ＯＦＦ */
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == -5)
			)
			{
				rtn					= 76;
			}
			if( (CtrlSW == 30 && vec3Cpos.y == 20 && vec3Cpos.x == 185)
			)
			{
				rtn					= 77;
			}	/* 終了時画像変更ＯＦＦに移動 */
			// The centred item on page 30 sits at x 90 on row -60, the Cursor380 position used by
			// the up and down tables.
			if( (CtrlSW == 30 && vec3Cpos.y == -60 && vec3Cpos.x == 90)
			)
			{
				rtn					= 73;
			}	/* ＰＰ表示初期に移動 */
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == -5)
			)
			{
				rtn					= 78;
			}	/* プライバシーポリシーの表示に移動 */
			if( (CtrlSW == 30 && vec3Cpos.y == -140 && vec3Cpos.x == 185)
			)
			{
				rtn					= 79;
			}	/* プレイデータ削除設定に移動 */

			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)
			{
				rtn					= 101;
			}	/* 変更を保存する */
			if( (CtrlSW == 40 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)
			{
				rtn					= 102;
			}	/* 元に戻す */

			// On page 50, enter on save also passes through the 8-character name rule above. That
			// check runs before this mapping and already accepts rtn 5 at (-5, -260).
			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == -5)
			)
			{
				rtn					= 101;
			}	/* 変更を保存する */
			if( (CtrlSW == 50 && vec3Cpos.y == -260 && vec3Cpos.x == 185)
			)
			{
				rtn					= 102;
			}	/* 元に戻す */

			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)
			{
				rtn					= 91;
			}	/* Ｙｅｓクリック */
			if( (CtrlSW == 90 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)
			{
				rtn					= 92;
			}	/* Ｎｏクリック */

			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)
			{
				rtn					= 111;
			}	/* Ｙｅｓクリック */
			if( (CtrlSW == 110 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)
			{
				rtn					= 112;
			}	/* Ｎｏクリック */

			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == -120)
			)
			{
				rtn					= 121;
			}	/* Ｙｅｓクリック */
			if( (CtrlSW == 120 && vec3Cpos.y == -25 && vec3Cpos.x == 120)
			)
			{
				rtn					= 122;
			}	/* Ｎｏクリック */

			// The privacy-page buttons map from PPCsr's x. The bottom-row cases after them check
			// no page, so they apply on any page whose cursor sits at those coordinates.
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == -190)
				)
			)
			{
				rtn					= 7011;
			}
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 0)
				)
			)
			{
				rtn					= 7012;
			}
			if( (  CtrlSW == 7001
				&&(vec3Cpos.x == 190)
				)
			)
			{
				rtn					= 7013;
			}

			if( (vec3Cpos.y == -260 && vec3Cpos.x == -190)
			)
			{
				rtn					= 20;
			}	/* 下段の左ボタン */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 0)
			)
			{
				rtn					= 21;
			}	/* 下段の中ボタン */
			if( (vec3Cpos.y == -260 && vec3Cpos.x == 190)
			)
			{
				rtn					= 22;
			}	/* 下段の右ボタン */
		}

/************ 取消キー処理 */
		if( rtn == 6 )
		{
			// On tab pages, cancel parks all cursors and puts Cursor190 on the bottom middle
			// button with EnterSW 21, the same as tapping it. On the save pages it chooses
			// discard, 102. In the dialogs it chooses the No side with 92, 112 or 122. Other
			// pages, such as 7001, only hear SE02, and the return keeps cancel from reaching any
			// later handler.
			if( CtrlSW <= 30 )
			{
				GameObject.Find("Cursor080").transform.position
						= new Vector3(0F,0F,100F);
				GameObject.Find("Cursor140").transform.position
						= new Vector3(0F,0F,100F);
				GameObject.Find("Cursor380").transform.position
						= new Vector3(0F,0F,100F);

				GameObject.Find("Cursor190").transform.position
						= new Vector3(0F,-260F,-110F);
				EnterSW				= 21;
			}
			if( CtrlSW				== 40 || CtrlSW == 50)
			{
				GameObject.Find("Cursor190").transform.position
						= new Vector3(185F,-260F,-110F);
				EnterSW				= 102;
			}
			if( CtrlSW				== 90 )
			{
				GameObject.Find("ErrCursor").transform.position
						= new Vector3(120F,-25F,110F);
				EnterSW				= 92;
			}
			if( CtrlSW				== 110 )
			{
				GameObject.Find("ErrCursor").transform.position
						= new Vector3(120F,-25F,110F);
				EnterSW				= 112;
			}
			if( CtrlSW				== 120 )
			{
				GameObject.Find("ErrCursor").transform.position
						= new Vector3(120F,-25F,110F);
				EnterSW				= 122;
			}
			GameObject.Find("SEPlayer").SendMessage("SE02Play");
			return;
		}

/********** ヘルプ表示(コントローラー画像とガイド) */
		if( rtn == 7 )
		{
			// Help show (7) and hide (9) move no cursor. They only play a sound and store the
			// command in EnterSW, which stops input on later calls.
			GameObject.Find("SEPlayer").SendMessage("SE04Play");
			EnterSW			= 7;
			return;
		}

/********** ヘルプ非表示(コントローラー画像とガイド) */
		if( rtn == 9 )
		{
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= 9;
			return;
		}

/********** キー配置の切替 */
		if( rtn == 8 )
		{
			// The key-layout switch has no return after it, but no later handler accepts 8, so the
			// call ends here in effect.
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			CPositionSet.CtrlPositionChange();
	
		}
	
/********** カーソルを全て非表示 */
		if( rtn >= 20 && rtn <= 99 )
		{
			// Every selection code from 20 to 99 first hides all four setting cursors. The handler
			// that follows then shows at most one of them again, on the chosen item.
			GameObject.Find("Cursor080").transform.position
					= new Vector3(0F,0F,100F);
			GameObject.Find("Cursor140").transform.position
					= new Vector3(0F,0F,100F);
			GameObject.Find("Cursor190").transform.position
					= new Vector3(0F,0F,100F);
			GameObject.Find("Cursor380").transform.position
					= new Vector3(0F,0F,100F);
		}

/********** 下段のボタン */
		if( rtn >= 20 && rtn <= 22 )
		{
			// For the bottom buttons, Cursor190 is placed on the chosen one at x -190, 0 or 190,
			// and the code itself becomes EnterSW.
			if( rtn				== 20 )
			{
				vec3Cpos		= new Vector3(-190F, -260F, -110F);
			}
			if( rtn				== 21 )
			{
				vec3Cpos		= new Vector3(0F,-260F,-110F);
			}
			if( rtn				== 22 )
			{
				vec3Cpos		= new Vector3(190F,-260F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;

			return;
		}
/********** 上段の選択肢まとめ */
		if( rtn >= 23 && rtn <= 26 )
		{
			// For the tabs, Cursor140 goes to the tab's fixed x on row 292. Keyboard tab moves
			// arrive here as well, after InTabSW was set above.
			if( rtn				== 23 )
			{
				vec3Cpos		= new Vector3(-232F,292F,-110F);
			}
			if( rtn				== 24 )
			{
				vec3Cpos		= new Vector3(-84F,292F,-110F);
			}
			if( rtn				== 25 )
			{
				vec3Cpos		= new Vector3(66F,292F,-110F);
			}
			if( rtn				== 26 )
			{
				vec3Cpos		= new Vector3(214F,292F,-110F);
			}
			GameObject.Find("Cursor140").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** 効果音フィードバック */
		if( rtn >= 31 && rtn <= 32 )
		{
			if( rtn				== 31 )
			{
				vec3Cpos		= new Vector3(-15F,180F,-110F);
			}
			if( rtn				== 32 )
			{
				vec3Cpos		= new Vector3(175F,180F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** 画面表示見本初期化 */
		if( rtn >= 35 && rtn <= 36 )
		{
			if( rtn				== 35 )
			{
				vec3Cpos		= new Vector3(-15F,-100F,-110F);
			}
			if( rtn				== 36 )
			{
				vec3Cpos		= new Vector3(175F,-100F,-110F);
			}

			// Choosing either sample-reset option also recolours that option's label with
			// KDB.Iro[0].
			if( rtn				== 35 )
			{
				GameObject.Find("G01C41").GetComponent<GUIText>().material.color
						= KDB.Iro[0];
			}	/* 未選択色でセット */
			if( rtn				== 36 )
			{
				GameObject.Find("G01C42").GetComponent<GUIText>().material.color
						= KDB.Iro[0];
			}	/* 未選択色でセット */
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** 反応速度 */
		if( rtn >= 41 && rtn <= 45 )
		{
			// Each response-speed choice also stores its SvKeyResponse value: 41 gives 80, 42
			// gives 60, 43 gives 40, 44 gives 20 and 45 gives 10.
			if( rtn				== 41 )
			{
				vec3Cpos		= new Vector3(-60F,180F,-110F);
				SvKeyResponse	= 80;
			}
			if( rtn				== 42 )
			{
				vec3Cpos		= new Vector3(20F,180F,-110F);
				SvKeyResponse	= 60;
			}
			if( rtn				== 43 )
			{
				vec3Cpos		= new Vector3(100F,180F,-110F);
				SvKeyResponse	= 40;
			}
			if( rtn				== 44 )
			{
				vec3Cpos		= new Vector3(180F,180F,-110F);
				SvKeyResponse	= 20;
			}
			if( rtn				== 45 )
			{
				vec3Cpos		= new Vector3(260F,180F,-110F);
				SvKeyResponse	= 10;
			}
			GameObject.Find("Cursor080").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** キー設定表示 */
		if( rtn >= 46 && rtn <= 47 )
		{
			// The key display choice writes SvKeyImgFlSW, 0 for 46 and 1 for 47. This is the flag
			// that gates the KeyImgDisp call on key presses earlier in this method.
			if( rtn				== 46 )
			{
				vec3Cpos		= new Vector3(-5F,-105F,-110F);
				SvKeyImgFlSW	= 0;
			}
			if( rtn				== 47 )
			{
				vec3Cpos		= new Vector3(185F,-105F,-110F);
				SvKeyImgFlSW	= 1;
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}
/********** Ｂボタンの交換部分 */
		if( rtn >= 48 && rtn <= 49 )
		{
			// The B-button swap writes SvBbuttonRun: 0 for 48 and 1 for 49.
			if( rtn				== 48 )
			{
				vec3Cpos		= new Vector3(-5F,-25F,-110F);
				SvBbuttonRun	= 0;
			}
			if( rtn				== 49 )
			{
				vec3Cpos		= new Vector3(185F,-25F,-110F);
				SvBbuttonRun	= 1;
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** ヘルプのオン／オフ */
		if( rtn >= 51 && rtn <= 52 )
		{
			if( rtn				== 51 )
			{
				vec3Cpos		= new Vector3(-5F,180F,-110F);
			}
			if( rtn				== 52 )
			{
				vec3Cpos		= new Vector3(185F,180F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** キー反応とカード枚数の部分 */
		if( rtn >= 53 && rtn <= 62 )
		{
			// Key response and card layout share Cursor080 and one handler. Codes 53 to 57 sit on
			// row 100 and codes 58 to 62 on row 20, both at x -60, 20, 100, 180 and 260.
			if( rtn				== 53 )
			{
				vec3Cpos		= new Vector3(-60F,100F,-110F);
			}
			if( rtn				== 54 )
			{
				vec3Cpos		= new Vector3(20F,100F,-110F);
			}
			if( rtn				== 55 )
			{
				vec3Cpos		= new Vector3(100F,100F,-110F);
			}
			if( rtn				== 56 )
			{
				vec3Cpos		= new Vector3(180F,100F,-110F);
			}
			if( rtn				== 57 )
			{
				vec3Cpos		= new Vector3(260F,100F,-110F);
			}
			if( rtn				== 58 )
			{
				vec3Cpos		= new Vector3(-60F,20F,-110F);
			}
			if( rtn				== 59 )
			{
				vec3Cpos		= new Vector3(20F,20F,-110F);
			}
			if( rtn				== 60 )
			{
				vec3Cpos		= new Vector3(100F,20F,-110F);
			}
			if( rtn				== 61 )
			{
				vec3Cpos		= new Vector3(180F,20F,-110F);
			}
			if( rtn				== 62 )
			{
				vec3Cpos		= new Vector3(260F, 20F,-110F);
			}
			GameObject.Find("Cursor080").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** カード表示反転、カード表示初期化、次のゲームプレイ時／即挙動 */
		if( rtn >= 63 && rtn <= 66 )
		{
			if( rtn				== 63 )
			{
				vec3Cpos		= new Vector3(-5F,-60F,-110F);
			}
			if( rtn				== 64 )
			{
				vec3Cpos		= new Vector3(185F,-60F,-110F);
			}
			if( rtn				== 65 )
			{
				vec3Cpos		= new Vector3(-5F,-140F,-110F);
			}
			if( rtn				== 66 )
			{
				vec3Cpos		= new Vector3(185F,-140F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}
/********** バイブレーションＯＮ へ */
		if( ((rtn >= 71 && rtn <= 72 )
			||(rtn >= 74 && rtn <= 79 ))
		)
		{
			// This handles the page 30 group except 73. The cursor moves and SE01 plays before any
			// mode check.
			if( rtn				== 71 )
			{
				vec3Cpos		= new Vector3(-5F,180F,-110F);
			}
			if( rtn				== 72 )
			{
				vec3Cpos		= new Vector3(185F,180F,-110F);
			}
			if( rtn				== 74 )
			{
				vec3Cpos		= new Vector3(-5F,100F,-110F);
			}
			if( rtn				== 75 )
			{
				vec3Cpos		= new Vector3(185F,100F,-110F);
			}
			if( rtn				== 76 )
			{
				vec3Cpos		= new Vector3(-5F,20F,-110F);
			}
			if( rtn				== 77 )
			{
				vec3Cpos		= new Vector3(185F,20F,-110F);
			}
			if( rtn				== 78 )
			{
				vec3Cpos		= new Vector3(-5F,-140F,-110F);
			}
			if( rtn				== 79 )
			{
				vec3Cpos		= new Vector3 (185F,-140F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");

			// In UDB.FreeMode, choices 78 and 79 are cancelled by resetting rtn to 0. After the
			// cursor move and sound, EnterSW ends up 0 and nothing is pending.
			if( UDB.FreeMode )
			{
				if( rtn			== 78 )
				{
					rtn				= 0;
				}
				if( rtn			== 79 )
				{
					rtn				= 0;
				}
			}

			// Otherwise 78 and 79 recolour their label, set EnterSW to 7001 and keep the choice in
			// PPEnterSV. The privacy-page return paths restore EnterSW from PPEnterSV when CtrlSW
			// comes back as 30.
			if( !UDB.FreeMode )
			{
				if( rtn			== 78 )
				{
					GameObject.Find("G04C51").GetComponent<GUIText>().material.color
							= KDB.Iro[0];
				}	/* 未選択色でセット */
				if( rtn			== 79 )
				{
					GameObject.Find("G04C52").GetComponent<GUIText>().material.color
							= KDB.Iro[0];
				}	/* 未選択色でセット */
			}

			if( rtn				== 78 )
			{
				EnterSW			= 7001;
				PPEnterSV		= 78;
				return;

			}	/* 個人情報の保護方針へ遷移 */
			if( rtn				== 79 )
			{
				EnterSW			= 7001;
				PPEnterSV		= 79;
				return;
			}	/* プレイデータ削除設定へ遷移 */
			EnterSW			= rtn;
			return;
		}

/********** ＰＰ表示初期化へ */
		if( rtn == 73 )
		{
			// The centred page 30 item uses Cursor380 at x 90 on row -60.
			vec3Cpos		= new Vector3(90F,-60F,-110F);
			GameObject.Find("Cursor380").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** Ｙｅｓ／Ｎｏ */
		if( rtn >= 91 && rtn <= 93 )
		{
			// For dialog answers, 91 (yes) and 92 (no) place ErrCursor on their side. Code 93, the
			// dismiss code of the acknowledge-only errors, parks ErrCursor far off the layout at y
			// 4000 with positive z.
			if( rtn				== 91 )
			{
				vec3Cpos		= new Vector3(-120F,-25F,110F);
			}
			if( rtn				== 92 )
			{
				vec3Cpos		= new Vector3(120F,-25F,110F);
			}
			if( rtn				== 93 )
			{
				vec3Cpos		= new Vector3(0F,4000F,100F);
			}
			GameObject.Find("ErrCursor").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}
/********** 変更を保存する */
		if( rtn >= 101 && rtn <= 102 )
		{
			// On pages 40 and 50, Cursor190 marks save (101) at x -5 or discard (102) at x 185.
			if( rtn				== 101 )
			{
				vec3Cpos		= new Vector3(-5F,-260F,-110F);
			}
			if( rtn				== 102 )
			{
				vec3Cpos		= new Vector3(185F,-260F,-110F);
			}
			GameObject.Find("Cursor190").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** ＮＧ＆ＯＫ */
		if( rtn >= 111 && rtn <= 113 )
		{
			// The power-command dialog (110) uses 111 for yes, 112 for no and 113 to dismiss. They
			// are placed the same way as 91 to 93.
			if( rtn				== 111 )
			{
				vec3Cpos		= new Vector3(-120F,-25F,110F);
			}
			if( rtn				== 112 )
			{
				vec3Cpos		= new Vector3(120F,-25F,110F);
			}
			if( rtn				== 113 )
			{
				vec3Cpos		= new Vector3(0F,4000F,100F);
			}
			GameObject.Find("ErrCursor").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** ＮＧ＆ＯＫ */
		if( rtn >= 121 && rtn <= 124 )
		{
			// The volume dialog (120) uses 121 for yes and 122 for no. Codes 123 and 124 are the
			// dismiss codes of ErrorSW 120 and 121, and both park ErrCursor at y 4000.
			if( rtn				== 121 )
			{
				vec3Cpos		= new Vector3(-120F,-25F,110F);
			}
			if( rtn				== 122 )
			{
				vec3Cpos		= new Vector3(120F,-25F,110F);
			}
			if( rtn				== 123 )
			{
				vec3Cpos		= new Vector3(0F,4000F,100F);
			}
			if( rtn				== 124 )
			{
				vec3Cpos		= new Vector3(0F,4000F,100F);
			}
			GameObject.Find("ErrCursor").transform.position
							= vec3Cpos;
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
			EnterSW			= rtn;
			return;
		}

/********** 個人情報の保護方針画面のボタン */
		if( rtn >= 7011 && rtn <= 7013 )
		{
			// PPCsr marks the chosen privacy-page button on row -230 at z -160, and PPInCmdProc
			// then receives the code directly. This handler sets no EnterSW and has no return of
			// its own.
			if( rtn				== 7011 )
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(-190, -230, -160);
			}
			if( rtn				== 7012 )
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(0, -230, -160);
			}
			if( rtn				== 7013 )
			{
				GameObject.Find("PPCsr").transform.position
						= new Vector3(190, -230, -160);
			}
			GameObject.Find("SEPlayer").SendMessage("SE01Play");

			CtrlSW					= (short)GameObject.Find("ScriptPP").GetComponent<CPrivacy>().PPInCmdProc(rtn
																							,CtrlSW
																							,13
																							);

			// When CtrlSW leaves 7001, the six GBtn texts are switched back on. As in the raycast
			// path, page 30 restores EnterSW from PPEnterSV with EnterCnt 9999, and -7001 lands on
			// page 30 with nothing pending.
			if( CtrlSW				!= 7001 )
			{
				string[] wkGobjAr	=
				{"GBtn01"
				,"GBtn02"
				,"GBtn03"
				,"GBtn04"
				,"GBtn05"
				,"GBtn06"
				};	/* 設定画面のテキスト群 */
				for( short i = 0; i < wkGobjAr.Length; i++ )
				{	/* 設定画面のテキスト群を全部表示 */
					GameObject.Find(wkGobjAr[i]).GetComponent<GUIText>().enabled
							= true;
				}
				if( CtrlSW			== 30 )
				{
					EnterSW				= (short)PPEnterSV;
					EnterCnt			= 9999;
				}
				if( CtrlSW				== -7001 )
				{
					CtrlSW				= 30;
					EnterSW				= 0;
					EnterCnt			= 0;
				}
			}
		}	/* 個人情報の保護方針用 */
	}
}	/* end void OnGUI() */

}
