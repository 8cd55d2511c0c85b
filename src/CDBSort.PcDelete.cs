/*
 * Clears one player character's slot in the parallel arrays of CDB.CDB01PC and renumbers display
 * order from an ID list. CDB01Delete finds the slot by ID and zeroes each field shown, including
 * DispNo. CDB01DispNoMerge reads the comma-separated list from CKansu.PcList(0) and writes each
 * listed ID's 1-based position into DispNo.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{


  public static void CDB01Delete(short PCID)
  {

    // The slot is found by searching ID, and that one index is used on every other field array, so
    // all of them share ID's indexing.
    short ii = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID);
    // Once ID is 0, later IndexOf lookups for PCID no longer reach this slot.
    CDB.CDB01PC.ID[ii] = 0;
    CDB.CDB01PC.Name[ii] = string.Empty;
    CDB.CDB01PC.Lv[ii] = 0;
    CDB.CDB01PC.Seikak[ii] = 0;
    CDB.CDB01PC.Age[ii] = 0;
    CDB.CDB01PC.Day[ii] = 0;
    CDB.CDB01PC.SzkCD[ii] = 0;
    CDB.CDB01PC.ClsCD[ii] = 0;
    CDB.CDB01PC.EP[ii] = 0;
    CDB.CDB01PC.GP[ii] = 0;
    CDB.CDB01PC.Pow[ii] = 0;
    CDB.CDB01PC.Dex[ii] = 0;
    CDB.CDB01PC.Qui[ii] = 0;
    CDB.CDB01PC.Dur[ii] = 0;
    CDB.CDB01PC.Vit[ii] = 0;
    CDB.CDB01PC.Int[ii] = 0;
    CDB.CDB01PC.Map[ii] = 0;
    CDB.CDB01PC.Fai[ii] = 0;
    CDB.CDB01PC.Spp[ii] = 0;
    CDB.CDB01PC.Men[ii] = 0;
    CDB.CDB01PC.Luc[ii] = 0;
    CDB.CDB01PC.MaxHP[ii] = 0;
    CDB.CDB01PC.NowHP[ii] = 0;
    CDB.CDB01PC.MaxMP[ii] = 0;
    CDB.CDB01PC.NowMP[ii] = 0;
    CDB.CDB01PC.SzkSW[ii] = 0;
    CDB.CDB01PC.Kill[ii] = 0;
    CDB.CDB01PC.Jty01[ii] = 0;
    CDB.CDB01PC.Jty02[ii] = 0;
    CDB.CDB01PC.Jty03[ii] = 0;
    CDB.CDB01PC.Jty04[ii] = 0;
    CDB.CDB01PC.Jty05[ii] = 0;
    CDB.CDB01PC.Jty06[ii] = 0;
    CDB.CDB01PC.Jty07[ii] = 0;
    CDB.CDB01PC.Jty08[ii] = 0;
    CDB.CDB01PC.Jty09[ii] = 0;
    CDB.CDB01PC.Jad01[ii] = 0;
    CDB.CDB01PC.Jad02[ii] = 0;
    CDB.CDB01PC.Jad03[ii] = 0;
    CDB.CDB01PC.Jad04[ii] = 0;
    CDB.CDB01PC.Jad05[ii] = 0;
    CDB.CDB01PC.Jad06[ii] = 0;
    CDB.CDB01PC.Jad07[ii] = 0;
    CDB.CDB01PC.Jad08[ii] = 0;
    CDB.CDB01PC.Jad09[ii] = 0;
    CDB.CDB01PC.Jad10[ii] = 0;
    CDB.CDB01PC.Jad11[ii] = 0;
    CDB.CDB01PC.Jad12[ii] = 0;
    CDB.CDB01PC.Jad13[ii] = 0;
    CDB.CDB01PC.Jad14[ii] = 0;
    CDB.CDB01PC.Jad15[ii] = 0;
    CDB.CDB01PC.TBTSW1[ii] = 0;
    CDB.CDB01PC.TBTSW2[ii] = 0;
    CDB.CDB01PC.DispNo[ii] = 0;

  }
  public static void CDB01DispNoMerge()
  {

    string PcList = CKansu.PcList(0);
    if (PcList == string.Empty)
    {
      return;
    }

    string[] IDArray = PcList.Split(',');
    short aSize = (short)IDArray.Length;

    // For "5,,9", entries are {"5","","9"}. The empty entry is skipped but still uses up position
    // 2, so 5 gets DispNo 1 and 9 gets DispNo 3.
    for (int i = 0; i < aSize; i++)
    {

      if (IDArray[i] == null)
      {
        continue;
      }
      if (IDArray[i] == string.Empty)
      {
        continue;
      }

      short IDDum1 = short.Parse(IDArray[i]);
      short IDDum2 = (short)System.Array.IndexOf(CDB.CDB01PC.ID, IDDum1);
      // PCs missing from the list keep whatever DispNo they already had.
      CDB.CDB01PC.DispNo[IDDum2] = (short)(i + 1);

    }

  }


}
