/*
 * Loads saved settings from two binary files under KDB.SaveDataPath into static fields of KDB.
 * KDB.dat holds control-layout and option values, and LDB.dat holds thirty-one values read as
 * 16-bit integers. Each loader first calls CPositionSet.SavePathGet. If its file is missing, it
 * hands off to the matching KDBOutput writer, which saves the current in-memory values as the new
 * file, and nothing is read. The files carry no names or markers, only raw values back to back, so
 * the read order here must match KDBOutput's write order field for field.
 */
using UnityEngine;
using System.IO;

public class KDBInput : MonoBehaviour
{
    /// <summary>
    /// Fills the KDB fields from KDB.dat and then sets KDB.platformSW. When the file is absent,
    /// KDBOutputSect both creates the file and sets platformSW, so platformSW is set on either
    /// path.
    /// </summary>
    public static void KDBInputSect()
    {
        CPositionSet.SavePathGet();
        
        // With no file, the fields keep their in-memory values and those values are written out as
        // the new KDB.dat.
        if(!File.Exists( KDB.SaveDataPath + "/KDB.dat"))
        {
            KDBOutput.KDBOutputSect();
            return;
        }
        
        // Reading starts at byte 0, which is where KDBOutputSect writes its first field.
        FileStream fs = new FileStream(KDB.SaveDataPath + "/KDB.dat",FileMode.Open,FileAccess.Read);
        BinaryReader br = new BinaryReader(fs);
        fs.Seek(0,SeekOrigin.Begin);

        // Each BinaryReader call takes a fixed number of bytes: 4 for ReadInt32, 4 for ReadSingle,
        // 2 for ReadInt16. With SW stored as an int and the option fields as 16-bit values, the
        // layout is 4 + 15×4 + 52×4 + 16×2 + 2×4 = 312 bytes. A shorter file makes a read throw
        // EndOfStreamException, and the fields assigned before that point keep their new values.
        KDB.KDB01CtrlImg.SW = br.ReadInt32();
        // Each Vector3 is rebuilt from three consecutive floats, read in x, y, z order to match
        // the writer.
        KDB.KDB01CtrlImg.Hkey = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
        KDB.KDB01CtrlImg.Akey = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
        KDB.KDB01CtrlImg.Bkey = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
        KDB.KDB01CtrlImg.Rkey = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());
        KDB.KDB01CtrlImg.Pkey = new Vector3(br.ReadSingle(), br.ReadSingle(), br.ReadSingle());

        // Only elements 4 through 7 of each KDB02CtrlBtn array are stored, so every array must
        // have at least eight elements. Elements below 4 are neither read nor written here and
        // keep whatever value they already have.
        KDB.KDB02CtrlBtn.Ukey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Ukey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Ukey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Ukey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Skey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Skey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Skey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Skey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Hkey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Hkey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Hkey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Hkey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Mkey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Mkey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Mkey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Mkey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Akey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Akey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Akey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Akey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Bkey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Bkey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Bkey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Bkey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Rkey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Rkey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Rkey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Rkey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Pkey[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Pkey[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Pkey[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Pkey[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Manu[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Manu[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Manu[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.Manu[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHei[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHei[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHei[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHei[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHei[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHei[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHei[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHei[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHe2[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHe2[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHe2[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.HHe2[7] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHe2[4] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHe2[5] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHe2[6] = br.ReadSingle();
        KDB.KDB02CtrlBtn.MHe2[7] = br.ReadSingle();

        // These fields are read as Int16, so each must also be written as a 2-byte value.
        // BinaryWriter.Write picks its overload from the field's declared type, so changing a
        // field's type shifts every later value in the file.
        KDB.SaveAuto = br.ReadInt16();
                KDB.KDBEzySW = br.ReadInt16();
        KDB.KDBItemSW = br.ReadInt16();
        KDB.KDBSoukSW = br.ReadInt16();
        KDB.KDBMgcDisp = br.ReadInt16();
        KDB.KDBMgcSort = br.ReadInt16();
        KDB.KeyResponse = br.ReadInt16();
        KDB.BtlResPonse = br.ReadInt16();
        // The two volume values sit between the 16-bit fields and take 4 bytes each.
        KDB.VolumeBGM = br.ReadSingle();
        KDB.VolumeSE = br.ReadSingle();
        KDB.DayStepSW = br.ReadInt16();
        KDB.PtRankPos = br.ReadInt16();
        KDB.SozaiAuto = br.ReadInt16();
        KDB.WireFrameSW = br.ReadInt16();
        KDB.DgnMoveSW = br.ReadInt16();
        KDB.DgnSenkSW = br.ReadInt16();
        KDB.DgnSikaiSW = br.ReadInt16();
        KDB.KDBRateSW = br.ReadInt16();

        // Closing the reader also closes the FileStream under it.
        br.Close();

        // platformSW is not stored in the file; it is recomputed on every load. Because
        // Application.platform holds a single value, at most one of these checks matches. macOS
        // and Windows players and editors give 1, iPhone gives 2 and Android gives 3. On any other
        // platform, platformSW keeps its previous value.
        if(Application.platform == RuntimePlatform.OSXPlayer)
        {
            KDB.platformSW = 1;
        }
        if(Application.platform == RuntimePlatform.OSXEditor)
        {
            KDB.platformSW = 1;
        }
        if(Application.platform == RuntimePlatform.WindowsPlayer)
        {
            KDB.platformSW = 1;
        }
        if(Application.platform == RuntimePlatform.WindowsEditor)
        {
            KDB.platformSW = 1;
        }
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            KDB.platformSW = 2;
        }
        if(Application.platform == RuntimePlatform.Android)
        {
            KDB.platformSW = 3;
        }
        
    }
    /// <summary>
    /// Loads LDBData00 through LDBData30 from LDB.dat. It follows the same path handling as
    /// KDBInputSect, and a missing file is handled by LDBOutputSect.
    /// </summary>
    public static void LDBInputSect()
    {
        CPositionSet.SavePathGet();
        
        // Without the file, the current LDBData values are saved as the new LDB.dat and are left
        // unchanged in memory.
        if(!File.Exists( KDB.SaveDataPath + "/LDB.dat"))
        {
            KDBOutput.LDBOutputSect();
            return;
        }
        
        FileStream fs = new FileStream(KDB.SaveDataPath + "/LDB.dat",FileMode.Open,FileAccess.Read);
        BinaryReader br = new BinaryReader(fs);
        fs.Seek(0,SeekOrigin.Begin);

        // Thirty-one Int16 reads, 62 bytes in all, in the same order LDBOutputSect writes them.
        KDB.LDBData00 = br.ReadInt16();
        KDB.LDBData01 = br.ReadInt16();
        KDB.LDBData02 = br.ReadInt16();
        KDB.LDBData03 = br.ReadInt16();
        KDB.LDBData04 = br.ReadInt16();
        KDB.LDBData05 = br.ReadInt16();
        KDB.LDBData06 = br.ReadInt16();
        KDB.LDBData07 = br.ReadInt16();
        KDB.LDBData08 = br.ReadInt16();
        KDB.LDBData09 = br.ReadInt16();
        KDB.LDBData10 = br.ReadInt16();
        KDB.LDBData11 = br.ReadInt16();
        KDB.LDBData12 = br.ReadInt16();
        KDB.LDBData13 = br.ReadInt16();
        KDB.LDBData14 = br.ReadInt16();
        KDB.LDBData15 = br.ReadInt16();
        KDB.LDBData16 = br.ReadInt16();
        KDB.LDBData17 = br.ReadInt16();
        KDB.LDBData18 = br.ReadInt16();
        KDB.LDBData19 = br.ReadInt16();
        KDB.LDBData20 = br.ReadInt16();
        KDB.LDBData21 = br.ReadInt16();
        KDB.LDBData22 = br.ReadInt16();
        KDB.LDBData23 = br.ReadInt16();
        KDB.LDBData24 = br.ReadInt16();
        KDB.LDBData25 = br.ReadInt16();
        KDB.LDBData26 = br.ReadInt16();
        KDB.LDBData27 = br.ReadInt16();
        KDB.LDBData28 = br.ReadInt16();
        KDB.LDBData29 = br.ReadInt16();
        KDB.LDBData30 = br.ReadInt16();

        br.Close();
        
    }
    
}
