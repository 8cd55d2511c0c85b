/*
 * Builds the configuration screen's starting state when the object starts. It fixes the frame rate
 * and loads the databases if they have not been read yet. It then finds scene objects by name,
 * applies the stored BGM and SE volumes, and copies the current KDB settings into the Sv fields.
 * Next it places GUI texts and buttons, sizes the volume bars and picks the starting control state
 * from UDB.Matagi.ID. On the first visit it also turns on the help prompt.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public partial class CConfig : MonoBehaviour
{
	/// <summary>
	/// Start copies the font from the FontSize18 object and the size from GUItextFontSizeGet(0)
	/// into this style; as a public MonoBehaviour field, its other settings come from the
	/// Inspector.
	/// </summary>
	public GUIStyle NonSty;
	public GUIStyle AndSty;
	/// <summary>
	/// Start sets this from UDB.Matagi.ID: 0 for 101 or 102, 20 for 103. For any other ID it keeps
	/// its default of 0.
	/// </summary>
	private short CtrlSW;
	private short EnterSW;
	private short EnterCnt;
	private short ErrorSW;
	private short Inkey;
	private short InTabSW;
	private short wkPushE;
	private short wkFocus;
	private short wkBkFlg;
	private bool TuusinSW;
	private float TwTime;
	private int PPEnterSV;
	/// <summary>
	/// The Sv fields hold a snapshot of the KDB settings taken in Start. SvDgnSpecSW, SvKeyImgFlSW
	/// and SvBbuttonRun are read from KDB.LDBData00, 01 and 02, not from KDB members of the same
	/// name.
	/// </summary>
	private short SvSaveAuto;
	private short SvKeyResponse;
	private short SvBtlResPonse;
	private float SvVolumeBGM;
	private float SvVolumeSE;
	private short SvDayStepSW;
	private short SvWireFrameSW;
	private short SvDgnMoveSW;
	private short SvDgnSenkSW;
	private short SvSozaiAuto;
	private short SvDgnSikaiSW;
	private short SvKDBRateSW;
	private short SvDgnSpecSW;
	private short SvKDBEzySW;
	private short SvKDBItemSW;
	private short SvKDBSoukSW;
	private short SvKDBMgcDisp;
	private short SvKeyImgFlSW;
	private short SvBbuttonRun;
	private float xSyuten;
	private short xSldBGM;
	private short xSldSE;
	private short xSldBtl;
	private string wkPushAr = string.Empty;
	private string StrPostGUID = string.Empty;
	private string StrPostCDB = string.Empty;
	private string StrResult = string.Empty;
	private string StrGetPass = string.Empty;
	/// <summary>
	/// Stays true except on Android and iPhone players, where Start clears it.
	/// </summary>
	private bool mouseSW = true;
	private short SvPtRankPos = 1;
	/// <summary>
	/// ErrTPy and ErrTPn sit at the horizontal centres of ErrBty and ErrBtn: 275 + 170/2 = 360 and
	/// 515 + 170/2 = 600.
	/// </summary>
	private Vector2 ErrTP = new Vector2(480f, 410f);
	private Vector2 ErrTP1 = new Vector2(480f, 430f);
	private Vector2 ErrTPy = new Vector2(360f, 295f);
	private Vector2 ErrTPn = new Vector2(600f, 295f);
	/// <summary>
	/// These text positions line up with the button arrays below. For B0C00Ps, x is the button
	/// centre, 195 + 190/2 = 290, and y is mirrored, 640 − (540 + 80/2) = 60. G1C11Ps and B1C01Ps
	/// follow the same rule: 370 + 95 = 465 and 640 − (100 + 40) = 500.
	/// </summary>
	private Vector2 G0C00Ps = new Vector2(290f, 60f);
	private Vector2 G0C01Ps = new Vector2(480f, 60f);
	private Vector2 G0C02Ps = new Vector2(670f, 60f);
	private Vector2 G1C10Ps = new Vector2(200f, 500f);
	private Vector2 G1C11Ps = new Vector2(465f, 500f);
	private Vector2 G1C12Ps = new Vector2(655f, 500f);
	private Vector2 G1C20Ps = new Vector2(200f, 420f);
	private Vector2 G1C21Ps = new Vector2(390f, 420f);
	private Vector2 G1C22Ps = new Vector2(728f, 420f);
	private Vector2 G1C23Ps = new Vector2(560f, 395f);
	private Vector2 G1C30Ps = new Vector2(200f, 340f);
	private Vector2 G1C31Ps = new Vector2(390f, 340f);
	private Vector2 G1C32Ps = new Vector2(728f, 340f);
	private Vector2 G1C33Ps = new Vector2(560f, 315f);
	private Vector2 G1C40Ps = new Vector2(200f, 220f);
	private Vector2 G1C41Ps = new Vector2(465f, 220f);
	private Vector2 G1C42Ps = new Vector2(655f, 220f);
	private Vector2 G1C43Ps = new Vector2(560f, 160f);
	private Vector2 G2C10Ps = new Vector2(200f, 500f);
	private Vector2 G2C11Ps = new Vector2(420f, 500f);
	private Vector2 G2C12Ps = new Vector2(500f, 500f);
	private Vector2 G2C13Ps = new Vector2(580f, 500f);
	private Vector2 G2C14Ps = new Vector2(660f, 500f);
	private Vector2 G2C15Ps = new Vector2(740f, 500f);
	private Vector2 G2C20Ps = new Vector2(200f, 400f);
	private Vector2 G2C21Ps = new Vector2(390f, 400f);
	private Vector2 G2C22Ps = new Vector2(728f, 400f);
	private Vector2 G2C23Ps = new Vector2(560f, 375f);
	private Vector2 G2C30Ps = new Vector2(200f, 295f);
	private Vector2 G2C31Ps = new Vector2(475f, 295f);
	private Vector2 G2C32Ps = new Vector2(665f, 295f);
	private Vector2 G2C40Ps = new Vector2(200f, 215f);
	private Vector2 G2C41Ps = new Vector2(475f, 215f);
	private Vector2 G2C42Ps = new Vector2(665f, 215f);
	private Vector2 G3C10Ps = new Vector2(200f, 500f);
	private Vector2 G3C11Ps = new Vector2(475f, 500f);
	private Vector2 G3C12Ps = new Vector2(665f, 500f);
	private Vector2 G3C20Ps = new Vector2(200f, 420f);
	private Vector2 G3C21Ps = new Vector2(420f, 420f);
	private Vector2 G3C22Ps = new Vector2(500f, 420f);
	private Vector2 G3C23Ps = new Vector2(580f, 420f);
	private Vector2 G3C24Ps = new Vector2(660f, 420f);
	private Vector2 G3C25Ps = new Vector2(740f, 420f);
	private Vector2 G3C30Ps = new Vector2(200f, 340f);
	private Vector2 G3C31Ps = new Vector2(420f, 340f);
	private Vector2 G3C32Ps = new Vector2(500f, 340f);
	private Vector2 G3C33Ps = new Vector2(580f, 340f);
	private Vector2 G3C34Ps = new Vector2(660f, 340f);
	private Vector2 G3C35Ps = new Vector2(740f, 340f);
	private Vector2 G3C40Ps = new Vector2(200f, 260f);
	private Vector2 G3C41Ps = new Vector2(475f, 260f);
	private Vector2 G3C42Ps = new Vector2(665f, 260f);
	private Vector2 G3C50Ps = new Vector2(200f, 180f);
	private Vector2 G3C51Ps = new Vector2(475f, 180f);
	private Vector2 G3C52Ps = new Vector2(665f, 180f);
	private Vector2 G4C10Ps = new Vector2(200f, 500f);
	private Vector2 G4C11Ps = new Vector2(475f, 500f);
	private Vector2 G4C12Ps = new Vector2(665f, 500f);
	private Vector2 G4C20Ps = new Vector2(200f, 420f);
	private Vector2 G4C21Ps = new Vector2(475f, 420f);
	private Vector2 G4C22Ps = new Vector2(665f, 420f);
	private Vector2 G4C30Ps = new Vector2(200f, 340f);
	private Vector2 G4C31Ps = new Vector2(475f, 340f);
	private Vector2 G4C32Ps = new Vector2(665f, 340f);
	private Vector2 G4C40Ps = new Vector2(200f, 260f);
	private Vector2 G4C41Ps = new Vector2(565f, 260f);
	private Vector2 G4C50Ps = new Vector2(200f, 180f);
	private Vector2 G4C51Ps = new Vector2(475f, 180f);
	private Vector2 G4C52Ps = new Vector2(665f, 180f);
	private Vector2 G5C10Ps = new Vector2(480f, 550f);
	private Vector2 G5C11Ps = new Vector2(480f, 200f);
	private Vector2 G5C12Ps = new Vector2(480f, 110f);
	private Vector2 G5C20Ps = new Vector2(200f, 60f);
	private Vector2 G5C21Ps = new Vector2(475f, 60f);
	private Vector2 G5C22Ps = new Vector2(665f, 60f);
	/// <summary>
	/// Only the first four entries of each eight-element array are given, and the last four start
	/// at zero. Start passes only the row-zero arrays (B0C0x and B1C00 to B4C00) to
	/// GUIButtonPositionSetting, each with 0f.
	/// </summary>
	private float[] B0C00Ps = new float[8]
	{
		195f, 540f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B0C01Ps = new float[8]
	{
		385f, 540f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B0C02Ps = new float[8]
	{
		575f, 540f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	/// <summary>
	/// B1C00Ps through B4C00Ps start at x = 170, 320, 470 and 620, each 150 wide. Each one
	/// therefore begins exactly where the previous one ends, forming a gapless row at y = 0.
	/// </summary>
	private float[] B1C00Ps = new float[8]
	{
		170f, 0f, 150f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C01Ps = new float[8]
	{
		370f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C02Ps = new float[8]
	{
		560f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C03Ps = new float[8]
	{
		405f, 180f, 312f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C04Ps = new float[8]
	{
		405f, 260f, 312f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C05Ps = new float[8]
	{
		370f, 380f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B1C06Ps = new float[8]
	{
		560f, 380f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C00Ps = new float[8]
	{
		320f, 0f, 150f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C11Ps = new float[8]
	{
		380f, 100f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C12Ps = new float[8]
	{
		460f, 100f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C13Ps = new float[8]
	{
		540f, 100f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C14Ps = new float[8]
	{
		620f, 100f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C15Ps = new float[8]
	{
		700f, 100f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C21Ps = new float[8]
	{
		405f, 205f, 312f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C31Ps = new float[8]
	{
		380f, 305f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C32Ps = new float[8]
	{
		570f, 305f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C41Ps = new float[8]
	{
		380f, 385f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B2C42Ps = new float[8]
	{
		570f, 385f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C00Ps = new float[8]
	{
		470f, 0f, 150f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C11Ps = new float[8]
	{
		380f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C12Ps = new float[8]
	{
		570f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C21Ps = new float[8]
	{
		380f, 180f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C22Ps = new float[8]
	{
		460f, 180f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C23Ps = new float[8]
	{
		540f, 180f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C24Ps = new float[8]
	{
		620f, 180f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C25Ps = new float[8]
	{
		700f, 180f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C31Ps = new float[8]
	{
		380f, 260f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C32Ps = new float[8]
	{
		460f, 260f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C33Ps = new float[8]
	{
		540f, 260f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C34Ps = new float[8]
	{
		620f, 260f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C35Ps = new float[8]
	{
		700f, 260f, 80f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C41Ps = new float[8]
	{
		380f, 340f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C42Ps = new float[8]
	{
		570f, 340f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C51Ps = new float[8]
	{
		380f, 420f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B3C52Ps = new float[8]
	{
		570f, 420f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C00Ps = new float[8]
	{
		620f, 0f, 150f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C11Ps = new float[8]
	{
		380f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C12Ps = new float[8]
	{
		570f, 100f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C21Ps = new float[8]
	{
		380f, 180f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C22Ps = new float[8]
	{
		570f, 180f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C31Ps = new float[8]
	{
		380f, 260f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C32Ps = new float[8]
	{
		570f, 260f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C41Ps = new float[8]
	{
		380f, 340f, 380f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C51Ps = new float[8]
	{
		380f, 420f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B4C52Ps = new float[8]
	{
		570f, 420f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] BPnm1p = new float[8]
	{
		370f, 400f, 280f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B5C21Ps = new float[8]
	{
		380f, 540f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] B5C22Ps = new float[8]
	{
		570f, 540f, 190f, 80f, 0f, 0f, 0f, 0f
	};

	/// <summary>
	/// These two arrays have the same size and y and are placed 240 apart in x.
	/// </summary>
	private float[] ErrBty = new float[8]
	{
		275f, 305f, 170f, 80f, 0f, 0f, 0f, 0f
	};

	private float[] ErrBtn = new float[8]
	{
		515f, 305f, 170f, 80f, 0f, 0f, 0f, 0f
	};

	/// <summary>
	/// Start fills these arrays: index 0 is the bar length and index 1 is derived as length / 2 −
	/// 70.
	/// </summary>
	private float[] BarBGSize = new float[2];
	private float[] BarSESize = new float[2];
	private float[] BarBtSize = new float[2];
	private void Start()
	{
		// vsync is turned off because Unity ignores targetFrameRate while vsync is on.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		KDB.HikSw = 0;
		// While UDBReadSW is zero, this loads the data in this order: UDB creation, KDB, LDB, then
		// CDB. It also sets Matagi to 101 and "Title01", so the ID checks below take the 101
		// branch. The flag is not changed here, so this branch runs on every Start while it stays
		// zero.
		if (KDB.UDBReadSW == 0)
		{
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			UDB.Matagi.ID = 101;
			UDB.Matagi.SceneName = "Title01";
			CDB.crashChk = 1;
		}
		// Empties HaikText and moves its pixel offset to (-99, -99). GameObject.Find returns null
		// for a missing name, so each of these lines throws if its object is absent from the
		// scene.
		GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("HaikText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000f, 9000f, 10f);
		// Applies the stored volumes to the two audio sources. These are the same values copied
		// into SvVolumeBGM and SvVolumeSE just below.
		GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
		if (Application.platform == RuntimePlatform.Android)
		{
			mouseSW = false;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			mouseSW = false;
		}
		// Takes the snapshot after the audio setup. Both read the same KDB values, so the order
		// does not change the result.
		SvSaveAuto = KDB.SaveAuto;
		SvKeyResponse = KDB.KeyResponse;
		SvBtlResPonse = KDB.BtlResPonse;
		SvVolumeBGM = KDB.VolumeBGM;
		SvVolumeSE = KDB.VolumeSE;
		SvDayStepSW = KDB.DayStepSW;
		SvWireFrameSW = KDB.WireFrameSW;
		SvDgnMoveSW = KDB.DgnMoveSW;
		SvDgnSenkSW = KDB.DgnSenkSW;
		SvSozaiAuto = KDB.SozaiAuto;
		SvDgnSikaiSW = KDB.DgnSikaiSW;
		SvKDBRateSW = KDB.KDBRateSW;
		SvDgnSpecSW = KDB.LDBData00;
		SvKeyImgFlSW = KDB.LDBData01;
		SvBbuttonRun = KDB.LDBData02;
		// Text, key images and the row-zero buttons are positioned before the bars are sized and
		// before ObjVisible and ObjSetting run.
		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		CPositionSet.GUIButtonPositionSetting(B0C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B0C01Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B0C02Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B1C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B2C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B3C00Ps, 0f);
		CPositionSet.GUIButtonPositionSetting(B4C00Ps, 0f);
		// The volume is scaled by 300. For example, a volume of 0.5 gives a length of 150 and a
		// derived value of 150/2 − 70 = 5. A volume of 0 gives 0 and −70.
		BarBGSize[0] = SvVolumeBGM * 300f;
		BarBGSize[1] = BarBGSize[0] / 2f - 70f;
		BarSESize[0] = SvVolumeSE * 300f;
		BarSESize[1] = BarSESize[0] / 2f - 70f;
		// The battle response value is used as the length without scaling, so 100 gives 100 and
		// 100/2 − 70 = −20. Unlike the two volume bars, no object is scaled from it here.
		BarBtSize[0] = SvBtlResPonse;
		BarBtSize[1] = BarBtSize[0] / 2f - 70f;
		// Only the x scale follows the volume. The y scale stays 16 and the z scale 1.
		GameObject.Find("ConfigBar1").transform.localScale = new Vector3(BarBGSize[0], 16f, 1f);
		GameObject.Find("ConfigBar2").transform.localScale = new Vector3(BarSESize[0], 16f, 1f);
		// Math.Floor truncates the percentage, so a volume of 0.756 becomes 75.6, then 75, and the
		// text shows "75%".
		GameObject.Find("G01C23").GetComponent<GUIText>().text = Math.Floor(SvVolumeBGM * 100f) + "%";
		GameObject.Find("G01C33").GetComponent<GUIText>().text = Math.Floor(SvVolumeSE * 100f) + "%";
		// ObjVisible runs before the ID-based ObjSetting call.
		ObjVisible();
		// IDs 101 and 102 lead to the same state. ID 103 starts with CtrlSW 20 and ObjSetting(2).
		// Any other ID skips ObjSetting here.
		if (UDB.Matagi.ID == 101)
		{
			CtrlSW = 0;
			ObjSetting(0);
		}
		if (UDB.Matagi.ID == 102)
		{
			CtrlSW = 0;
			ObjSetting(0);
		}
		if (UDB.Matagi.ID == 103)
		{
			CtrlSW = 20;
			ObjSetting(2);
		}
		NonSty.font = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
		// The float from GUItextFontSizeGet(0) is cast to int, so any fractional part is dropped.
		NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);
		// CDB.CDB50ETC.SW[95] works as a one-shot flag. The first time it is 0, it is set to 1,
		// KDB.HelpYudoSW is set to 1 and HelpYudoTenmetu is called. Later Starts skip this block.
		if (CDB.CDB50ETC.SW[95] == 0)
		{
			CDB.CDB50ETC.SW[95] = 1;
			KDB.HelpYudoSW = 1;
			CPositionSet.HelpYudoTenmetu();
		}
	}
}
