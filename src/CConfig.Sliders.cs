/*
 * Redraws one options page from saved settings: mode 1 clamps the BGM and SE volumes to 0..1,
 * resizes and moves their bars, applies them to the two audio sources and prints whole
 * percentages; mode 2 clamps the battle response value to 0..301 and shows it on ConfigBar1. Other
 * OptSW values change nothing.
 */
using UnityEngine;
public partial class CConfig:MonoBehaviour{
	void SliderProc(short OptSW){
		if (OptSW == 1) {
			if(SvVolumeBGM >1.0f ) SvVolumeBGM = 1.0f;
			if(SvVolumeBGM <0.0f )	SvVolumeBGM = 0.0f;
			if(SvVolumeSE >1.0f ) SvVolumeSE = 1.0f;
			if(SvVolumeSE <0.0f ) SvVolumeSE = 0.0f;
			
			//ＢＧＭのバーを配置
			BarBGSize[0] = SvVolumeBGM*300;		
			// Centring at half the width minus 70 keeps the bar's left edge at x = -70; volume 0.5
			// gives width 150 and centre 5.
			BarBGSize[1] = BarBGSize[0]/2-70;	
			
			//ＳＥのバーを配置
			BarSESize[0] = SvVolumeSE*300;		
			BarSESize[1] = BarSESize[0]/2-70;	
			GameObject.Find("ConfigBar1").transform.localScale =
			new Vector3(BarBGSize[0],16,1f);
			GameObject.Find("ConfigBar2").transform.localScale =
			new Vector3(BarSESize[0],16,1f);
			GameObject.Find("ConfigBar1").transform.position =
			new Vector3(BarBGSize[1],102,-110);
			GameObject.Find("ConfigBar2").transform.position =
			new Vector3(BarSESize[1],22,-110);
			
			GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = SvVolumeBGM;
			GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = SvVolumeSE;
			
			GameObject.Find("G01C23").GetComponent<GUIText>().text
			= System.Math.Floor(SvVolumeBGM*100)+"%";
			GameObject.Find("G01C33").GetComponent<GUIText>().text
			= System.Math.Floor(SvVolumeSE*100)+"%";
		}
		if (OptSW == 2) {
			if(SvBtlResPonse >301 ) SvBtlResPonse = 301;
			if(SvBtlResPonse <0  ) SvBtlResPonse = 0;
			BarBtSize[0] = SvBtlResPonse;		
			BarBtSize[1] = BarBtSize[0]/2-70;
			GameObject.Find("ConfigBar1").transform.localScale =
			new Vector3(BarBtSize[0],16,1);			
			GameObject.Find("ConfigBar1").transform.position =
			new Vector3(BarBtSize[1],82,-110);
			
			// 301, the top of the clamped range, shows a fixed label instead of a wait count.
			if(SvBtlResPonse == 301){
				GameObject.Find("G02C23").GetComponent<GUIText>().text
				= "入力待ち";
			}
			if(SvBtlResPonse <= 300){
				GameObject.Find("G02C23").GetComponent<GUIText>().text
				= "Wait:"+SvBtlResPonse;
			}
		}
	}
}
