/*
 * Loads the save file CDB.dat from KDB.SaveDataPath into the static tables of CDB and checks each
 * record against check values stored with it. CDBInputSect first calls CDBFormat to reallocate
 * every table at its current length. If no file exists, it writes a default file instead.
 * Otherwise it reads the file as a run of 8-byte tags, each followed by one record, which a
 * per-type reader (CDB01InputSect to CDB52InputSect) decodes into the next slot of its table. All
 * readers share the static CDBReader and report a failed check by clearing DataOK and appending a
 * label to BrkProc; the loop stops after the first such record, then a play ID is made if needed
 * and trophy slots 40 to 49 are seeded.
 */
using UnityEngine;
using System;
using System.IO;

/// <summary>
/// Every member is static, so CDBReader, DataOK and BrkProc are shared by all calls rather than
/// held per instance. Deriving from MonoBehaviour is what lets the static methods call print for
/// debug output.
/// </summary>
public class CDBInput : MonoBehaviour {

	/// <summary>
	/// Only CDBInputSect sets this back to true, at the start of a load. After that, any record
	/// reader can only set it false, so one failed check marks the whole load as failed.
	/// </summary>
	public static bool DataOK = true;
	/// <summary>
	/// Each failed check appends a label such as "CDB01(3) &gt; ", so after a bad record this reads
	/// as a chain of labels in the order the checks ran. CDBInputSect clears it once a file has
	/// been read without an exception.
	/// </summary>
	public static string BrkProc = string.Empty;
	/// <summary>
	/// Opened by CDBInputSect and read by every record reader through this field. The readers take
	/// no stream argument, so they can only be called while a load has the file open, and each one
	/// assumes the stream sits right after its record's tag.
	/// </summary>
	public static BinaryReader CDBReader;

	//★ V245012:追加 データファイルの存在チェック 
	public static string CDBbkInfo(){
		// Returns a flag digit and a comma, then display text: "0," when there is no backup and
		// "1," with the backup's last write time otherwise. A caller can test the first character
		// without parsing the date.
		DateTime cUpDate;
		// Both branches below assign str, so the empty starting value is never what gets returned.
		string  str = string.Empty;
		
		// The save path must be resolved first, because KDB.SaveDataPath is read straight after.
		CPositionSet.SavePathGet();

		// File.Exists also returns false when the path cannot be checked, so that case is reported
		// the same way as a missing backup.
		if (File.Exists(KDB.SaveDataPath + "/CDBbk.dat") == false) {
			str = "0,（更新日時：バックアップはありません）";
		} else {
			// GetLastWriteTime returns local time, so the stamp shown follows the device's time
			// zone.
			cUpDate  =  File.GetLastWriteTime(KDB.SaveDataPath +"/CDBbk.dat");
			// The pattern uses HH, so hours run 00 to 23, and the date parts are zero-padded to
			// fixed widths.
			str = "1,（更新日時：" +cUpDate.ToString("yyyy/MM/dd HH:mm:ss") + "）";
		}
		return str;
    }
    
	//========================================================================
	//========================================================================
	//>> CDBファイルの読込み

	public static void CDBInputSect () {
		
		// This reset must come before any record is read, so that a failure flag from an earlier
		// load cannot carry into this one.
		DataOK = true;

		// One running index per record type. The Nth record of a type found in the file goes to
		// slot N of its table, whatever order the types are interleaved in. A short counter wraps
		// past 32767, so table sizes must stay below that.
		short i01 = 0;
		short i02 = 0;
		short i03 = 0;
		short i04 = 0;
		short i05 = 0;
		short i06 = 0;
		short i07 = 0;
		short i08 = 0;
		short i10 = 0;
		short i11 = 0;
		// i12s counts only warehouse item records. The warehouse GP record (tag 31201) has no
		// counter, because it fills single fields rather than a table slot.
		short i12s = 0;
		short i20 = 0;
		short i21 = 0;
		short i22 = 0;
		short i50 = 0;
		short i51 = 0;
		short i52 = 0;

		//★V241110:汎用データ化(データ構造,配列数を汎用的に作る。)
		CDBFormat();

		// CDBFormat has already run at this point, so the tables are cleared even on the path
		// below that writes a default file instead of reading one.
		CPositionSet.SavePathGet();
		
		//パスの存在チェック
		if (File.Exists(KDB.SaveDataPath + "/CDB.dat") == false) {

			//★初期ファイル作成
			CDBOutput.CDBOutputSectDefault();

			//初期ファイル作成後にCDBのアウトプットを行う。
			CDBOutput.CDBOutputSect();

			// Returns without reading. DataOK stays true and KDB.CDBBreakSW is not touched, and
			// CDBguIDCreate and CDBInputSectKakudai21 are not called from this method on this
			// path.
			return;
		}


		//━━━ 既存CDBファイルの読み込み ━━━
		FileStream aFs = new FileStream(KDB.SaveDataPath +"/CDB.dat", FileMode.Open, FileAccess.Read);
		// BinaryReader.Close also closes the FileStream it wraps, so aFs is never closed
		// separately. If the FileStream constructor above throws, for example on a locked file,
		// that happens before the try block below and goes to the caller.
		CDBReader = new BinaryReader(aFs);
		// The stream is freshly opened at offset 0, so the seek only guarantees that reading
		// starts at the first tag.
		aFs.Seek(0, SeekOrigin.Begin);

        // Any exception from a record reader lands in the catch below. This includes
        // EndOfStreamException when the file ends partway through a record, and
        // IndexOutOfRangeException when a type has more records than its table has slots.
        try {
		// The position test ends the loop once the file is used up.
		// An unknown tag consumes just its 8 bytes, and the next read treats the following bytes
		// as a new tag.
		while (CDBReader.BaseStream.Position < CDBReader.BaseStream.Length) {
			long [] lID = new long[2];
			// BinaryReader reads the 8-byte tag in little-endian order, so the writer must emit
			// each tag as a 64-bit value or every later record will be misread.
			lID[0] = CDBReader.ReadInt64();
			// Each tag is compared against every known record type in turn, not with else-if. A
			// reader that consumes the wrong number of bytes shifts every later read, so each
			// record reader must read exactly the fields the writer wrote, in the same order.
			if(lID[0] == 10011){  //CDB01PC
				// The counter is passed by value and advanced here, not inside the reader, so each
				// reader only ever sees the slot it should fill.
				CDB01InputSect(i01);
				i01++;
			}
			if(lID[0] == 10212){  //CDB02SyojiItem
				// A CDB02 record ends with a length-prefixed string, so its size varies with that
				// text. The stream can only be walked by reading each record in full.
				CDB02InputSect(i02);
				i02++;
			}
			if(lID[0] == 20112){  //CDB03Action
				// Action records end with a trailing string after CHK6, while the skill records
				// below have the same 40-value layout without one.
				CDB03InputSect(i03);
				i03++;
			}
			if(lID[0] == 10111){  //CDB04Skill
				// Skill records are fixed-size: one ID, six checks and 40 values, all 16-bit.
				CDB04InputSect(i04);
				i04++;
			}
			if(lID[0] == 13112){  //CDB05Syozoku
				// Syozoku records have a string in the middle, between CHK4 and the Mp fields, so
				// their size also varies with the text.
				CDB05InputSect(i05);
				i05++;
			}
			if(lID[0] == 13123){  //CDB06Sozai
				CDB06InputSect(i06);
				i06++;
			}
			if(lID[0] == 31121){  //CDB07Sinrai
				// CDB07 records hold 40 four-byte floats, so each one is larger than the 16-bit
				// tables of the same shape.
				CDB07InputSect(i07);
				i07++;
			}
			if(lID[0] == 11202){  //CDB08ActDisp
				CDB08InputSect(i08);
				i08++;
			}
			if(lID[0] == 31323){  //CDB10Zaiko
				// Stock, defeat, trophy, door and flag records are short fixed-size records. The
				// exception is CDB52, whose string makes its size vary.
				CDB10InputSect(i10);
				i10++;
			}
			if(lID[0] == 13133){  //CDB11Toubatu
				CDB11InputSect(i11);
				i11++;
			}
			if(lID[0] == 31201){  //CDB12SoukoのGP
				// This tag has no slot index. Each GP record overwrites sGP and CHK0, so if
				// several appear, the last one wins.
				CDB12InputSectGp();
			}
			if(lID[0] == 12123){  //CDB12Souko
				// Warehouse item slots are counted apart from the GP record above, so the GP
				// record may sit anywhere among them without shifting the slots.
				CDB12InputSect(i12s);
				i12s++;
			}
			if(lID[0] == 13331){  //CDB20MapWrt
				// One CDB20 record reads 1769 shorts: a floor ID, 41 rows of 43 values and five
				// checks.
				CDB20InputSect(i20);
				i20++;
			}
			if(lID[0] == 121222){  //CDB21Trophy 'V290710
				// Trophy records fill slots in file order. CDBInputSectKakudai21 later looks at
				// slot 40 to tell whether the file reached that far.
				CDB21InputSect(i21);
				i21++;
			}
			if(lID[0] == 221211){  //CDB22Door 'V310712
				// Door records also fill slots in file order, and no step after the loop seeds
				// door slots.
				CDB22InputSect(i22);
				i22++;
			}
			if(lID[0] == 101101){  //CDB50ETC
				// Because CDB50's check includes the slot index, the order of these records in the
				// file matters: a record read into a different slot fails its check.
				CDB50InputSect(i50);
				i50++;
			}
			if(lID[0] == 101111){  //CDB51ETC
				// CDB51 differs from CDB50 in width: its SW is 32-bit, so these records take six
				// bytes after the tag instead of four.
				CDB51InputSect(i51);
				i51++;
			}
			if(lID[0] == 201212){  //CDB52ETC
				// Slot 0 of this table is the one CDBguIDCreate inspects once reading is done.
				CDB52InputSect(i52);
				i52++;
			}

			// Reading stops at the first record whose checksums fail. Records after it stay as
			// CDBFormat left them, and BrkProc holds the trail of failed checks.
			if(DataOK == false){
				// break leaves the while loop but stays inside the try. The reader is then closed
				// on the normal path below, and CDBBreakSW is raised there.
				break;
			}

		}
        }catch(Exception){
            // The message is printed only when UDB.DebugSW is set.
            if (UDB.DebugSW) print("*** Data Read Error >> Try-catch process! ***");
            // Set directly here because DataOK may still be true when a read throws, so the DataOK
            // test after the loop would not catch this case.
            KDB.CDBBreakSW = 1;
            // The file handle must be released here, because the return below skips the normal
            // Close.
            CDBReader.Close();
            // Returning skips CDBguIDCreate, CDBInputSectKakudai21 and the clearing of BrkProc, so
            // after a read exception BrkProc still holds any labels added before it.
            return;
        }
        
		//━━━ CDBファイルの読み込み完了 ━━━
		CDBReader.Close();

		// The flag is raised both for a checksum mismatch here and for a read exception above.
		// Callers cannot tell the two apart from it.
		if(DataOK == false){
			// On this path the reader has already been closed, so the flag is set after the file
			// is released.
			KDB.CDBBreakSW 			= 1;  //シグネチャメッセージ表示フラグ
		}
		// Runs even when DataOK is false, so a tampered file still gets a play ID if slot 0 of
		// CDB52ETC was empty.
		CDBguIDCreate();

		// Cleared after the read, so the failure trail built during loading is not kept past this
		// point.
		BrkProc 				= string.Empty;  //@1125
		// Runs after the read because it tests whether trophy slot 40 was filled from the file.
		CDBInputSectKakudai21();  //初期化メソッド


	}

	//===========================================================
	//===========================================================

    public static void CDB01InputSect (short IX) {

        // Five accumulators: bunr to bunr3 collect the raw sums of the four checked blocks, and
        // bunr4 combines their reductions. They are long, so the sums of 16- and 32-bit fields
        // cannot overflow.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;

        // ID is read but added to no block, so, like Name, it is not covered by any check.
        CDB.CDB01PC.ID[IX] 		= CDBReader.ReadInt16();
        // Name is read but left out of every check, so a changed name is never detected.
        CDB.CDB01PC.Name[IX] 		= CDBReader.ReadString();

        // Lv starts block 1 by assignment, so nothing read before it carries in. Lv is 32-bit in
        // the stream.
        CDB.CDB01PC.Lv[IX] 		= CDBReader.ReadInt32();
        bunr 					= CDB.CDB01PC.Lv[IX];
        CDB.CDB01PC.Seikak[IX] 	= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB01PC.Seikak[IX];
        CDB.CDB01PC.Age[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB01PC.Age[IX];

        CDB.CDB01PC.Day[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB01PC.Day[IX];
        CDB.CDB01PC.SzkCD[IX] 	= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB01PC.SzkCD[IX];
        // ClsCD is added after the blank line, so it still belongs to the first block. Moving
        // reads between blocks changes which check they feed.
        CDB.CDB01PC.ClsCD[IX] 	= CDBReader.ReadInt16();

        bunr 					= bunr + CDB.CDB01PC.ClsCD[IX];
        // EP and GP are 32-bit in the stream, unlike most fields here. The writer must use the
        // same widths or every later field shifts.
        CDB.CDB01PC.EP[IX] 		= CDBReader.ReadInt32();
        bunr 					= bunr + CDB.CDB01PC.EP[IX];
        CDB.CDB01PC.GP[IX] 		= CDBReader.ReadInt32();
        bunr 					= bunr + CDB.CDB01PC.GP[IX];
        // Each CHK value sits in the stream right after the block it covers. The writer must emit
        // it at the same position.
        CDB.CDB01PC.CHK1[IX] 	= CDBReader.ReadInt16();

        // Block 2 covers the eleven base stats Pow through Luc and starts afresh from Pow.
        CDB.CDB01PC.Pow[IX] 		= CDBReader.ReadInt16();
        bunr1 					= CDB.CDB01PC.Pow[IX];
        CDB.CDB01PC.Dex[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Dex[IX];

        CDB.CDB01PC.Qui[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Qui[IX];
        CDB.CDB01PC.Dur[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Dur[IX];
        CDB.CDB01PC.Vit[IX] 		= CDBReader.ReadInt16();

        bunr1 					= bunr1 + CDB.CDB01PC.Vit[IX];
        CDB.CDB01PC.Int[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Int[IX];
        CDB.CDB01PC.Map[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Map[IX];

        CDB.CDB01PC.Fai[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Fai[IX];
        CDB.CDB01PC.Spp[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Spp[IX];
        CDB.CDB01PC.Men[IX] 		= CDBReader.ReadInt16();

        bunr1 					= bunr1 + CDB.CDB01PC.Men[IX];
        CDB.CDB01PC.Luc[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB01PC.Luc[IX];
        // CHK2 follows Luc directly. With modulus 12, the expected value for a non-negative sum is
        // 0 to 11.
        CDB.CDB01PC.CHK2[IX] 	= CDBReader.ReadInt16();

        // Block 3 covers the four HP and MP fields and the eleven De fields, fifteen values in
        // all.
        CDB.CDB01PC.MaxHP[IX] 	= CDBReader.ReadInt16();
        bunr2 					= CDB.CDB01PC.MaxHP[IX];
        CDB.CDB01PC.NowHP[IX]	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.NowHP[IX];

        CDB.CDB01PC.MaxMP[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.MaxMP[IX];
        CDB.CDB01PC.NowMP[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.NowMP[IX];

        CDB.CDB01PC.DePow[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DePow[IX];
        CDB.CDB01PC.DeDex[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeDex[IX];
        CDB.CDB01PC.DeQui[IX] 	= CDBReader.ReadInt16();

        bunr2 					= bunr2 + CDB.CDB01PC.DeQui[IX];
        CDB.CDB01PC.DeDur[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeDur[IX];
        CDB.CDB01PC.DeVit[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeVit[IX];

        CDB.CDB01PC.DeInt[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeInt[IX];
        CDB.CDB01PC.DeMap[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeMap[IX];
        CDB.CDB01PC.DeFai[IX] 	= CDBReader.ReadInt16();

        bunr2 					= bunr2 + CDB.CDB01PC.DeFai[IX];
        CDB.CDB01PC.DeSpp[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeSpp[IX];
        CDB.CDB01PC.DeMen[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeMen[IX];

        CDB.CDB01PC.DeLuc[IX] 	= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB01PC.DeLuc[IX];
        // This reduction is applied again at the verify step. Taking mod 13 twice gives the same
        // result, so the check does not change.
        bunr2					= bunr2 % 13;

        // CHK3 is read after the early reduction of bunr2, but that reduction does not use CHK3,
        // so the order only matters for the stream position.
        CDB.CDB01PC.CHK3[IX] 	= CDBReader.ReadInt16();

        // Block 4 mixes widths: SzkSW is 16-bit, Kill 32-bit, and the Jty, Jad, DispNo and TBTSW
        // fields 16-bit.
        CDB.CDB01PC.SzkSW[IX] 	= CDBReader.ReadInt16();
        bunr3 					= CDB.CDB01PC.SzkSW[IX];

        // Kill is the only 32-bit field in block 4. Reading it as 16-bit would shift every later
        // field of this record.
        CDB.CDB01PC.Kill[IX] 	= CDBReader.ReadInt32();
        bunr3 					= bunr3 + CDB.CDB01PC.Kill[IX];

        CDB.CDB01PC.Jty01[IX] 	= CDBReader.ReadInt16();

        bunr3 					= bunr3 + CDB.CDB01PC.Jty01[IX];
        CDB.CDB01PC.Jty02[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty02[IX];

        CDB.CDB01PC.Jty03[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty03[IX];
        CDB.CDB01PC.Jty04[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty04[IX];

        CDB.CDB01PC.Jty05[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty05[IX];
        CDB.CDB01PC.Jty06[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty06[IX];

        CDB.CDB01PC.Jty07[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty07[IX];
        CDB.CDB01PC.Jty08[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty08[IX];

        CDB.CDB01PC.Jty09[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jty09[IX];
        CDB.CDB01PC.Jad01[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad01[IX];
        CDB.CDB01PC.Jad02[IX] 	= CDBReader.ReadInt16();

        bunr3 					= bunr3 + CDB.CDB01PC.Jad02[IX];
        CDB.CDB01PC.Jad03[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad03[IX];
        CDB.CDB01PC.Jad04[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad04[IX];

        CDB.CDB01PC.Jad05[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad05[IX];
        CDB.CDB01PC.Jad06[IX] 	= CDBReader.ReadInt16();

        bunr3 					= bunr3 + CDB.CDB01PC.Jad06[IX];
        CDB.CDB01PC.Jad07[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad07[IX];
        CDB.CDB01PC.Jad08[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad08[IX];

        CDB.CDB01PC.Jad09[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad09[IX];
        CDB.CDB01PC.Jad10[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad10[IX];
        CDB.CDB01PC.Jad11[IX] 	= CDBReader.ReadInt16();

        bunr3 					= bunr3 + CDB.CDB01PC.Jad11[IX];
        CDB.CDB01PC.Jad12[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad12[IX];
        CDB.CDB01PC.Jad13[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad13[IX];

        CDB.CDB01PC.Jad14[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad14[IX];
        CDB.CDB01PC.Jad15[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.Jad15[IX];
        // DispNo, TBTSW1 and TBTSW2 close block 4 after the nine Jty and fifteen Jad fields.
        CDB.CDB01PC.DispNo[IX] 	= CDBReader.ReadInt16();

        bunr3 					= bunr3 + CDB.CDB01PC.DispNo[IX];
        CDB.CDB01PC.TBTSW1[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.TBTSW1[IX];
        CDB.CDB01PC.TBTSW2[IX] 	= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB01PC.TBTSW2[IX];

        // CHK4 and CHK5 are stored back to back, and the record has no trailing string, so CHK5 is
        // the last value read.
        CDB.CDB01PC.CHK4[IX] 	= CDBReader.ReadInt16();

        CDB.CDB01PC.CHK5[IX] 	= CDBReader.ReadInt16();

        //CHKの検算 @210925
        bunr  = bunr % 17;
        // Each block uses its own modulus. For non-negative sums, CHK1 ranges from 0 to 16, CHK2
        // from 0 to 11, CHK3 from 0 to 12 and CHK4 from 0 to 14.
        bunr1 = bunr1 % 12;
        bunr2 = bunr2 % 13;
        bunr3 = bunr3 % 15;
        // CHK5 covers the already reduced values. For example, bunr=5, bunr1=3, bunr2=7, bunr3=9
        // sum to 24, so CHK5 = 24 % 11 = 2.
        bunr4 = (bunr + bunr1 + bunr2 + bunr3) % 11; //@290823

        // In C# the remainder keeps the sign of the dividend, so a negative field sum gives a
        // negative expected check, and the writer must compute it the same way.
        if (bunr != CDB.CDB01PC.CHK1[IX]) {
            // A failed check does not stop this reader. All five comparisons run, so one record
            // can add several labels to BrkProc.
            DataOK = false;
            BrkProc += "CDB01(1) > ";
        }
        if (bunr1 != CDB.CDB01PC.CHK2[IX]) {
			DataOK = false;
            BrkProc += "CDB01(2) > ";
        }
        if (bunr2 != CDB.CDB01PC.CHK3[IX]) {
			DataOK = false;
            BrkProc += "CDB01(3) > ";
        }
        if (bunr3 != CDB.CDB01PC.CHK4[IX]) {
            DataOK = false;
            BrkProc += "CDB01(4) > ";
        }

		// CHK5 is tested even after earlier checks failed, so one changed field can add both its
		// own block's label and this one.
		if (bunr4 != CDB.CDB01PC.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB01(5) > ";
		}
	}

    /// <summary>
    /// Reads one CDB02SyojiItem record. Blocks 2, 3 and 4 are each seeded with the first block's
    /// sum mod 11, so a change in ID, Pos, ItemID, Siki or Soubi breaks all five checks.
    /// </summary>
    public static void CDB02InputSect (short IX) {

        // bunr keeps block 1's raw sum until the final reduction. The middle blocks read bunr % 11
        // from it while it is still raw.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;
        
           // ID, Pos, ItemID, Siki and Soubi form block 1, and each one is added as soon as it is
           // read.
           CDB.CDB02SyojiItem.ID[IX] 	 = CDBReader.ReadInt16();
           bunr 				 = CDB.CDB02SyojiItem.ID[IX];
           CDB.CDB02SyojiItem.Pos[IX] 	 = CDBReader.ReadInt16();
           bunr 				 = bunr + CDB.CDB02SyojiItem.Pos[IX];
           CDB.CDB02SyojiItem.ItemID[IX] = CDBReader.ReadInt16();
           bunr 				 = bunr + CDB.CDB02SyojiItem.ItemID[IX];
           CDB.CDB02SyojiItem.Siki[IX]	 = CDBReader.ReadInt16();
           bunr 				 = bunr + CDB.CDB02SyojiItem.Siki[IX];
           CDB.CDB02SyojiItem.Soubi[IX]	 = CDBReader.ReadInt16();
           bunr 				 = bunr + CDB.CDB02SyojiItem.Soubi[IX];
           // CHK1 is read here but compared only at the end, after bunr has been reduced.
           CDB.CDB02SyojiItem.CHK1[IX]	 = CDBReader.ReadInt16();

           CDB.CDB02SyojiItem.SeiMax[IX]		= CDBReader.ReadInt16();
           // bunr is still the raw sum here. Only bunr % 11 is carried forward, which equals the
           // final CHK1 value.
           bunr1 						= (bunr % 11) + CDB.CDB02SyojiItem.SeiMax[IX];
           CDB.CDB02SyojiItem.SeiNow[IX]	 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.SeiNow[IX];

           // Dageki, Meityu, Bougo and Kaihi continue block 2 after the two Sei fields. Block 2
           // has seventeen fields in all, ending with AdLuc.
           CDB.CDB02SyojiItem.Dageki[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.Dageki[IX];
           CDB.CDB02SyojiItem.Meityu[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.Meityu[IX];
           CDB.CDB02SyojiItem.Bougo[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.Bougo[IX];
           CDB.CDB02SyojiItem.Kaihi[IX] 	= CDBReader.ReadInt16();

           bunr1 						= bunr1 + CDB.CDB02SyojiItem.Kaihi[IX];
           CDB.CDB02SyojiItem.AdPow[IX]		= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdPow[IX];
           CDB.CDB02SyojiItem.AdDex[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdDex[IX];

           CDB.CDB02SyojiItem.AdQui[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdQui[IX];
           CDB.CDB02SyojiItem.AdDur[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdDur[IX];
           CDB.CDB02SyojiItem.AdVit[IX] 	= CDBReader.ReadInt16();

           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdVit[IX];
           CDB.CDB02SyojiItem.AdInt[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdInt[IX];
           CDB.CDB02SyojiItem.AdMap[IX]		= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdMap[IX];

           CDB.CDB02SyojiItem.AdFai[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdFai[IX];
           CDB.CDB02SyojiItem.AdSpp[IX]	 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdSpp[IX];
           CDB.CDB02SyojiItem.AdMen[IX] 	= CDBReader.ReadInt16();

           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdMen[IX];
           CDB.CDB02SyojiItem.AdLuc[IX] 	= CDBReader.ReadInt16();
           bunr1 						= bunr1 + CDB.CDB02SyojiItem.AdLuc[IX];
           // CHK2 follows AdLuc. With modulus 9, its expected value is 0 to 8 for a non-negative
           // sum.
           CDB.CDB02SyojiItem.CHK2[IX] 		= CDBReader.ReadInt16();

           // Block 3 runs from AdMana through AdSoku, fifteen fields, and is seeded with the same
           // bunr % 11 term as block 2.
           CDB.CDB02SyojiItem.AdMana[IX] 	= CDBReader.ReadInt16();
           bunr2 						= (bunr % 11) + CDB.CDB02SyojiItem.AdMana[IX];
           CDB.CDB02SyojiItem.AdHono[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdHono[IX];

           CDB.CDB02SyojiItem.AdKoor[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdKoor[IX];
           CDB.CDB02SyojiItem.AdKaze[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdKaze[IX];
           CDB.CDB02SyojiItem.AdKami[IX] 	= CDBReader.ReadInt16();

           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdKami[IX];
           CDB.CDB02SyojiItem.AdDait[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdDait[IX];
           CDB.CDB02SyojiItem.AdSeik[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdSeik[IX];

           CDB.CDB02SyojiItem.AdYami[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdYami[IX];
           CDB.CDB02SyojiItem.AdSuim[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdSuim[IX];
           CDB.CDB02SyojiItem.AdTinm[IX] 	= CDBReader.ReadInt16();

           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdTinm[IX];
           CDB.CDB02SyojiItem.AdKyof[IX]	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdKyof[IX];
           CDB.CDB02SyojiItem.AdDoku[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdDoku[IX];

           CDB.CDB02SyojiItem.AdMahi[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdMahi[IX];
           CDB.CDB02SyojiItem.AdSeki[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdSeki[IX];
           CDB.CDB02SyojiItem.AdSoku[IX] 	= CDBReader.ReadInt16();
           bunr2 						= bunr2 + CDB.CDB02SyojiItem.AdSoku[IX];

           CDB.CDB02SyojiItem.CHK3[IX] 		= CDBReader.ReadInt16();

           // Block 4 is the shortest: only DwDex and DwQui plus the seed. For example, a block-1
           // sum of 25 gives seed 3, DwDex 2 and DwQui 4 bring it to 9, and CHK4 = 9 % 13 = 9.
           CDB.CDB02SyojiItem.DwDex[IX] 	= CDBReader.ReadInt16();
           bunr3 		= (bunr % 11) + CDB.CDB02SyojiItem.DwDex[IX];
           CDB.CDB02SyojiItem.DwQui[IX] 	= CDBReader.ReadInt16();
           bunr3 		= bunr3 + CDB.CDB02SyojiItem.DwQui[IX];
           CDB.CDB02SyojiItem.CHK4[IX] 		= CDBReader.ReadInt16();

           // CHK5 sits right after CHK4 and before the trailing string, so the string is the last
           // thing read for this record.
           CDB.CDB02SyojiItem.CHK5[IX] = CDBReader.ReadInt16();
           // UseName comes after CHK5 and is not covered by any check.
           CDB.CDB02SyojiItem.UseName[IX] = CDBReader.ReadString();

        //CHKの検算
        bunr = bunr % 11;
        // bunr is reduced only at this point, so no block can use it as a seed after this line.
        // CHK1 ranges from 0 to 10.
        bunr1 = bunr1 % 9;
        bunr2 = bunr2 % 7;
        bunr3 = bunr3 % 13;

		//データ増などバージョンアップ時には、この数字 (11,9,,) の調整が必要
		bunr4 = (bunr + bunr1 + bunr2 + bunr3) % 11;
		// As in CDB01, every comparison runs, so each failing check adds its own label.
		if (bunr != CDB.CDB02SyojiItem.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB02(1) > ";
		}
		if (bunr1 != CDB.CDB02SyojiItem.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB02(2) > ";
		}
		if (bunr2 != CDB.CDB02SyojiItem.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB02(3) > ";
		}
		if (bunr3 != CDB.CDB02SyojiItem.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB02(4) > ";
		}
		if (bunr4 != CDB.CDB02SyojiItem.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB02(5) > ";
		}

	}

    /// <summary>
    /// Reads one CDB03Action record. The ActID term (ActID % 11 + 23, so 23 to 33) seeds blocks 1,
    /// 3 and 4. Block 2 is seeded from block 1's reduced value instead, so a change in PC01 to PC10
    /// also breaks CHK3.
    /// </summary>
    public static void CDB03InputSect (short IX) {

		// Six accumulators for six checks: bunr holds the ActID term, bunr1 to bunr4 the four PC
		// blocks, and bunr5 the combined check.
		long  bunr  = 0;
		long  bunr1 = 0;
		long  bunr2 = 0;
		long  bunr3 = 0;
		long  bunr4 = 0;
		long  bunr5 = 0;

        // ActID alone forms block 1, so CHK1 depends on nothing else.
        CDB.CDB03Action.ActID[IX] 	= CDBReader.ReadInt16();
		bunr 				= CDB.CDB03Action.ActID[IX];

		// For example, ActID 25 gives 25 % 11 + 23 = 26, which must equal CHK1.
		bunr  = (bunr % 11) + 23;  //アクションナンバーの数値分割

	    // CHK1 is stored right after ActID, before any PC field.
	    CDB.CDB03Action.CHK1[IX] 	= CDBReader.ReadInt16();

        // PC01 to PC10 are seeded with the ActID term, so a changed ActID also changes CHK2 and,
        // through it, CHK3.
        CDB.CDB03Action.PC01[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr + CDB.CDB03Action.PC01[IX];
        CDB.CDB03Action.PC02[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC02[IX];
        CDB.CDB03Action.PC03[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC03[IX];
        CDB.CDB03Action.PC04[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC04[IX];
        CDB.CDB03Action.PC05[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC05[IX];

        CDB.CDB03Action.PC06[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC06[IX];
        CDB.CDB03Action.PC07[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC07[IX];
        CDB.CDB03Action.PC08[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC08[IX];
        CDB.CDB03Action.PC09[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC09[IX];
        CDB.CDB03Action.PC10[IX] = CDBReader.ReadInt16();
        bunr1                    = bunr1 + CDB.CDB03Action.PC10[IX];

        // After the offset CHK2 is always between 3 and 11. The stored value must include the +3.
        bunr1 = (bunr1 % 9) + 3;

        // CHK2 follows PC10 in the stream.
        CDB.CDB03Action.CHK2[IX] = CDBReader.ReadInt16();

        // Only the reduced value of block 1, 3 to 11, carries into this block, not block 1's raw
        // sum.
        CDB.CDB03Action.PC11[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr1 + CDB.CDB03Action.PC11[IX];
        CDB.CDB03Action.PC12[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC12[IX];
        CDB.CDB03Action.PC13[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC13[IX];
        CDB.CDB03Action.PC14[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC14[IX];
        CDB.CDB03Action.PC15[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC15[IX];

        CDB.CDB03Action.PC16[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC16[IX];
        CDB.CDB03Action.PC17[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC17[IX];
        CDB.CDB03Action.PC18[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC18[IX];
        CDB.CDB03Action.PC19[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC19[IX];
        CDB.CDB03Action.PC20[IX] = CDBReader.ReadInt16();
        bunr2                    = bunr2 + CDB.CDB03Action.PC20[IX];

        // CHK3 lands between 7 and 17 for a non-negative sum. For example, a sum of 40 gives 40 %
        // 11 + 7 = 7 + 7 = 14.
        bunr2 = (bunr2 % 11) + 7;

        CDB.CDB03Action.CHK3[IX] = CDBReader.ReadInt16();

        // Block 3 restarts from the ActID term rather than from bunr2, so PC11 to PC20 do not
        // reach CHK4.
        CDB.CDB03Action.PC21[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr + CDB.CDB03Action.PC21[IX];
        CDB.CDB03Action.PC22[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC22[IX];
        CDB.CDB03Action.PC23[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC23[IX];
        CDB.CDB03Action.PC24[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC24[IX];
        CDB.CDB03Action.PC25[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC25[IX];

        CDB.CDB03Action.PC26[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC26[IX];
        CDB.CDB03Action.PC27[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC27[IX];
        CDB.CDB03Action.PC28[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC28[IX];
        CDB.CDB03Action.PC29[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC29[IX];
        CDB.CDB03Action.PC30[IX] = CDBReader.ReadInt16();
        bunr3                    = bunr3 + CDB.CDB03Action.PC30[IX];

        // CHK4 lands between 5 and 12 for a non-negative sum.
        bunr3 = (bunr3 % 8) + 5;

        CDB.CDB03Action.CHK4[IX] = CDBReader.ReadInt16();

        // Block 4 also restarts from the ActID term, so it depends only on ActID and PC31 to PC40.
        CDB.CDB03Action.PC31[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr + CDB.CDB03Action.PC31[IX];
        CDB.CDB03Action.PC32[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC32[IX];
        CDB.CDB03Action.PC33[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC33[IX];
        CDB.CDB03Action.PC34[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC34[IX];
        CDB.CDB03Action.PC35[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC35[IX];

        CDB.CDB03Action.PC36[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC36[IX];
        CDB.CDB03Action.PC37[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC37[IX];
        CDB.CDB03Action.PC38[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC38[IX];
        CDB.CDB03Action.PC39[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC39[IX];
        CDB.CDB03Action.PC40[IX] = CDBReader.ReadInt16();
        bunr4                    = bunr4 + CDB.CDB03Action.PC40[IX];

        // CHK5 lands between 6 and 16 for a non-negative sum.
        bunr4 = (bunr4 % 11) + 6;

        CDB.CDB03Action.CHK5[IX] = CDBReader.ReadInt16();

        // CHK6 follows CHK5 directly, before the trailing string.
        CDB.CDB03Action.CHK6[IX] = CDBReader.ReadInt16();
        // UseName follows CHK6 and is not checked.
        CDB.CDB03Action.UseName[IX] = CDBReader.ReadString();

        //CHKの検算
        bunr5 = ((bunr + bunr1 + bunr2 + bunr3 + bunr4) + 9) % 13;

		// For example, terms 26, 5, 10, 8 and 12 sum to 61. Adding 9 gives 70, and 70 % 13 = 5 is
		// the expected CHK6.
		if (bunr != CDB.CDB03Action.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB03(1) > ";
		}
		if (bunr1 != CDB.CDB03Action.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB03(2) > ";
		}
		if (bunr2 != CDB.CDB03Action.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB03(3) > ";
		}
		if (bunr3 != CDB.CDB03Action.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB03(4) > ";
		}
		if (bunr4 != CDB.CDB03Action.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB03(5) > ";
		}
		if (bunr5 != CDB.CDB03Action.CHK6[IX]) {
			DataOK = false;
			BrkProc += "CDB03(6) > ";
		}

    }//public static void CDB03InputSect(short IX) 

    /// <summary>
    /// Reads one CDB04Skill record. It has the same layout as CDB03Action but different moduli and
    /// offsets. The SKID term is SKID % 12 + 51, so it ranges from 51 to 62.
    /// </summary>
    public static void CDB04InputSect (short IX) {

        // Same six-accumulator scheme as CDB03, with different moduli and offsets. Code copied
        // between the two readers needs its constants checked against the writer.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;
        long bunr5 = 0;

        // SKID is the only field of the first term, and, like ActID in CDB03, it seeds blocks 1, 3
        // and 4.
        CDB.CDB04Skill.SKID[IX] 	= CDBReader.ReadInt16();
        bunr 				= CDB.CDB04Skill.SKID[IX];
        bunr 				= (bunr % 12) + 51;  //スキルナンバーの数値分割
        // CHK1 is read directly after SKID.
        CDB.CDB04Skill.CHK1[IX] 		= CDBReader.ReadInt16();

        // Block 1 starts from the SKID term, so CHK2 depends on SKID as well as on PC01 to PC10.
        CDB.CDB04Skill.PC01[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr + CDB.CDB04Skill.PC01[IX];
        CDB.CDB04Skill.PC02[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC02[IX];
        CDB.CDB04Skill.PC03[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC03[IX];
        CDB.CDB04Skill.PC04[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC04[IX];
        CDB.CDB04Skill.PC05[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC05[IX];

        CDB.CDB04Skill.PC06[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC06[IX];
        CDB.CDB04Skill.PC07[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC07[IX];
        CDB.CDB04Skill.PC08[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC08[IX];
        CDB.CDB04Skill.PC09[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC09[IX];
        CDB.CDB04Skill.PC10[IX] = CDBReader.ReadInt16();
        bunr1                   = bunr1 + CDB.CDB04Skill.PC10[IX];

        // CHK2 lands between 21 and 28 for a non-negative sum.
        bunr1 = (bunr1 % 8) + 21;

        CDB.CDB04Skill.CHK2[IX] = CDBReader.ReadInt16();

        CDB.CDB04Skill.PC11[IX] = CDBReader.ReadInt16();
        // Block 2 is chained from block 1's reduced value, as in CDB03, so PC01 to PC10 also feed
        // CHK3.
        bunr2                   = bunr1 + CDB.CDB04Skill.PC11[IX];
        CDB.CDB04Skill.PC12[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC12[IX];
        CDB.CDB04Skill.PC13[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC13[IX];
        CDB.CDB04Skill.PC14[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC14[IX];
        CDB.CDB04Skill.PC15[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC15[IX];

        CDB.CDB04Skill.PC16[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC16[IX];
        CDB.CDB04Skill.PC17[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC17[IX];
        CDB.CDB04Skill.PC18[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC18[IX];
        CDB.CDB04Skill.PC19[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC19[IX];
        CDB.CDB04Skill.PC20[IX] = CDBReader.ReadInt16();
        bunr2                   = bunr2 + CDB.CDB04Skill.PC20[IX];

        // CHK3 lands between 34 and 46. For example, a sum of 100 gives 100 % 13 + 34 = 9 + 34 =
        // 43.
        bunr2 = (bunr2 % 13) + 34;

        CDB.CDB04Skill.CHK3[IX] = CDBReader.ReadInt16();

        // Block 3 restarts from the SKID term, not from bunr2.
        CDB.CDB04Skill.PC21[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr + CDB.CDB04Skill.PC21[IX];
        CDB.CDB04Skill.PC22[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC22[IX];
        CDB.CDB04Skill.PC23[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC23[IX];
        CDB.CDB04Skill.PC24[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC24[IX];
        CDB.CDB04Skill.PC25[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC25[IX];

        CDB.CDB04Skill.PC26[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC26[IX];
        CDB.CDB04Skill.PC27[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC27[IX];
        CDB.CDB04Skill.PC28[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC28[IX];
        CDB.CDB04Skill.PC29[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC29[IX];
        CDB.CDB04Skill.PC30[IX] = CDBReader.ReadInt16();
        bunr3                   = bunr3 + CDB.CDB04Skill.PC30[IX];

        // CHK4 lands between 15 and 21 for a non-negative sum.
        bunr3 = (bunr3 % 7) + 15;

        CDB.CDB04Skill.CHK4[IX] = CDBReader.ReadInt16();

        // Block 4 also restarts from the SKID term.
        CDB.CDB04Skill.PC31[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr + CDB.CDB04Skill.PC31[IX];
        CDB.CDB04Skill.PC32[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC32[IX];
        CDB.CDB04Skill.PC33[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC33[IX];
        CDB.CDB04Skill.PC34[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC34[IX];
        CDB.CDB04Skill.PC35[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC35[IX];

        CDB.CDB04Skill.PC36[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC36[IX];
        CDB.CDB04Skill.PC37[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC37[IX];
        CDB.CDB04Skill.PC38[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC38[IX];
        CDB.CDB04Skill.PC39[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC39[IX];
        CDB.CDB04Skill.PC40[IX] = CDBReader.ReadInt16();
        bunr4                   = bunr4 + CDB.CDB04Skill.PC40[IX];

        // CHK5 lands between 22 and 33 for a non-negative sum.
        bunr4 = (bunr4 % 12) + 22;

        CDB.CDB04Skill.CHK5[IX] = CDBReader.ReadInt16();

        // Unlike CDB03, no string follows, so the record ends with CHK6.
        CDB.CDB04Skill.CHK6[IX] = CDBReader.ReadInt16();

        //CHKの検算
        bunr5 = ((((bunr + bunr1 + bunr2 + bunr3 + bunr4) + 41)) % 17); //@290912';

		// For example, terms 51, 21, 34, 15 and 22 sum to 143. Adding 41 gives 184, and 184 % 17 =
		// 14 is the expected CHK6.
		if (bunr != CDB.CDB04Skill.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB04(1) > ";
		}
		if (bunr1 != CDB.CDB04Skill.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB04(2) > ";
		}
		if (bunr2 != CDB.CDB04Skill.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB04(3) > ";
		}
		if (bunr3 != CDB.CDB04Skill.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB04(4) > ";
		}
		if (bunr4 != CDB.CDB04Skill.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB04(5) > ";
		}
		if (bunr5 != CDB.CDB04Skill.CHK6[IX]) {
			DataOK = false;
			BrkProc += "CDB04(6) > ";
		}

    }//public static void CDB04InputSect
    /// <summary>
    /// Reads one CDB05Syozoku record. CHK4 is read before PTName and the Mp fields, and CHK5 comes
    /// last.
    /// </summary>
    public static void CDB05InputSect (short IX) {

        // Five accumulators. CHK4 combines the first three block checks, and CHK5 combines the Mp
        // fields with blocks 2 and 3.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;
        
        // Block 1 is PTID and the six member fields PC01 to PC06, seven values in all.
        CDB.CDB05Syozoku.PTID[IX] 		= CDBReader.ReadInt16();
        bunr 					= CDB.CDB05Syozoku.PTID[IX];

        CDB.CDB05Syozoku.PC01[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC01[IX];
        CDB.CDB05Syozoku.PC02[IX]		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC02[IX];
        CDB.CDB05Syozoku.PC03[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC03[IX];

        CDB.CDB05Syozoku.PC04[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC04[IX];
        CDB.CDB05Syozoku.PC05[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC05[IX];
        CDB.CDB05Syozoku.PC06[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB05Syozoku.PC06[IX];

        // This reduced value seeds block 2, which in turn seeds block 3, so the PTID and member
        // fields affect CHK1, CHK2 and CHK3.
        bunr = (bunr % 13) + 27;

        // CHK1 lands between 27 and 39 for a non-negative sum.
        CDB.CDB05Syozoku.CHK1[IX] 		= CDBReader.ReadInt16();

        // Block 2 holds the six FB fields and PTSeikak, seeded with the reduced block-1 value.
        CDB.CDB05Syozoku.PC01FB[IX]		= CDBReader.ReadInt16();
        bunr1 					= bunr + CDB.CDB05Syozoku.PC01FB[IX];
        CDB.CDB05Syozoku.PC02FB[IX]		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PC02FB[IX];
        CDB.CDB05Syozoku.PC03FB[IX]		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PC03FB[IX];

        CDB.CDB05Syozoku.PC04FB[IX]		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PC04FB[IX];
        CDB.CDB05Syozoku.PC05FB[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PC05FB[IX];
        CDB.CDB05Syozoku.PC06FB[IX]		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PC06FB[IX];

        CDB.CDB05Syozoku.PTSeikak[IX] 		= CDBReader.ReadInt16();
        bunr1 					= bunr1 + CDB.CDB05Syozoku.PTSeikak[IX];

        // CHK2 lands between 13 and 23 for a non-negative sum.
        bunr1 = (bunr1 % 11) + 13;

        CDB.CDB05Syozoku.CHK2[IX] 		= CDBReader.ReadInt16();

        // Block 3 holds FloorID, FloorX, FloorY, FloorMk, Tanto1 and Tanto2, seeded with the
        // reduced block-2 value.
        CDB.CDB05Syozoku.FloorID[IX] 		= CDBReader.ReadInt16();
        bunr2					= bunr1 + CDB.CDB05Syozoku.FloorID[IX];
        CDB.CDB05Syozoku.FloorX[IX] 		= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB05Syozoku.FloorX[IX];
        CDB.CDB05Syozoku.FloorY[IX] 		= CDBReader.ReadInt16();

        bunr2 					= bunr2 + CDB.CDB05Syozoku.FloorY[IX];
        CDB.CDB05Syozoku.FloorMk[IX] 		= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB05Syozoku.FloorMk[IX];
        CDB.CDB05Syozoku.Tanto1[IX] 		= CDBReader.ReadInt16();


        bunr2 					= bunr2 + CDB.CDB05Syozoku.Tanto1[IX];
        CDB.CDB05Syozoku.Tanto2[IX] 		= CDBReader.ReadInt16();
        bunr2 					= bunr2 + CDB.CDB05Syozoku.Tanto2[IX];
        // CHK3 lands between 9 and 25. For example, a sum of 50 gives 50 % 17 + 9 = 16 + 9 = 25.
        bunr2 					= (bunr2 % 17) + 9;

        // CHK3 and CHK4 are stored back to back, before PTName, even though CHK4 is checked only
        // at the end of the method.
        CDB.CDB05Syozoku.CHK3[IX] 		= CDBReader.ReadInt16();
        CDB.CDB05Syozoku.CHK4[IX] = CDBReader.ReadInt16();
        // PTName is not part of any check.
        CDB.CDB05Syozoku.PTName[IX] = CDBReader.ReadString();

        // The Mp fields come after PTName, so the length-prefixed string must be read in full for
        // them to line up.
        CDB.CDB05Syozoku.MpTPc1[IX] 		= CDBReader.ReadInt16();
        // This block starts fresh instead of from bunr. It only picks up bunr1 and bunr2 at the
        // final step.
        bunr3 					= CDB.CDB05Syozoku.MpTPc1[IX];
        CDB.CDB05Syozoku.MpTPc2[IX] 		= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB05Syozoku.MpTPc2[IX];
        CDB.CDB05Syozoku.MpTPc3[IX] 		= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB05Syozoku.MpTPc3[IX];
        CDB.CDB05Syozoku.MpUse1[IX] 		= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB05Syozoku.MpUse1[IX];
        CDB.CDB05Syozoku.MpUse2[IX] 		= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB05Syozoku.MpUse2[IX];
        CDB.CDB05Syozoku.MpUse3[IX] 		= CDBReader.ReadInt16();
        bunr3 					= bunr3 + CDB.CDB05Syozoku.MpUse3[IX];
        // CHK5 is the last value of the record.
        CDB.CDB05Syozoku.CHK5[IX]		= CDBReader.ReadInt16();

        //CHKの検算　@210925
        bunr3 = (bunr3 + bunr2 + bunr1 + 31) % 17;
        // bunr4 combines the three block checks with an offset of 23. For example, terms 30, 15
        // and 20 give (30 + 15 + 20 + 23) % 14 = 88 % 14 = 4.
        bunr4 = (bunr + bunr1 + bunr2 + 23) % 14;

        // By now bunr3 no longer holds the Mp sum. It holds the reduced value that adds bunr1 and
        // bunr2 but not bunr, so block 1 reaches CHK5 only through its chain into blocks 2 and 3.
        if (bunr != CDB.CDB05Syozoku.CHK1[IX]) {
            DataOK = false;
            BrkProc += "CDB05(1) > ";
        }
        if (bunr1 != CDB.CDB05Syozoku.CHK2[IX]) {
            DataOK = false;
            BrkProc += "CDB05(2) > ";
        }
        if (bunr2 != CDB.CDB05Syozoku.CHK3[IX]) {
            DataOK = false;
            BrkProc += "CDB05(3) > ";
        }
        // CHK4 is compared with bunr4 and CHK5 with bunr3, so the variable numbers do not match
        // the field numbers. Keep this pairing if either is recomputed.
        if (bunr4 != CDB.CDB05Syozoku.CHK4[IX]) {
            DataOK = false;
            BrkProc += "CDB05(4) > ";
        }
        if (bunr3 != CDB.CDB05Syozoku.CHK5[IX]) {
            DataOK = false;
            BrkProc += "CDB05(5) > ";
        }

    }//public static void CDB05InputSect(short IX) 
    /// <summary>
    /// Reads one CDB06Sozai record. There are two checks, and CHK2 depends only on CHK1's value.
    /// </summary>
    public static void CDB06InputSect (short IX) {

        // Only two accumulators, because the record is three fields and two checks.
        long bunr = 0;
        long bunr1 = 0;

        // SozaiID, Bunrui and Kosu all feed the one block behind CHK1.
        CDB.CDB06Sozai.SozaiID[IX] 	= CDBReader.ReadInt16();
        bunr 					= CDB.CDB06Sozai.SozaiID[IX];

        CDB.CDB06Sozai.Bunrui[IX] 	= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB06Sozai.Bunrui[IX];
        CDB.CDB06Sozai.Kosu[IX] 		= CDBReader.ReadInt16();
        bunr 					= bunr + CDB.CDB06Sozai.Kosu[IX];
        // For example, SozaiID 5, Bunrui 2 and Kosu 10 sum to 17, and 17 % 19 + 38 = 55 for CHK1.
        bunr  					= (bunr % 19) + 38;//素材

        // Both checks are read before either is compared, since they sit together after the three
        // fields.
        CDB.CDB06Sozai.CHK1[IX] 	= CDBReader.ReadInt16();
        CDB.CDB06Sozai.CHK2[IX] 	= CDBReader.ReadInt16();

        // Continuing the example, (55 + 23) % 17 + 19 = 10 + 19 = 29 for CHK2.
        bunr1 				= ((bunr + 23) % 17) + 19;

        // For non-negative sums, CHK1 lands between 38 and 56 and CHK2 between 19 and 35.
        if (bunr != CDB.CDB06Sozai.CHK1[IX]) {
            DataOK = false;
            BrkProc += "CDB06(1) > ";
        }
        if (bunr1 != CDB.CDB06Sozai.CHK2[IX]) {
            DataOK = false;
            BrkProc += "CDB06(2) > ";
        }
    }    //public static void CDB06InputSect(short IX) 

    /// <summary>
    /// Reads one CDB07Sinrai record. The values are floats, so each one is scaled by 10 and the
    /// running total is truncated to a whole number after every addition.
    /// </summary>
    public static void CDB07InputSect (short IX) {

        // Six accumulators as in CDB03, but the PC values are 32-bit floats: an ID and check, four
        // blocks of ten floats each followed by a 16-bit check, then CHK6.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;
        long bunr5 = 0;

        // SnID is 16-bit and forms the first term by itself.
        CDB.CDB07Sinrai.SnID[IX] = CDBReader.ReadInt16();
        bunr 				   = CDB.CDB07Sinrai.SnID[IX];
        // CHK1 lands between 23 and 29 for a non-negative SnID.
        bunr 				   = (bunr % 7) + 23;  //識別ナンバーの数値分割
        CDB.CDB07Sinrai.CHK1[IX] = CDBReader.ReadInt16();

        CDB.CDB07Sinrai.PC01[IX] = CDBReader.ReadSingle();  //float
        // The cast to long drops the fraction after each step. With bunr 25 and PC01 0.57, 25 +
        // 5.7 becomes 30. Only about one decimal place of each float is protected, and the writer
        // must truncate in the same order.
        bunr1                    = (long)(bunr + (CDB.CDB07Sinrai.PC01[IX] * 10));
        CDB.CDB07Sinrai.PC02[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC02[IX] * 10));
        CDB.CDB07Sinrai.PC03[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC03[IX] * 10));
        CDB.CDB07Sinrai.PC04[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC04[IX] * 10));
        CDB.CDB07Sinrai.PC05[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC05[IX] * 10));

        CDB.CDB07Sinrai.PC06[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC06[IX] * 10));
        CDB.CDB07Sinrai.PC07[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC07[IX] * 10));
        CDB.CDB07Sinrai.PC08[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC08[IX] * 10));
        CDB.CDB07Sinrai.PC09[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC09[IX] * 10));
        CDB.CDB07Sinrai.PC10[IX] = CDBReader.ReadSingle();
        bunr1                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC10[IX] * 10));

        // Block 2 below is seeded from this reduced value. Blocks 3 and 4 go back to the SnID
        // term.
        bunr1 = (bunr1 % 9) + 17;  //信頼度を数値変換

        // The check values stay 16-bit even though this record's data is float.
        CDB.CDB07Sinrai.CHK2[IX] = CDBReader.ReadInt16();

        CDB.CDB07Sinrai.PC11[IX] = CDBReader.ReadSingle();
        // The long-plus-float sum is converted back to long at each step, truncating toward zero
        // for negatives too. For example, 30 plus -0.57 scaled to -5.7 gives 24.3, which becomes
        // 24.
        bunr2                    = (long)(bunr1 + (CDB.CDB07Sinrai.PC11[IX] * 10));
        CDB.CDB07Sinrai.PC12[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC12[IX] * 10));
        CDB.CDB07Sinrai.PC13[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC13[IX] * 10));
        CDB.CDB07Sinrai.PC14[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC14[IX] * 10));
        CDB.CDB07Sinrai.PC15[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC15[IX] * 10));
   
        CDB.CDB07Sinrai.PC16[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC16[IX] * 10));
        CDB.CDB07Sinrai.PC17[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC17[IX] * 10));
        CDB.CDB07Sinrai.PC18[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC18[IX] * 10));
        CDB.CDB07Sinrai.PC19[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC19[IX] * 10));
        CDB.CDB07Sinrai.PC20[IX] = CDBReader.ReadSingle();
        bunr2                    = (long)(bunr2 + (CDB.CDB07Sinrai.PC20[IX] * 10));

        // CHK3 lands between 24 and 34 for a non-negative sum.
        bunr2 = (bunr2 % 11) + 24;  //信頼度を数値変換

        CDB.CDB07Sinrai.CHK3[IX] = CDBReader.ReadInt16();

        CDB.CDB07Sinrai.PC21[IX] = CDBReader.ReadSingle();
        // Block 3 restarts from the SnID term, so PC11 to PC20 do not reach CHK4.
        bunr3                    = (long)(bunr + (CDB.CDB07Sinrai.PC21[IX] * 10));
        CDB.CDB07Sinrai.PC22[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC22[IX] * 10));
        CDB.CDB07Sinrai.PC23[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC23[IX] * 10));
        CDB.CDB07Sinrai.PC24[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC24[IX] * 10));
        CDB.CDB07Sinrai.PC25[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC25[IX] * 10));

        CDB.CDB07Sinrai.PC26[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC26[IX] * 10));
        CDB.CDB07Sinrai.PC27[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC27[IX] * 10));
        CDB.CDB07Sinrai.PC28[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC28[IX] * 10));
        CDB.CDB07Sinrai.PC29[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC29[IX] * 10));
        CDB.CDB07Sinrai.PC30[IX] = CDBReader.ReadSingle();
        bunr3                    = (long)(bunr3 + (CDB.CDB07Sinrai.PC30[IX] * 10));

        // CHK4 lands between 17 and 24 for a non-negative sum.
        bunr3 = (bunr3 % 8) + 17;  //信頼度を数値変換

        CDB.CDB07Sinrai.CHK4[IX] = CDBReader.ReadInt16();

        CDB.CDB07Sinrai.PC31[IX] = CDBReader.ReadSingle();
        // Block 4 also restarts from the SnID term.
        bunr4                    = (long)(bunr + (CDB.CDB07Sinrai.PC31[IX] * 10));
        CDB.CDB07Sinrai.PC32[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC32[IX] * 10));
        CDB.CDB07Sinrai.PC33[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC33[IX] * 10));
        CDB.CDB07Sinrai.PC34[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC34[IX] * 10));
        CDB.CDB07Sinrai.PC35[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC35[IX] * 10));

        CDB.CDB07Sinrai.PC36[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC36[IX] * 10));
        CDB.CDB07Sinrai.PC37[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC37[IX] * 10));
        CDB.CDB07Sinrai.PC38[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC38[IX] * 10));
        CDB.CDB07Sinrai.PC39[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC39[IX] * 10));
        CDB.CDB07Sinrai.PC40[IX] = CDBReader.ReadSingle();
        bunr4                    = (long)(bunr4 + (CDB.CDB07Sinrai.PC40[IX] * 10));

        // CHK5 lands between 27 and 39 for a non-negative sum.
        bunr4 = (bunr4 % 13) + 27;

        CDB.CDB07Sinrai.CHK5[IX] = CDBReader.ReadInt16();
        // CHK6 follows CHK5, and no string comes after it in this record.
        CDB.CDB07Sinrai.CHK6[IX] = CDBReader.ReadInt16();

        // For example, terms 25, 20, 30, 18 and 30 sum to 123. Then 123 + 52 = 175, and 175 % 19 =
        // 4 for CHK6.
        bunr5 = ((((bunr + bunr1 + bunr2 + bunr3 + bunr4) + 52)) % 19);

		// All six comparisons run even after one fails, so one record can add up to six labels.
		if (bunr != CDB.CDB07Sinrai.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB07(1) > ";
		}
		if (bunr1 != CDB.CDB07Sinrai.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB07(2) > ";
		}
		if (bunr2 != CDB.CDB07Sinrai.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB07(3) > ";
		}
		if (bunr3 != CDB.CDB07Sinrai.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB07(4) > ";
		}
		if (bunr4 != CDB.CDB07Sinrai.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB07(5) > ";
		}
		if (bunr5 != CDB.CDB07Sinrai.CHK6[IX]) {
			DataOK = false;
			BrkProc += "CDB07(6) > ";
		}

    }//public static void CDB07InputSect(short IX)

	//★アクション表示
    public static void CDB08InputSect(short IX){

        // Same six-check layout as CDB07, but the Dp fields are 16-bit integers rather than
        // floats.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;
        long bunr4 = 0;
        long bunr5 = 0;
        
           // This record has its own ActID reduction, ActID % 14 + 13, so CHK1 lands between 13
           // and 26 for a non-negative ActID.
           CDB.CDB08ActDisp.ActID[IX]	 = CDBReader.ReadInt16();
           bunr 				 = CDB.CDB08ActDisp.ActID[IX];
           bunr 				 = (bunr % 14) + 13;  //データ番号を数値分割
           
           // CHK1 comes right after ActID.
           CDB.CDB08ActDisp.CHK1[IX]	 = CDBReader.ReadInt16();
           // bunr1 starts from the ActID term before the Dp fields are added, so ActID feeds every
           // block.
           bunr1				 = bunr;

           CDB.CDB08ActDisp.Dp01[IX]	 = CDBReader.ReadInt16();
           bunr1 				 = bunr1 + CDB.CDB08ActDisp.Dp01[IX];
           CDB.CDB08ActDisp.Dp02[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp02[IX];
           CDB.CDB08ActDisp.Dp03[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp03[IX];
           CDB.CDB08ActDisp.Dp04[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp04[IX];
           CDB.CDB08ActDisp.Dp05[IX]	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp05[IX];

           CDB.CDB08ActDisp.Dp06[IX]	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp06[IX];
           CDB.CDB08ActDisp.Dp07[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp07[IX];
           CDB.CDB08ActDisp.Dp08[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp08[IX];
           CDB.CDB08ActDisp.Dp09[IX]	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp09[IX];
           CDB.CDB08ActDisp.Dp10[IX] 	= CDBReader.ReadInt16();
           bunr1 				  = bunr1 + CDB.CDB08ActDisp.Dp10[IX];
           
           
           // Block 2 chains from this reduced value. Blocks 3 and 4 restart from bunr.
           bunr1 				  = (bunr1 % 13) + 7;
           // CHK2 follows Dp10 and lands between 7 and 19 for a non-negative sum.
           CDB.CDB08ActDisp.CHK2[IX] 	= CDBReader.ReadInt16();

           CDB.CDB08ActDisp.Dp11[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr1 + CDB.CDB08ActDisp.Dp11[IX];
           CDB.CDB08ActDisp.Dp12[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp12[IX];
           CDB.CDB08ActDisp.Dp13[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp13[IX];
           CDB.CDB08ActDisp.Dp14[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp14[IX];
           CDB.CDB08ActDisp.Dp15[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp15[IX];
           
           CDB.CDB08ActDisp.Dp16[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp16[IX];
           CDB.CDB08ActDisp.Dp17[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp17[IX];
           CDB.CDB08ActDisp.Dp18[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp18[IX];
           CDB.CDB08ActDisp.Dp19[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp19[IX];
           CDB.CDB08ActDisp.Dp20[IX] 	= CDBReader.ReadInt16();
           bunr2 				  = bunr2 + CDB.CDB08ActDisp.Dp20[IX];

           // CHK3 lands between 11 and 27 for a non-negative sum.
           bunr2 				  = (bunr2 % 17) + 11;
           CDB.CDB08ActDisp.CHK3[IX] 	= CDBReader.ReadInt16();

           CDB.CDB08ActDisp.Dp21[IX] 	= CDBReader.ReadInt16();
           // Block 3 restarts from the ActID term, so Dp11 to Dp20 do not reach CHK4.
           bunr3 				  = bunr + CDB.CDB08ActDisp.Dp21[IX];
           CDB.CDB08ActDisp.Dp22[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp22[IX];
           CDB.CDB08ActDisp.Dp23[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp23[IX];
           CDB.CDB08ActDisp.Dp24[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp24[IX];
           CDB.CDB08ActDisp.Dp25[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp25[IX];
           
           CDB.CDB08ActDisp.Dp26[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp26[IX];
           CDB.CDB08ActDisp.Dp27[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp27[IX];
           CDB.CDB08ActDisp.Dp28[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp28[IX];
           CDB.CDB08ActDisp.Dp29[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp29[IX];
           CDB.CDB08ActDisp.Dp30[IX] 	= CDBReader.ReadInt16();
           bunr3 				  = bunr3 + CDB.CDB08ActDisp.Dp30[IX];

           // CHK4 lands between 7 and 17 for a non-negative sum.
           bunr3 				  = (bunr3 % 11) + 7;
           CDB.CDB08ActDisp.CHK4[IX] 	= CDBReader.ReadInt16();

           CDB.CDB08ActDisp.Dp31[IX] 	= CDBReader.ReadInt16();
           // Block 4 restarts from the ActID term as well.
           bunr4 				  = bunr + CDB.CDB08ActDisp.Dp31[IX];
           CDB.CDB08ActDisp.Dp32[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp32[IX];
           CDB.CDB08ActDisp.Dp33[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp33[IX];
           CDB.CDB08ActDisp.Dp34[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp34[IX];
           CDB.CDB08ActDisp.Dp35[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp35[IX];
           
           CDB.CDB08ActDisp.Dp36[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp36[IX];
           CDB.CDB08ActDisp.Dp37[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp37[IX];
           CDB.CDB08ActDisp.Dp38[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp38[IX];
           CDB.CDB08ActDisp.Dp39[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp39[IX];
           CDB.CDB08ActDisp.Dp40[IX] 	= CDBReader.ReadInt16();
           bunr4 				  = bunr4 + CDB.CDB08ActDisp.Dp40[IX];

           // CHK5 lands between 2 and 14 for a non-negative sum.
           bunr4 				  = (bunr4 % 13) + 2;
           CDB.CDB08ActDisp.CHK5[IX] 	= CDBReader.ReadInt16();
           // CHK6 follows CHK5 and ends the record.
           CDB.CDB08ActDisp.CHK6[IX] 	= CDBReader.ReadInt16();

        // For example, terms 13, 7, 11, 7 and 2 sum to 40. Then 40 + 44 = 84, and 84 % 19 = 8 for
        // CHK6.
        bunr5 = ((((bunr + bunr1 + bunr2 + bunr3 + bunr4) + 44)) % 19);

		if (bunr != CDB.CDB08ActDisp.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB08(1) > ";
		}
		if (bunr1 != CDB.CDB08ActDisp.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB08(2) > ";
		}
		if (bunr2 != CDB.CDB08ActDisp.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB08(3) > ";
		}
		if (bunr3 != CDB.CDB08ActDisp.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB08(4) > ";
		}
		if (bunr4 != CDB.CDB08ActDisp.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB08(5) > ";
		}
		if (bunr5 != CDB.CDB08ActDisp.CHK6[IX]) {
			DataOK = false;
			BrkProc += "CDB08(6) > ";
		}
	}

	//★在庫数
	public static void CDB10InputSect(short IX){

        // Declared without starting values, since each is assigned before it is used.
        long bunr;
        long bunr1;
        long bunr2;
    
         // A stock record is read in the order ItemID, CHK1, Zai, Nyu, CHK2, CHK3, with every
         // value 16-bit.
         CDB.CDB10Zaiko.ItemID[IX] 		= CDBReader.ReadInt16();
         // For example, ItemID 30 gives 30 % 9 + 19 = 22 for CHK1.
         bunr 							= CDB.CDB10Zaiko.ItemID[IX];
         bunr 							= (bunr % 9) + 19;  //アイテム番号を数値分割
         // CHK1 lands between 19 and 27 for a non-negative ItemID.
         CDB.CDB10Zaiko.CHK1[IX] 		= CDBReader.ReadInt16();

         CDB.CDB10Zaiko.Zai[IX] 		= CDBReader.ReadInt16();
         bunr1 							= bunr + CDB.CDB10Zaiko.Zai[IX];
         CDB.CDB10Zaiko.Nyu[IX] 		= CDBReader.ReadInt16();
         bunr1 							= bunr1 + CDB.CDB10Zaiko.Nyu[IX];
         // Continuing the example with Zai 4 and Nyu 6: 22 + 10 = 32, and 32 % 11 + 7 = 17 for
         // CHK2.
         bunr1                          = (bunr1 % 11) + 7; //所持数、入手数を数値分割
         
         CDB.CDB10Zaiko.CHK2[IX] 		= CDBReader.ReadInt16();
         // CHK3 follows CHK2 directly.
         CDB.CDB10Zaiko.CHK3[IX] 		= CDBReader.ReadInt16();

         // Continuing the example: (22 + 17 + 44) % 23 = 83 % 23 = 14 for CHK3.
         bunr2=((((bunr + bunr1) + 44)) % 23);

		// All three comparisons run. A changed Zai or Nyu breaks CHK2 and can also change CHK3
		// through bunr1.
		if (bunr != CDB.CDB10Zaiko.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB10(1) > ";
		}
		if (bunr1 != CDB.CDB10Zaiko.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB10(2) > ";
		}
		if (bunr2 != CDB.CDB10Zaiko.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB10(3) > ";
		}
	}    //public static void CDB10InputSect()

	//★討伐
	public static void CDB11InputSect(short IX){

        // Three checks, as in CDB10, but block 1 sums two ID fields.
        long bunr;
        long bunr1;
        long bunr2;
    
         // BatID and BatSID together form block 1.
         CDB.CDB11Toubatu.BatID[IX] 	= CDBReader.ReadInt16();
         bunr 					= CDB.CDB11Toubatu.BatID[IX];
         CDB.CDB11Toubatu.BatSID[IX] 	= CDBReader.ReadInt16();
         bunr 					= bunr + CDB.CDB11Toubatu.BatSID[IX];
         // CHK1 lands between 11 and 19. For example, BatID 3 and BatSID 4 give 7 % 9 + 11 = 18.
         bunr 					= (bunr % 9) + 11;
         // CHK1 sits between the ID fields and the 32-bit count.
         CDB.CDB11Toubatu.CHK1[IX] 	= CDBReader.ReadInt16();

         // BatSU is a 32-bit value, unlike the 16-bit fields around it. The writer must match this
         // width or all later records go out of step.
         CDB.CDB11Toubatu.BatSU[IX] 	= CDBReader.ReadInt32();
         bunr1 					= bunr + CDB.CDB11Toubatu.BatSU[IX];
         // The offset is added before the modulus here, unlike the other tables. So CHK2 ranges
         // from 0 to 10, with no base added.
         bunr1 					= (bunr1 + 74) % 11;
         // With CHK1 at 18 from the example above and BatSU 5, (18 + 5 + 74) % 11 = 97 % 11 = 9
         // for CHK2.
         CDB.CDB11Toubatu.CHK2[IX] 	= CDBReader.ReadInt16();
         CDB.CDB11Toubatu.CHK3[IX] 	= CDBReader.ReadInt16();

         // Continuing the example, (18 + 9 + 87) % 26 = 114 % 26 = 10 for CHK3.
         bunr2=((((bunr + bunr1) + 87)) % 26);

		if (bunr != CDB.CDB11Toubatu.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB11(1) > ";
		}
		if (bunr1 != CDB.CDB11Toubatu.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB11(2) > ";
		}
		if (bunr2 != CDB.CDB11Toubatu.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB11(3) > ";
		}
	}//public static void CDB11InputSect()

	//★倉庫(GP部分)
	public static void CDB12InputSectGp(){

		// The warehouse GP is one value, not a table, so this reader takes no index and each call
		// overwrites the previous value.
		int bunrGP = 0;

		//所持GP
		CDB.CDB12Souko.sGP  = CDBReader.ReadInt32();   //倉庫中のGP
		// sGP is 32-bit in the stream and CHK0 16-bit, six bytes after the tag.
		CDB.CDB12Souko.CHK0 = CDBReader.ReadInt16();

		// For example, sGP 1000 gives 1000 % 11 + 7 = 10 + 7 = 17 for CHK0.
		bunrGP = CDB.CDB12Souko.sGP % 11 + 7;
		// sGP % 11 stays between -10 and 10, so int arithmetic is enough. A negative sGP gives an
		// expected value below 7.
		if(bunrGP != CDB.CDB12Souko.CHK0){
			DataOK = false;
			BrkProc += "CDB12(0) > ";
		}
	}//public static void CDB12InputSectGp()

    /// <summary>
    /// Reads one warehouse item record with four checks. Blocks 2 and 3 both start from the reduced
    /// block-1 term, so sID, sItID, sBunr and Siki feed every check.
    /// </summary>
    public static void CDB12InputSect(short IX){
		
        // Four accumulators for CHK1 to CHK4.
        long bunr = 0;
        long bunr1 = 0;
        long bunr2 = 0;
        long bunr3 = 0;

        CDB.CDB12Souko.sID[IX] 	= CDBReader.ReadInt16();
        // bunr starts at 0, so this is the same as assigning sID directly.
        bunr 				 = bunr + CDB.CDB12Souko.sID[IX];
        CDB.CDB12Souko.sItID[IX] 	= CDBReader.ReadInt16();
        bunr				 = bunr + CDB.CDB12Souko.sItID[IX];
        CDB.CDB12Souko.sBunr[IX] = CDBReader.ReadInt16();
        bunr			 = bunr + CDB.CDB12Souko.sBunr[IX];
        CDB.CDB12Souko.Siki[IX] = CDBReader.ReadInt16();
        bunr		 = bunr + CDB.CDB12Souko.Siki[IX];
        // CHK1 lands between 14 and 24 for a non-negative sum.
        bunr		 = (bunr % 11) + 14;  //登録番号を数値分割
        CDB.CDB12Souko.CHK1[IX] = CDBReader.ReadInt16();

        // Block 2 runs from SeiMax through AdLuc, seventeen fields, and is seeded from the reduced
        // block-1 term.
        CDB.CDB12Souko.SeiMax[IX] = CDBReader.ReadInt16();
        bunr1 = bunr + CDB.CDB12Souko.SeiMax[IX];
        CDB.CDB12Souko.SeiNow[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.SeiNow[IX];
        CDB.CDB12Souko.Dageki[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.Dageki[IX];
        CDB.CDB12Souko.Meityu[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.Meityu[IX];
        CDB.CDB12Souko.Bougo[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.Bougo[IX];

        CDB.CDB12Souko.Kaihi[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.Kaihi[IX];
        CDB.CDB12Souko.AdPow[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdPow[IX];
        CDB.CDB12Souko.AdDex[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdDex[IX];
        CDB.CDB12Souko.AdQui[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdQui[IX];
        CDB.CDB12Souko.AdDur[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdDur[IX];

        CDB.CDB12Souko.AdVit[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdVit[IX];
        CDB.CDB12Souko.AdInt[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdInt[IX];
        CDB.CDB12Souko.AdMap[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdMap[IX];
        CDB.CDB12Souko.AdFai[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdFai[IX];
        CDB.CDB12Souko.AdSpp[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdSpp[IX];

        CDB.CDB12Souko.AdMen[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdMen[IX];
        CDB.CDB12Souko.AdLuc[IX] = CDBReader.ReadInt16();
        bunr1 = bunr1 + CDB.CDB12Souko.AdLuc[IX];
        // CHK2 lands between 9 and 21 for a non-negative sum.
        bunr1 = (bunr1 % 13) + 9;  //アイテム情報1の数値分割
        CDB.CDB12Souko.CHK2[IX] = CDBReader.ReadInt16();

        CDB.CDB12Souko.AdMana[IX] = CDBReader.ReadInt16();

        // Block 3 is seeded from the block-1 term too, not from bunr1, so block 2's fields do not
        // reach CHK3.
        bunr2 = bunr + CDB.CDB12Souko.AdMana[IX];

        CDB.CDB12Souko.AdHono[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdHono[IX];
        CDB.CDB12Souko.AdKoor[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdKoor[IX];

        CDB.CDB12Souko.AdKaze[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdKaze[IX];
        CDB.CDB12Souko.AdKami[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdKami[IX];
        CDB.CDB12Souko.AdDait[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdDait[IX];

        CDB.CDB12Souko.AdSeik[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdSeik[IX];
        CDB.CDB12Souko.AdYami[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdYami[IX];
        CDB.CDB12Souko.AdSuim[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdSuim[IX];

        CDB.CDB12Souko.AdTinm[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdTinm[IX];
        CDB.CDB12Souko.AdKyof[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdKyof[IX];
        CDB.CDB12Souko.AdDoku[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdDoku[IX];

        CDB.CDB12Souko.AdMahi[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdMahi[IX];
        CDB.CDB12Souko.AdSeki[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdSeki[IX];
        CDB.CDB12Souko.AdSoku[IX] = CDBReader.ReadInt16();
        bunr2 = bunr2 + CDB.CDB12Souko.AdSoku[IX];
        // CHK3 lands between 7 and 13 for a non-negative sum.
        bunr2 = (bunr2 % 7) + 7;  //アイテム情報2の数値分割

        CDB.CDB12Souko.CHK3[IX] = CDBReader.ReadInt16();

        // CHK4 follows CHK3 directly, before the trailing string.
        CDB.CDB12Souko.CHK4[IX] = CDBReader.ReadInt16();
        // UseName follows CHK4 and is not checked.
        CDB.CDB12Souko.UseName[IX] = CDBReader.ReadString();

        // For example, terms 14, 9 and 7 sum to 30, and 30 % 13 = 4 for CHK4.
        bunr3 = (bunr + bunr1 + bunr2) % 13;

		// Every comparison runs even after one fails.
		if (bunr != CDB.CDB12Souko.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB12(1) > ";
		}
		if (bunr1 != CDB.CDB12Souko.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB12(2) > ";
		}
		if (bunr2 != CDB.CDB12Souko.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB12(3) > ";
		}
		if (bunr3 != CDB.CDB12Souko.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB12(4) > ";
		}
	}//public static void CDB12InputSect(short IX)

	//★マップ状態保持
	public static void CDB20InputSect(short IX){

        // The 41 local row arrays are filled straight from the stream and then turned into
        // comma-separated strings. Nothing keeps them after the method returns.
        short wd = 0;
        // Each ww array holds one row of 43 values.
        short [] ww1 = new short[43];
        short[] ww2 = new short[43];
        short[] ww3 = new short[43];
        short[] ww4 = new short[43];
        short[] ww5 = new short[43];
        short[] ww6 = new short[43];
        short[] ww7 = new short[43];
        short[] ww8 = new short[43];
        short[] ww9 = new short[43];
        short[] ww10 = new short[43];
        short[] ww11 = new short[43];
        short[] ww12 = new short[43];
        short[] ww13 = new short[43];
        short[] ww14 = new short[43];
        short[] ww15 = new short[43];
        short[] ww16 = new short[43];
        short[] ww17 = new short[43];
        short[] ww18 = new short[43];
        short[] ww19 = new short[43];
        short[] ww20 = new short[43];
        short[] ww21 = new short[43];
        short[] ww22 = new short[43];
        short[] ww23 = new short[43];
        short[] ww24 = new short[43];
        short[] ww25 = new short[43];
        short[] ww26 = new short[43];
        short[] ww27 = new short[43];
        short[] ww28 = new short[43];
        short[] ww29 = new short[43];
        short[] ww30 = new short[43];
        short[] ww31 = new short[43];
        short[] ww32 = new short[43];
        short[] ww33 = new short[43];
        short[] ww34 = new short[43];
        short[] ww35 = new short[43];
        short[] ww36 = new short[43];
        short[] ww37 = new short[43];
        short[] ww38 = new short[43];
        short[] ww39 = new short[43];
        short[] ww40 = new short[43];
        short[] ww41 = new short[43];
        
        // wb, wc, wd2 and wf hold first the running sum and then the reduced check of groups 1 to
        // 4 in turn.
        short wb = 0;
        short wc = 0;
        short wd2 = 0;
        short wf = 0;
        
        // Eleven string buffers, one per row of the largest group. The ten-row groups use indexes
        // 0 to 9.
        string[] wst = new string[11];

        // FloorID is read first and seeds the first group's sum.
        wd = CDBReader.ReadInt16();
        CDB.CDB20MapWrt.FlrID[IX] = wd;

        // The sums are kept in short, so they wrap at 16 bits. The writer must add in a 16-bit
        // type too, or large maps will disagree.
        wb = wd;
        // Rows follow each other with no separators, 43 values each, so the writer must emit
        // exactly this count per row.
        for (short i = 0; i < 43; i++) {
            ww1[i] = CDBReader.ReadInt16();
            wb +=  ww1[i];
        }
        for (short i = 0; i < 43; i++) {
            ww2[i] = CDBReader.ReadInt16();
            wb +=  ww2[i];
        }
        for (short i = 0; i < 43; i++) {
            ww3[i] = CDBReader.ReadInt16();
            wb +=  ww3[i];
        }
        for (short i = 0; i < 43; i++) {
            ww4[i] = CDBReader.ReadInt16();
            wb +=  ww4[i];
        }
        for (short i = 0; i < 43; i++) {
            ww5[i] = CDBReader.ReadInt16();
            wb +=  ww5[i];
        }
        for (short i = 0; i < 43; i++) {
            ww6[i] = CDBReader.ReadInt16();
            wb +=  ww6[i];
        }
        for (short i = 0; i < 43; i++) {
            ww7[i] = CDBReader.ReadInt16();
            wb +=  ww7[i];
        }
        for (short i = 0; i < 43; i++) {
            ww8[i] = CDBReader.ReadInt16();
            wb +=  ww8[i];
        }
        for (short i = 0; i < 43; i++) {
            ww9[i] = CDBReader.ReadInt16();
            wb +=  ww9[i];
        }
        for (short i = 0; i < 43; i++) {
            ww10[i] = CDBReader.ReadInt16();
            wb +=  ww10[i];
        }
        // The floor ID and rows 1-10 give a check between 23 and 39. A wrapped negative sum can
        // give a lower or negative value, because the remainder keeps its sign.
        wb = (short)((wb + 13) % 17 + 23);

        // CHK1 is read only after all ten rows of this group, so it sits in the stream after 430
        // values.
        CDB.CDB20MapWrt.CHK1[IX] = CDBReader.ReadInt16();

        // The string buffers are cleared before each group of rows. Without this, every row string
        // would keep the values of the previous group.
        for (short i = 0; i < 11; i++) {
            wst[i] = string.Empty;
        }
        for (short i = 0; i < 43; i++) {
            // A comma is added only once a value is already present, so a row becomes
            // "v0,v1,...,v42" with no leading separator.
            if (wst[0] != string.Empty){
                wst[0] += ",";
            }
            wst[0] += ww1[i];
        }
        // Rows 1 to 10 go to Y00 to Y09, so each Y suffix is the row number minus one.
        CDB.CDB20MapWrt.Y00[IX] = wst[0];
        for (short i = 0; i < 43; i++) {
            if (wst[1] != string.Empty){
                wst[1] += ",";
            }
            wst[1] += ww2[i];
        }
        CDB.CDB20MapWrt.Y01[IX] = wst[1];
        for (short i = 0; i < 43; i++) {
            if (wst[2] != string.Empty){
                wst[2] += ",";
            }
            wst[2] += ww3[i];
        }
        CDB.CDB20MapWrt.Y02[IX] = wst[2];
        for (short i = 0; i < 43; i++) {
            if (wst[3] != string.Empty){
                wst[3] += ",";
            }
            wst[3] +=  ww4[i];
        }
        CDB.CDB20MapWrt.Y03[IX] = wst[3];
        for (short i = 0; i < 43; i++) {
            if (wst[4] != string.Empty){
                wst[4] += ",";
            }
            wst[4] +=  ww5[i];
        }
        CDB.CDB20MapWrt.Y04[IX] = wst[4];
        for (short i = 0; i < 43; i++) {
            if (wst[5] != string.Empty){
                wst[5] += ",";
            }
            wst[5] +=  ww6[i];
        }
        CDB.CDB20MapWrt.Y05[IX] = wst[5];
        for (short i = 0; i < 43; i++) {
            if (wst[6] != string.Empty){
                wst[6] += ",";
            }
            wst[6] +=  ww7[i];
        }
        CDB.CDB20MapWrt.Y06[IX] = wst[6];
        for (short i = 0; i < 43; i++) {
            if (wst[7] != string.Empty){
                wst[7] += ",";
            }
            wst[7] += ww8[i];
        }
        CDB.CDB20MapWrt.Y07[IX] = wst[7];
        for (short i = 0; i < 43; i++) {
            if (wst[8] != string.Empty){
                wst[8] += ",";
            }
            wst[8] +=  ww9[i];
        }
        CDB.CDB20MapWrt.Y08[IX] = wst[8];
        for (short i = 0; i < 43; i++) {
            if (wst[9] != string.Empty){
                wst[9] += ",";
            }
            wst[9] += ww10[i];
        }
        CDB.CDB20MapWrt.Y09[IX] = wst[9];

        // Each group's sum starts from the previous group's reduced check, so a change in an early
        // row breaks every later check.
        wc = wb;
        // The stream holds rows then a check for each group in turn: rows 1 to 10 and CHK1, rows
        // 11 to 20 and CHK2, rows 21 to 30 and CHK3, then rows 31 to 41 followed by CHK4 and CHK5.
        for (short i = 0; i < 43; i++) {
            ww11[i] = CDBReader.ReadInt16();
            wc +=  ww11[i];
        }
        for (short i = 0; i < 43; i++) {
            ww12[i] = CDBReader.ReadInt16();
            wc +=  ww12[i];
        }
        for (short i = 0; i < 43; i++) {
            ww13[i] = CDBReader.ReadInt16();
            wc +=  ww13[i];
        }
        for (short i = 0; i < 43; i++) {
            ww14[i] = CDBReader.ReadInt16();
            wc +=  ww14[i];
        }
        for (short i = 0; i < 43; i++) {
            ww15[i] = CDBReader.ReadInt16();
            wc +=  ww15[i];
        }
        for (short i = 0; i < 43; i++) {
            ww16[i] = CDBReader.ReadInt16();
            wc +=  ww16[i];
        }
        for (short i = 0; i < 43; i++) {
            ww17[i] = CDBReader.ReadInt16();
            wc +=  ww17[i];
        }
        for (short i = 0; i < 43; i++) {
            ww18[i] = CDBReader.ReadInt16();
            wc +=  ww18[i];
        }
        for (short i = 0; i < 43; i++) {
            ww19[i] = CDBReader.ReadInt16();
            wc +=  ww19[i];
        }
        for (short i = 0; i < 43; i++) {
            ww20[i] = CDBReader.ReadInt16();
            wc +=  ww20[i];
        }
        // Group 2's check lands between 4 and 14 when the wrapped sum is non-negative. For
        // example, a sum of 100 gives (100 + 9) % 11 + 4 = 10 + 4 = 14.
        wc = (short)((wc + 9) % 11 + 4);
        CDB.CDB20MapWrt.CHK2[IX] = CDBReader.ReadInt16();

        // The buffers are cleared again before group 2's strings, for the same reason as before
        // group 1.
        for (short i = 0; i < 11; i++) {
            wst[i] = string.Empty;
        }
        for (short i = 0; i < 43; i++) {
            if (wst[0] != string.Empty){
                wst[0] += ",";
            }
            wst[0] +=  ww11[i];
        }
        CDB.CDB20MapWrt.Y10[IX] = wst[0];
        for (short i = 0; i < 43; i++) {
            if (wst[1] != string.Empty){
                wst[1] += ",";
            }
            wst[1] +=  ww12[i];
        }
        CDB.CDB20MapWrt.Y11[IX] = wst[1];
        for (short i = 0; i < 43; i++) {
            if (wst[2] != string.Empty){
                wst[2] += ",";
            }
            wst[2] +=  ww13[i];
        }
        CDB.CDB20MapWrt.Y12[IX] = wst[2];
        for (short i = 0; i < 43; i++) {
            if (wst[3] != string.Empty){
                wst[3] += ",";
            }
            wst[3] +=  ww14[i];
        }
        CDB.CDB20MapWrt.Y13[IX] = wst[3];
        for (short i = 0; i < 43; i++) {
            if (wst[4] != string.Empty){
                wst[4] += ",";
            }
            wst[4] +=  ww15[i];
        }
        CDB.CDB20MapWrt.Y14[IX] = wst[4];
        for (short i = 0; i < 43; i++) {
            if (wst[5] != string.Empty){
                wst[5] += ",";
            }
            wst[5] +=  ww16[i];
        }
        CDB.CDB20MapWrt.Y15[IX] = wst[5];
        for (short i = 0; i < 43; i++) {
            if (wst[6] != string.Empty){
                wst[6] += ",";
            }
            wst[6] +=  ww17[i];
        }
        CDB.CDB20MapWrt.Y16[IX] = wst[6];
        for (short i = 0; i < 43; i++) {
            if (wst[7] != string.Empty){
                wst[7] += ",";
            }
            wst[7] +=  ww18[i];
        }
        CDB.CDB20MapWrt.Y17[IX] = wst[7];
        for (short i = 0; i < 43; i++) {
            if (wst[8] != string.Empty){
                wst[8] += ",";
            }
            wst[8] +=  ww19[i];
        }
        CDB.CDB20MapWrt.Y18[IX] = wst[8];
        for (short i = 0; i < 43; i++) {
            if (wst[9] != string.Empty) {
                wst[9] += ",";
            }
            wst[9] +=  ww20[i];
        }
        CDB.CDB20MapWrt.Y19[IX] = wst[9];

        // Group 3 starts from group 2's reduced check.
        wd2 = wc;
        for (short i = 0; i < 43; i++) {
            ww21[i] = CDBReader.ReadInt16();
            wd2 +=  ww21[i];
        }
        for (short i = 0; i < 43; i++) {
            ww22[i] = CDBReader.ReadInt16();
            wd2 +=  ww22[i];
        }
        for (short i = 0; i < 43; i++) {
            ww23[i] = CDBReader.ReadInt16();
            wd2 +=  ww23[i];
        }
        for (short i = 0; i < 43; i++) {
            ww24[i] = CDBReader.ReadInt16();
            wd2 +=  ww24[i];
        }
        for (short i = 0; i < 43; i++) {
            ww25[i] = CDBReader.ReadInt16();
            wd2 +=  ww25[i];
        }
        for (short i = 0; i < 43; i++) {
            ww26[i] = CDBReader.ReadInt16();
            wd2 +=  ww26[i];
        }
        for (short i = 0; i < 43; i++) {
            ww27[i] = CDBReader.ReadInt16();
            wd2 +=  ww27[i];
        }
        for (short i = 0; i < 43; i++) {
            ww28[i] = CDBReader.ReadInt16();
            wd2 +=  ww28[i];
        }
        for (short i = 0; i < 43; i++) {
            ww29[i] = CDBReader.ReadInt16();
            wd2 +=  ww29[i];
        }
        for (short i = 0; i < 43; i++) {
            ww30[i] = CDBReader.ReadInt16();
            wd2 +=  ww30[i];
        }
        // Lands between 11 and 17 for a non-negative sum. For example, 20 gives (20 + 12) % 7 + 11
        // = 4 + 11 = 15.
        wd2 = (short)((wd2 + 12) % 7 + 11);
        CDB.CDB20MapWrt.CHK3[IX] = CDBReader.ReadInt16();

        for (short i = 0; i < 11; i++) {
            wst[i] = string.Empty;
        }
        for (short i = 0; i < 43; i++) {
            if (wst[0] != string.Empty){
                wst[0] += ",";
            }
            wst[0] +=  ww21[i];
        }
        CDB.CDB20MapWrt.Y20[IX] = wst[0];
        for (short i = 0; i < 43; i++) {
            if (wst[1] != string.Empty){
                wst[1] += ",";
            }
            wst[1] +=  ww22[i];
        }
        CDB.CDB20MapWrt.Y21[IX] = wst[1];
        for (short i = 0; i < 43; i++) {
            if (wst[2] != string.Empty){
                wst[2] += ",";
            }
            wst[2] +=  ww23[i];
        }
        CDB.CDB20MapWrt.Y22[IX] = wst[2];
        for (short i = 0; i < 43; i++) {
            if (wst[3] != string.Empty){
                wst[3] += ",";
            }
            wst[3] +=  ww24[i];
        }
        CDB.CDB20MapWrt.Y23[IX] = wst[3];
        for (short i = 0; i < 43; i++) {
            if (wst[4] != string.Empty){
                wst[4] += ",";
            }
            wst[4] +=  ww25[i];
        }
        CDB.CDB20MapWrt.Y24[IX] = wst[4];
        for (short i = 0; i < 43; i++) {
            if (wst[5] != string.Empty){
                wst[5] += ",";
            }
            wst[5] +=  ww26[i];
        }
        CDB.CDB20MapWrt.Y25[IX] = wst[5];
        for (short i = 0; i < 43; i++) {
            if (wst[6] != string.Empty){
                wst[6] += ",";
            }
            wst[6] +=  ww27[i];
        }
        CDB.CDB20MapWrt.Y26[IX] = wst[6];
        for (short i = 0; i < 43; i++) {
            if (wst[7] != string.Empty){
                wst[7] += ",";
            }
            wst[7] +=  ww28[i];
        }
        CDB.CDB20MapWrt.Y27[IX] = wst[7];
        for (short i = 0; i < 43; i++) {
            if (wst[8] != string.Empty){
                wst[8] += ",";
            }
            wst[8] +=  ww29[i];
        }
        CDB.CDB20MapWrt.Y28[IX] = wst[8];
        for (short i = 0; i < 43; i++) {
            if (wst[9] != string.Empty){
                wst[9] += ",";
            }
            wst[9] +=  ww30[i];
        }
        CDB.CDB20MapWrt.Y29[IX] = wst[9];

        // Group 4 starts from group 3's reduced check and covers rows 31 to 41.
        wf = wd2;
        for (short i = 0; i < 43; i++) {
            ww31[i] = CDBReader.ReadInt16();
            wf +=  ww31[i];
        }
        for (short i = 0; i < 43; i++) {
            ww32[i] = CDBReader.ReadInt16();
            wf +=  ww32[i];
        }
        for (short i = 0; i < 43; i++) {
            ww33[i] = CDBReader.ReadInt16();
            wf +=  ww33[i];
        }
        for (short i = 0; i < 43; i++) {
            ww34[i] = CDBReader.ReadInt16();
            wf +=  ww34[i];
        }
        for (short i = 0; i < 43; i++) {
            ww35[i] = CDBReader.ReadInt16();
            wf +=  ww35[i];
        }
        for (short i = 0; i < 43; i++) {
            ww36[i] = CDBReader.ReadInt16();
            wf +=  ww36[i];
        }
        for (short i = 0; i < 43; i++) {
            ww37[i] = CDBReader.ReadInt16();
            wf +=  ww37[i];
        }
        for (short i = 0; i < 43; i++) {
            ww38[i] = CDBReader.ReadInt16();
            wf +=  ww38[i];
        }
        for (short i = 0; i < 43; i++) {
            ww39[i] = CDBReader.ReadInt16();
            wf +=  ww39[i];
        }
        for (short i = 0; i < 43; i++) {
            ww40[i] = CDBReader.ReadInt16();
            wf +=  ww40[i];
        }
        for (short i = 0; i < 43; i++) {
            ww41[i] = CDBReader.ReadInt16();
            wf +=  ww41[i];
        }
        // Rows 31-41 are eleven rows, one more than the other groups.
        wf =(short)((wf + 9) % 13 + 17);

        // wd is reused here as the final check over all four group values. It no longer holds the
        // floor ID, which was already stored.
        wd = (short)((wb + wc + wd2 + wf + 19) % 14 + 9);
        // CHK4 and CHK5 are both read right after row 41, before the last group's strings are
        // built.
        CDB.CDB20MapWrt.CHK4[IX] = CDBReader.ReadInt16();
        // For example, group checks 30, 10, 15 and 20 give (75 + 19) % 14 + 9 = 94 % 14 + 9 = 10 +
        // 9 = 19 for CHK5.
        CDB.CDB20MapWrt.CHK5[IX] = CDBReader.ReadInt16();

        for (short i = 0; i < 11; i++) {
            wst[i] = string.Empty;
        }
        for (short i = 0; i < 43; i++) {
            if (wst[0] != string.Empty){
                wst[0] += ",";
            }
            wst[0] +=  ww31[i];
        }
        CDB.CDB20MapWrt.Y30[IX] = wst[0];
        for (short i = 0; i < 43; i++) {
            if (wst[1] != string.Empty){
                wst[1] += ",";
            }
            wst[1] +=  ww32[i];
        }
        CDB.CDB20MapWrt.Y31[IX] = wst[1];
        for (short i = 0; i < 43; i++) {
            if (wst[2] != string.Empty){
                wst[2] += ",";
            }
            wst[2] +=  ww33[i];
        }
        CDB.CDB20MapWrt.Y32[IX] = wst[2];
        for (short i = 0; i < 43; i++) {
            if (wst[3] != string.Empty){
                wst[3] += ",";
            }
            wst[3] +=  ww34[i];
        }
        CDB.CDB20MapWrt.Y33[IX] = wst[3];
        for (short i = 0; i < 43; i++) {
            if (wst[4] != string.Empty){
                wst[4] += ",";
            }
            wst[4] +=  ww35[i];
        }
        CDB.CDB20MapWrt.Y34[IX] = wst[4];
        for (short i = 0; i < 43; i++) {
            if (wst[5] != string.Empty){
                wst[5] += ",";
            }
            wst[5] +=  ww36[i];
        }
        CDB.CDB20MapWrt.Y35[IX] = wst[5];
        for (short i = 0; i < 43; i++) {
            if (wst[6] != string.Empty){
                wst[6] += ",";
            }
            wst[6] +=  ww37[i];
        }
        CDB.CDB20MapWrt.Y36[IX] = wst[6];
        for (short i = 0; i < 43; i++) {
            if (wst[7] != string.Empty){
                wst[7] += ",";
            }
            wst[7] +=  ww38[i];
        }
        CDB.CDB20MapWrt.Y37[IX] = wst[7];
        for (short i = 0; i < 43; i++) {
            if (wst[8] != string.Empty){
                wst[8] += ",";
            }
            wst[8] +=  ww39[i];
        }
        CDB.CDB20MapWrt.Y38[IX] = wst[8];
        for (short i = 0; i < 43; i++) {
            if (wst[9] != string.Empty){
                wst[9] += ",";
            }
            wst[9] +=  ww40[i];
        }
        CDB.CDB20MapWrt.Y39[IX] = wst[9];
        // Row 41 goes to Y40 and uses the eleventh buffer, wst[10].
        for (short i = 0; i < 43; i++) {
            if (wst[10] != string.Empty){
                wst[10] += ",";
            }
            wst[10] +=  ww41[i];
        }
        CDB.CDB20MapWrt.Y40[IX] = wst[10];
        
		// The checks are compared only after all 41 rows are stored, so a record that fails still
		// fills every Y string of its slot.
		if (wb != CDB.CDB20MapWrt.CHK1[IX]) {
			DataOK = false;
			BrkProc += "CDB20(1) > ";
		}
		if (wc != CDB.CDB20MapWrt.CHK2[IX]) {
			DataOK = false;
			BrkProc += "CDB20(2) > ";
		}
		if (wd2 != CDB.CDB20MapWrt.CHK3[IX]) {
			DataOK = false;
			BrkProc += "CDB20(3) > ";
		}
		if (wf != CDB.CDB20MapWrt.CHK4[IX]) {
			DataOK = false;
			BrkProc += "CDB20(4) > ";
		}
		if (wd != CDB.CDB20MapWrt.CHK5[IX]) {
			DataOK = false;
			BrkProc += "CDB20(5) > ";
		}

	}    //public static void CDB20InputSect()

	//★VER290709:始まりとともに:トロフィー
	public static void CDB21InputSect(short ix){

		// tb is int, and the five 16-bit fields cannot overflow it. The cast to short below always
		// fits, because (tb + 89) % 17 + 21 lies between 5 and 37.
		int tb 					= 0;

        	// ID, okSW and the three flags are summed in read order, and CHK1 comes last.
        	CDB.CDB21Trophy.ID[ix]		 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB21Trophy.ID[ix];
        	CDB.CDB21Trophy.okSW[ix]	 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB21Trophy.okSW[ix];
        	CDB.CDB21Trophy.flg1[ix]	 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB21Trophy.flg1[ix];
        	CDB.CDB21Trophy.flg2[ix]	 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB21Trophy.flg2[ix];
        	CDB.CDB21Trophy.flg3[ix]	 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB21Trophy.flg3[ix];

        	CDB.CDB21Trophy.CHK1[ix] 	 	= CDBReader.ReadInt16();

		// For example, a field sum of 10 gives (10 + 89) % 17 + 21 = 14 + 21 = 35 for CHK1.
		tb = (short)((tb + 89) % 17 + 21);

		// The label "CDB21(0)" names this record type's only check.
		if (tb != CDB.CDB21Trophy.CHK1[ix]) {
			DataOK = false;
			BrkProc += "CDB21(0) > ";
		}
	}
	//★VER310712:始まりとともに:ドアなど
	public static void CDB22InputSect(short ix){

		// Three 16-bit fields and one check, the same shape as the trophy reader with a different
		// offset and modulus. The short cast always fits, since the result lies between 3 and 43.
		int tb = 0;

        	CDB.CDB22Door.Sybt[ix]		 	= CDBReader.ReadInt16();
        	tb 								= tb + CDB.CDB22Door.Sybt[ix];
        	CDB.CDB22Door.ID[ix]		 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB22Door.ID[ix];
        	CDB.CDB22Door.SW[ix]		 	= CDBReader.ReadInt16();
        	tb 				 				= tb + CDB.CDB22Door.SW[ix];

        	// CHK comes last. The expected value lands between 23 and 43 for a non-negative sum.
        	CDB.CDB22Door.CHK[ix] 	 		= CDBReader.ReadInt16();

		// For example, a field sum of 5 gives (5 + 47) % 21 + 23 = 10 + 23 = 33 for CHK.
		tb = (short)((tb + 47) % 21 + 23);

		if (tb != CDB.CDB22Door.CHK[ix]) {
			DataOK = false;
			BrkProc += "CDB22(0) > ";
		}
	}
	/// <summary>
	/// Reads one flag record: a 16-bit SW and a 16-bit CHK, four bytes after the tag. The expected
	/// value is worked out before CHK is read, which works because it uses only SW and the slot
	/// index.
	/// </summary>
	public static void CDB50InputSect(short IX){
	

		CDB.CDB50ETC.SW[IX] 	= CDBReader.ReadInt16();
		// The slot index is part of the check, so a record only verifies in the slot it was
		// written for. For example, IX 2 and SW 1 give (14 + 1) % 9 + 3 = 6 + 3 = 9.
		int zz = (IX * 7 + CDB.CDB50ETC.SW[IX])%9+3;   

		// The expected value lands between 3 and 11 for a non-negative SW.
		CDB.CDB50ETC.CHK[IX] 	= CDBReader.ReadInt16();
		
		if (zz != CDB.CDB50ETC.CHK[IX]) {
			DataOK = false;
			BrkProc += "CDB50(0) > ";
		}
	}
        /// <summary>
        /// Same shape as CDB50, with multiplier 9, modulus 11 and offset 7.
        /// </summary>
        public static void CDB51InputSect(short IX){
	

		// SW is a 32-bit value here, while CDB50's is 16-bit.
		CDB.CDB51ETC.SW[IX] 	= CDBReader.ReadInt32();
		// The index is part of the check here too. For example, IX 1 and SW 100 give 109 % 11 + 7
		// = 10 + 7 = 17.
		int zz = (IX * 9 + CDB.CDB51ETC.SW[IX])%11+7;   

		// The expected value lands between 7 and 17 for a non-negative sum.
		CDB.CDB51ETC.CHK[IX] 	= CDBReader.ReadInt16();
		
		if (zz != CDB.CDB51ETC.CHK[IX]) {
			DataOK = false;
			BrkProc += "CDB51(0) > ";
		}
	}
	
	/// <summary>
	/// VER320717
	/// </summary>
	/// <param name="IX"></param>
	public static void CDB52InputSect(short IX){

		// ReadString reads a length-prefixed string, so the record size depends on the stored
		// text, and CHK follows it.
		CDB.CDB52ETC.Word[IX] 	= CDBReader.ReadString();
		// Only the string's length is checked, so any other text of the same length passes. For
		// example, a 36-character GUID string gives (36 + 32) % 21 = 5.
		int zz = ((CDB.CDB52ETC.Word[IX]).Length + 32) % 21;   

		// The expected value lies between 0 and 20, so a stored CHK outside that range always
		// fails.
		CDB.CDB52ETC.CHK[IX] 	= CDBReader.ReadInt16();
		
		if (zz != CDB.CDB52ETC.CHK[IX]) {
			DataOK = false;
			BrkProc += "CDB52(0) > ";
		}
	}
    //Ver300 未作成なら一意なGUIDを作りゲーム内に記録する
    public static void CDBguIDCreate() {
        // A new play ID is made only when slot 0 holds no text. An ID loaded from the file is kept
        // as it is.
        if (CDB.CDB52ETC.Word[0] == string.Empty || CDB.CDB52ETC.Word[0] == null ) {
            // The null test matters because CDBFormat gives Word a new string array, whose slots
            // start as null until a record fills them.
            System.Guid system = System.Guid.NewGuid();
            // The default GUID format has 36 characters, which is what the CDB52 length check
            // expects on the next load.
            CDB.CDB52ETC.Word[0] = system.ToString(); //GUIDをstring型にして配列[0]へ収める
            // The new ID is printed only when UDB.DebugSW is set, and this method does not write
            // it to disk.
            if (UDB.DebugSW)print("GUID Create:"+ CDB.CDB52ETC.Word[0]);
        }
    }

	//===========================================================================
	//配列の初期化
	//================
    public static void CDBFormat() {

        // Each table is reallocated at its existing length. This method only clears contents:
        // numeric arrays become all zeros and string arrays all null.
        short max;

        // The length is cast to short, so tables longer than 32767 would not keep their size.
        max = (short)CDB.CDB01PC.ID.Length;
        // The first array of each table sets the length for every other array of that table, so
        // all of a table's arrays stay the same size.
        CDB.CDB01PC.ID               = new short[max];
        // Name becomes null in every slot. CDB01InputSect overwrites it for each slot the file
        // fills.
        CDB.CDB01PC.Name             = new string[max];
        CDB.CDB01PC.Lv               = new int[max];
        CDB.CDB01PC.Seikak           = new short[max];
        CDB.CDB01PC.Age              = new short[max];
        CDB.CDB01PC.Day              = new short[max];
        CDB.CDB01PC.SzkCD            = new short[max];
        CDB.CDB01PC.ClsCD            = new short[max];
        // EP, GP and Kill are int arrays, matching the 32-bit reads in CDB01InputSect.
        CDB.CDB01PC.EP               = new int[max];
        CDB.CDB01PC.GP               = new int[max];
        CDB.CDB01PC.CHK1             = new short[max];
        CDB.CDB01PC.Pow              = new short[max];
        CDB.CDB01PC.Dex              = new short[max];
        CDB.CDB01PC.Qui              = new short[max];
        CDB.CDB01PC.Dur              = new short[max];
        CDB.CDB01PC.Vit              = new short[max];
        CDB.CDB01PC.Int              = new short[max];
        CDB.CDB01PC.Map              = new short[max];
        CDB.CDB01PC.Fai              = new short[max];
        CDB.CDB01PC.Spp              = new short[max];
        CDB.CDB01PC.Men              = new short[max];
        CDB.CDB01PC.Luc              = new short[max];
        CDB.CDB01PC.CHK2             = new short[max];
        CDB.CDB01PC.MaxHP            = new short[max];
        CDB.CDB01PC.NowHP            = new short[max];
        CDB.CDB01PC.MaxMP            = new short[max];
        CDB.CDB01PC.NowMP            = new short[max];
        CDB.CDB01PC.DePow            = new short[max];
        CDB.CDB01PC.DeDex            = new short[max];
        CDB.CDB01PC.DeQui            = new short[max];
        CDB.CDB01PC.DeDur            = new short[max];
        CDB.CDB01PC.DeVit            = new short[max];
        CDB.CDB01PC.DeInt            = new short[max];
        CDB.CDB01PC.DeMap            = new short[max];
        CDB.CDB01PC.DeFai            = new short[max];
        CDB.CDB01PC.DeSpp            = new short[max];
        CDB.CDB01PC.DeMen            = new short[max];
        CDB.CDB01PC.DeLuc            = new short[max];
        CDB.CDB01PC.CHK3             = new short[max];
        CDB.CDB01PC.SzkSW            = new short[max];
        CDB.CDB01PC.Kill             = new int[max];
        CDB.CDB01PC.Jty01            = new short[max];
        CDB.CDB01PC.Jty02            = new short[max];
        CDB.CDB01PC.Jty03            = new short[max];
        CDB.CDB01PC.Jty04            = new short[max];
        CDB.CDB01PC.Jty05            = new short[max];
        CDB.CDB01PC.Jty06            = new short[max];
        CDB.CDB01PC.Jty07            = new short[max];
        CDB.CDB01PC.Jty08            = new short[max];
        CDB.CDB01PC.Jty09            = new short[max];
        CDB.CDB01PC.Jad01            = new short[max];
        CDB.CDB01PC.Jad02            = new short[max];
        CDB.CDB01PC.Jad03            = new short[max];
        CDB.CDB01PC.Jad04            = new short[max];
        CDB.CDB01PC.Jad05            = new short[max];
        CDB.CDB01PC.Jad06            = new short[max];
        CDB.CDB01PC.Jad07            = new short[max];
        CDB.CDB01PC.Jad08            = new short[max];
        CDB.CDB01PC.Jad09            = new short[max];
        CDB.CDB01PC.Jad10            = new short[max];
        CDB.CDB01PC.Jad11            = new short[max];
        CDB.CDB01PC.Jad12            = new short[max];
        CDB.CDB01PC.Jad13            = new short[max];
        CDB.CDB01PC.Jad14            = new short[max];
        CDB.CDB01PC.Jad15            = new short[max];
        CDB.CDB01PC.DispNo           = new short[max];
        CDB.CDB01PC.TBTSW1           = new short[max];
        CDB.CDB01PC.TBTSW2           = new short[max];
        CDB.CDB01PC.CHK4             = new short[max];
        CDB.CDB01PC.CHK5             = new short[max];


        max = (short)CDB.CDB02SyojiItem.ID.Length;
        CDB.CDB02SyojiItem.ID        = new short[max];
        CDB.CDB02SyojiItem.Pos       = new short[max];
        CDB.CDB02SyojiItem.ItemID    = new short[max];
        CDB.CDB02SyojiItem.Siki      = new short[max];
        CDB.CDB02SyojiItem.Soubi     = new short[max];
        CDB.CDB02SyojiItem.CHK1      = new short[max];
        CDB.CDB02SyojiItem.SeiMax    = new short[max];
        CDB.CDB02SyojiItem.SeiNow    = new short[max];
        CDB.CDB02SyojiItem.Dageki    = new short[max];
        CDB.CDB02SyojiItem.Meityu    = new short[max];
        CDB.CDB02SyojiItem.Bougo     = new short[max];
        CDB.CDB02SyojiItem.Kaihi     = new short[max];
        CDB.CDB02SyojiItem.AdPow     = new short[max];
        CDB.CDB02SyojiItem.AdDex     = new short[max];
        CDB.CDB02SyojiItem.AdQui     = new short[max];
        CDB.CDB02SyojiItem.AdDur     = new short[max];
        CDB.CDB02SyojiItem.AdVit     = new short[max];
        CDB.CDB02SyojiItem.AdInt     = new short[max];
        CDB.CDB02SyojiItem.AdMap     = new short[max];
        CDB.CDB02SyojiItem.AdFai     = new short[max];
        CDB.CDB02SyojiItem.AdSpp     = new short[max];
        CDB.CDB02SyojiItem.AdMen     = new short[max];
        CDB.CDB02SyojiItem.AdLuc     = new short[max];
        CDB.CDB02SyojiItem.CHK2      = new short[max];
        CDB.CDB02SyojiItem.AdMana    = new short[max];
        CDB.CDB02SyojiItem.AdHono    = new short[max];
        CDB.CDB02SyojiItem.AdKoor    = new short[max];
        CDB.CDB02SyojiItem.AdKaze    = new short[max];
        CDB.CDB02SyojiItem.AdKami    = new short[max];
        CDB.CDB02SyojiItem.AdDait    = new short[max];
        CDB.CDB02SyojiItem.AdSeik    = new short[max];
        CDB.CDB02SyojiItem.AdYami    = new short[max];
        CDB.CDB02SyojiItem.AdSuim    = new short[max];
        CDB.CDB02SyojiItem.AdTinm    = new short[max];
        CDB.CDB02SyojiItem.AdKyof    = new short[max];
        CDB.CDB02SyojiItem.AdDoku    = new short[max];
        CDB.CDB02SyojiItem.AdMahi    = new short[max];
        CDB.CDB02SyojiItem.AdSeki    = new short[max];
        CDB.CDB02SyojiItem.AdSoku    = new short[max];
        CDB.CDB02SyojiItem.CHK3      = new short[max];
        CDB.CDB02SyojiItem.DwDex     = new short[max];
        CDB.CDB02SyojiItem.DwQui     = new short[max];
        CDB.CDB02SyojiItem.CHK4      = new short[max];
        CDB.CDB02SyojiItem.CHK5      = new short[max];


        // Action arrays include UseName, so after this reset any slot the file does not reach
        // holds a null name.
        max = (short)CDB.CDB03Action.ActID.Length;
        CDB.CDB03Action.ActID        = new short[max];
        CDB.CDB03Action.CHK1         = new short[max];
        CDB.CDB03Action.PC01         = new short[max];
        CDB.CDB03Action.PC02         = new short[max];
        CDB.CDB03Action.PC03         = new short[max];
        CDB.CDB03Action.PC04         = new short[max];
        CDB.CDB03Action.PC05         = new short[max];
        CDB.CDB03Action.PC06         = new short[max];
        CDB.CDB03Action.PC07         = new short[max];
        CDB.CDB03Action.PC08         = new short[max];
        CDB.CDB03Action.PC09         = new short[max];
        CDB.CDB03Action.PC10         = new short[max];
        CDB.CDB03Action.CHK2         = new short[max];
        CDB.CDB03Action.PC11         = new short[max];
        CDB.CDB03Action.PC12         = new short[max];
        CDB.CDB03Action.PC13         = new short[max];
        CDB.CDB03Action.PC14         = new short[max];
        CDB.CDB03Action.PC15         = new short[max];
        CDB.CDB03Action.PC16         = new short[max];
        CDB.CDB03Action.PC17         = new short[max];
        CDB.CDB03Action.PC18         = new short[max];
        CDB.CDB03Action.PC19         = new short[max];
        CDB.CDB03Action.PC20         = new short[max];
        CDB.CDB03Action.CHK3         = new short[max];
        CDB.CDB03Action.PC21         = new short[max];
        CDB.CDB03Action.PC22         = new short[max];
        CDB.CDB03Action.PC23         = new short[max];
        CDB.CDB03Action.PC24         = new short[max];
        CDB.CDB03Action.PC25         = new short[max];
        CDB.CDB03Action.PC26         = new short[max];
        CDB.CDB03Action.PC27         = new short[max];
        CDB.CDB03Action.PC28         = new short[max];
        CDB.CDB03Action.PC29         = new short[max];
        CDB.CDB03Action.PC30         = new short[max];
        CDB.CDB03Action.CHK4         = new short[max];
        CDB.CDB03Action.PC31         = new short[max];
        CDB.CDB03Action.PC32         = new short[max];
        CDB.CDB03Action.PC33         = new short[max];
        CDB.CDB03Action.PC34         = new short[max];
        CDB.CDB03Action.PC35         = new short[max];
        CDB.CDB03Action.PC36         = new short[max];
        CDB.CDB03Action.PC37         = new short[max];
        CDB.CDB03Action.PC38         = new short[max];
        CDB.CDB03Action.PC39         = new short[max];
        CDB.CDB03Action.PC40         = new short[max];
        CDB.CDB03Action.CHK5         = new short[max];
        CDB.CDB03Action.CHK6         = new short[max];
        CDB.CDB03Action.UseName      = new string[max];


        max = (short)CDB.CDB04Skill.SKID.Length;
        CDB.CDB04Skill.SKID          = new short[max];
        CDB.CDB04Skill.CHK1          = new short[max];
        CDB.CDB04Skill.PC01          = new short[max];
        CDB.CDB04Skill.PC02          = new short[max];
        CDB.CDB04Skill.PC03          = new short[max];
        CDB.CDB04Skill.PC04          = new short[max];
        CDB.CDB04Skill.PC05          = new short[max];
        CDB.CDB04Skill.PC06          = new short[max];
        CDB.CDB04Skill.PC07          = new short[max];
        CDB.CDB04Skill.PC08          = new short[max];
        CDB.CDB04Skill.PC09          = new short[max];
        CDB.CDB04Skill.PC10          = new short[max];
        CDB.CDB04Skill.CHK2          = new short[max];
        CDB.CDB04Skill.PC11          = new short[max];
        CDB.CDB04Skill.PC12          = new short[max];
        CDB.CDB04Skill.PC13          = new short[max];
        CDB.CDB04Skill.PC14          = new short[max];
        CDB.CDB04Skill.PC15          = new short[max];
        CDB.CDB04Skill.PC16          = new short[max];
        CDB.CDB04Skill.PC17          = new short[max];
        CDB.CDB04Skill.PC18          = new short[max];
        CDB.CDB04Skill.PC19          = new short[max];
        CDB.CDB04Skill.PC20          = new short[max];
        CDB.CDB04Skill.CHK3          = new short[max];
        CDB.CDB04Skill.PC21          = new short[max];
        CDB.CDB04Skill.PC22          = new short[max];
        CDB.CDB04Skill.PC23          = new short[max];
        CDB.CDB04Skill.PC24          = new short[max];
        CDB.CDB04Skill.PC25          = new short[max];
        CDB.CDB04Skill.PC26          = new short[max];
        CDB.CDB04Skill.PC27          = new short[max];
        CDB.CDB04Skill.PC28          = new short[max];
        CDB.CDB04Skill.PC29          = new short[max];
        CDB.CDB04Skill.PC30          = new short[max];
        CDB.CDB04Skill.CHK4          = new short[max];
        CDB.CDB04Skill.PC31          = new short[max];
        CDB.CDB04Skill.PC32          = new short[max];
        CDB.CDB04Skill.PC33          = new short[max];
        CDB.CDB04Skill.PC34          = new short[max];
        CDB.CDB04Skill.PC35          = new short[max];
        CDB.CDB04Skill.PC36          = new short[max];
        CDB.CDB04Skill.PC37          = new short[max];
        CDB.CDB04Skill.PC38          = new short[max];
        CDB.CDB04Skill.PC39          = new short[max];
        CDB.CDB04Skill.PC40          = new short[max];
        CDB.CDB04Skill.CHK5          = new short[max];
        CDB.CDB04Skill.CHK6          = new short[max];


        max = (short)CDB.CDB05Syozoku.PTID.Length;
        CDB.CDB05Syozoku.PTID        = new short[max];
        CDB.CDB05Syozoku.PC01        = new short[max];
        CDB.CDB05Syozoku.PC02        = new short[max];
        CDB.CDB05Syozoku.PC03        = new short[max];
        CDB.CDB05Syozoku.PC04        = new short[max];
        CDB.CDB05Syozoku.PC05        = new short[max];
        CDB.CDB05Syozoku.PC06        = new short[max];
        CDB.CDB05Syozoku.CHK1        = new short[max];
        CDB.CDB05Syozoku.PC01FB      = new short[max];
        CDB.CDB05Syozoku.PC02FB      = new short[max];
        CDB.CDB05Syozoku.PC03FB      = new short[max];
        CDB.CDB05Syozoku.PC04FB      = new short[max];
        CDB.CDB05Syozoku.PC05FB      = new short[max];
        CDB.CDB05Syozoku.PC06FB      = new short[max];
        CDB.CDB05Syozoku.PTSeikak    = new short[max];
        CDB.CDB05Syozoku.CHK2        = new short[max];
        CDB.CDB05Syozoku.FloorID     = new short[max];
        CDB.CDB05Syozoku.FloorX      = new short[max];
        CDB.CDB05Syozoku.FloorY      = new short[max];
        CDB.CDB05Syozoku.FloorMk     = new short[max];
        CDB.CDB05Syozoku.Tanto1      = new short[max];
        CDB.CDB05Syozoku.Tanto2      = new short[max];
        CDB.CDB05Syozoku.CHK3        = new short[max];
        CDB.CDB05Syozoku.CHK4        = new short[max];
        CDB.CDB05Syozoku.PTName      = new string[max];


        max = (short)CDB.CDB06Sozai.SozaiID.Length;
        CDB.CDB06Sozai.SozaiID       = new short[max];
        CDB.CDB06Sozai.Bunrui        = new short[max];
        CDB.CDB06Sozai.Kosu          = new short[max];
        CDB.CDB06Sozai.CHK1          = new short[max];
        CDB.CDB06Sozai.CHK2          = new short[max];


        max = (short)CDB.CDB07Sinrai.SnID.Length;
        CDB.CDB07Sinrai.SnID         = new short[max];
        CDB.CDB07Sinrai.CHK1         = new short[max];
        // CDB07's PC arrays are float, matching the ReadSingle calls in its reader.
        CDB.CDB07Sinrai.PC01         = new float[max];
        CDB.CDB07Sinrai.PC02         = new float[max];
        CDB.CDB07Sinrai.PC03         = new float[max];
        CDB.CDB07Sinrai.PC04         = new float[max];
        CDB.CDB07Sinrai.PC05         = new float[max];
        CDB.CDB07Sinrai.PC06         = new float[max];
        CDB.CDB07Sinrai.PC07         = new float[max];
        CDB.CDB07Sinrai.PC08         = new float[max];
        CDB.CDB07Sinrai.PC09         = new float[max];
        CDB.CDB07Sinrai.PC10         = new float[max];
        CDB.CDB07Sinrai.CHK2         = new short[max];
        CDB.CDB07Sinrai.PC11         = new float[max];
        CDB.CDB07Sinrai.PC12         = new float[max];
        CDB.CDB07Sinrai.PC13         = new float[max];
        CDB.CDB07Sinrai.PC14         = new float[max];
        CDB.CDB07Sinrai.PC15         = new float[max];
        CDB.CDB07Sinrai.PC16         = new float[max];
        CDB.CDB07Sinrai.PC17         = new float[max];
        CDB.CDB07Sinrai.PC18         = new float[max];
        CDB.CDB07Sinrai.PC19         = new float[max];
        CDB.CDB07Sinrai.PC20         = new float[max];
        CDB.CDB07Sinrai.CHK3         = new short[max];
        CDB.CDB07Sinrai.PC21         = new float[max];
        CDB.CDB07Sinrai.PC22         = new float[max];
        CDB.CDB07Sinrai.PC23         = new float[max];
        CDB.CDB07Sinrai.PC24         = new float[max];
        CDB.CDB07Sinrai.PC25         = new float[max];
        CDB.CDB07Sinrai.PC26         = new float[max];
        CDB.CDB07Sinrai.PC27         = new float[max];
        CDB.CDB07Sinrai.PC28         = new float[max];
        CDB.CDB07Sinrai.PC29         = new float[max];
        CDB.CDB07Sinrai.PC30         = new float[max];
        CDB.CDB07Sinrai.CHK4         = new short[max];
        CDB.CDB07Sinrai.PC31         = new float[max];
        CDB.CDB07Sinrai.PC32         = new float[max];
        CDB.CDB07Sinrai.PC33         = new float[max];
        CDB.CDB07Sinrai.PC34         = new float[max];
        CDB.CDB07Sinrai.PC35         = new float[max];
        CDB.CDB07Sinrai.PC36         = new float[max];
        CDB.CDB07Sinrai.PC37         = new float[max];
        CDB.CDB07Sinrai.PC38         = new float[max];
        CDB.CDB07Sinrai.PC39         = new float[max];
        CDB.CDB07Sinrai.PC40         = new float[max];
        CDB.CDB07Sinrai.CHK5         = new short[max];
        CDB.CDB07Sinrai.CHK6         = new short[max];


        max = (short)CDB.CDB08ActDisp.ActID.Length;
        CDB.CDB08ActDisp.ActID       = new short[max];
        CDB.CDB08ActDisp.CHK1        = new short[max];
        CDB.CDB08ActDisp.Dp01        = new short[max];
        CDB.CDB08ActDisp.Dp02        = new short[max];
        CDB.CDB08ActDisp.Dp03        = new short[max];
        CDB.CDB08ActDisp.Dp04        = new short[max];
        CDB.CDB08ActDisp.Dp05        = new short[max];
        CDB.CDB08ActDisp.Dp06        = new short[max];
        CDB.CDB08ActDisp.Dp07        = new short[max];
        CDB.CDB08ActDisp.Dp08        = new short[max];
        CDB.CDB08ActDisp.Dp09        = new short[max];
        CDB.CDB08ActDisp.Dp10        = new short[max];
        CDB.CDB08ActDisp.CHK2        = new short[max];
        CDB.CDB08ActDisp.Dp11        = new short[max];
        CDB.CDB08ActDisp.Dp12        = new short[max];
        CDB.CDB08ActDisp.Dp13        = new short[max];
        CDB.CDB08ActDisp.Dp14        = new short[max];
        CDB.CDB08ActDisp.Dp15        = new short[max];
        CDB.CDB08ActDisp.Dp16        = new short[max];
        CDB.CDB08ActDisp.Dp17        = new short[max];
        CDB.CDB08ActDisp.Dp18        = new short[max];
        CDB.CDB08ActDisp.Dp19        = new short[max];
        CDB.CDB08ActDisp.Dp20        = new short[max];
        CDB.CDB08ActDisp.CHK3        = new short[max];
        CDB.CDB08ActDisp.Dp21        = new short[max];
        CDB.CDB08ActDisp.Dp22        = new short[max];
        CDB.CDB08ActDisp.Dp23        = new short[max];
        CDB.CDB08ActDisp.Dp24        = new short[max];
        CDB.CDB08ActDisp.Dp25        = new short[max];
        CDB.CDB08ActDisp.Dp26        = new short[max];
        CDB.CDB08ActDisp.Dp27        = new short[max];
        CDB.CDB08ActDisp.Dp28        = new short[max];
        CDB.CDB08ActDisp.Dp29        = new short[max];
        CDB.CDB08ActDisp.Dp30        = new short[max];
        CDB.CDB08ActDisp.CHK4        = new short[max];
        CDB.CDB08ActDisp.Dp31        = new short[max];
        CDB.CDB08ActDisp.Dp32        = new short[max];
        CDB.CDB08ActDisp.Dp33        = new short[max];
        CDB.CDB08ActDisp.Dp34        = new short[max];
        CDB.CDB08ActDisp.Dp35        = new short[max];
        CDB.CDB08ActDisp.Dp36        = new short[max];
        CDB.CDB08ActDisp.Dp37        = new short[max];
        CDB.CDB08ActDisp.Dp38        = new short[max];
        CDB.CDB08ActDisp.Dp39        = new short[max];
        CDB.CDB08ActDisp.Dp40        = new short[max];
        CDB.CDB08ActDisp.CHK5        = new short[max];
        CDB.CDB08ActDisp.CHK6        = new short[max];


        max = (short)CDB.CDB10Zaiko.ItemID.Length;
        CDB.CDB10Zaiko.ItemID        = new short[max];
        CDB.CDB10Zaiko.CHK1          = new short[max];
        CDB.CDB10Zaiko.Zai           = new short[max];
        CDB.CDB10Zaiko.Nyu           = new short[max];
        CDB.CDB10Zaiko.CHK2          = new short[max];
        CDB.CDB10Zaiko.CHK3          = new short[max];


        max = (short)CDB.CDB11Toubatu.BatID.Length;
        CDB.CDB11Toubatu.BatID       = new short[max];
        CDB.CDB11Toubatu.BatSID      = new short[max];
        CDB.CDB11Toubatu.CHK1        = new short[max];
        // BatSU is an int array, matching the 32-bit read in CDB11InputSect.
        CDB.CDB11Toubatu.BatSU       = new int[max];
        CDB.CDB11Toubatu.CHK2        = new short[max];
        CDB.CDB11Toubatu.CHK3        = new short[max];


		//★リセット
        max = (short)CDB.CDB12Souko.sID.Length;
        // The warehouse GP is reset too, so a file without tag 31201 leaves it at 0.
        CDB.CDB12Souko.sGP           = 0;
		// CHK0 is cleared together with sGP, so an old check value cannot sit beside the reset GP.
		CDB.CDB12Souko.CHK0 = 0;
        CDB.CDB12Souko.sID           = new short[max];
        CDB.CDB12Souko.sItID         = new short[max];
        CDB.CDB12Souko.sBunr         = new short[max];
        CDB.CDB12Souko.Siki          = new short[max];
        CDB.CDB12Souko.CHK1          = new short[max];
        CDB.CDB12Souko.SeiMax        = new short[max];
        CDB.CDB12Souko.SeiNow        = new short[max];
        CDB.CDB12Souko.Dageki        = new short[max];
        CDB.CDB12Souko.Meityu        = new short[max];
        CDB.CDB12Souko.Bougo         = new short[max];
        CDB.CDB12Souko.Kaihi         = new short[max];
        CDB.CDB12Souko.AdPow         = new short[max];
        CDB.CDB12Souko.AdDex         = new short[max];
        CDB.CDB12Souko.AdQui         = new short[max];
        CDB.CDB12Souko.AdDur         = new short[max];
        CDB.CDB12Souko.AdVit         = new short[max];
        CDB.CDB12Souko.AdInt         = new short[max];
        CDB.CDB12Souko.AdMap         = new short[max];
        CDB.CDB12Souko.AdFai         = new short[max];
        CDB.CDB12Souko.AdSpp         = new short[max];
        CDB.CDB12Souko.AdMen         = new short[max];
        CDB.CDB12Souko.AdLuc         = new short[max];
        CDB.CDB12Souko.CHK2          = new short[max];
        CDB.CDB12Souko.AdMana        = new short[max];
        CDB.CDB12Souko.AdHono        = new short[max];
        CDB.CDB12Souko.AdKoor        = new short[max];
        CDB.CDB12Souko.AdKaze        = new short[max];
        CDB.CDB12Souko.AdKami        = new short[max];
        CDB.CDB12Souko.AdDait        = new short[max];
        CDB.CDB12Souko.AdSeik        = new short[max];
        CDB.CDB12Souko.AdYami        = new short[max];
        CDB.CDB12Souko.AdSuim        = new short[max];
        CDB.CDB12Souko.AdTinm        = new short[max];
        CDB.CDB12Souko.AdKyof        = new short[max];
        CDB.CDB12Souko.AdDoku        = new short[max];
        CDB.CDB12Souko.AdMahi        = new short[max];
        CDB.CDB12Souko.AdSeki        = new short[max];
        CDB.CDB12Souko.AdSoku        = new short[max];
        CDB.CDB12Souko.UseName       = new string[max];
		CDB.CDB12Souko.CHK3          = new short[max];
		CDB.CDB12Souko.CHK4          = new short[max];


		//★リセット
        max = (short)CDB.CDB12Souko.sID.Length;
        CDB.CDB20MapWrt.FlrID		= new short[max];
        CDB.CDB20MapWrt.Y00			= new string[max];
        CDB.CDB20MapWrt.Y01			= new string[max];
        CDB.CDB20MapWrt.Y02			= new string[max];
        CDB.CDB20MapWrt.Y03			= new string[max];
        CDB.CDB20MapWrt.Y04			= new string[max];
        CDB.CDB20MapWrt.Y05			= new string[max];
        CDB.CDB20MapWrt.Y06			= new string[max];
        CDB.CDB20MapWrt.Y07			= new string[max];
        CDB.CDB20MapWrt.Y08			= new string[max];
        CDB.CDB20MapWrt.Y09			= new string[max];
        CDB.CDB20MapWrt.CHK1		= new short[max];
        CDB.CDB20MapWrt.Y10			= new string[max];
        CDB.CDB20MapWrt.Y11			= new string[max];
        CDB.CDB20MapWrt.Y12			= new string[max];
        CDB.CDB20MapWrt.Y13			= new string[max];
        CDB.CDB20MapWrt.Y14			= new string[max];
        CDB.CDB20MapWrt.Y15			= new string[max];
        CDB.CDB20MapWrt.Y16			= new string[max];
        CDB.CDB20MapWrt.Y17			= new string[max];
        CDB.CDB20MapWrt.Y18			= new string[max];
        CDB.CDB20MapWrt.Y19			= new string[max];
        CDB.CDB20MapWrt.CHK2		= new short[max];
        CDB.CDB20MapWrt.Y20			= new string[max];
        CDB.CDB20MapWrt.Y21			= new string[max];
        CDB.CDB20MapWrt.Y22			= new string[max];
        CDB.CDB20MapWrt.Y23			= new string[max];
        CDB.CDB20MapWrt.Y24			= new string[max];
        CDB.CDB20MapWrt.Y25			= new string[max];
        CDB.CDB20MapWrt.Y26			= new string[max];
        CDB.CDB20MapWrt.Y27			= new string[max];
        CDB.CDB20MapWrt.Y28			= new string[max];
        CDB.CDB20MapWrt.Y29			= new string[max];
        CDB.CDB20MapWrt.CHK3		= new short[max];
        CDB.CDB20MapWrt.Y30			= new string[max];
        CDB.CDB20MapWrt.Y31			= new string[max];
        CDB.CDB20MapWrt.Y32			= new string[max];
        CDB.CDB20MapWrt.Y33			= new string[max];
        CDB.CDB20MapWrt.Y34			= new string[max];
        CDB.CDB20MapWrt.Y35			= new string[max];
        CDB.CDB20MapWrt.Y36			= new string[max];
        CDB.CDB20MapWrt.Y37			= new string[max];
        CDB.CDB20MapWrt.Y38			= new string[max];
        CDB.CDB20MapWrt.Y39			= new string[max];
        CDB.CDB20MapWrt.Y40			= new string[max];
        CDB.CDB20MapWrt.CHK4		= new short[max];
        CDB.CDB20MapWrt.CHK5		= new short[max];

		//★VER290709:始まりとともに:トロフィー
		max = (short)CDB.CDB21Trophy.ID.Length;
		// The trophy IDs are reset to 0, which is the value CDBInputSectKakudai21 looks for in
		// slot 40 after a load.
		CDB.CDB21Trophy.ID	 = new short[max];
		CDB.CDB21Trophy.okSW = new short[max];
		CDB.CDB21Trophy.flg1 = new short[max];
		CDB.CDB21Trophy.flg2 = new short[max];
		CDB.CDB21Trophy.flg3 = new short[max];
		CDB.CDB21Trophy.CHK1 = new short[max];

		//★VER310712始まりとともに:ドアなど
		max = (short)CDB.CDB22Door.Sybt.Length;
		CDB.CDB22Door.Sybt	= new short[max];
		CDB.CDB22Door.ID	= new short[max];
		CDB.CDB22Door.SW	= new short[max];
		CDB.CDB22Door.CHK	= new short[max];

		max = (short)CDB.CDB50ETC.SW.Length;
		CDB.CDB50ETC.SW = new short[max];
		CDB.CDB50ETC.CHK = new short[max];
		
		max = (short)CDB.CDB51ETC.SW.Length;
		// SW is an int array here, matching ReadInt32 in CDB51InputSect.
		CDB.CDB51ETC.SW = new int[max];
		CDB.CDB51ETC.CHK = new short[max];

		max = (short)CDB.CDB52ETC.Word.Length;
		// Word is reset to null entries, which CDBguIDCreate treats the same as empty text.
		CDB.CDB52ETC.Word = new string[max];
		CDB.CDB52ETC.CHK = new short[max];

    }


	//========================================================
	//トロフィー41～50が未設定なら初期値をセットする
	public static void CDBInputSectKakudai21(){

		// A 0 in slot 40 means no record filled it, since CDBFormat zeroed it. Slots 40 to 49 then
		// get IDs 41 to 50, each slot's index plus one. The method indexes up to 49, so the trophy
		// table must have at least 50 slots.
		if(CDB.CDB21Trophy.ID[40] == 0){
			// Each seeded slot starts with okSW and all three flags at 0.
			CDB.CDB21Trophy.ID[40] 		= 41;
			CDB.CDB21Trophy.okSW[40] 		= 0;
			CDB.CDB21Trophy.flg1[40] 		= 0;
			CDB.CDB21Trophy.flg2[40] 		= 0;
			CDB.CDB21Trophy.flg3[40] 		= 0;

			CDB.CDB21Trophy.ID[41] 		= 42;
			CDB.CDB21Trophy.okSW[41] 		= 0;
			CDB.CDB21Trophy.flg1[41] 		= 0;
			CDB.CDB21Trophy.flg2[41] 		= 0;
			CDB.CDB21Trophy.flg3[41] 		= 0;

			CDB.CDB21Trophy.ID[42] 		= 43;
			CDB.CDB21Trophy.okSW[42] 		= 0;
			CDB.CDB21Trophy.flg1[42] 		= 0;
			CDB.CDB21Trophy.flg2[42] 		= 0;
			CDB.CDB21Trophy.flg3[42] 		= 0;

			CDB.CDB21Trophy.ID[43] 		= 44;
			CDB.CDB21Trophy.okSW[43] 		= 0;
			CDB.CDB21Trophy.flg1[43] 		= 0;
			CDB.CDB21Trophy.flg2[43] 		= 0;
			CDB.CDB21Trophy.flg3[43] 		= 0;

			CDB.CDB21Trophy.ID[44] 		= 45;
			CDB.CDB21Trophy.okSW[44] 		= 0;
			CDB.CDB21Trophy.flg1[44] 		= 0;
			CDB.CDB21Trophy.flg2[44] 		= 0;
			CDB.CDB21Trophy.flg3[44] 		= 0;

			CDB.CDB21Trophy.ID[45] 		= 46;
			CDB.CDB21Trophy.okSW[45] 		= 0;
			CDB.CDB21Trophy.flg1[45] 		= 0;
			CDB.CDB21Trophy.flg2[45] 		= 0;
			CDB.CDB21Trophy.flg3[45] 		= 0;

			CDB.CDB21Trophy.ID[46] 		= 47;
			CDB.CDB21Trophy.okSW[46] 		= 0;
			CDB.CDB21Trophy.flg1[46] 		= 0;
			CDB.CDB21Trophy.flg2[46] 		= 0;
			CDB.CDB21Trophy.flg3[46] 		= 0;

			CDB.CDB21Trophy.ID[47] 		= 48;
			CDB.CDB21Trophy.okSW[47] 		= 0;
			CDB.CDB21Trophy.flg1[47] 		= 0;
			CDB.CDB21Trophy.flg2[47] 		= 0;
			CDB.CDB21Trophy.flg3[47] 		= 0;

			CDB.CDB21Trophy.ID[48] 		= 49;
			CDB.CDB21Trophy.okSW[48] 		= 0;
			CDB.CDB21Trophy.flg1[48] 		= 0;
			CDB.CDB21Trophy.flg2[48] 		= 0;
			CDB.CDB21Trophy.flg3[48] 		= 0;

			// Slot 49 is the last one seeded, and its ID 50 follows the same index-plus-one rule.
			CDB.CDB21Trophy.ID[49] 		= 50;
			CDB.CDB21Trophy.okSW[49] 		= 0;
			CDB.CDB21Trophy.flg1[49] 		= 0;
			CDB.CDB21Trophy.flg2[49] 		= 0;
			CDB.CDB21Trophy.flg3[49] 		= 0;

		}
	}
}
