/*
 * Writes the static KDB fields to KDB.dat and LDB.dat under KDB.SaveDataPath, in exactly the order
 * KDBInput reads them. Each writer calls CPositionSet.SavePathGet, creates the directory if needed
 * and replaces the whole file. KDBInput also calls these writers when a file does not exist yet,
 * so the first load creates files holding whatever values the fields have in memory.
 */
using UnityEngine;
using System.IO;

public class KDBOutput : MonoBehaviour
{
    /// <summary>
    /// Saves the current control-layout and option fields to KDB.dat and sets KDB.platformSW along
    /// the way. Any field added here needs a matching read at the same position in
    /// KDBInput.KDBInputSect.
    /// </summary>
    public static void KDBOutputSect()
    {
        CPositionSet.SavePathGet();
        
        // CreateDirectory builds any missing parent folders as well, so the FileStream below can
        // open its path.
        if(!Directory.Exists( KDB.SaveDataPath ))
        {
            Directory.CreateDirectory( KDB.SaveDataPath );
        }
        
        // FileMode.Create truncates an existing KDB.dat or makes a new one, so each save replaces
        // the previous contents entirely.
        FileStream fs = new FileStream( KDB.SaveDataPath + "/KDB.dat",FileMode.Create,FileAccess.Write);
        BinaryWriter bw = new BinaryWriter(fs);

        // platformSW is set here so that it gets a value even on the first run, when KDBInputSect
        // calls this method instead of reading. It is not written to the file. For example, on
        // Android it becomes 3.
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

        // SW comes first, followed by the five Vector3 values as x, y, z floats. KDBInputSect
        // rebuilds each vector from three ReadSingle calls in the same order.
        bw.Write(KDB.KDB01CtrlImg.SW);
        bw.Write(KDB.KDB01CtrlImg.Hkey.x);
        bw.Write(KDB.KDB01CtrlImg.Hkey.y);
        bw.Write(KDB.KDB01CtrlImg.Hkey.z);
        bw.Write(KDB.KDB01CtrlImg.Akey.x);
        bw.Write(KDB.KDB01CtrlImg.Akey.y);
        bw.Write(KDB.KDB01CtrlImg.Akey.z);
        bw.Write(KDB.KDB01CtrlImg.Bkey.x);
        bw.Write(KDB.KDB01CtrlImg.Bkey.y);
        bw.Write(KDB.KDB01CtrlImg.Bkey.z);
        bw.Write(KDB.KDB01CtrlImg.Rkey.x);
        bw.Write(KDB.KDB01CtrlImg.Rkey.y);
        bw.Write(KDB.KDB01CtrlImg.Rkey.z);
        bw.Write(KDB.KDB01CtrlImg.Pkey.x);
        bw.Write(KDB.KDB01CtrlImg.Pkey.y);
        bw.Write(KDB.KDB01CtrlImg.Pkey.z);

        // Only indices 4 through 7 of each array are saved, in a fixed array order from Ukey
        // through MHe2. Reordering these lines without changing the reader would load values into
        // the wrong arrays.
        bw.Write(KDB.KDB02CtrlBtn.Ukey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Ukey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Ukey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Ukey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Skey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Skey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Skey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Skey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Hkey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Hkey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Hkey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Hkey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Mkey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Mkey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Mkey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Mkey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Akey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Akey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Akey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Akey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Bkey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Bkey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Bkey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Bkey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Rkey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Rkey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Rkey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Rkey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Pkey[4]);
        bw.Write(KDB.KDB02CtrlBtn.Pkey[5]);
        bw.Write(KDB.KDB02CtrlBtn.Pkey[6]);
        bw.Write(KDB.KDB02CtrlBtn.Pkey[7]);
        bw.Write(KDB.KDB02CtrlBtn.Manu[4]);
        bw.Write(KDB.KDB02CtrlBtn.Manu[5]);
        bw.Write(KDB.KDB02CtrlBtn.Manu[6]);
        bw.Write(KDB.KDB02CtrlBtn.Manu[7]);
        bw.Write(KDB.KDB02CtrlBtn.HHei[4]);
        bw.Write(KDB.KDB02CtrlBtn.HHei[5]);
        bw.Write(KDB.KDB02CtrlBtn.HHei[6]);
        bw.Write(KDB.KDB02CtrlBtn.HHei[7]);
        bw.Write(KDB.KDB02CtrlBtn.MHei[4]);
        bw.Write(KDB.KDB02CtrlBtn.MHei[5]);
        bw.Write(KDB.KDB02CtrlBtn.MHei[6]);
        bw.Write(KDB.KDB02CtrlBtn.MHei[7]);
        bw.Write(KDB.KDB02CtrlBtn.HHe2[4]);
        bw.Write(KDB.KDB02CtrlBtn.HHe2[5]);
        bw.Write(KDB.KDB02CtrlBtn.HHe2[6]);
        bw.Write(KDB.KDB02CtrlBtn.HHe2[7]);
        bw.Write(KDB.KDB02CtrlBtn.MHe2[4]);
        bw.Write(KDB.KDB02CtrlBtn.MHe2[5]);
        bw.Write(KDB.KDB02CtrlBtn.MHe2[6]);
        bw.Write(KDB.KDB02CtrlBtn.MHe2[7]);

        // The size each write takes depends on the field's declared type. KDBInputSect reads these
        // as Int16, apart from the two volume floats, so the types must stay 2 bytes wide for the
        // layout to line up.
        bw.Write(KDB.SaveAuto);
        bw.Write(KDB.KDBEzySW);
bw.Write(KDB.KDBItemSW);
        bw.Write(KDB.KDBSoukSW);
        bw.Write(KDB.KDBMgcDisp);
        bw.Write(KDB.KDBMgcSort);
        bw.Write(KDB.KeyResponse);
        bw.Write(KDB.BtlResPonse);
        bw.Write(KDB.VolumeBGM);
        bw.Write(KDB.VolumeSE);
        bw.Write(KDB.DayStepSW);
        bw.Write(KDB.PtRankPos);
        bw.Write(KDB.SozaiAuto);
        bw.Write(KDB.WireFrameSW);
        bw.Write(KDB.DgnMoveSW);
        bw.Write(KDB.DgnSenkSW);
        bw.Write(KDB.DgnSikaiSW);
        bw.Write(KDB.KDBRateSW);

        // Closing the writer flushes buffered bytes and closes the FileStream. Without it, the
        // file can be left incomplete.
        bw.Close();

    }
    /// <summary>
    /// Saves LDBData00 through LDBData30 to LDB.dat, replacing any earlier file. LDBInputSect reads
    /// them back as Int16 in the same order.
    /// </summary>
    public static void LDBOutputSect()
    {
        CPositionSet.SavePathGet();
        
        if(!Directory.Exists( KDB.SaveDataPath ))
        {
            Directory.CreateDirectory( KDB.SaveDataPath );
        }
        
        FileStream fs = new FileStream( KDB.SaveDataPath + "/LDB.dat",FileMode.Create,FileAccess.Write);
        BinaryWriter bw = new BinaryWriter(fs);

        // Thirty-one consecutive values with no header. A value inserted here must be inserted at
        // the same position in LDBInputSect.
        bw.Write(KDB.LDBData00);
        bw.Write(KDB.LDBData01);
        bw.Write(KDB.LDBData02);
        bw.Write(KDB.LDBData03);
        bw.Write(KDB.LDBData04);
        bw.Write(KDB.LDBData05);
        bw.Write(KDB.LDBData06);
        bw.Write(KDB.LDBData07);
        bw.Write(KDB.LDBData08);
        bw.Write(KDB.LDBData09);
        bw.Write(KDB.LDBData10);
        bw.Write(KDB.LDBData11);
        bw.Write(KDB.LDBData12);
        bw.Write(KDB.LDBData13);
        bw.Write(KDB.LDBData14);
        bw.Write(KDB.LDBData15);
        bw.Write(KDB.LDBData16);
        bw.Write(KDB.LDBData17);
        bw.Write(KDB.LDBData18);
        bw.Write(KDB.LDBData19);
        bw.Write(KDB.LDBData20);
        bw.Write(KDB.LDBData21);
        bw.Write(KDB.LDBData22);
        bw.Write(KDB.LDBData23);
        bw.Write(KDB.LDBData24);
        bw.Write(KDB.LDBData25);
        bw.Write(KDB.LDBData26);
        bw.Write(KDB.LDBData27);
        bw.Write(KDB.LDBData28);
        bw.Write(KDB.LDBData29);
        bw.Write(KDB.LDBData30);

        // Flushes and closes LDB.dat so the next LDBInputSect finds complete data.
        bw.Close();

    }
    
}
