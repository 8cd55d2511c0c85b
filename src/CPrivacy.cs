/*
 * Shows a consent dialog for sending user information and handles input on it; the case is picked
 * by a number, 13, 14 or 15. PPDisplay turns the dialog objects on and fills in the text for that
 * case. PPInCmdProc is then called again and again with an input command, and PPEnterSW and
 * PPEnterCnt carry a pending command from one call to the next. Once KDB.KeyResponse further calls
 * have passed, the command acts: accept stores a flag in KDB and hides the dialog, the policy
 * button opens a web page, and decline hides the dialog. PPRaycastRtn returns the name of the
 * object under a new tap or click, and PPCsrProc pulses the cursor's grey level.
 */
using UnityEngine;

public class CPrivacy : MonoBehaviour {

	/// <summary>
	/// 0 while PPCsrProc brightens the cursor, 1 while it darkens it.
	/// </summary>
	int		PPCsrSW;										// カーソル用カラーRedの増減フラグ
	/// <summary>
	/// Pending command from 7011 to 7015, or 0 when no command is waiting.
	/// </summary>
	int		PPEnterSW;										// 入力後の処理スイッチ（プライバシーポリシー）
	/// <summary>
	/// Calls counted since the pending command was set, compared against KDB.KeyResponse.
	/// </summary>
	int		PPEnterCnt;										// 固定カウント

	string	PPURLFull			= "https://studio.example/corp/privacy_policy/abyss-and-dark-1";
	string	PPURLLite			= "https://studio.example/corp/privacy_policy/abyss-and-dark-1-lite";

	// ========================================
	// メソッド
	// ========================================
	// プライバシーポリシー説明画面表示
	public void PPDisplay(int pLDBNo) {
		// PPChk12 and PPChk22 are not turned on here, so the dialog opens with both boxes
		// unchecked as long as PPHide has hidden them before.
		string	[]a01			= {"PPCube","PPText01","PPText02","PPText03","PPText04","PPText05","PPText06","PPText07","PPText08","PPText09"};
		string	b01				= "※チェックボックスにチェックが無い場合は許可できません。";
		string	c01				= "";

		for(short i01=0; i01<10; i01++) {
			GameObject.Find(a01[i01]).GetComponent<Renderer>().enabled = true;
		}
		GameObject.Find("PPChk11").GetComponent<Renderer>().enabled = true;
		GameObject.Find("PPChk21").GetComponent<Renderer>().enabled = true;
		GameObject.Find("PPCsr").GetComponent<Renderer>().enabled = true;
		// Purple marks the unchecked state, and PPInCmdProc switches this color to cyan once both
		// boxes are checked.
		GameObject.Find("PPText05").GetComponent<Renderer>().material.color = KDB.Iro[04];

		// Any number other than 13, 14 or 15 shows the dialog with whatever text the TextMesh
		// objects already held.
		if(pLDBNo == 13) {		// セーブデータの移行
			c01						= c01 + "　スマートフォンの機種変更等で他端末へゲームデータを引" + '\n';
			c01						= c01 + "継ぎします。ゲームデータは利用者情報が含まれており、送" + '\n';
			c01						= c01 + "受信時にサンプルソフトではこれらの情報を取得します。" + '\n';
			c01						= c01 + "" + '\n';
			c01						= c01 + "　利用者情報は端末間の移動にのみ使用され、第三者に公開" + '\n';
			c01						= c01 + "されることはありません。" + '\n';
			b01						= b01 + '\n' + "※チェックボックスは直接タップ（クリック）してください。";
			GameObject.Find("PPText01").GetComponent<TextMesh>().text	= "＊利用者情報の送受信を許可しますか？＊";
			GameObject.Find("PPText02").GetComponent<TextMesh>().text	= c01;
			GameObject.Find("PPText09").GetComponent<TextMesh>().text	= b01;
			GameObject.Find("PPText02").GetComponent<TextMesh>().lineSpacing = 0.85f;
		}
		if(pLDBNo == 14) {		// セーブデータの送信
			c01						= c01 + "　この機能は、不具合発生時、調査の為にサンプルソフト" + '\n';
			c01						= c01 + "にゲームデータを送信する機能です。" + '\n';
			c01						= c01 + "" + '\n';
			c01						= c01 + "　冒険者の氏名やアイテムのユーザー名称、魔法のユーザー" + '\n';
			c01						= c01 + "名称等を含むゲームデータの内容を全て送信しサンプルソ" + '\n';
			c01						= c01 + "フトはそれを取得、不具合の調査に使用します。";
			b01						= b01 + '\n' + "※チェックボックスは直接タップ（クリック）してください。";
			GameObject.Find("PPText01").GetComponent<TextMesh>().text	= "＊利用者情報の送信を許可しますか？＊";
			GameObject.Find("PPText02").GetComponent<TextMesh>().text	= c01;
			GameObject.Find("PPText09").GetComponent<TextMesh>().text	= b01;
			GameObject.Find("PPText02").GetComponent<TextMesh>().lineSpacing = 0.85f;
		}
		if(pLDBNo == 15) {		// ユーザーIDと発生プログラム情報の送信
			c01						= c01 + "　このゲームは初めてプレイする際にお客様ID、またゲーム" + '\n';
			c01						= c01 + "データ破損時の発生プログラム番号が自動的に割り当てられ" + '\n';
			c01						= c01 + "ます。" + '\n';
			c01						= c01 + "" + '\n';
			c01						= c01 + "　お客様IDはバージョンの確認や新バージョンのご案内のほ" + '\n';
			c01						= c01 + "か個人を識別できない形式の統計データに、発生プログラム" + '\n';
			c01						= c01 + "番号は不具合発生時の調査に用いられ、サンプルソフトに" + '\n';
			c01						= c01 + "自動送信します。";
			// Case 15 gets its own second footer line in place of the check box hint that cases 13
			// and 14 use.
			b01						= b01 + '\n' + "※この画面は直接タップ（クリック）で操作してください。　";
			GameObject.Find("PPText01").GetComponent<TextMesh>().text	= "＊利用者情報の送信を許可しますか？＊";
			GameObject.Find("PPText02").GetComponent<TextMesh>().text	= c01;
			GameObject.Find("PPText09").GetComponent<TextMesh>().text	= b01;
			GameObject.Find("PPText02").GetComponent<TextMesh>().lineSpacing = 0.8f;
		}

	}

	// プライバシーポリシー表示消去
	public void PPHide() {
		string	[]a01			= {"PPCube","PPText01","PPText02","PPText03","PPText04","PPText05","PPText06","PPText07","PPText08","PPText09"};
		string	[]b01			= {"PPChk11","PPChk12","PPChk21","PPChk22","PPCsr"};

		for(short i01=0; i01<10; i01++) {
			GameObject.Find(a01[i01]).GetComponent<Renderer>().enabled = false;
		}
		for (short i02=0; i02<5; i02++) {
			GameObject.Find(b01[i02]).GetComponent<Renderer>().enabled = false;
		}

	}

	// Raycast戻り値取得（プライバシーポリシー）
	public string PPRaycastRtn() {
		Vector2		a01				= Vector2.zero;
		// A platformSW of 2 or more reads touch and 1 reads the mouse. When no press began, a01
		// stays at screen point (0,0).
		if (KDB.platformSW >= 2 && Input.touchCount > 0) {
			if (Input.GetTouch(0).phase == TouchPhase.Began) {
				a01				= Input.GetTouch(0).position;
			}
		}
		if (KDB.platformSW == 1) {
			if (Input.GetMouseButtonDown(0) == true) {
				a01				= Input.mousePosition;
			}
		}

		string	b01				= "";
		Ray		c01				= Camera.main.ScreenPointToRay(a01);
		RaycastHit	d01;
		d01						= new RaycastHit();

		// Returns an empty string when the ray hits nothing.
		if(Physics.Raycast(c01, out d01)) {
			b01						= d01.collider.gameObject.name;
		}
		return b01;
	}

	// プライバシーポリシー入力コマンド処理
	public int PPInCmdProc(int pInCmd, int pCtrlSW, int pLDBNo) {
		int		b01				= 0;
		// Both boxes count as checked only when the checked sprites PPChk12 and PPChk22 are both
		// visible.
		if(GameObject.Find("PPChk12").GetComponent<Renderer>().enabled == true && GameObject.Find("PPChk22").GetComponent<Renderer>().enabled == true) {
			b01						= 1;
		}

		// チェック有りで色をシアンに変更
		if(b01 >= 1) {
			GameObject.Find("PPText05").GetComponent<Renderer>().material.color		= KDB.Iro[00];
		}
		// チェック無しで色をパープルに変更
		if(b01 <= 0) {
			GameObject.Find("PPText05").GetComponent<Renderer>().material.color		= KDB.Iro[04];
		}

		// カーソル色増減サブ処理
		PPCsrProc();

		// 入力処理
		if(PPEnterSW >= 7011) {
			PPEnterCnt++;
		}
		// 利用者情報を送信する場合
		if(PPEnterSW == 7011 && PPEnterCnt >= KDB.KeyResponse) {
			if(pLDBNo == 13) {		// セーブデータの移行
				// The value returned to the caller differs per case: 30, 0 or 1.
				pCtrlSW					= 30;
				KDB.LDBData13			= 1;
			}
			if(pLDBNo == 14) {		// セーブデータの送信
				pCtrlSW					= 0;
				KDB.LDBData14			= 1;
			}
			if(pLDBNo == 15) {		// ユーザーIDと発生プログラム情報の送信
				pCtrlSW					= 1;
				KDB.LDBData15			= 1;
			}
			// The consent flag is set before LDBOutputSect is called.
			KDBOutput.LDBOutputSect();
			PPHide();
			PPEnterSW				= 0;
			PPEnterCnt				= 0;
		}
		// プライバシーポリシー参照
		if(PPEnterSW == 7012 && PPEnterCnt >= KDB.KeyResponse) {
			// The dialog stays open after the page is opened.
			if (UDB.FreeMode) {
				Application.OpenURL(PPURLLite);
			}
			if (!UDB.FreeMode) {
				Application.OpenURL(PPURLFull);
			}
			PPEnterSW				= 0;		// 7001に戻ってしまうので0を設定しておく
			PPEnterCnt				= 0;		// 7001に戻ってしまうので0を設定しておく
		}
		// 利用者情報を送信しない場合
		if(PPEnterSW == 7013 && PPEnterCnt >= KDB.KeyResponse) {
			// Declining returns -7001 for cases 13 and 14. Case 15 returns 1, the same value as
			// accepting, but leaves KDB.LDBData15 unset.
			if(pLDBNo == 13) {		// セーブデータの移行
				pCtrlSW						= -7001;
			}		
			if(pLDBNo == 14) {		// セーブデータの送信
				pCtrlSW						= -7001;
			}
			if(pLDBNo == 15) {		// ユーザーIDと発生プログラム情報の送信
				pCtrlSW					= 1;
			}
			PPHide();
			PPEnterSW				= 0;
			PPEnterCnt				= 0;
		}
		// チェックボックス１が押された場合
		if(PPEnterSW == 7014 && PPEnterCnt >= KDB.KeyResponse) {
			// The two sprites of a box are always set opposite to each other, so a press swaps the
			// empty and checked images.
			if(GameObject.Find("PPChk11").GetComponent<Renderer>().enabled == false) {
				GameObject.Find("PPChk11").GetComponent<Renderer>().enabled = true;
				GameObject.Find("PPChk12").GetComponent<Renderer>().enabled = false;
			}
			else {
				GameObject.Find("PPChk11").GetComponent<Renderer>().enabled = false;
				GameObject.Find("PPChk12").GetComponent<Renderer>().enabled = true;
			}
			PPEnterSW				= 0;
			PPEnterCnt				= 0;
		}
		// チェックボックス２が押された場合
		if(PPEnterSW == 7015 && PPEnterCnt >= KDB.KeyResponse) {
			if(GameObject.Find("PPChk21").GetComponent<Renderer>().enabled == false) {
				GameObject.Find("PPChk21").GetComponent<Renderer>().enabled = true;
				GameObject.Find("PPChk22").GetComponent<Renderer>().enabled = false;
			}
			else {
				GameObject.Find("PPChk21").GetComponent<Renderer>().enabled = false;
				GameObject.Find("PPChk22").GetComponent<Renderer>().enabled = true;
			}
			PPEnterSW				= 0;
			PPEnterCnt				= 0;
		}

		// 入力コマンドあり
		if(PPEnterSW >= 7011) {
			return pCtrlSW;
		}

		if(pInCmd == 7011) {
			// The cursor sits under the accept button at x -190, the policy button at 0 or the
			// decline button at 190.
			GameObject.Find("PPCsr").transform.position	= new Vector3(-190,-230,-160);
			GameObject.Find("PPCsr").GetComponent<Renderer>().enabled	= true;
			// Accepting without both boxes checked only plays the sound and returns, so no command
			// is queued and the sound plays once.
			if(b01 <= 0) {
				GameObject.Find("SEPlayer").SendMessage("SE01Play");
				return pCtrlSW;
			}
			if(b01 >= 1) {
				PPEnterSW				= 7011;
			}
		}

		if(pInCmd == 7012) {
			GameObject.Find("PPCsr").transform.position	= new Vector3(0,-230,-160);
			GameObject.Find("PPCsr").GetComponent<Renderer>().enabled	= true;
			PPEnterSW				= 7012;
		}

		if(pInCmd == 7013) {
			GameObject.Find("PPCsr").transform.position	= new Vector3(190,-230,-160);
			GameObject.Find("PPCsr").GetComponent<Renderer>().enabled	= true;
			PPEnterSW				= 7013;
		}

		// Check box commands leave the cursor where it was.
		if(pInCmd == 7014) {
			PPEnterSW				= 7014;
		}

		if(pInCmd == 7015) {
			PPEnterSW				= 7015;
		}

		// Every command of 7011 or above plays the sound, including values that match no branch
		// above.
		if(pInCmd >= 7011) {
			GameObject.Find("SEPlayer").SendMessage("SE01Play");
		}
		return pCtrlSW;
	}

	// カーソル色増減サブ処理
	public void PPCsrProc() {
		// Only the red channel is read, because the cursor is always written as a grey where all
		// three channels are equal.
		Color32 a01				= (Color32)GameObject.Find("PPCsr").GetComponent<Renderer>().material.color;
		int		b01				= a01.r;					// Colorの色の取得

		// カーソル色、やや明るい白色から黒色に変化
		if(PPCsrSW == 0) {
			b01						= b01 + 2;
			// Steps of 2 per call: a red of 254 becomes 256, is clamped to 255 and flips to
			// darkening, then falls to 40 and flips back.
			if(b01 >= 255) {
				b01						= 255;
				PPCsrSW					= 1;
			}
		}
		else {
			b01						= b01 - 2;
			if(b01 <= 40) {
				b01						= 40;
				PPCsrSW					= 0;
			}
		}

		byte	c01				= (byte)b01;
		GameObject.Find("PPCsr").GetComponent<Renderer>().material.color	= new Color32(c01,c01,c01,(byte)255);
	}
}
