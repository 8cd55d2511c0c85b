/*
 * Applies one battle slot's pending parameter and status change per call. It finds the next slot
 * whose wMsgID entry is not -1 and writes that slot's PcHnk1 value into CDB01PC or the Btl stat
 * arrays. It then applies any PcHnk2 status and forces HP and death state to agree. PcHnkIx
 * persists between calls as a cursor.
 */
using UnityEngine;

public partial class CBattle : MonoBehaviour
{
	//------------------------------------------
	//パラメータ変化コード部分(パラメータ減退値返却)
	void BtlPcHenka(){
		//■実行するか判断
		if(PcHnk1[0] == string.Empty || PcHnk1[0] == null){
		// Returns only when neither PcHnk1 nor PcHnk2 names a parameter in element 0; the later
		// elements hold per-slot values.
		if(PcHnk2[0] == string.Empty || PcHnk2[0] == null){
			return;
		}
		}
		// wMsgID and the PcHnk arrays are offset by one from the slot index: a hit at wMsgID[3]
		// sets PcHnkIx to 2 and reads PcHnk1[3].
		for(short i=(short)(PcHnkIx+1);i<10;i++){
			if( short.Parse(wMsgID[i]) != -1){PcHnkIx = (short)(i-1);break;}
			// The -1 test runs first, so index 8 can still be taken.
			if( i>7 ){return;}
		}

		//□変化NO取得
		short Ix1 = Btl.PcID[PcHnkIx];		//CDB01PC.ID[戦闘参加キャラID]を指す
		short id1 = (short)System.Array.IndexOf(CDB.CDB01PC.ID,Ix1);	//戦闘参加キャラIDがCDB01PC.IDの何番目にあるか
		short mvf = 0;						//0以外の場合、Btl.PcID[].基本ｽﾃ演算のみ

		// id1 indexes every CDB01PC array below, so an unknown ID stops here.
		if(Ix1 <= 0){return;}
		if(id1 <= -1){return;}

		//-----------------
		//A.パラメータ減退値返却
		//-----------------
		if(PcHnk1[0] == "NowHP"){
			CDB.CDB01PC.NowHP[id1] = short.Parse(PcHnk1[PcHnkIx+1]);
			// If PcHnk3 is below 1, no penalty is applied here, though the final block still sets
			// Jty07.
			if(CDB.CDB01PC.NowHP[id1] <= 0 && short.Parse(PcHnk3[PcHnkIx+1]) >=1 ){//HPが全損かつ、状態異常回復特技によるNowHP<0でなかったらデスペナルティ
				CDB.CDB01PC.Jty07[id1] = (short)1;
				CKansu2.DeathPenalty(Ix1,Btl.PcLucMv[PcHnkIx]);//デスペナルティ計算メソッドの呼び出し
				if(UDB.DebugSW) print("デスペナルティ発生 >> "+CDB.CDB01PC.Name[id1]);
			}
		}

		if(PcHnk1[0] == "NowMP"){CDB.CDB01PC.NowMP[id1] = short.Parse(PcHnk1[PcHnkIx+1]);	}

		if(PcHnk1[0] == "Meity"){Btl.PcMeity[PcHnkIx] = short.Parse(PcHnk1[PcHnkIx+1]);	mvf = 1;}
		if(PcHnk1[0] == "Kaihi"){Btl.PcKaihi[PcHnkIx] = short.Parse(PcHnk1[PcHnkIx+1]);	mvf = 1;}
		
		if(PcHnk1[0] == "DexMv"){Btl.PcDexMv[PcHnkIx] = short.Parse(PcHnk1[PcHnkIx+1]);	mvf = 1;}
		if(PcHnk1[0] == "QuiMv"){Btl.PcQuiMv[PcHnkIx] = short.Parse(PcHnk1[PcHnkIx+1]);	mvf = 1;}
		if(PcHnk1[0] == "IntMv"){Btl.PcIntMv[PcHnkIx] = short.Parse(PcHnk1[PcHnkIx+1]);	mvf = 1;}
		
		// Floors every slot's modifiers at -999, not just this slot, before recomputing.
		if(mvf == 1){
			for(short i=0;i<6;i++){
				if(Btl.PcPowMv[i] <= -999){Btl.PcPowMv[i] = -999;}
				if(Btl.PcDexMv[i] <= -999){Btl.PcDexMv[i] = -999;}
				if(Btl.PcQuiMv[i] <= -999){Btl.PcQuiMv[i] = -999;}
				if(Btl.PcDurMv[i] <= -999){Btl.PcDurMv[i] = -999;}
				if(Btl.PcIntMv[i] <= -999){Btl.PcIntMv[i] = -999;}
				if(Btl.PcMapMv[i] <= -999){Btl.PcMapMv[i] = -999;}
				if(Btl.PcFaiMv[i] <= -999){Btl.PcFaiMv[i] = -999;}
				if(Btl.PcSppMv[i] <= -999){Btl.PcSppMv[i] = -999;}
				if(Btl.PcKaihi[i] <= -999){Btl.PcKaihi[i] = -999;}
				if(Btl.PcBougo[i] <= -999){Btl.PcBougo[i] = -999;}
			}
			Btl.BtlNouryokuMoveChk(1);
		}

		//-----------------
		//B.状態異常
		//-----------------
		//戦闘終了状態変化対象かつHPなし以外or戦闘終了状態に変化があるとき、値を変えない
		//戦闘終了状態にないとき、hnk2値を代入
		
		if(PcHnk2[0] != string.Empty && PcHnk2[0] != null){
			short hValue = short.Parse(PcHnk2[PcHnkIx+1]);
			// Only a living character and a positive value are written, so 0 never clears a
			// status.
			if(CDB.CDB01PC.NowHP[id1] >= 1 && hValue >= 1){
				if(PcHnk2[0] == "Jty01"){CDB.CDB01PC.Jty01[id1] = hValue;}
				if(PcHnk2[0] == "Jty02"){CDB.CDB01PC.Jty02[id1] = hValue;}
				if(PcHnk2[0] == "Jty03"){CDB.CDB01PC.Jty03[id1] = hValue;}
				if(PcHnk2[0] == "Jty04"){CDB.CDB01PC.Jty04[id1] = hValue;}
				if(PcHnk2[0] == "Jty05"){CDB.CDB01PC.Jty05[id1] = hValue;}
				if(PcHnk2[0] == "Jty06"){CDB.CDB01PC.Jty06[id1] = hValue;}
				if(PcHnk2[0] == "Jty07"){
					CDB.CDB01PC.Jty07[id1] = hValue;
					CDB.CDB01PC.NowHP[id1] = 0;
					CKansu2.DeathPenalty(Ix1,Btl.PcLucMv[PcHnkIx]);//デスペナルティ計算メソッドの呼び出し
					if(UDB.DebugSW) print("デスペナルティ発生 >> "+CDB.CDB01PC.Name[id1]);
				}
			}
		}

		//死亡・石化・麻痺時、NowHPを0にする。
		if(CDB.CDB01PC.NowHP[id1] >= 1){
			if(CDB.CDB01PC.Jty07[id1] >= 1){CDB.CDB01PC.NowHP[id1] = 0;}//死
			if(CDB.CDB01PC.Jty08[id1] >= 1){CDB.CDB01PC.NowHP[id1] = 0;}//石
			if(CDB.CDB01PC.Jty09[id1] >= 1){CDB.CDB01PC.NowHP[id1] = 0;}//麻
		}

		//HP0で死・石・麻でない時、状態異常を0にして死亡にする
		if(CDB.CDB01PC.NowHP[id1] <= 0 && CDB.CDB01PC.Jty07[id1] <= 0 && CDB.CDB01PC.Jty08[id1] <= 0 && CDB.CDB01PC.Jty09[id1] <= 0){
			// HP at or below 0 with no Jty07/08/09 clears the other statuses and sets Jty07
			// without a death penalty.
			CDB.CDB01PC.Jty01[id1] = 0;
			CDB.CDB01PC.Jty02[id1] = 0;
			CDB.CDB01PC.Jty03[id1] = 0;
			CDB.CDB01PC.Jty04[id1] = 0;
			CDB.CDB01PC.Jty05[id1] = 0;
			CDB.CDB01PC.Jty06[id1] = 0;
			CDB.CDB01PC.Jty07[id1] = 1;
		}
		// The next scan starts one past the handled wMsgID index.
		PcHnkIx ++;
	}
}
