/*
 * Keeps the shared CDB.CDB03Action table of learned actions in order: each row holds an ActID,
 * forty per-PC values PC01–PC40, a UseName and six CHK flags, all indexed by row. CDB03SortSect
 * packs rows with a nonzero ActID to the front, then sorts those rows by ascending ActID, moving
 * every parallel column along with its ActID. CDB03Insert totals a PC's stats from the CDB01PC row
 * and its equipped items in CDB02SyojiItem. It compares them with the action's requirements in
 * UDB.UDB05Action, then records 1 or -1 in that PC's column of the action's row, adding the row to
 * the first empty slot when the ActID is new. Rows added by CDB03Insert are not sorted in place,
 * so the table is ordered only after CDB03SortSect runs.
 */
using UnityEngine;
using System;

public partial class CDBSort : MonoBehaviour{
	
	#region 覚えている行動の解除ソート
	//覚えている行動の解除ソート
	public static void CDB03SortSect(){
		// Debugff switches between the two phases: false while packing, set true when packing is
		// done, then set back to false when sorting ends.
		bool Debugff = false;
		// j is the last row index, used both as the upper search bound and as the default empty
		// slot.
		short j = (short)(CDB.CDB03Action.ActID.Length - 1);
		short i = 0;
		short space = 0;
		short end = 0;
		short tmp = 0;
		string tmpName = string.Empty;
		// IDcnt counts rows whose ActID is at least 1, so a table of only zeros and negatives
		// returns before any work.
		short IDmax = (short)CDB.CDB03Action.ActID.Length;
		short IDcnt = 0;
		for(short a = 0; a < IDmax; a++){
			if(CDB.CDB03Action.ActID[a] >= 1){
				IDcnt++;
			}
		}
		if(IDcnt <= 0){
			return;
		}
		// Packing phase: each pass moves the last occupied row into the first empty row, so
		// occupied rows end up contiguous from index 0 without changing their relative order among
		// those that do not move.
		while(!Debugff){
			//最後尾レコード見つけ
			i = j;
			end = 0;
			// The scan stops at i > 0, so index 0 is never chosen as end; if no row above 0 is
			// occupied, end stays 0 and packing stops.
			for(;i>0;i--){
				if(CDB.CDB03Action.ActID[i] != 0){
					end = i;
					break;
				}
			}
			//入れるべき位置を見つけ
			i = 0;
			// If no zero ActID exists, space defaults to j, which is never below end, so a full
			// table skips straight to sorting.
			space = j;
			for(;i<=j;i++){
				if(CDB.CDB03Action.ActID[i] == 0){
					space = i;
					break;
				}
			}
			//入れるべき位置を比較
			if(space >= end){
				// Once the first gap lies at or after the last occupied row, every occupied row
				// sits before every empty one. Example: ActID [4,0,7,0] gives space 1 and end 2,
				// so 7 moves to row 1; the next pass finds space 2 and end 1 and stops.
				Debugff = true;
			}
			//入れる
			if(space < end){
				//ActionIDの入替
				CDB.CDB03Action.ActID[space] = CDB.CDB03Action.ActID[end];
				// Every column of the end row is copied into space and then zeroed at end, so the
				// PC01–PC40 values and UseName stay attached to their ActID.
				CDB.CDB03Action.ActID[end] = 0;
				//ACT RANKING
				CDB.CDB03Action.PC01[space] = CDB.CDB03Action.PC01[end];
				CDB.CDB03Action.PC01[end] = 0;
				CDB.CDB03Action.PC02[space] = CDB.CDB03Action.PC02[end];
				CDB.CDB03Action.PC02[end] = 0;
				CDB.CDB03Action.PC03[space] = CDB.CDB03Action.PC03[end];
				CDB.CDB03Action.PC03[end] = 0;
				CDB.CDB03Action.PC04[space] = CDB.CDB03Action.PC04[end];
				CDB.CDB03Action.PC04[end] = 0;
				CDB.CDB03Action.PC05[space] = CDB.CDB03Action.PC05[end];
				CDB.CDB03Action.PC05[end] = 0;
				CDB.CDB03Action.PC06[space] = CDB.CDB03Action.PC06[end];
				CDB.CDB03Action.PC06[end] = 0;
				CDB.CDB03Action.PC07[space] = CDB.CDB03Action.PC07[end];
				CDB.CDB03Action.PC07[end] = 0;
				CDB.CDB03Action.PC08[space] = CDB.CDB03Action.PC08[end];
				CDB.CDB03Action.PC08[end] = 0;
				CDB.CDB03Action.PC09[space] = CDB.CDB03Action.PC09[end];
				CDB.CDB03Action.PC09[end] = 0;
				CDB.CDB03Action.PC10[space] = CDB.CDB03Action.PC10[end];
				CDB.CDB03Action.PC10[end] = 0;
				CDB.CDB03Action.PC11[space] = CDB.CDB03Action.PC11[end];
				CDB.CDB03Action.PC11[end] = 0;
				CDB.CDB03Action.PC12[space] = CDB.CDB03Action.PC12[end];
				CDB.CDB03Action.PC12[end] = 0;
				CDB.CDB03Action.PC13[space] = CDB.CDB03Action.PC13[end];
				CDB.CDB03Action.PC13[end] = 0;
				CDB.CDB03Action.PC14[space] = CDB.CDB03Action.PC14[end];
				CDB.CDB03Action.PC14[end] = 0;
				CDB.CDB03Action.PC15[space] = CDB.CDB03Action.PC15[end];
				CDB.CDB03Action.PC15[end] = 0;
				CDB.CDB03Action.PC16[space] = CDB.CDB03Action.PC16[end];
				CDB.CDB03Action.PC16[end] = 0;
				CDB.CDB03Action.PC17[space] = CDB.CDB03Action.PC17[end];
				CDB.CDB03Action.PC17[end] = 0;
				CDB.CDB03Action.PC18[space] = CDB.CDB03Action.PC18[end];
				CDB.CDB03Action.PC18[end] = 0;
				CDB.CDB03Action.PC19[space] = CDB.CDB03Action.PC19[end];
				CDB.CDB03Action.PC19[end] = 0;
				CDB.CDB03Action.PC20[space] = CDB.CDB03Action.PC20[end];
				CDB.CDB03Action.PC20[end] = 0;
				CDB.CDB03Action.PC21[space] = CDB.CDB03Action.PC21[end];
				CDB.CDB03Action.PC21[end] = 0;
				CDB.CDB03Action.PC22[space] = CDB.CDB03Action.PC22[end];
				CDB.CDB03Action.PC22[end] = 0;
				CDB.CDB03Action.PC23[space] = CDB.CDB03Action.PC23[end];
				CDB.CDB03Action.PC23[end] = 0;
				CDB.CDB03Action.PC24[space] = CDB.CDB03Action.PC24[end];
				CDB.CDB03Action.PC24[end] = 0;
				CDB.CDB03Action.PC25[space] = CDB.CDB03Action.PC25[end];
				CDB.CDB03Action.PC25[end] = 0;
				CDB.CDB03Action.PC26[space] = CDB.CDB03Action.PC26[end];
				CDB.CDB03Action.PC26[end] = 0;
				CDB.CDB03Action.PC27[space] = CDB.CDB03Action.PC27[end];
				CDB.CDB03Action.PC27[end] = 0;
				CDB.CDB03Action.PC28[space] = CDB.CDB03Action.PC28[end];
				CDB.CDB03Action.PC28[end] = 0;
				CDB.CDB03Action.PC29[space] = CDB.CDB03Action.PC29[end];
				CDB.CDB03Action.PC29[end] = 0;
				CDB.CDB03Action.PC30[space] = CDB.CDB03Action.PC30[end];
				CDB.CDB03Action.PC30[end] = 0;
				CDB.CDB03Action.PC31[space] = CDB.CDB03Action.PC31[end];
				CDB.CDB03Action.PC31[end] = 0;
				CDB.CDB03Action.PC32[space] = CDB.CDB03Action.PC32[end];
				CDB.CDB03Action.PC32[end] = 0;
				CDB.CDB03Action.PC33[space] = CDB.CDB03Action.PC33[end];
				CDB.CDB03Action.PC33[end] = 0;
				CDB.CDB03Action.PC34[space] = CDB.CDB03Action.PC34[end];
				CDB.CDB03Action.PC34[end] = 0;
				CDB.CDB03Action.PC35[space] = CDB.CDB03Action.PC35[end];
				CDB.CDB03Action.PC35[end] = 0;
				CDB.CDB03Action.PC36[space] = CDB.CDB03Action.PC36[end];
				CDB.CDB03Action.PC36[end] = 0;
				CDB.CDB03Action.PC37[space] = CDB.CDB03Action.PC37[end];
				CDB.CDB03Action.PC37[end] = 0;
				CDB.CDB03Action.PC38[space] = CDB.CDB03Action.PC38[end];
				CDB.CDB03Action.PC38[end] = 0;
				CDB.CDB03Action.PC39[space] = CDB.CDB03Action.PC39[end];
				CDB.CDB03Action.PC39[end] = 0;
				CDB.CDB03Action.PC40[space] = CDB.CDB03Action.PC40[end];
				CDB.CDB03Action.PC40[end] = 0;
				//NAME
				CDB.CDB03Action.UseName[space] = CDB.CDB03Action.UseName[end];
				CDB.CDB03Action.UseName[end] = string.Empty;
				//チェックフラグ
				CDB.CDB03Action.CHK1[end] = 0;
				// Only the vacated row's CHK flags are reset here; the CHK flags of the row at
				// space are not copied from end.
				CDB.CDB03Action.CHK2[end] = 0;
				CDB.CDB03Action.CHK3[end] = 0;
				CDB.CDB03Action.CHK4[end] = 0;
				CDB.CDB03Action.CHK5[end] = 0;
				CDB.CDB03Action.CHK6[end] = 0;

			}
		}
		//レコードの並び替え
		while(Debugff){
			// Sorting phase: each pass finds the first adjacent pair out of order, swaps that
			// single pair and rescans from index 0. Example: [5,3,4,0] becomes [3,5,4,0], then
			// [3,4,5,0]. The next scan stops at 5 > 0, and the zero check ends the loop.
			i = 0;
			for(;i<=j-1;i++){
				// Because packing put the zeros last, the first descent is either a real misorder
				// among IDs or the step from the last ID down to 0.
				if(CDB.CDB03Action.ActID[i] > CDB.CDB03Action.ActID[i+1]){
					break;
				}
			}
			//0は終了
			if(CDB.CDB03Action.ActID[i] == 0){
				// A zero on the left of the found pair means the scan has run into the empty tail,
				// so the occupied rows are already in order.
				Debugff = false;
				break;
			}
			if(CDB.CDB03Action.ActID[i+1] == 0){
				// A zero on the right means the only descent is the boundary between the last ID
				// and the empty rows, so the IDs before it are ascending.
				Debugff = false;
				break;
			}
			//念のため2次LOOPの終了を確認
			if(i >= j){
				// Guards the case where the scan ran to j without finding any descent.
				Debugff = false;
				break;
			}
			//ID入替え
			tmp = CDB.CDB03Action.ActID[i];
			// Swapping one pair per pass and restarting means a table with n misplaced rows can
			// take on the order of n squared passes.
			CDB.CDB03Action.ActID[i] = CDB.CDB03Action.ActID[i+1];
			CDB.CDB03Action.ActID[i+1] = tmp;
			//***1行目***		
			tmp = CDB.CDB03Action.PC01[i];
			// Each PC column is swapped with the same two rows as ActID, so a PC's value for an
			// action stays in that action's row.
			CDB.CDB03Action.PC01[i] = CDB.CDB03Action.PC01[i+1];
			CDB.CDB03Action.PC01[i+1] = tmp;
			//***2行目***
			tmp = CDB.CDB03Action.PC02[i];
			CDB.CDB03Action.PC02[i] = CDB.CDB03Action.PC02[i+1];
			CDB.CDB03Action.PC02[i+1] = tmp;
			//***3行目***
			tmp = CDB.CDB03Action.PC03[i];
			CDB.CDB03Action.PC03[i] = CDB.CDB03Action.PC03[i+1];
			CDB.CDB03Action.PC03[i+1] = tmp;
			//***4行目***
			tmp = CDB.CDB03Action.PC04[i];
			CDB.CDB03Action.PC04[i] = CDB.CDB03Action.PC04[i+1];
			CDB.CDB03Action.PC04[i+1] = tmp;
			//***5行目***
			tmp = CDB.CDB03Action.PC05[i];
			CDB.CDB03Action.PC05[i] = CDB.CDB03Action.PC05[i+1];
			CDB.CDB03Action.PC05[i+1] = tmp;
			//***6行目***
			tmp = CDB.CDB03Action.PC06[i];
			CDB.CDB03Action.PC06[i] = CDB.CDB03Action.PC06[i+1];
			CDB.CDB03Action.PC06[i+1] = tmp;
			//***7行目***
			tmp = CDB.CDB03Action.PC07[i];
			CDB.CDB03Action.PC07[i] = CDB.CDB03Action.PC07[i+1];
			CDB.CDB03Action.PC07[i+1] = tmp;
			//***8行目***
			tmp = CDB.CDB03Action.PC08[i];
			CDB.CDB03Action.PC08[i] = CDB.CDB03Action.PC08[i+1];
			CDB.CDB03Action.PC08[i+1] = tmp;
			//***9行目***
			tmp = CDB.CDB03Action.PC09[i];
			CDB.CDB03Action.PC09[i] = CDB.CDB03Action.PC09[i+1];
			CDB.CDB03Action.PC09[i+1] = tmp;
			//***10行目***
			tmp = CDB.CDB03Action.PC10[i];
			CDB.CDB03Action.PC10[i] = CDB.CDB03Action.PC10[i+1];
			CDB.CDB03Action.PC10[i+1] = tmp;
			//***11行目***
			tmp = CDB.CDB03Action.PC11[i];
			CDB.CDB03Action.PC11[i] = CDB.CDB03Action.PC11[i+1];
			CDB.CDB03Action.PC11[i+1] = tmp;
			//***12行目***
			tmp = CDB.CDB03Action.PC12[i];
			CDB.CDB03Action.PC12[i] = CDB.CDB03Action.PC12[i+1];
			CDB.CDB03Action.PC12[i+1] = tmp;
			//***13行目***
			tmp = CDB.CDB03Action.PC13[i];
			CDB.CDB03Action.PC13[i] = CDB.CDB03Action.PC13[i+1];
			CDB.CDB03Action.PC13[i+1] = tmp;
			//***14行目***
			tmp = CDB.CDB03Action.PC14[i];
			CDB.CDB03Action.PC14[i] = CDB.CDB03Action.PC14[i+1];
			CDB.CDB03Action.PC14[i+1] = tmp;
			//***15行目***
			tmp = CDB.CDB03Action.PC15[i];
			CDB.CDB03Action.PC15[i] = CDB.CDB03Action.PC15[i+1];
			CDB.CDB03Action.PC15[i+1] = tmp;
			//***16行目***
			tmp = CDB.CDB03Action.PC16[i];
			CDB.CDB03Action.PC16[i] = CDB.CDB03Action.PC16[i+1];
			CDB.CDB03Action.PC16[i+1] = tmp;
			//***17行目***
			tmp = CDB.CDB03Action.PC17[i];
			CDB.CDB03Action.PC17[i] = CDB.CDB03Action.PC17[i+1];
			CDB.CDB03Action.PC17[i+1] = tmp;
			//***18行目***
			tmp = CDB.CDB03Action.PC18[i];
			CDB.CDB03Action.PC18[i] = CDB.CDB03Action.PC18[i+1];
			CDB.CDB03Action.PC18[i+1] = tmp;
			//***19行目***
			tmp = CDB.CDB03Action.PC19[i];
			CDB.CDB03Action.PC19[i] = CDB.CDB03Action.PC19[i+1];
			CDB.CDB03Action.PC19[i+1] = tmp;
			//***20行目***
			tmp = CDB.CDB03Action.PC20[i];
			CDB.CDB03Action.PC20[i] = CDB.CDB03Action.PC20[i+1];
			CDB.CDB03Action.PC20[i+1] = tmp;
			//***21行目***
			tmp = CDB.CDB03Action.PC21[i];
			CDB.CDB03Action.PC21[i] = CDB.CDB03Action.PC21[i+1];
			CDB.CDB03Action.PC21[i+1] = tmp;
			//***22行目***
			tmp = CDB.CDB03Action.PC22[i];
			CDB.CDB03Action.PC22[i] = CDB.CDB03Action.PC22[i+1];
			CDB.CDB03Action.PC22[i+1] = tmp;
			//***23行目***
			tmp = CDB.CDB03Action.PC23[i];
			CDB.CDB03Action.PC23[i] = CDB.CDB03Action.PC23[i+1];
			CDB.CDB03Action.PC23[i+1] = tmp;
			//***24行目***
			tmp = CDB.CDB03Action.PC24[i];
			CDB.CDB03Action.PC24[i] = CDB.CDB03Action.PC24[i+1];
			CDB.CDB03Action.PC24[i+1] = tmp;
			//***25行目***
			tmp = CDB.CDB03Action.PC25[i];
			CDB.CDB03Action.PC25[i] = CDB.CDB03Action.PC25[i+1];
			CDB.CDB03Action.PC25[i+1] = tmp;
			//***26行目***
			tmp = CDB.CDB03Action.PC26[i];
			CDB.CDB03Action.PC26[i] = CDB.CDB03Action.PC26[i+1];
			CDB.CDB03Action.PC26[i+1] = tmp;
			//***27行目***
			tmp = CDB.CDB03Action.PC27[i];
			CDB.CDB03Action.PC27[i] = CDB.CDB03Action.PC27[i+1];
			CDB.CDB03Action.PC27[i+1] = tmp;
			//***28行目***
			tmp = CDB.CDB03Action.PC28[i];
			CDB.CDB03Action.PC28[i] = CDB.CDB03Action.PC28[i+1];
			CDB.CDB03Action.PC28[i+1] = tmp;
			//***29行目***
			tmp = CDB.CDB03Action.PC29[i];
			CDB.CDB03Action.PC29[i] = CDB.CDB03Action.PC29[i+1];
			CDB.CDB03Action.PC29[i+1] = tmp;
			//***30行目***
			tmp = CDB.CDB03Action.PC30[i];
			CDB.CDB03Action.PC30[i] = CDB.CDB03Action.PC30[i+1];
			CDB.CDB03Action.PC30[i+1] = tmp;
			//***31行目***
			tmp = CDB.CDB03Action.PC31[i];
			CDB.CDB03Action.PC31[i] = CDB.CDB03Action.PC31[i+1];
			CDB.CDB03Action.PC31[i+1] = tmp;
			//***32行目***
			tmp = CDB.CDB03Action.PC32[i];
			CDB.CDB03Action.PC32[i] = CDB.CDB03Action.PC32[i+1];
			CDB.CDB03Action.PC32[i+1] = tmp;
			//***33行目***
			tmp = CDB.CDB03Action.PC33[i];
			CDB.CDB03Action.PC33[i] = CDB.CDB03Action.PC33[i+1];
			CDB.CDB03Action.PC33[i+1] = tmp;
			//***34行目***
			tmp = CDB.CDB03Action.PC34[i];
			CDB.CDB03Action.PC34[i] = CDB.CDB03Action.PC34[i+1];
			CDB.CDB03Action.PC34[i+1] = tmp;
			//***35行目***
			tmp = CDB.CDB03Action.PC35[i];
			CDB.CDB03Action.PC35[i] = CDB.CDB03Action.PC35[i+1];
			CDB.CDB03Action.PC35[i+1] = tmp;
			//***36行目***
			tmp = CDB.CDB03Action.PC36[i];
			CDB.CDB03Action.PC36[i] = CDB.CDB03Action.PC36[i+1];
			CDB.CDB03Action.PC36[i+1] = tmp;
			//***37行目***
			tmp = CDB.CDB03Action.PC37[i];
			CDB.CDB03Action.PC37[i] = CDB.CDB03Action.PC37[i+1];
			CDB.CDB03Action.PC37[i+1] = tmp;
			//***38行目***
			tmp = CDB.CDB03Action.PC38[i];
			CDB.CDB03Action.PC38[i] = CDB.CDB03Action.PC38[i+1];
			CDB.CDB03Action.PC38[i+1] = tmp;
			//***39行目***
			tmp = CDB.CDB03Action.PC39[i];
			CDB.CDB03Action.PC39[i] = CDB.CDB03Action.PC39[i+1];
			CDB.CDB03Action.PC39[i+1] = tmp;
			//***40行目***
			tmp = CDB.CDB03Action.PC40[i];
			CDB.CDB03Action.PC40[i] = CDB.CDB03Action.PC40[i+1];
			CDB.CDB03Action.PC40[i+1] = tmp;

			//NAME
			tmpName = CDB.CDB03Action.UseName[i];
			// UseName is swapped through tmpName because it is a string and cannot share the short
			// tmp.
			CDB.CDB03Action.UseName[i] = CDB.CDB03Action.UseName[i+1];
			CDB.CDB03Action.UseName[i+1] = tmpName;
			//チェックフラグ消去
			CDB.CDB03Action.CHK1[i] = 0;
			// Both swapped rows have every CHK flag cleared, so any flag set before sorting is
			// lost for rows that moved.
			CDB.CDB03Action.CHK1[i+1] = 0;
			CDB.CDB03Action.CHK2[i] = 0;
			CDB.CDB03Action.CHK2[i+1] = 0;
			CDB.CDB03Action.CHK3[i] = 0;
			CDB.CDB03Action.CHK3[i+1] = 0;
			CDB.CDB03Action.CHK4[i] = 0;
			CDB.CDB03Action.CHK4[i+1] = 0;
			CDB.CDB03Action.CHK5[i] = 0;
			CDB.CDB03Action.CHK5[i+1] = 0;
			CDB.CDB03Action.CHK6[i] = 0;
			CDB.CDB03Action.CHK6[i+1] = 0;
		}

	}
	#endregion

	#region CDB03 INSERT 覚え
	/// <summary>
	/// Returns 1 without changing any PC column when PCID's column already has a nonzero value in
	/// AcID's row. Otherwise it writes 1 (requirements met) or -1 (some stat too low) into that
	/// column and returns 0. AcID is added to the first empty ActID row when it is not yet in the
	/// table.
	/// </summary>
	public static short CDB03Insert(short PCID,short AcID){
		// vMax bounds the empty-row search in CDB03Action; iMax bounds the scan of the item table.
		short vMax = (short)CDB.CDB03Action.ActID.Length;
		short iMax = (short)CDB.CDB02SyojiItem.ID.Length;
		short aa = 0;
		short idf = 0;
		short idx = 0;
		short idy = 0;
		// The five running totals start from the PC's base stats and grow with each equipped item;
		// fscj starts at 1 and drops to -1 on any shortfall.
		short PCInt = 0;
		short PCMap = 0;
		short PCFai = 0;
		short PCSpp = 0;
		short PCMen = 0;
		short tmpC = 0;
		short fscj = 1;
		// PCIDからパーティ位置取得
		aa = (short)System.Array.IndexOf(CDB.CDB01PC.ID,PCID);
		// ActionIDから位置を求める
		idx = (short)System.Array.IndexOf(UDB.UDB05Action.ID,AcID);
		//合計を計算
		PCInt = CDB.CDB01PC.Int[aa];
		PCMap = CDB.CDB01PC.Map[aa];
		PCFai = CDB.CDB01PC.Fai[aa];
		PCSpp = CDB.CDB01PC.Spp[aa];
		PCMen = CDB.CDB01PC.Men[aa];
		//PCIDに対して装備アイテムを計算する
		for(short a = 0;a < iMax;a++){
			// The item scan stops at the first row with ID 0 or below, so items after an empty
			// slot are never counted.
			if(CDB.CDB02SyojiItem.ID[a] <= 0){
				break;
			}				
			// Only items whose ID equals PCID and whose Soubi is 1 add to the totals.
			if(PCID == CDB.CDB02SyojiItem.ID[a] && CDB.CDB02SyojiItem.Soubi[a] == 1){
				if(CDB.CDB02SyojiItem.ItemID[a] < 3000){
					// ItemID below 3000 is looked up in UDB06Buki; 3000 and above in UDB07Bougu,
					// so the two tables split the ID range at 3000.
					idy = (short)System.Array.IndexOf(UDB.UDB06Buki.ID,CDB.CDB02SyojiItem.ItemID[a]);
					// Each stat gains the table's H value plus the item's own Ad value, and the
					// sum is cast back to short.
					PCInt = (short)(PCInt + UDB.UDB06Buki.HInt[idy] + CDB.CDB02SyojiItem.AdInt[a]);
					PCMap = (short)(PCMap + UDB.UDB06Buki.HMap[idy] + CDB.CDB02SyojiItem.AdMap[a]);
					PCFai = (short)(PCFai + UDB.UDB06Buki.HFai[idy] + CDB.CDB02SyojiItem.AdFai[a]);
					PCSpp = (short)(PCSpp + UDB.UDB06Buki.HSpp[idy] + CDB.CDB02SyojiItem.AdSpp[a]);
					PCMen = (short)(PCMen + UDB.UDB06Buki.HMen[idy] + CDB.CDB02SyojiItem.AdMen[a]);
				}
				if(3000 <= CDB.CDB02SyojiItem.ItemID[a]){
					idy = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID,CDB.CDB02SyojiItem.ItemID[a]);
					// Same totals as the UDB06Buki branch, read from the UDB07Bougu columns
					// instead.
					PCInt = (short)(PCInt + UDB.UDB07Bougu.HInt[idy] + CDB.CDB02SyojiItem.AdInt[a]);
					PCMap = (short)(PCMap + UDB.UDB07Bougu.HMap[idy] + CDB.CDB02SyojiItem.AdMap[a]);
					PCFai = (short)(PCFai + UDB.UDB07Bougu.HFai[idy] + CDB.CDB02SyojiItem.AdFai[a]);
					PCSpp = (short)(PCSpp + UDB.UDB07Bougu.HSpp[idy] + CDB.CDB02SyojiItem.AdSpp[a]);
					PCMen = (short)(PCMen + UDB.UDB07Bougu.HMen[idy] + CDB.CDB02SyojiItem.AdMen[a]);
				}
			}
		}

		// Any single stat below its requirement marks the action -1. Example: base Int 10, an item
		// with HInt 3 and AdInt 1 gives 14. Against HtyInt 15, 14 < 15 sets fscj to -1 even if the
		// other four stats pass.
		if(PCInt < UDB.UDB05Action.HtyInt[idx]
		   || PCMap < UDB.UDB05Action.HtyMap[idx]
		   || PCFai < UDB.UDB05Action.HtyFai[idx]
		   || PCSpp < UDB.UDB05Action.HtySpp[idx]
		   || PCMen < UDB.UDB05Action.HtyMen[idx]){
			//ステータス不足
			fscj = -1;
		}
		//テーブル上の位置取得 ActIDを同じ列に記録する（BATTLEと合わせるため）
		idf = (short)System.Array.IndexOf(CDB.CDB03Action.ActID,AcID);
		// A new action takes the first row whose ActID is 0, so idf then points at the row just
		// claimed. Every PC's value for an action is kept in that one row.
		if(idf == -1){
			for(short xx = 0;xx < vMax;xx++){
				if(CDB.CDB03Action.ActID[xx] == 0){
					CDB.CDB03Action.ActID[xx] = AcID;
					idf = xx;
					break;
				}
			}
		}
		//テーブル列重複
		switch(PCID){
		// Each case reads the PCnn column whose number equals PCID; PCID values outside 1–40 match
		// no case and leave tmpC at 0.
		case 1:
			if(CDB.CDB03Action.PC01[idf] != 0){
				tmpC = 1;
			}
			break;
		case 2:
			if(CDB.CDB03Action.PC02[idf] != 0){
				tmpC = 1;
			}
			break;
		case 3:
			if(CDB.CDB03Action.PC03[idf] != 0){
				tmpC = 1;
			}
			break;
		case 4:
			if(CDB.CDB03Action.PC04[idf] != 0){
				tmpC = 1;
			}
			break;
		case 5:
			if(CDB.CDB03Action.PC05[idf] != 0){
				tmpC = 1;
			}
			break;
		case 6:
			if(CDB.CDB03Action.PC06[idf] != 0){
				tmpC = 1;
			}
			break;
		case 7:
			if(CDB.CDB03Action.PC07[idf] != 0){
				tmpC = 1;
			}
			break;
		case 8:
			if(CDB.CDB03Action.PC08[idf] != 0){
				tmpC = 1;
			}
			break;
		case 9:
			if(CDB.CDB03Action.PC09[idf] != 0){
				tmpC = 1;
			}
			break;
		case 10:
			if(CDB.CDB03Action.PC10[idf] != 0){
				tmpC = 1;
			}
			break;
		case 11:
			if(CDB.CDB03Action.PC11[idf] != 0){
				tmpC = 1;
			}
			break;
		case 12:
			if(CDB.CDB03Action.PC12[idf] != 0){
				tmpC = 1;
			}
			break;
		case 13:
			if(CDB.CDB03Action.PC13[idf] != 0){
				tmpC = 1;
			}
			break;
		case 14:
			if(CDB.CDB03Action.PC14[idf] != 0){
				tmpC = 1;
			}
			break;
		case 15:
			if(CDB.CDB03Action.PC15[idf] != 0){
				tmpC = 1;
			}
			break;
		case 16:
			if(CDB.CDB03Action.PC16[idf] != 0){
				tmpC = 1;
			}
			break;
		case 17:
			if(CDB.CDB03Action.PC17[idf] != 0){
				tmpC = 1;
			}
			break;
		case 18:
			if(CDB.CDB03Action.PC18[idf] != 0){
				tmpC = 1;
			}
			break;
		case 19:
			if(CDB.CDB03Action.PC19[idf] != 0){
				tmpC = 1;
			}
			break;
		case 20:
			if(CDB.CDB03Action.PC20[idf] != 0){
				tmpC = 1;
			}
			break;
		case 21:
			if(CDB.CDB03Action.PC21[idf] != 0){
				tmpC = 1;
			}
			break;
		case 22:
			if(CDB.CDB03Action.PC22[idf] != 0){
				tmpC = 1;
			}
			break;
		case 23:
			if(CDB.CDB03Action.PC23[idf] != 0){
				tmpC = 1;
			}
			break;
		case 24:
			if(CDB.CDB03Action.PC24[idf] != 0){
				tmpC = 1;
			}
			break;
		case 25:
			if(CDB.CDB03Action.PC25[idf] != 0){
				tmpC = 1;
			}
			break;
		case 26:
			if(CDB.CDB03Action.PC26[idf] != 0){
				tmpC = 1;
			}
			break;
		case 27:
			if(CDB.CDB03Action.PC27[idf] != 0){
				tmpC = 1;
			}
			break;
		case 28:
			if(CDB.CDB03Action.PC28[idf] != 0){
				tmpC = 1;
			}
			break;
		case 29:
			if(CDB.CDB03Action.PC29[idf] != 0){
				tmpC = 1;
			}
			break;
		case 30:
			if(CDB.CDB03Action.PC30[idf] != 0){
				tmpC = 1;
			}
			break;
		case 31:
			if(CDB.CDB03Action.PC31[idf] != 0){
				tmpC = 1;
			}
			break;
		case 32:
			if(CDB.CDB03Action.PC32[idf] != 0){
				tmpC = 1;
			}
			break;
		case 33:
			if(CDB.CDB03Action.PC33[idf] != 0){
				tmpC = 1;
			}
			break;
		case 34:
			if(CDB.CDB03Action.PC34[idf] != 0){
				tmpC = 1;
			}
			break;
		case 35:
			if(CDB.CDB03Action.PC35[idf] != 0){
				tmpC = 1;
			}
			break;
		case 36:
			if(CDB.CDB03Action.PC36[idf] != 0){
				tmpC = 1;
			}
			break;
		case 37:
			if(CDB.CDB03Action.PC37[idf] != 0){
				tmpC = 1;
			}
			break;
		case 38:
			if(CDB.CDB03Action.PC38[idf] != 0){
				tmpC = 1;
			}
			break;
		case 39:
			if(CDB.CDB03Action.PC39[idf] != 0){
				tmpC = 1;
			}
			break;
		case 40:
			if(CDB.CDB03Action.PC40[idf] != 0){
				tmpC = 1;
			}
			break;
		}

		// An existing nonzero entry, whether 1 or -1, is kept as is, so a later call cannot turn
		// -1 into 1 for the same PC and action.
		if(tmpC == 1){
			return 1;
		}
		//overWrite
		switch(PCID){
		// The write uses the same PCID-to-column mapping as the check above, so the value checked
		// and the value written are in the same cell.
		case 1:
			CDB.CDB03Action.PC01 [idf] = fscj;
			break;
		case 2:
			CDB.CDB03Action.PC02 [idf] = fscj;
			break;
		case 3:
			CDB.CDB03Action.PC03 [idf] = fscj;
			break;
		case 4:
			CDB.CDB03Action.PC04 [idf] = fscj;
			break;
		case 5:
			CDB.CDB03Action.PC05 [idf] = fscj;
			break;
		case 6:
			CDB.CDB03Action.PC06 [idf] = fscj;
			break;
		case 7:
			CDB.CDB03Action.PC07 [idf] = fscj;
			break;
		case 8:
			CDB.CDB03Action.PC08 [idf] = fscj;
			break;
		case 9:
			CDB.CDB03Action.PC09 [idf] = fscj;
			break;
		case 10:
			CDB.CDB03Action.PC10 [idf] = fscj;
			break;
		case 11:
			CDB.CDB03Action.PC11 [idf] = fscj;
			break;
		case 12:
			CDB.CDB03Action.PC12 [idf] = fscj;
			break;
		case 13:
			CDB.CDB03Action.PC13 [idf] = fscj;
			break;
		case 14:
			CDB.CDB03Action.PC14 [idf] = fscj;
			break;
		case 15:
			CDB.CDB03Action.PC15 [idf] = fscj;
			break;
		case 16:
			CDB.CDB03Action.PC16 [idf] = fscj;
			break;
		case 17:
			CDB.CDB03Action.PC17 [idf] = fscj;
			break;
		case 18:
			CDB.CDB03Action.PC18 [idf] = fscj;
			break;
		case 19:
			CDB.CDB03Action.PC19 [idf] = fscj;
			break;
		case 20:
			CDB.CDB03Action.PC20 [idf] = fscj;
			break;
		case 21:
			CDB.CDB03Action.PC21 [idf] = fscj;
			break;
		case 22:
			CDB.CDB03Action.PC22 [idf] = fscj;
			break;
		case 23:
			CDB.CDB03Action.PC23 [idf] = fscj;
			break;
		case 24:
			CDB.CDB03Action.PC24 [idf] = fscj;
			break;
		case 25:
			CDB.CDB03Action.PC25 [idf] = fscj;
			break;
		case 26:
			CDB.CDB03Action.PC26 [idf] = fscj;
			break;
		case 27:
			CDB.CDB03Action.PC27 [idf] = fscj;
			break;
		case 28:
			CDB.CDB03Action.PC28 [idf] = fscj;
			break;
		case 29:
			CDB.CDB03Action.PC29 [idf] = fscj;
			break;
		case 30:
			CDB.CDB03Action.PC30 [idf] = fscj;
			break;
		case 31:
			CDB.CDB03Action.PC31 [idf] = fscj;
			break;
		case 32:
			CDB.CDB03Action.PC32 [idf] = fscj;
			break;
		case 33:
			CDB.CDB03Action.PC33 [idf] = fscj;
			break;
		case 34:
			CDB.CDB03Action.PC34 [idf] = fscj;
			break;
		case 35:
			CDB.CDB03Action.PC35 [idf] = fscj;
			break;
		case 36:
			CDB.CDB03Action.PC36 [idf] = fscj;
			break;
		case 37:
			CDB.CDB03Action.PC37 [idf] = fscj;
			break;
		case 38:
			CDB.CDB03Action.PC38 [idf] = fscj;
			break;
		case 39:
			CDB.CDB03Action.PC39 [idf] = fscj;
			break;
		case 40:
			CDB.CDB03Action.PC40 [idf] = fscj;
			break;
		}
		// 0 is returned both after a write and when PCID matched no column. In the second case
		// only the ActID row may have been added.
		return 0;
	}
	#endregion

}
