/*
 * Holds a Unity MonoBehaviour's state as private fields: short values, three strings that start
 * empty instead of null, and arrays of fixed length.
 */
using UnityEngine;

public partial class CMagicInBattlePc : MonoBehaviour
{
    private short GameDays;
    private short mPcPos;
    private short mPcID;
    private short mPcIx;
    private short mUseMP;
    private short mActID;
    private short mActIx;
    private short mTaiKbn;
    private short mActCDBIx;
    private short mInt;
    private short mMap;
    private short mFai;
    private short mSpp;
    private short mMen;
    private short mPcSei;
    private short mhman;
    private short mhHon;
    private short mhKor;
    private short mhKaz;
    private short mhDen;
    private short mhDai;
    private short mhSei;
    private short mhYam;
    private string mPcNm = string.Empty;
    /// <summary>
    /// Four slots; an index above 3 throws IndexOutOfRangeException.
    /// </summary>
    private short[] mKaku = new short[4];
    private string mActNm = string.Empty;
    /// <summary>
    /// These four start at -1 rather than the default 0 that the other shorts get.
    /// </summary>
    private short mItemSW = -1;
    private short mItemSJ = -1;
    private short mItemHS = -1;
    private short mItemAct = -1;
    /// <summary>
    /// Also starts at -1 instead of 0.
    /// </summary>
    private short eSiPos = -1;
    /// <summary>
    /// This array and the next both hold six floats, so the same index fits both.
    /// </summary>
    private float[] eSiRate = new float[6];
    private float[] eSiKouk = new float[6];
    private string eSiNm = string.Empty;
}
