/*
 * Shows and hides the tavern background in stages chosen by DispSW, with values other than 1, 2 or
 * 3 doing nothing. Stage 1 records which of two sub cameras are enabled, turns both off and retags
 * the background, frame and GUI objects. Stage 2 moves them to layer 28. Stage 3 restores their
 * layer and tags and re-enables the recorded cameras. Camera1Sv and Camera2Sv carry that record
 * from stage 1 to stage 3. The two community methods have empty bodies.
 */
using System;
using UnityEngine;
public partial class CSakaba : MonoBehaviour {

	//酒場背景表示
	private void  HaikeiDisplay( short DispSW) {
		GameObject gameObject;
		// Snapshot the cameras before disabling them, since stage 3 can only restore what is
		// recorded here.
		if (DispSW == 1) {
			Camera1Sv = 0;
			Camera2Sv = 0;
			KDB.HikSw = 1;
			if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled) {
				Camera1Sv = 1;
			}
			if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled) {
				Camera2Sv = 1;
			}
			GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
			GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
			gameObject = GameObject.Find("SakabaHaikei");
			gameObject.tag = "Ezy Status Line";
			gameObject = GameObject.Find("SakabaWaku");
			gameObject.tag = "Ezy Status Line";
			gameObject = GameObject.Find("Gui00");
			gameObject.tag = "Ezy Status Line";
			// Only title frames placed at negative z are retagged.
			if (GameObject.Find("TitleWk140").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk140");
				gameObject.tag = "Ezy Status Line";
			}
			if (GameObject.Find("TitleWk180").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk180");
				gameObject.tag = "Ezy Status Line";
			}
			if (GameObject.Find("TitleWk230").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk230");
				gameObject.tag = "Ezy Status Line";
			}
		}
		if (DispSW == 2) {
			// The key image depth is set to the same layer, 28, that the objects below are moved
			// to.
			CPositionSet.KeyImageDepth(28);
			gameObject = GameObject.Find("SakabaHaikei");
			gameObject.layer = 28;
			gameObject = GameObject.Find("SakabaWaku");
			gameObject.layer = 28;
			gameObject = GameObject.Find("Gui00");
			gameObject.layer = 28;
			if (GameObject.Find("TitleWk140").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk140");
				gameObject.layer = 28;
			}
			if (GameObject.Find("TitleWk180").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk180");
				gameObject.layer = 28;
			}
			if (GameObject.Find("TitleWk230").transform.position.z < 0.0) {
				gameObject = GameObject.Find("TitleWk230");
				gameObject.layer = 28;
			}
		}
		if (DispSW == 3) {
			CPositionSet.ObjFadeOut(1, 255f);
			CPositionSet.KeyImageDepth(0);
			gameObject = GameObject.Find("SakabaHaikei");
			gameObject.layer = 0;
			gameObject.tag = "Back Image";
			gameObject = GameObject.Find("SakabaWaku");
			gameObject.layer = 0;
			gameObject.tag = "Frame";
			// Stage 3 resets all three title frames to layer 0 and tag "Frame" whatever their z.
			gameObject = GameObject.Find("TitleWk140");
			gameObject.layer = 0;
			gameObject.tag = "Frame";
			gameObject = GameObject.Find("TitleWk180");
			gameObject.layer = 0;
			gameObject.tag = "Frame";
			gameObject = GameObject.Find("TitleWk230");
			gameObject.layer = 0;
			gameObject.tag = "Frame";
			gameObject = GameObject.Find("Gui00");
			gameObject.layer = 0;
			gameObject.tag = "GUI Text Object";
			KDB.HikSw = 0;
			// A camera is turned back on only if its flag is 1.
			if (Camera1Sv == 1) {
				GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
			}
			if (Camera2Sv == 1) {
				GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Empty body, so calling it has no effect.
	/// </summary>
	private void OpenOfficialCommunity_android()
	{
	}

	private void officialCommunityHandler()
	{
	}
}
