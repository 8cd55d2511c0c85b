/*
 * Returns the UDB12Hojo Name of the first row whose ID is 7 and whose IDa equals Zksi, or an empty
 * string when none matches.
 */
using UnityEngine;
using System;

public partial class CStatusItem : MonoBehaviour {
    private string ZokuResist(short Zksi)
    {
        short Zy2 = (short)UDB.UDB12Hojo.ID.Length;
        string ret = string.Empty;

        for (Int16 Zy = 0; Zy < Zy2; Zy++)
        {
            if (UDB.UDB12Hojo.ID[Zy] == 7 && UDB.UDB12Hojo.IDa[Zy] == Zksi)
            {
                ret = UDB.UDB12Hojo.Name[Zy];
                break;
            }
        }
        return ret;
    }
}
