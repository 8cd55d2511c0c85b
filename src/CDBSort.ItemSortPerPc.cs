/*
 * Reorders one adventurer's ten carried-item slots in the shared CDB02SyojiItem table by rewriting
 * each matching row's 1-based Pos. A first pass clamps oversized positions to slot 10, then moves
 * each item after the first empty slot down one. A repeated pass swaps adjacent positions until
 * ItemIDs ascend, with Soubi 0 items ranked last. CDB02SortSect is then called again while it
 * returns 1.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour {



	public static void CDB02SortKojin( short PCID ){	// 指定冒険者IDの１０個アイテムをソートする 
//////////////////////////////////////////////////////////////////////// まとめる＆錆びソート
//////////////////////////////////////////////////////////////////////// まとめる＆錆びソート
		short MaxNum = (short)CDB.CDB02SyojiItem.ID.Length;
		short[] Exit	= new short[10]; // 所持ソートスタート位置の検知用 0=ｶﾗ 1=ｱﾘ
		short[] ExitPos	= new short[10]; // CDBの場所を覚えておく
		{
			short MoveSW = 0;
			for( short I=0;I<MaxNum;I++ ){
				if( CDB.CDB02SyojiItem.ID[I] == PCID ){
					short Pos =(short)( CDB.CDB02SyojiItem.Pos[I]-1 );
					if( Pos >=10 ){
						if( UDB.DebugSW ){
							print ( "所持品DBに不正DATAが存在★……圧縮します…… 冒険者ID:"+CDB.CDB02SyojiItem.ID[I]+" 所持位置Pos:"+CDB.CDB02SyojiItem.Pos[I] );
						}
						CDB.CDB02SyojiItem.Pos[I] = 10;
						Pos = 9;
					}
					Exit[Pos] = 1;
					ExitPos[Pos] = I;
				}
			}

			for( short I=0;I<10;I++ ){
				// MoveSW latches at the first empty slot, so each occupied slot after it moves
				// down one; slots 1,3,4 become 1,2,3.
				if( Exit[I]==0 && MoveSW==0 ){
					MoveSW=1;
				}
				if( Exit[I]==1 && MoveSW==1 ){
					CDB.CDB02SyojiItem.Pos[ ExitPos[I] ]--;
				}
			}
		}



//////////////////////////////////////////////////////////////////////// 錆びの整理
		Exit	= new short[10]; // 所持ソートスタート位置の検知用 0=ｶﾗ 1=ｱﾘ
		ExitPos	= new short[10]; // CDBの場所を覚えておく


		for(;;){
			short SortSW=0;

			for( short I=0;I<MaxNum;I++ ){
				if( CDB.CDB02SyojiItem.ID[I] == PCID ){
					short Pos =(short)( CDB.CDB02SyojiItem.Pos[I]-1 );
					short Soubi =CDB.CDB02SyojiItem.Soubi[I];
					short ItemID  =CDB.CDB02SyojiItem.ItemID[I];
					Exit[Pos] = ItemID;
					ExitPos[Pos] = I;

					if( Soubi == 0 ){
						Exit[Pos] = 10000; // 空箇所を中央にに持って来るため無理やり大きい数値にしておく
					}
				}
			}

			for( short I=0;I<9;I++ ){
				short Pos=I;

				// The scan stops at the first empty slot (key 0); keys 5,10000,3 become 3,5,10000
				// after two rounds.
				if( Exit[Pos]     <= 0 )break;
				if( Exit[Pos+1]   <= 0 )break;

				if( Exit[Pos] > Exit[Pos+1] ){
					short PosKeep =CDB.CDB02SyojiItem.Pos[ ExitPos[Pos] ];
					CDB.CDB02SyojiItem.Pos[ ExitPos[Pos] ] = CDB.CDB02SyojiItem.Pos[ ExitPos[Pos+1] ];
					CDB.CDB02SyojiItem.Pos[ ExitPos[Pos+1] ] = PosKeep;
					SortSW = 1;
				}
			}
			if( SortSW==0 )break;
		}


		{
			short SectSW = (short)CDB02SortSect();
			if( SectSW==1 ){
				for( ;;SectSW =(short) CDB02SortSect() ){
					if( SectSW!=1 )break;
				}
			}
		}
	}











}
