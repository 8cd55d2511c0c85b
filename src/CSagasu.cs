/*
 * Finds who is seated near one person on a floor map and stores their PC IDs in a shared work
 * string. SagasuProc reads that person's ID from a global switch table and looks up their floor
 * and grid position. SagasuArea then walks outward in steps of two cells and records, for up to 25
 * slots, how many steps it took to reach each one and where it lies. SagasuPCIDStr matches those
 * slot positions against the seat table and joins the IDs it finds. SagasuMapStrRet reads single
 * map cells using cSgFlrIx, so SagasuProc's setup must run before the other methods.
 */
using UnityEngine;

/// <summary>
/// Searches the grid around one person's seat and builds a comma list of the PC IDs of the other
/// people seated within reach. The reached-slot switches in cTySW are cleared at the start of
/// each search.
/// </summary>
public class CSagasu : MonoBehaviour {
	/// <summary>
	/// ID of the person whose surroundings are searched; that person's own row is skipped when IDs
	/// are collected.
	/// </summary>
	short	cSgPtID;
	/// <summary>
	/// Row of that person in the CDB05Syozoku arrays.
	/// </summary>
	short	cSgPtIx;
	/// <summary>
	/// Floor ID compared against every seat row when matching positions.
	/// </summary>
	short	cSgFlrID;
	/// <summary>
	/// Position of the floor in UDB30Map.FlrID; SagasuMapStrRet uses it to pick the entry in each
	/// map row array.
	/// </summary>
	short	cSgFlrIx;
	/// <summary>
	/// Seat coordinates; every search offset is measured from them.
	/// </summary>
	short	cSgXPos;
	short	cSgYPos;
	/// <summary>
	/// Reach level per slot: 0 not reached, 1 the seat, 2 to 4 reached in one to three steps. The
	/// 25 slots are the seat plus 4, 8 and 12 cells at one, two and three steps, forming a diamond.
	/// </summary>
	short[] cTySW = new short[25];
	/// <summary>
	/// Map coordinates of each slot. A slot always has the same offset from the seat: slot 6 is
	/// (X-2, Y+2), and slot 24 is (X+6, Y).
	/// </summary>
	short[] cTyXPos = new short[25];
	short[] cTyYPos = new short[25];

	private void SagasuProc(){
		// The ID comes from switch 3 and must be present in PTID, because IndexOf returns -1
		// otherwise and that index is then used directly.
		cSgPtID = CDB.CDB50ETC.SW[ 3 ];
		cSgPtIx = ( short )System.Array.IndexOf( CDB.CDB05Syozoku.PTID ,cSgPtID );
		cSgFlrID = CDB.CDB05Syozoku.FloorID[ cSgPtIx ];
		cSgFlrIx = ( short )System.Array.IndexOf( UDB.UDB30Map.FlrID , cSgFlrID );
		cSgXPos = CDB.CDB05Syozoku.FloorX[ cSgPtIx ];
		cSgYPos = CDB.CDB05Syozoku.FloorY[ cSgPtIx ];
		// The search has to fill cTySW and the slot positions before SagasuPCIDStr reads them.
		SagasuArea( );
		// The string is empty when nobody is found.
		UDB.wkArea.wkAreaStr[ 0 ] = SagasuPCIDStr( );
	}

	/// <summary>
	/// Breadth-first spread over the cells two apart. Each reached slot from 0 to 12 acts as a
	/// centre. The neighbours two cells away in the +Y, -Y, -X and +X directions are then tried. A
	/// neighbour counts as reached only if neither the cell one step away nor the cell two steps
	/// away holds a blocking value.
	/// </summary>
	private void SagasuArea(){
		short	cSgPosWk1 = cSgXPos;
		short	cSgPosWk2 = cSgYPos;
		string	cErrWk = string.Empty; 

		// Only the switches are cleared. Stale positions are harmless because a position is read
		// only for a slot whose switch is set, and it is written at the same moment the switch is
		// set.
		System.Array.Clear( cTySW , 0 , cTySW.Length );

		cTySW[ 0 ] = 1;
		cTyXPos[ 0 ] = cSgPosWk1;
		cTyYPos[ 0 ] = cSgPosWk2;

		// Centres are visited once each, in order 0 to 12. A slot is expanded only if it was
		// marked before its turn: slot 1, for instance, is marked while slot 0 is processed, so it
		// is ready for iteration 1.
		for ( short cCtr = 0; cCtr < 13; cCtr++ ){
		     short	cSw = 0;

			// cSw is the level given to neighbours reached from this centre: 2 from the seat, 3
			// from slots 1 to 4, 4 from slots 5 to 12.
			if ( cCtr == 0 && cTySW[ cCtr ] >= 1 ) {
				cSw = 2;
				cSgPosWk1 = cSgXPos;
				cSgPosWk2 = cSgYPos;
			}

			if ( cCtr == 1 && cTySW[ cCtr ] >= 1 ) {
				cSw = 3;
				cSgPosWk1 = cSgXPos;
				cSgPosWk2 = ( short )( cSgYPos + 2 );
			}
	
			if ( cCtr == 2 && cTySW[ cCtr ] >= 1 ) {
				cSw = 3;
				cSgPosWk1 = cSgXPos;
				cSgPosWk2 = ( short )( cSgYPos - 2 );
			}
	
			if ( cCtr == 3 && cTySW[ cCtr ] >= 1 ) {
				cSw = 3;
				cSgPosWk1 = ( short )( cSgXPos - 2 );
				cSgPosWk2 = cSgYPos;
			}

			if ( cCtr == 4 && cTySW[ cCtr ] >= 1 ) {
				cSw = 3;
				cSgPosWk1 = ( short )( cSgXPos + 2 );
				cSgPosWk2 = cSgYPos;
			}
	
			if ( cCtr == 5 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = cSgXPos;
				cSgPosWk2 = ( short )( cSgYPos + 4 );
			}

			if ( cCtr == 6 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos - 2 );
				cSgPosWk2 = ( short )( cSgYPos + 2 );
			}
	
			if ( cCtr == 7 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos + 2 );
				cSgPosWk2 = ( short )( cSgYPos + 2 );
			}

			if ( cCtr == 8 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = cSgXPos;
				cSgPosWk2 = ( short )( cSgYPos - 4 );
			}
	
			if ( cCtr == 9 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos - 2 );
				cSgPosWk2 = ( short )( cSgYPos - 2 );
			}

			if ( cCtr == 10 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos + 2 );
				cSgPosWk2 = ( short )( cSgYPos - 2 );
			}

			if ( cCtr == 11 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos - 4 );
				cSgPosWk2 = cSgYPos;
			}

			if ( cCtr == 12 && cTySW[ cCtr ] >= 1 ) {
				cSw = 4;
				cSgPosWk1 = ( short )( cSgXPos + 4 );
				cSgPosWk2 = cSgYPos;
			}

			// An unreached centre is skipped, so cells that cut a slot off also cut off everything
			// reachable only through it.
			if ( cSw == 0 ) {
				continue;
			}

			// Directions: 0 is +Y, 1 is -Y, 2 is -X and 3 is +X. The slot table below relies on
			// this same order.
			for ( short cCtr2 = 0; cCtr2 < 4; cCtr2++ ){
			     short     SwBre = 0;
			     short     XxPos = 0;
			     short     YyPos = 0;

				if ( cCtr2 == 0 ) {
					XxPos = cSgPosWk1;
					YyPos = ( short )( cSgPosWk2 + 1 );
				}

				if ( cCtr2 == 1 ) {
					XxPos = cSgPosWk1;
					YyPos = ( short )( cSgPosWk2 - 1 );
				}
	
				if ( cCtr2 == 2 ) {
					XxPos = ( short )( cSgPosWk1 - 1 );
					YyPos = cSgPosWk2;
				}

				if ( cCtr2 == 3 ) {
					XxPos = ( short )( cSgPosWk1 + 1 );
					YyPos = cSgPosWk2;
				}

				// First test: the cell one step away, lying between the centre and the neighbour.
				cErrWk = SagasuMapStrRet( XxPos  ,YyPos );

				// Cells are compared as whole strings, so two-character cells such as "UI" block
				// as a unit. Any of these values stops movement in this direction.
				if ( cErrWk == "│" || cErrWk == "｜"  ||
				     cErrWk == "─" || cErrWk == "－" ) {
					SwBre = 1;
				}
			
				if ( cErrWk == "UI" || cErrWk == "SI"  ||
				     cErrWk == "HI" || cErrWk == "MI" ) {
					SwBre = 1;
				}
			
				if ( cErrWk == "■" || cErrWk == "□" ) {
					SwBre = 1;
				}

				// The emptiness check keeps Substring from throwing on an empty cell. Empty cells
				// do not block; any value starting with "D" does.
				if ( cErrWk != string.Empty &&
				     cErrWk.Substring( 0 , 1 ) == "D" ){
					SwBre = 1;
				}
		
				if ( SwBre == 1 ) {
					continue;
				}
		
				// Second test: the neighbour cell itself, two cells from the centre.
				if ( cCtr2 == 0 ) {
					XxPos = cSgPosWk1;
					YyPos = ( short )( cSgPosWk2 + 2 );
				}

				if ( cCtr2 == 1 ) {
					XxPos = cSgPosWk1;
					YyPos = ( short )( cSgPosWk2 - 2 );
				}

				if ( cCtr2 == 2 ) {
					XxPos = ( short )( cSgPosWk1 - 2 );
					YyPos = cSgPosWk2;
				}

				if ( cCtr2 == 3 ) {
					XxPos = ( short )( cSgPosWk1 + 2 );
					YyPos = cSgPosWk2;
				}

				cErrWk = SagasuMapStrRet( XxPos  ,YyPos );

				if ( cErrWk == "│" || cErrWk == "｜"  ||
				     cErrWk == "─" || cErrWk == "－" ) {
					SwBre = 1;
				}
			
				if ( cErrWk == "UI" || cErrWk == "SI"  ||
				     cErrWk == "HI" || cErrWk == "MI" ) {
					SwBre = 1;
				}
			
				if ( cErrWk == "■" || cErrWk == "□" ) {
					SwBre = 1;
				}

				if ( cErrWk != string.Empty &&
				     cErrWk.Substring( 0 , 1 ) == "D" ) {
					SwBre = 1;
				}

				if ( SwBre == 1 ) {
					continue;
				}

				// Maps each pair of centre and direction to the neighbour's slot. Example: centre
				// 3 is (X-2, Y); direction 0 gives (X-2, Y+2), which is slot 6, the same slot that
				// centre 1 reaches with direction 2.
				short	Tywk = 0;
	
				if ( cCtr == 0 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 1;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 2;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 3;
					}
			
					if ( cCtr2 == 3 ) {
						Tywk = 4;
					}
				}

				if ( cCtr == 1 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 5;
					}

					if ( cCtr2 == 1 ) {
						// A step back toward the seat lands on slot 0, which already holds 1 and
						// stays unchanged.
						Tywk = 0;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 6;
					}
			
					if ( cCtr2 == 3 ) {
						Tywk = 7;
					}
				}

				if ( cCtr == 2 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 0;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 8;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 9;
					}
			
					if ( cCtr2 == 3 ) {
						Tywk = 10;
					}
				}

				if ( cCtr == 3 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 6;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 9;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 11;
					}
		
					if ( cCtr2 == 3 ) {
						Tywk = 0;
					}
				}

				if ( cCtr == 4 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 7;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 10;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 0;
					}
			
					if ( cCtr2 == 3 ) {
						Tywk = 12;
					}
				}

				if ( cCtr == 5 ) {
					if ( cCtr2 == 0 ){
						Tywk = 13;
					}

					if ( cCtr2 == 1 ){
						Tywk = 1;
					}

					if ( cCtr2 == 2 ){
						Tywk = 14;
					}
			
					if ( cCtr2 == 3 ){
						Tywk = 15;
					}
				}

				if ( cCtr == 6 ) {
					if ( cCtr2 == 0 ){
						Tywk = 14;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 3;
					}

					if ( cCtr2 == 2 ){
						Tywk = 16;
					}
		
					if ( cCtr2 == 3 ) {
						Tywk = 1;
					}
				}

				if ( cCtr == 7 ) {
					if ( cCtr2 == 0 ) {
						Tywk = 15;
					}

					if ( cCtr2 == 1 ) {
						Tywk = 4;
					}

					if ( cCtr2 == 2 ) {
						Tywk = 1;
					}
			
					if ( cCtr2 == 3 ) {
						Tywk = 17;
					}
				}

				if ( cCtr == 8 ) {
					if ( cCtr2 == 0 ){
						Tywk = 2;
					}

					if ( cCtr2 == 1 ){
						Tywk = 18;
					}

					if ( cCtr2 == 2 ){
						Tywk = 19;
					}
			
					if ( cCtr2 == 3 ){
						Tywk = 20;
					}
				}

				if ( cCtr == 9 ){
					if ( cCtr2 == 0 ){
						Tywk = 3;
					}

					if ( cCtr2 == 1 ){
						Tywk = 19;
					}

					if ( cCtr2 == 2 ){
						Tywk = 21;
					}
			
					if ( cCtr2 == 3 ){
						Tywk = 2;
					}
				}

				if ( cCtr == 10 ){
					if ( cCtr2 == 0 ){
						Tywk = 4;
					}

					if ( cCtr2 == 1 ){
						Tywk = 20;
					}

					if ( cCtr2 == 2 ){
						Tywk = 2;
					}
			
					if ( cCtr2 == 3 ){
						Tywk = 22;
					}
				}

				if ( cCtr == 11 ) {
					if ( cCtr2 == 0 ){
						Tywk = 16;
					}

					if ( cCtr2 == 1 ){
						Tywk = 21;
					}

					if ( cCtr2 == 2 ){
						Tywk = 23;
					}
		
					if ( cCtr2 == 3 ){
						Tywk = 3;
					}
				}
	
				if ( cCtr == 12 ) {
					if ( cCtr2 == 0 ){
						Tywk = 17;
					}

					if ( cCtr2 == 1 ){
						Tywk = 22;
					}

					if ( cCtr2 == 2 ){
						Tywk = 4;
					}
			
					if ( cCtr2 == 3 ){
						Tywk = 24;
					}
				}

				// The first level written wins. Because centres are processed from the seat
				// outward, a slot keeps the level from the earliest centre that reached it.
				if( cTySW[ Tywk ] == 0 ){ 
						cTySW[ Tywk ] = cSw;
				}
	
				// The position is written again on every reach, but it is always the same offset,
				// so it never changes.
				cTyXPos[ Tywk ] = XxPos;
				cTyYPos[ Tywk ] = YyPos;
			}
		}
	}

	/// <summary>
	/// For each reached slot, scans every seat row except the searcher's own and selects rows on
	/// the same floor ID at exactly that slot's coordinates. Each of PC01 to PC06 that is above
	/// zero is appended with a comma, ordered by slot and then by table row. Example: PC01=12 and
	/// PC03=7 add "12,7,".
	/// </summary>
	private string SagasuPCIDStr(){
		short 	SyoIx = ( short )CDB.CDB05Syozoku.PTID.Length;
		string 	PCIDStr = string.Empty;

		for ( short cCtr = 0; cCtr < 25; cCtr++ ){
			// Slot 0 is set to 1 by every search, so other rows at the searcher's own coordinates
			// are collected too.
			if ( cTySW[ cCtr ] == 0 ){
				continue;
			}

			for ( short cCtr2 = 0; cCtr2 < SyoIx; cCtr2++){
				if ( cSgPtID == CDB.CDB05Syozoku.PTID[ cCtr2 ] ){
					continue;
				}

			   	if ( cSgFlrID == CDB.CDB05Syozoku.FloorID[ cCtr2 ] && 
			             cTyXPos[ cCtr ] == CDB.CDB05Syozoku.FloorX[ cCtr2 ] &&
			             cTyYPos[ cCtr ] == CDB.CDB05Syozoku.FloorY[ cCtr2 ] ) {
			               if ( CDB.CDB05Syozoku.PC01[ cCtr2 ] > 0 ){
				             PCIDStr += CDB.CDB05Syozoku.PC01[ cCtr2 ] + ",";
				         }

			               if ( CDB.CDB05Syozoku.PC02[ cCtr2 ] > 0 ){
				             PCIDStr += CDB.CDB05Syozoku.PC02[ cCtr2 ] + ",";
				         }

			               if ( CDB.CDB05Syozoku.PC03[ cCtr2 ] > 0 ){
				             PCIDStr += CDB.CDB05Syozoku.PC03[ cCtr2 ] + ",";
				         }

			                if ( CDB.CDB05Syozoku.PC04[ cCtr2 ] > 0 ){
				             PCIDStr += CDB.CDB05Syozoku.PC04[ cCtr2 ] + ",";
				         }

			                if ( CDB.CDB05Syozoku.PC05[ cCtr2 ] > 0 ){
				              PCIDStr += CDB.CDB05Syozoku.PC05[ cCtr2 ] + ",";
				         }

			                if ( CDB.CDB05Syozoku.PC06[ cCtr2 ] > 0 ){
				              PCIDStr += CDB.CDB05Syozoku.PC06[ cCtr2 ] + ",";
				         }
				}
			}
		}

		// Trims the final comma: "12,7," has length 5 and index 4 is ",", giving "12,7". An empty
		// string gives -1 and is returned as it is.
		int cCtr4Max = PCIDStr.Length - 1;
		
		if ( cCtr4Max > 0 && PCIDStr.Substring( cCtr4Max , 1 ) == "," ) {
			PCIDStr = PCIDStr.Substring( 0 , cCtr4Max );
		}

		return PCIDStr;
	}

	/// <summary>
	/// Returns one map cell. The row for YYPos is chosen from the row arrays Y00 to Y40, using
	/// cSgFlrIx to pick the floor. Y values outside 0 to 40 match no case and leave the row empty.
	/// </summary>
	private string SagasuMapStrRet( short XXPos , short YYPos ){
		string	retstr = string.Empty;
	
		switch ( YYPos ) {
		   case 40 :
		     retstr = UDB.UDB30Map.Y40[ cSgFlrIx ];
		     break;
		   case 39 :
		     retstr = UDB.UDB30Map.Y39[ cSgFlrIx ];
		     break;
		   case 38 :
		     retstr = UDB.UDB30Map.Y38[ cSgFlrIx ];
		     break;
		   case 37 :
		     retstr = UDB.UDB30Map.Y37[ cSgFlrIx ];
		     break;
		   case 36 :
		     retstr = UDB.UDB30Map.Y36[ cSgFlrIx ];
		     break;
		   case 35 :
		     retstr = UDB.UDB30Map.Y35[ cSgFlrIx ];
		     break;
		   case 34 :
		     retstr = UDB.UDB30Map.Y34[ cSgFlrIx ];
		     break;
		   case 33 :
		     retstr = UDB.UDB30Map.Y33[ cSgFlrIx ];
		     break;
		   case 32 :
		     retstr = UDB.UDB30Map.Y32[ cSgFlrIx ];
		     break;
		   case 31 :
		     retstr = UDB.UDB30Map.Y31[ cSgFlrIx ];
		     break;
		   case 30 :
		     retstr = UDB.UDB30Map.Y30[ cSgFlrIx ];
		     break;
		   case 29 :
		     retstr = UDB.UDB30Map.Y29[ cSgFlrIx ];
		     break;
		   case 28 :
		     retstr = UDB.UDB30Map.Y28[ cSgFlrIx ];
		     break;
		   case 27 :
		     retstr = UDB.UDB30Map.Y27[ cSgFlrIx ];
		     break;
		   case 26 :
		     retstr = UDB.UDB30Map.Y26[ cSgFlrIx ];
		     break;
		   case 25 :
		     retstr = UDB.UDB30Map.Y25[ cSgFlrIx ];
		     break;
		   case 24 :
		     retstr = UDB.UDB30Map.Y24[ cSgFlrIx ];
		     break;
		   case 23 :
		     retstr = UDB.UDB30Map.Y23[ cSgFlrIx ];
		     break;
		   case 22 :
		     retstr = UDB.UDB30Map.Y22[ cSgFlrIx ];
		     break;
		   case 21 :
		     retstr = UDB.UDB30Map.Y21[ cSgFlrIx ];
		     break;
		   case 20 :
		     retstr = UDB.UDB30Map.Y20[ cSgFlrIx ];
		     break;
		   case 19 :
		     retstr = UDB.UDB30Map.Y19[ cSgFlrIx ];
		     break;
		   case 18 :
		     retstr = UDB.UDB30Map.Y18[ cSgFlrIx ];
		     break;
		   case 17 :
		     retstr = UDB.UDB30Map.Y17[ cSgFlrIx ];
		     break;
		   case 16 :
		     retstr = UDB.UDB30Map.Y16[ cSgFlrIx ];
		     break;
		   case 15 :
		     retstr = UDB.UDB30Map.Y15[ cSgFlrIx ];
		     break;
		   case 14 :
		     retstr = UDB.UDB30Map.Y14[ cSgFlrIx ];
		     break;
		   case 13 :
		     retstr = UDB.UDB30Map.Y13[ cSgFlrIx ];
		     break;
		   case 12 :
		     retstr = UDB.UDB30Map.Y12[ cSgFlrIx ];
		     break;
		   case 11 :
		     retstr = UDB.UDB30Map.Y11[ cSgFlrIx ];
		     break;
		   case 10 :
		     retstr = UDB.UDB30Map.Y10[ cSgFlrIx ];
		     break;
		   case 9 :
		     retstr = UDB.UDB30Map.Y09[ cSgFlrIx ];
		     break;
		   case 8 :
		     retstr = UDB.UDB30Map.Y08[ cSgFlrIx ];
		     break;
		   case 7 :
		     retstr = UDB.UDB30Map.Y07[ cSgFlrIx ];
		     break;
		   case 6 :
		     retstr = UDB.UDB30Map.Y06[ cSgFlrIx ];
		     break;
		   case 5 :
		     retstr = UDB.UDB30Map.Y05[ cSgFlrIx ];
		     break;
		   case 4 :
		     retstr = UDB.UDB30Map.Y04[ cSgFlrIx ];
		     break;
		   case 3 :
		     retstr = UDB.UDB30Map.Y03[ cSgFlrIx ];
		     break;
		   case 2 :
		     retstr = UDB.UDB30Map.Y02[ cSgFlrIx ];
		     break;
		   case 1 :
		     retstr = UDB.UDB30Map.Y01[ cSgFlrIx ];
		     break;
		   case 0 :
		     retstr = UDB.UDB30Map.Y00[ cSgFlrIx ];
		     break;
		}

		// A row is a comma list in which column X is field X+2, so two fields come before column
		// 0. For example, X=3 reads field 5.
		string[]	RetAry = retstr.Split( ',' );

		return RetAry[ XXPos + 2 ];
	}
}
