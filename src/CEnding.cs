/*
 * Plays an ending sequence: eight narration pages fade in and out on GEndText, then fourteen
 * credit pages slide and fade on GCredit while a monster material on MnsCube fades, spins and is
 * swapped, and the scene finally loads Town01. Update runs a stage machine keyed on EnterSW and
 * times each page by counting frames in EnterCnt/EnterCnt2, and the monster in MonstCnt/MonstCnt2.
 * OnGUI starts the narration, spins the cube, and turns any key code or tap into stage 11, which
 * Update answers by leaving the scene. Start must run first, as it loads the first monster
 * material and finishes the last credit page's prompt.
 */
using UnityEngine;

public class CEnding : MonoBehaviour
{
	/// <summary>
	/// Fade-out counter for the current text page; it counts down from 255 to set the alpha while a
	/// page fades, and is reset to 255 whenever a page starts or is fully shown.
	/// </summary>
	private short EnterCnt2 = (short)255;

	/// <summary>
	/// Fade-out counter for the monster cube, set to 200 while the cube fades in and counted down
	/// to 0 in the fade-out window.
	/// </summary>
	private short MonstCnt2 = (short)255;

	/// <summary>
	/// Resource path of the monster material, built as "MonK/MonK" plus a three-digit number plus
	/// "b".
	/// </summary>
	private string MnImageID = string.Empty;

	/// <summary>
	/// Narration pages shown in order for stages 21 to 28; concatenating the char '\n' adds a line
	/// break.
	/// </summary>
	private string EndStr01 = "冒険者達は地上へと戻ってきた。" + '\n' + "偉業を達成した、はずである。";

	private string EndStr02 = "しかし今までと何も変わった様子は無い" + '\n' + "爽やかな風が、暖かな陽光が、確かな大地が、命を繋ぐ水が" + '\n' + "ここにはあり続ける";

	private string EndStr03 = "これが賢者ダムドの望んだことなのか？" + '\n' + "世界には以前と変わらぬ精霊たちの営みがあるではないか";

	private string EndStr04 = "神や精霊王の理から離れたことで、この先、何が起こるのだろうか？" + '\n' + "我々が新たなる理を創造できるのだろうか？";

	private string EndStr05 = "冒険者達は不安を抱えつつこれまで通りの日常へと戻っていった。";

	private string EndStr06 = "それから数ヶ月、頻発していた自然の猛威は次第におさまりを見せている。" + '\n' + "時折、豪雨が地を流し、日照が作物を枯らすこともある。";

	private string EndStr07 = "また、伝え聞いた話によると" + '\n' + "東の異国では大地が激しく揺れ、西の果てでは火山の噴火があったそうだ。" + '\n' + "そして、その度に人はまた何かに救いを求める。";

	private string EndStr08 = "神に頼る者、精霊王を崇める者、聖父に祈る者" + '\n' + "だが、それらの願いに神も精霊王も答えることはないだろう。" + '\n' + "我々は自らの知恵と力で歩む時代の扉を開けたのだから……";

	/// <summary>
	/// Credit pages for stages 30 to 43, one string per stage in order.
	/// </summary>
	private string CreStr01 = "-Staff-";

	private string CreStr02 = "Director" + '\n' + '\n' + "Ren Kobayashi";

	private string CreStr03 = "System Design" + '\n' + '\n' + "Yuto Hayashi";

	private string CreStr04 = "Main Programmer" + '\n' + '\n' + "Yuto Hayashi";

	private string CreStr05 = "Monster Designer" + '\n' + '\n' + "Sora Nakamura";

	private string CreStr06 = "Logo Designer" + '\n' + '\n' + "Kaito Mori";

	private string CreStr07 = "Music Composer" + '\n' + '\n' + "Haruki Ishida";

	private string CreStr08 = "Sound effect" + '\n' + '\n' + " Sample Sound Works";

	private string CreStr09 = "Special thanks" + '\n' + '\n' + "Example-Circle-Friends" + '\n' + '\n' + "QuietFox" + '\n' + "rin" + '\n' + "palemint" + '\n' + "yuzu" + '\n' + "HIKARU -SKYKEEP-";

	private string CreStr10 = "Special thanks" + '\n' + '\n' + "nagi" + '\n' + "momoiro" + '\n' + "pixelbird";

	private string CreStr11 = "Special thanks" + '\n' + '\n' + "Kenta Ueda" + '\n' + "Shun Okada" + '\n' + '\n' + "and you";

	private string CreStr12 = "Producer" + '\n' + '\n' + "Ren Kobayashi";

	private string CreStr13 = "©2014-2015 RenraLio";

	/// <summary>
	/// Last credit page; Start appends a key or touch prompt to it, depending on the platform.
	/// </summary>
	private string CreStr14 = "THANK YOU FOR PLAYING" + '\n' + '\n';

	private Vector3 SkipPos = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Style given to both GUI buttons, whose labels are empty, so the clickable areas draw only as
	/// this style defines.
	/// </summary>
	public GUIStyle NonSty;

	/// <summary>
	/// Control phase read by OnGUI: 0 before the narration starts, 1 during narration, 2 during
	/// credits (the cube spins), 3 once the last credit page waits for a tap.
	/// </summary>
	private short CtrlSW;

	/// <summary>
	/// Stage code: 11 leaves for Town01, 21 to 28 are narration pages, 29 sets up the credits, 30
	/// to 43 are credit pages and 44 is the final wait.
	/// </summary>
	private short EnterSW;

	private short EnterCnt;

	/// <summary>
	/// Number used to build the monster material name; random at Start, reset to 1 when credits
	/// begin, then raised by a random step at each swap.
	/// </summary>
	private short MonstSW;

	private short MonstCnt;

	/// <summary>
	/// Key code written by Update and consumed by OnGUI; 0 means no input.
	/// </summary>
	private short Inkey;

	/// <summary>
	/// Alpha byte for Color32; in every branch that sets it, the counter copied in stays within 0
	/// to 255.
	/// </summary>
	private byte clrCt;

	private short MnImageLn;

	public CEnding()
	{
	}

	/// <summary>
	/// OnGUI runs after Update each frame, so a skip request set here is seen by Update on the next
	/// frame, which loads Town01.
	/// </summary>
	private void OnGUI()
	{
		// Invisible button whose rectangle takes entries 4 to 7 of KDB.KDB02CtrlBtn.Pkey as x, y,
		// width and height; pressing it requests the skip at any stage.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Pkey[4], KDB.KDB02CtrlBtn.Pkey[5], KDB.KDB02CtrlBtn.Pkey[6], KDB.KDB02CtrlBtn.Pkey[7]), string.Empty, this.NonSty))
		{
			this.EnterSW = (short)11;
		}
		// Full-screen invisible button, active only in phase 3, so a touch anywhere ends the scene
		// after the last credit page.
		if (this.CtrlSW == 3 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
		{
			this.EnterSW = (short)11;
		}
		// Any nonzero key code from Update, arrows and gamepad included, requests the skip;
		// clearing Inkey makes each press count once.
		if (this.Inkey != 0)
		{
			this.EnterSW = (short)11;
			this.Inkey = (short)0;
		}
		// Once the skip is requested nothing below runs, so the cube stops spinning and the
		// narration cannot restart.
		if (this.EnterSW == 11)
		{
			return;
		}
		// Only phase 0 starts the first narration page; Update moves to phase 1 on its next pass,
		// and setting 21 again before then changes nothing.
		if (this.CtrlSW == 0)
		{
			this.EnterSW = (short)21;
		}
		if (this.CtrlSW >= 2)
		{
			// A quaternion's z component lies between -1 and 1, so each OnGUI call turns the cube
			// z + 1 degrees (0 to 2) about z plus deltaTime degrees about x; OnGUI can be called
			// several times per frame.
			float z = GameObject.Find("MnsCube").transform.localRotation.z;
			z++;
			GameObject.Find("MnsCube").transform.Rotate(Time.deltaTime, 0f, z);
		}
	}

	/// <summary>
	/// Every fade and slide below is counted in frames, so their durations follow this 60 fps cap.
	/// </summary>
	private void Start()
	{
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		KDB.HikSw = 0;
		if (KDB.UDBReadSW == 0)
		{
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000f, 9000f, 10f);
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		// Keeps SkipCube's x and y but moves it to z = -450.
		this.SkipPos = GameObject.Find("SkipCube").transform.position;
		GameObject.Find("SkipCube").transform.position = new Vector3(this.SkipPos.x, this.SkipPos.y, -450f);
		this.MonstSW = CRan.CreRan(1, 10);
		// Pads the number to three digits by prefixing "000" and keeping the last three
		// characters: 7 gives "0007", Substring(1, 3) gives "007", and the path becomes
		// "MonK/MonK007b".
		this.MnImageID = string.Concat("000", this.MonstSW);
		this.MnImageLn = 0;
		this.MnImageLn = (short)this.MnImageID.Length;
		this.MnImageID = this.MnImageID.Substring(this.MnImageLn - 3, 3);
		this.MnImageID = string.Concat("MonK/MonK", this.MnImageID, "b");
		Material material = Resources.Load(this.MnImageID, typeof(Material)) as Material;
		GameObject.Find("MnsCube").GetComponent<Renderer>().material = material;
		// Enlarges the credit text by 4 over the size the GCredit object already has.
		GameObject.Find("GCredit").GetComponent<GUIText>().fontSize = GameObject.Find("GCredit").GetComponent<GUIText>().fontSize + 4;
		CDB.CDB50ETC.SW[2] = (sbyte)1;
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.LinuxPlayer)
		{
			this.CreStr14 = string.Concat(this.CreStr14, " Press [Z]key to Next");
		}
		else
		{
			this.CreStr14 = string.Concat(this.CreStr14, "    touch to Next    ");
		}
	}

	/// <summary>
	/// Reads input into Inkey, then advances the stage machine: narration pages, credit set-up,
	/// credit pages and the monster cycle, in that order within one frame.
	/// </summary>
	private void Update()
	{
		// While phase and stage are both 0 (the first frame), held arrows count and keypad
		// diagonals map too; afterwards arrows count only on the frame they are pressed.
		if (this.CtrlSW != 0 || this.EnterSW != 0)
		{
			if (Input.GetKeyDown(KeyCode.UpArrow))
			{
				this.Inkey = (short)1;
			}
			if (Input.GetKeyDown(KeyCode.Keypad8))
			{
				this.Inkey = (short)1;
			}
			if (Input.GetKeyDown(KeyCode.DownArrow))
			{
				this.Inkey = (short)2;
			}
			if (Input.GetKeyDown(KeyCode.Keypad2))
			{
				this.Inkey = (short)2;
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow))
			{
				this.Inkey = (short)3;
			}
			if (Input.GetKeyDown(KeyCode.Keypad4))
			{
				this.Inkey = (short)3;
			}
			if (Input.GetKeyDown(KeyCode.RightArrow))
			{
				this.Inkey = (short)4;
			}
			if (Input.GetKeyDown(KeyCode.Keypad6))
			{
				this.Inkey = (short)4;
			}
		}
		else
		{
			if (Input.GetKey(KeyCode.UpArrow))
			{
				this.Inkey = (short)1;
			}
			if (Input.GetKey(KeyCode.Keypad8))
			{
				this.Inkey = (short)1;
			}
			if (Input.GetKey(KeyCode.DownArrow))
			{
				this.Inkey = (short)2;
			}
			if (Input.GetKey(KeyCode.Keypad2))
			{
				this.Inkey = (short)2;
			}
			if (Input.GetKey(KeyCode.LeftArrow))
			{
				this.Inkey = (short)3;
			}
			if (Input.GetKey(KeyCode.Keypad4))
			{
				this.Inkey = (short)3;
			}
			if (Input.GetKey(KeyCode.RightArrow))
			{
				this.Inkey = (short)4;
			}
			if (Input.GetKey(KeyCode.Keypad6))
			{
				this.Inkey = (short)4;
			}
			// Keypad 7 and 1 both give -3, keypad 9 and 3 both give -4.
			if (Input.GetKey(KeyCode.Keypad7))
			{
				this.Inkey = (short)-3;
			}
			if (Input.GetKey(KeyCode.Keypad9))
			{
				this.Inkey = (short)-4;
			}
			if (Input.GetKey(KeyCode.Keypad1))
			{
				this.Inkey = (short)-3;
			}
			if (Input.GetKey(KeyCode.Keypad3))
			{
				this.Inkey = (short)-4;
			}
		}
		// These checks run in both modes and after the arrows, so when several keys fire in one
		// frame the last match wins.
		if (Input.GetKeyDown(KeyCode.Z))
		{
			this.Inkey = (short)5;
		}
		if (Input.GetKeyDown(KeyCode.Return))
		{
			this.Inkey = (short)5;
		}
		if (Input.GetKeyDown(KeyCode.X))
		{
			this.Inkey = (short)6;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.Inkey = (short)6;
		}
		if (Input.GetKeyDown(KeyCode.F12))
		{
			this.Inkey = (short)7;
		}
		if (Input.GetKeyDown(KeyCode.S))
		{
			this.Inkey = (short)8;
		}
		if (Input.GetKeyDown(KeyCode.A))
		{
			this.Inkey = (short)9;
		}
		if (Input.GetKeyDown(KeyCode.C))
		{
			this.Inkey = (short)10;
		}
		// The gamepad is polled only when no key set a code this frame.
		if (this.Inkey == 0)
		{
			this.Inkey = CPositionSet.GamePadRtn((short)0);
		}
		if (this.EnterSW == 11)
		{
			KDB.BGMKeizoku = (short)0;
			Application.LoadLevel("Town01");
		}
		// Each narration page lasts 511 frames: alpha follows EnterCnt up to 252 and holds through
		// frame 299; from 300 EnterCnt2 counts down from 254 to 44 at frame 510; on frame 511 the
		// text clears and the stage advances.
		if (this.EnterSW >= 21 && this.EnterSW <= 28)
		{
			// Phase 1 stops OnGUI from forcing stage 21 back.
			this.CtrlSW = (short)1;
			this.EnterCnt = (short)(this.EnterCnt + 1);
			if (this.EnterSW == 21)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr01;
			}
			if (this.EnterSW == 22)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr02;
			}
			if (this.EnterSW == 23)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr03;
			}
			if (this.EnterSW == 24)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr04;
			}
			if (this.EnterSW == 25)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr05;
			}
			if (this.EnterSW == 26)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr06;
			}
			if (this.EnterSW == 27)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr07;
			}
			if (this.EnterSW == 28)
			{
				GameObject.Find("GEndText").GetComponent<GUIText>().text = this.EndStr08;
			}
			if (this.EnterCnt >= 0 && this.EnterCnt <= 252)
			{
				this.clrCt = (byte)this.EnterCnt;
				GameObject.Find("GEndText").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, this.clrCt);
				this.EnterCnt2 = (short)255;
			}
			else if (this.EnterCnt >= 300 && this.EnterCnt <= 510)
			{
				this.EnterCnt2 = (short)(this.EnterCnt2 - 1);
				this.clrCt = (byte)this.EnterCnt2;
				GameObject.Find("GEndText").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, this.clrCt);
			}
			else if (this.EnterCnt >= 510)
			{
				// After stage 28 this reaches 29, which sets up the credits below in the same
				// frame.
				this.EnterSW = (short)(this.EnterSW + 1);
				this.EnterCnt = (short)0;
				this.EnterCnt2 = (short)255;
				GameObject.Find("GEndText").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GEndText").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, 0);
			}
		}
		// Hides the cube, clears the narration, starts BGM13, parks the credit text left at x =
		// -0.1, and enters phase 2 so OnGUI starts spinning the cube.
		if (this.EnterSW == 29)
		{
			GameObject.Find("MnsCube").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
			GameObject.Find("MnsCube").layer = 0;
			GameObject.Find("GEndText").GetComponent<GUIText>().text = string.Empty;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM13;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
			GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
			GameObject.Find("GCredit").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, 0);
			GameObject.Find("GCredit").transform.position = new Vector3(-0.1f, 0f, 0f);
			this.CtrlSW = (short)2;
			this.EnterSW = (short)30;
			this.MonstSW = (short)1;
		}
		// Stage 30 begins in the same frame as stage 29, with EnterCnt already 0 from the last
		// narration reset.
		if (this.EnterSW >= 30 && this.EnterSW <= 43)
		{
			if (this.EnterSW == 30)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr01;
			}
			if (this.EnterSW == 31)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr02;
			}
			if (this.EnterSW == 32)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr03;
			}
			if (this.EnterSW == 33)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr04;
			}
			if (this.EnterSW == 34)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr05;
			}
			if (this.EnterSW == 35)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr06;
			}
			if (this.EnterSW == 36)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr07;
			}
			if (this.EnterSW == 37)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr08;
			}
			if (this.EnterSW == 38)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr09;
			}
			if (this.EnterSW == 39)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr10;
			}
			if (this.EnterSW == 40)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr11;
			}
			if (this.EnterSW == 41)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr12;
			}
			if (this.EnterSW == 42)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr13;
			}
			if (this.EnterSW == 43)
			{
				GameObject.Find("GCredit").GetComponent<GUIText>().text = this.CreStr14;
			}
			Vector3 vector3 = GameObject.Find("GCredit").transform.position;
			this.EnterCnt = (short)(this.EnterCnt + 1);
			// Fade in: the text slides right 0.005 per frame while left of 0, about 20 frames from
			// -0.1, and alpha follows EnterCnt up to 252.
			if (this.EnterCnt >= 0 && this.EnterCnt <= 252)
			{
				if (vector3.x < 0f)
				{
					vector3.x = vector3.x + 0.005f;
					GameObject.Find("GCredit").transform.position = vector3;
				}
				this.clrCt = (byte)this.EnterCnt;
				GameObject.Find("GCredit").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, this.clrCt);
				this.EnterCnt2 = (short)255;
			}
			else if (this.EnterCnt >= 254 && this.EnterCnt <= 508)
			{
				// The last page stops here at frame 254 at full alpha: stage 44 runs no page
				// block, and phase 3 lets OnGUI accept a full-screen tap.
				if (this.EnterSW == 43)
				{
					this.EnterSW = (short)(this.EnterSW + 1);
					this.CtrlSW = (short)3;
					return;
				}
				// Fade out: EnterCnt2 is 509 minus the frame before its decrement, so it drops
				// from 254 at frame 254 to 0 at frame 508, and from frame 479 the text also drifts
				// right until x passes 0.1.
				if ((float)this.EnterCnt2 <= 30f && vector3.x <= 0.1f)
				{
					vector3.x = vector3.x + 0.005f;
					GameObject.Find("GCredit").transform.position = vector3;
				}
				this.EnterCnt2 = (short)(this.EnterCnt2 - 1);
				this.clrCt = (byte)this.EnterCnt2;
				GameObject.Find("GCredit").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, this.clrCt);
			}
			else if (this.EnterCnt >= 514)
			{
				// Frames 509 to 513 stay at alpha 0; at 514 the next page starts with its text
				// back at x = -0.1.
				this.EnterSW = (short)(this.EnterSW + 1);
				this.EnterCnt = (short)0;
				this.EnterCnt2 = (short)255;
				GameObject.Find("GCredit").transform.position = new Vector3(-0.1f, 0f, 0f);
				GameObject.Find("GCredit").GetComponent<GUIText>().material.color = new Color32(255, 255, 255, 0);
			}
		}
		// The monster cycle runs from stage 30 on, including the final wait at 44, and lasts 441
		// frames: fade in, hold, fade out, then swap the material.
		if (this.EnterSW >= 30)
		{
			this.MonstCnt = (short)(this.MonstCnt + 1);
			// Alpha follows MonstCnt up to 220; the return leaves Update, which has nothing after
			// this block.
			if (this.MonstCnt >= 0 && this.MonstCnt <= 220)
			{
				this.clrCt = (byte)this.MonstCnt;
				GameObject.Find("MnsCube").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, this.clrCt);
				this.MonstCnt2 = (short)200;
				return;
			}
			// Frames 221 to 229 and 431 to 439 change nothing; from 440 the material is swapped.
			if (this.MonstCnt < 230 || this.MonstCnt > 430)
			{
				if (this.MonstCnt >= 440)
				{
					this.MonstCnt = (short)0;
					this.MonstCnt2 = (short)200;
					// Adds a random step to the number and builds the path with the same
					// three-digit padding as Start.
					this.MonstSW = (short)(this.MonstSW + CRan.CreRan(1, 6));
					this.MnImageID = string.Concat("000", this.MonstSW);
					this.MnImageLn = 0;
					this.MnImageLn = (short)this.MnImageID.Length;
					this.MnImageID = this.MnImageID.Substring(this.MnImageLn - 3, 3);
					this.MnImageID = string.Concat("MonK/MonK", this.MnImageID, "b");
					Material material = Resources.Load(this.MnImageID, typeof(Material)) as Material;
					GameObject.Find("MnsCube").GetComponent<Renderer>().material = material;
					GameObject.Find("MnsCube").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, 0);
					// From stage 42 on, each new material also moves the cube to layer 9.
					if (this.EnterSW >= 42)
					{
						GameObject.Find("MnsCube").layer = 9;
						return;
					}
				}
			}
			else
			{
				// From frame 230 MonstCnt2 counts down from 199, reaching 0 at frame 429 and held
				// there, so the alpha steps from 220 to 199 when fading starts.
				this.MonstCnt2 = (short)(this.MonstCnt2 - 1);
				if (this.MonstCnt2 <= 0)
				{
					this.MonstCnt2 = (short)0;
				}
				this.clrCt = (byte)this.MonstCnt2;
				GameObject.Find("MnsCube").GetComponent<Renderer>().material.color = new Color32(255, 255, 255, this.clrCt);
			}
		}
	}
}
