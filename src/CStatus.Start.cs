/*
 * Sets up the status screen when its scene starts: frame pacing, a database load gated by
 * KDB.UDBReadSW, an input mode chosen by platform, and then GUI text and button layout. The
 * branches after layout read the static UDB.Matagi record. Its ID picks UseKeng, and IDs 53–56
 * mean ItemString[0] holds a comma list whose fields are used by position to restore a magic list
 * (53–55) or an item view (56). In those cases ID is replaced from the list and the string is
 * emptied. List buttons, slider positions and a shared text style are set last, after every
 * branch.
 */
using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
	private void Start()
	{
		// vSync is turned off because Unity ignores targetFrameRate while vSync is on, so the 60
		// fps cap only works in this order.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		KDB.HikSw = 0;
		// The load runs only while UDBReadSW is 0, and this method never changes that flag, so
		// whether the load repeats depends on other code. crashChk is set to 1 only after all the
		// loads have run.
		if (KDB.UDBReadSW == 0)
		{
			CPositionSet.KeyImagePositionSetting();
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
			CDB.crashChk = 1;
		}
		// Desktop editors and players switch on KeyBoardSW. Other platforms keep whatever value
		// the field already has.
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			KeyBoardSW = 1;
		}
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			KeyBoardSW = 1;
		}
		if (Application.platform == RuntimePlatform.OSXEditor)
		{
			KeyBoardSW = 1;
		}
		if (Application.platform == RuntimePlatform.OSXPlayer)
		{
			KeyBoardSW = 1;
		}
		// On Android and iOS mouse handling is switched off, while touch input is left as it is.
		if (Application.platform == RuntimePlatform.Android)
		{
			this.mouseSW = false;
		}
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			this.mouseSW = false;
		}
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000f, 9000f, 10f);
		GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;
		GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
		CPositionSet.GUItextPositionSetting();
		// KeyImagePositionSetting runs here on every start, even when the load block above has
		// already called it.
		CPositionSet.KeyImagePositionSetting();
		CPositionSet.GUIButtonPositionSetting(this.Btp01, 0f);
		CPositionSet.GUIButtonPositionSetting(this.Btp02, 0f);
		CPositionSet.GUIButtonPositionSetting(this.Btp03, 0f);
		CPositionSet.GUIButtonPositionSetting(this.Btp04, 0f);
		CPositionSet.GUIButtonPositionSetting(this.Btp05, 0f);
		CPositionSet.GUIButtonPositionSetting(this.Btp11, 0f);
		this.ObjSet(-1);
		this.ObjTextUpd(1);
		this.StatusSet(0, UDB.Matagi.ItemShort[0]);
		// The result by ID is: 2, 26, 28 and 53–56 give UseKeng 1, and 30 gives 2. Any other ID
		// leaves UseKeng at its current value.
		if (UDB.Matagi.ID == 2)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 26)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 28)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 30)
		{
			this.UseKeng = 2;
		}
		if (UDB.Matagi.ID == 53)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 54)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 55)
		{
			this.UseKeng = 1;
		}
		if (UDB.Matagi.ID == 56)
		{
			this.UseKeng = 1;
		}
		GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("Gui01NameN").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("Gui01NameB").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("Gui02ClassN").GetComponent<GUIText>().text = string.Empty;
		GameObject.Find("Gui02ClassB").GetComponent<GUIText>().text = string.Empty;
		if (this.UseKeng >= 1)
		{
			// Only field 8, the ninth comma field of the PartyMembers string, is shown, so that
			// string needs at least nine fields.
			string[] array = this.PartyMembers(UDB.Matagi.ItemShort[0], 0).Split(new char[]
			{
				','
			});
			GameObject.Find("Gui26PtMm").GetComponent<GUIText>().text = array[8];
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01NameN"), this.Gtps1Mn);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01NameB"), this.Gtps1Mb);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02ClassN"), this.Gtps2Mn);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02ClassB"), this.Gtps2Mb);
			// The offsets are read after the positioning calls above, so slot 0 of each array
			// holds the laid-out positions.
			this.NmMtPos[0] = GameObject.Find("Gui01Name").GetComponent<GUIText>().pixelOffset;
			this.NmNxPos[0] = GameObject.Find("Gui01NameN").GetComponent<GUIText>().pixelOffset;
			this.NmBfPos[0] = GameObject.Find("Gui01NameB").GetComponent<GUIText>().pixelOffset;
			this.ClMtPos[0] = GameObject.Find("Gui02Class").GetComponent<GUIText>().pixelOffset;
			this.ClNxPos[0] = GameObject.Find("Gui02ClassN").GetComponent<GUIText>().pixelOffset;
			this.ClBfPos[0] = GameObject.Find("Gui02ClassB").GetComponent<GUIText>().pixelOffset;
		}
		// For ID 30 the enter state starts at 21 with the counter preloaded to KeyResponse.
		if (UDB.Matagi.ID == 30)
		{
			this.EnterSW = 21;
			this.EnterCnt = KDB.KeyResponse;
			GameObject.Find("StaItmTtlWk").transform.position = new Vector3(0f, 295f, 100f);
			GameObject.Find("StaItmTtlWk140").transform.position = new Vector3(0f, 295f, -101f);
		}
		// The fields used are 1 (magic type), 3 (list position), 4–6 (cursor x, y, z), 7 (cursor
		// layer) and 8 (the next ID). For example, with fields 1=3 and 3=2, the list is built for
		// type 3 and ItiranHyouReady receives "6,2," followed by the magic list.
		if (UDB.Matagi.ID >= 53 && UDB.Matagi.ID <= 55)
		{
			string[] array2 = UDB.Matagi.ItemString[0].Split(new char[]
			{
				','
			});
			float num = float.Parse(array2[4]);
			float num2 = float.Parse(array2[5]);
			float num3 = float.Parse(array2[6]);
			this.MgSyubetu = short.Parse(array2[1]);
			this.MgListPos = short.Parse(array2[3]);
			this.MgListSnd = CKansu.UseMagicStr(UDB.Matagi.ItemShort[0], this.MgSyubetu, KDB.KDBMgcSort);
			this.MgListStr = this.MgListSnd.Split(new char[]
			{
				','
			});
			this.MgListLen = (short)this.MgListStr.Length;
			this.ItiranHyouReady(1, string.Concat(new object[]
			{
				"6,",
				this.MgListPos,
				",",
				this.MgListSnd
			}));
			GameObject.Find("IRe1a").GetComponent<GUIText>().text = "表示変更";
			GameObject.Find("IRe2a").GetComponent<GUIText>().text = "ソート順変更";
			GameObject.Find("IRe3a").GetComponent<GUIText>().text = "ひとつ戻る";
			GameObject.Find("Cursor290").transform.position = new Vector3(num, num2, num3);
			GameObject.Find("Cursor290").layer = int.Parse(array2[7]);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)4);
			// ID is replaced before the ID 56 check below, so that check sees the value from field
			// 8 and not 53–55.
			UDB.Matagi.ID = int.Parse(array2[8]);
			UDB.Matagi.ItemString[0] = string.Empty;
			this.CtrlSW = 102;
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// Here fields 1–3 give the cursor position and field 5 gives the next ID.
		if (UDB.Matagi.ID == 56)
		{
			string[] array3 = UDB.Matagi.ItemString[0].Split(new char[]
			{
				','
			});
			float num4 = float.Parse(array3[1]);
			float num5 = float.Parse(array3[2]);
			float num6 = float.Parse(array3[3]);
			// A pixel offset of (-99, -99) places the HP and MP texts outside the view area of the
			// item screen.
			GameObject.Find("Gui05HP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Gui06MP").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)1);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)2);
			GameObject.Find("Script_Assist").SendMessage("ObjVisible", (short)3);
			GameObject.Find("Gui00Title").GetComponent<GUIText>().text = "道具";
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01Pow"), this.Gtp01P1);
			CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02Dex"), this.Gtp02P1);
			this.ObjSet(11);
			GameObject.Find("Script_Assist").SendMessage("ObjSetAssist", (short)21);
			GameObject.Find("Cursor290").layer = 8;
			GameObject.Find("Cursor290").transform.position = new Vector3(num4, num5, num6);
			UDB.Matagi.ID = int.Parse(array3[5]);
			UDB.Matagi.ItemString[0] = string.Empty;
			this.ItemUketoriDisp();
			this.CtrlSW = 1;
			this.EnterSW = 0;
			this.EnterCnt = 0;
		}
		// These calls come after the branches so they lay out whatever objects the restore steps
		// made visible.
		GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos");
		this.ButtonSetItiran();
		this.ButtonSLDPosSet();
		// NonSty borrows its font from the FontSize18 text and its size from size index 0.
		this.NonSty.font = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
		this.NonSty.fontSize = (int)CPositionSet.GUItextFontSizeGet(0);
		GameObject.Find("Script_Assist").SendMessage("FrameColorChk");
	}
}
