/*
 * Declares state for a partial Unity MonoBehaviour: two public GUI styles plus private short
 * switches, counters and indices, float positions and timers, and string lists, all visible
 * throughout the class. No logic sits here; every field starts at its declared or default value.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    /// <summary>
    /// Being public, Unity serializes this field and shows it in the Inspector.
    /// </summary>
    public GUIStyle NonSty;
    public GUIStyle AndSty;
    private short CtrlSW = 0;
    private short EnterSW = 0;
    private short EnterCnt = 0;
    private short ErrorSW = 0;
    private short UseKeng = 0;
    /// <summary>
    /// Starts at 99 rather than 0, unlike every other short field here.
    /// </summary>
    private short Inkey = 99;
    private short ChkBox = 0;
    private short KeyBoardSW = 0;
    private float TwTime = 0;
    private short wkUItmID = 0;
    private short wkUItmSk = 0;
    private short wkUItmSb = 0;
    private short wkSjPos = 0;
    private short wkSjIx = 0;
    private short wkSziSik = 0;
    private short wkCtrlSv = 0;
    private short wkWatSob = 0;
    private short wkSokSob = 0;
    private short wkTnt2ID = 0;
    private short wkTnt2Ps = 0;
    private short wkMoraID = 0;
    private short wkMoraPs = 0;
    private short zSkTbIx = 0;
    /// <summary>
    /// With no initializer, these floats start at 0.
    /// </summary>
    private float ySiten;
    private float ySyuten;
    private float yMoveByo;
    private short yMoveSw = 0;
    private short MgSyubetu = 0;
    private short MgListLen = 0;
    private short MgListPos = 0;
    /// <summary>
    /// Starts null, as do MgListStr and SbHen, until assigned.
    /// </summary>
    private string MgListSnd;
    private string[] MgListStr;
    private float xSiten;
    private float xSyuten;
    private float xMove;
    private short xPcIDNx = 0;
    private short xPcIDBf = 0;
    private string[] SbHen;
    private short wkNameFocus = 0;
    private short wkNamePushE = 0;
    private short wkMgcSel = 0;
    private short wkMgcID = 0;
    private short wkMgcIx = 0;
    private short wkActIx = 0;
    private short MgHenPos1 = 0;
    private short MgHenPos2 = 0;
    private short MgcKbn3UID = 0;
    private float InpWhl = 0;
    private float InpWhlUpDw = 0;
}
