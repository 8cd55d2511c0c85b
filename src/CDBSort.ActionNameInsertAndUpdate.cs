/*
 * Keeps, for each PCID from 1 to 40, an ordering of action IDs held in the static tables under
 * CDB.CDB08ActDisp: ActID lists action IDs slot by slot, and Dp01 to Dp40 are parallel arrays
 * whose entry at a slot is that action's order value for the matching PCID. CDB08Insert finds the
 * action's slot or claims the first free one, then, unless its value for the PCID is already
 * positive, sets it one above the largest value among the packed slots, placing it last.
 * CDB08Update trades the values of two actions already in ActID within one PCID's array. Both
 * choose the array by a switch on PCID.
 */
using UnityEngine;

public partial class CDBSort : MonoBehaviour
{
    //パーティセンター配置の登録処理
    public static void CDB08Insert(short PCID, short AcID)
    {
        // cc bounds both slot scans below. Every Dp array is indexed with slot numbers taken from
        // ActID, so each Dp array has to be at least as long as ActID.
        short cc = (short)CDB.CDB08ActDisp.ActID.Length;
        // n is the slot where AcID is already registered, or -1 until the loop below claims one.
        // Reusing an existing slot means calling Insert again for the same action never adds a
        // second ActID entry, which CDB08Update relies on, because IndexOf only ever returns the
        // first match.
        short n = (short)System.Array.IndexOf(CDB.CDB08ActDisp.ActID, AcID);
        // t is only a flag. It becomes 1 when the action already has a positive order value for
        // this PCID, and that makes the method return before any Dp array is written. A slot
        // claimed just above stays claimed even then.
        short t = 0;
        // max gathers the largest order value for this PCID across the packed slots. Starting at 0
        // means an ordering with no positive values gives the new entry 1 after the increment
        // further down.
        short max = 0;
        // Only an action that is absent from ActID claims a slot. A zero in ActID marks a free
        // slot, so an action ID of 0 is found by IndexOf as if it were registered at the first
        // free slot, and no slot is claimed for it.
        if (n == -1)
        {
            // Scans from slot 0 and takes the first zero slot. This fills ActID from the front,
            // which the max scan further down depends on, because that scan stops at the first
            // zero.
            for (short i = 0; i < cc; i++)
            {
                if (CDB.CDB08ActDisp.ActID[i] == 0)
                {
                    // The ID is written before the max scan runs. That puts the new slot inside
                    // the scanned range, and its own value cannot raise max: any positive value
                    // there would have caused the early return first.
                    CDB.CDB08ActDisp.ActID[i] = AcID;
                    // If no slot is zero and AcID was absent, n stays -1. Every Dp access below
                    // uses n, so new actions need at least one free ActID slot when this method is
                    // called.
                    n = i;
                    // Leaving at the first free slot matters. Without the break, every later zero
                    // slot would also receive AcID, and n would end at the last of them.
                    break;
                }
            }
        }
        // Selects the array for this PCID and reads slot n. A value above 0 means the action
        // already has a place in that ordering, so a second Insert keeps the action's current
        // position instead of moving it to the end.
        switch (PCID)
        {
            case 1:
                // A slot that was just claimed is read like any other. If that free slot still
                // holds a positive Dp01 value, the method also returns here, and the action keeps
                // that value.
                if (CDB.CDB08ActDisp.Dp01[n] > 0)
                {
                    // Example: PCID 1 with Dp01[n] equal to 3 sets t, the method returns, and the
                    // action stays at order 3.
                    t = 1;                  
                }
                break;
            case 2:
                if (CDB.CDB08ActDisp.Dp02[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 3:
                if (CDB.CDB08ActDisp.Dp03[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 4:
                if (CDB.CDB08ActDisp.Dp04[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 5:
                if (CDB.CDB08ActDisp.Dp05[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 6:
                if (CDB.CDB08ActDisp.Dp06[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 7:
                if (CDB.CDB08ActDisp.Dp07[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 8:
                if (CDB.CDB08ActDisp.Dp08[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 9:
                if (CDB.CDB08ActDisp.Dp09[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 10:
                if (CDB.CDB08ActDisp.Dp10[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 11:
                if (CDB.CDB08ActDisp.Dp11[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 12:
                if (CDB.CDB08ActDisp.Dp12[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 13:
                if (CDB.CDB08ActDisp.Dp13[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 14:
                if (CDB.CDB08ActDisp.Dp14[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 15:
                if (CDB.CDB08ActDisp.Dp15[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 16:
                if (CDB.CDB08ActDisp.Dp16[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 17:
                if (CDB.CDB08ActDisp.Dp17[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 18:
                if (CDB.CDB08ActDisp.Dp18[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 19:
                if (CDB.CDB08ActDisp.Dp19[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 20:
                if (CDB.CDB08ActDisp.Dp20[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 21:
                if (CDB.CDB08ActDisp.Dp21[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 22:
                if (CDB.CDB08ActDisp.Dp22[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 23:
                if (CDB.CDB08ActDisp.Dp23[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 24:
                if (CDB.CDB08ActDisp.Dp24[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 25:
                if (CDB.CDB08ActDisp.Dp25[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 26:
                if (CDB.CDB08ActDisp.Dp26[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 27:
                if (CDB.CDB08ActDisp.Dp27[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 28:
                if (CDB.CDB08ActDisp.Dp28[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 29:
                if (CDB.CDB08ActDisp.Dp29[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 30:
                if (CDB.CDB08ActDisp.Dp30[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 31:
                if (CDB.CDB08ActDisp.Dp31[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 32:
                if (CDB.CDB08ActDisp.Dp32[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 33:
                if (CDB.CDB08ActDisp.Dp33[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 34:
                if (CDB.CDB08ActDisp.Dp34[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 35:
                if (CDB.CDB08ActDisp.Dp35[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 36:
                if (CDB.CDB08ActDisp.Dp36[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 37:
                if (CDB.CDB08ActDisp.Dp37[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 38:
                if (CDB.CDB08ActDisp.Dp38[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 39:
                if (CDB.CDB08ActDisp.Dp39[n] > 0)
                {
                    t = 1;                    
                }
                break;
            case 40:
                if (CDB.CDB08ActDisp.Dp40[n] > 0)
                {
                    t = 1;                    
                }
                break;
        }
        // Returning here skips both the max scan and the write. An action that is already ordered
        // is therefore never renumbered by Insert.
        if (t == 1)
        {
            return;
        }
        // Covers only the packed prefix of ActID. The loop stops at the first zero slot, so an
        // action registered after a zero gap does not count toward max.
        for (short i = 0; i < cc; i++)
        {
            if (CDB.CDB08ActDisp.ActID[i] == 0)
            {
                // This is a break, not a continue: every slot past the first free one is treated
                // as unused for computing max.
                break;
            }
            // Uses the same PCID dispatch as the check above, but reads every scanned slot i
            // instead of slot n, and keeps the largest value found in that PCID's array.
            switch (PCID)
            {
                case 1:
                    // Only larger values replace max, so zero and negative entries never count.
                    // Example: Dp01 over packed slots holding 2, 0, 5 and 1 leaves max at 5.
                    if (CDB.CDB08ActDisp.Dp01[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp01[i];
                    }
                    break;
                case 2:
                    if (CDB.CDB08ActDisp.Dp02[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp02[i];
                    }
                    break;
                case 3:
                    if (CDB.CDB08ActDisp.Dp03[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp03[i];
                    }
                    break;
                case 4:
                    if (CDB.CDB08ActDisp.Dp04[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp04[i];
                    }
                    break;
                case 5:
                    if (CDB.CDB08ActDisp.Dp05[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp05[i];
                    }
                    break;
                case 6:
                    if (CDB.CDB08ActDisp.Dp06[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp06[i];
                    }
                    break;
                case 7:
                    if (CDB.CDB08ActDisp.Dp07[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp07[i];
                    }
                    break;
                case 8:
                    if (CDB.CDB08ActDisp.Dp08[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp08[i];
                    }
                    break;
                case 9:
                    if (CDB.CDB08ActDisp.Dp09[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp09[i];
                    }
                    break;
                case 10:
                    if (CDB.CDB08ActDisp.Dp10[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp10[i];
                    }
                    break;
                // Each case reads a different array, but all of them use the same slot index i.
                // This only works because every Dp array lines up slot for slot with ActID.
                case 11:
                    if (CDB.CDB08ActDisp.Dp11[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp11[i];
                    }
                    break;
                case 12:
                    if (CDB.CDB08ActDisp.Dp12[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp12[i];
                    }
                    break;
                case 13:
                    if (CDB.CDB08ActDisp.Dp13[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp13[i];
                    }
                    break;
                case 14:
                    if (CDB.CDB08ActDisp.Dp14[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp14[i];
                    }
                    break;
                case 15:
                    if (CDB.CDB08ActDisp.Dp15[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp15[i];
                    }
                    break;
                case 16:
                    if (CDB.CDB08ActDisp.Dp16[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp16[i];
                    }
                    break;
                case 17:
                    if (CDB.CDB08ActDisp.Dp17[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp17[i];
                    }
                    break;
                case 18:
                    if (CDB.CDB08ActDisp.Dp18[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp18[i];
                    }
                    break;
                case 19:
                    if (CDB.CDB08ActDisp.Dp19[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp19[i];
                    }
                    break;
                case 20:
                    if (CDB.CDB08ActDisp.Dp20[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp20[i];
                    }
                    break;
                case 21:
                    if (CDB.CDB08ActDisp.Dp21[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp21[i];
                    }
                    break;
                case 22:
                    if (CDB.CDB08ActDisp.Dp22[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp22[i];
                    }
                    break;
                case 23:
                    if (CDB.CDB08ActDisp.Dp23[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp23[i];
                    }
                    break;
                case 24:
                    if (CDB.CDB08ActDisp.Dp24[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp24[i];
                    }
                    break;
                case 25:
                    if (CDB.CDB08ActDisp.Dp25[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp25[i];
                    }
                    break;
                case 26:
                    if (CDB.CDB08ActDisp.Dp26[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp26[i];
                    }
                    break;
                case 27:
                    if (CDB.CDB08ActDisp.Dp27[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp27[i];
                    }
                    break;
                case 28:
                    if (CDB.CDB08ActDisp.Dp28[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp28[i];
                    }
                    break;
                case 29:
                    if (CDB.CDB08ActDisp.Dp29[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp29[i];
                    }
                    break;
                case 30:
                    if (CDB.CDB08ActDisp.Dp30[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp30[i];
                    }
                    break;
                case 31:
                    if (CDB.CDB08ActDisp.Dp31[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp31[i];
                    }
                    break;
                case 32:
                    if (CDB.CDB08ActDisp.Dp32[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp32[i];
                    }
                    break;
                case 33:
                    if (CDB.CDB08ActDisp.Dp33[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp33[i];
                    }
                    break;
                case 34:
                    if (CDB.CDB08ActDisp.Dp34[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp34[i];
                    }
                    break;
                case 35:
                    if (CDB.CDB08ActDisp.Dp35[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp35[i];
                    }
                    break;
                case 36:
                    if (CDB.CDB08ActDisp.Dp36[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp36[i];
                    }
                    break;
                case 37:
                    if (CDB.CDB08ActDisp.Dp37[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp37[i];
                    }
                    break;
                case 38:
                    if (CDB.CDB08ActDisp.Dp38[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp38[i];
                    }
                    break;
                case 39:
                    if (CDB.CDB08ActDisp.Dp39[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp39[i];
                    }
                    break;
                case 40:
                    // This is the last case. Slots scanned under a PCID with no matching case
                    // leave max at 0.
                    if (CDB.CDB08ActDisp.Dp40[i] > max)
                    {
                        max = CDB.CDB08ActDisp.Dp40[i];
                    }
                    break;
            }
        }
        // The new entry goes one past the current largest value. With max 5 it gets 6 and sorts
        // last; with no positive value anywhere it gets 1. Values are never compacted here, so for
        // existing values 1, 2 and 5 the next one is 6. The int sum is cast back to short, and in
        // an unchecked context 32767 + 1 becomes -32768.
        max = (short)(max + 1);
        // Writes only the selected PCID's array at slot n. The other thirty-nine arrays keep
        // whatever that slot already held, so one action can have a different position, or none,
        // in each PCID's ordering.
        switch (PCID)
        {
            case 1:
                // At this point Dp01[n] held 0 or less, because a positive value would have ended
                // the method early. The write therefore gives the action its first positive order.
                CDB.CDB08ActDisp.Dp01[n] = max;                
                break;
            case 2:
                CDB.CDB08ActDisp.Dp02[n] = max;                
                break;
            case 3:
                CDB.CDB08ActDisp.Dp03[n] = max;                
                break;
            case 4:
                CDB.CDB08ActDisp.Dp04[n] = max;                
                break;
            case 5:
                CDB.CDB08ActDisp.Dp05[n] = max;                
                break;
            case 6:
                CDB.CDB08ActDisp.Dp06[n] = max;                
                break;
            case 7:
                CDB.CDB08ActDisp.Dp07[n] = max;                
                break;
            case 8:
                CDB.CDB08ActDisp.Dp08[n] = max;                
                break;
            case 9:
                CDB.CDB08ActDisp.Dp09[n] = max;                
                break;
            case 10:
                // Example for PCID 10: if the packed slots hold Dp10 values 1 and 2 and the new
                // slot holds 0, max is 2, and Dp10[n] becomes 3.
                CDB.CDB08ActDisp.Dp10[n] = max;                
                break;
            case 11:
                CDB.CDB08ActDisp.Dp11[n] = max;                
                break;
            case 12:
                CDB.CDB08ActDisp.Dp12[n] = max;                
                break;
            case 13:
                CDB.CDB08ActDisp.Dp13[n] = max;                
                break;
            case 14:
                CDB.CDB08ActDisp.Dp14[n] = max;                
                break;
            case 15:
                CDB.CDB08ActDisp.Dp15[n] = max;                
                break;
            case 16:
                CDB.CDB08ActDisp.Dp16[n] = max;                
                break;
            case 17:
                CDB.CDB08ActDisp.Dp17[n] = max;                
                break;
            case 18:
                CDB.CDB08ActDisp.Dp18[n] = max;                
                break;
            case 19:
                CDB.CDB08ActDisp.Dp19[n] = max;                
                break;
            case 20:
                CDB.CDB08ActDisp.Dp20[n] = max;                
                break;
            case 21:
                CDB.CDB08ActDisp.Dp21[n] = max;                
                break;
            case 22:
                CDB.CDB08ActDisp.Dp22[n] = max;                
                break;
            case 23:
                CDB.CDB08ActDisp.Dp23[n] = max;                
                break;
            case 24:
                CDB.CDB08ActDisp.Dp24[n] = max;                
                break;
            case 25:
                CDB.CDB08ActDisp.Dp25[n] = max;                
                break;
            case 26:
                CDB.CDB08ActDisp.Dp26[n] = max;                
                break;
            case 27:
                CDB.CDB08ActDisp.Dp27[n] = max;                
                break;
            case 28:
                CDB.CDB08ActDisp.Dp28[n] = max;                
                break;
            case 29:
                CDB.CDB08ActDisp.Dp29[n] = max;                
                break;
            case 30:
                CDB.CDB08ActDisp.Dp30[n] = max;                
                break;
            case 31:
                CDB.CDB08ActDisp.Dp31[n] = max;                
                break;
            case 32:
                CDB.CDB08ActDisp.Dp32[n] = max;                
                break;
            case 33:
                CDB.CDB08ActDisp.Dp33[n] = max;                
                break;
            case 34:
                CDB.CDB08ActDisp.Dp34[n] = max;                
                break;
            case 35:
                CDB.CDB08ActDisp.Dp35[n] = max;                
                break;
            case 36:
                CDB.CDB08ActDisp.Dp36[n] = max;                
                break;
            case 37:
                CDB.CDB08ActDisp.Dp37[n] = max;                
                break;
            case 38:
                CDB.CDB08ActDisp.Dp38[n] = max;                
                break;
            case 39:
                CDB.CDB08ActDisp.Dp39[n] = max;                
                break;
            case 40:
                // This is the final case. Any PCID with no matching case reaches the end of the
                // method without changing any order value.
                CDB.CDB08ActDisp.Dp40[n] = max;                
                break;
        }        
    }
    //パーティセンター配置の更新処理
    public static void CDB08Update(short PCID, short mAcID, short sAcID)
    {
        // m is the slot of the first action and n the slot of the second. Unlike Insert, this
        // method never claims slots, so both IDs must already be present in ActID. An absent ID
        // yields -1 from IndexOf, and every swap below indexes with it.
        short m = (short)System.Array.IndexOf(CDB.CDB08ActDisp.ActID, mAcID);
        // If mAcID equals sAcID, m and n are the same slot, and the swap leaves the value as it
        // was.
        short n = (short)System.Array.IndexOf(CDB.CDB08ActDisp.ActID, sAcID);        
        // Here t is the temporary for a three-step swap, not a flag as it is in Insert.
        short t = 0;
        // Only the selected PCID's array is changed, and the values trade places instead of being
        // renumbered. The set of values in that array stays the same, and every other action keeps
        // its position. A PCID outside 1 to 40 swaps nothing.
        switch (PCID)
        {
            case 1:
                // The m value must be saved before it is overwritten. Without t, the third
                // assignment would copy the already replaced value back, and both slots would end
                // up equal.
                t = CDB.CDB08ActDisp.Dp01[m];
                CDB.CDB08ActDisp.Dp01[m] = CDB.CDB08ActDisp.Dp01[n];
                // Example: Dp01[m] equal to 2 and Dp01[n] equal to 4 become 4 and 2, reversing the
                // two actions' order in PCID 1's list.
                CDB.CDB08ActDisp.Dp01[n] = t;
                break;
            case 2:
                t = CDB.CDB08ActDisp.Dp02[m];
                CDB.CDB08ActDisp.Dp02[m] = CDB.CDB08ActDisp.Dp02[n];
                CDB.CDB08ActDisp.Dp02[n] = t;
                break;
            case 3:
                t = CDB.CDB08ActDisp.Dp03[m];
                CDB.CDB08ActDisp.Dp03[m] = CDB.CDB08ActDisp.Dp03[n];
                CDB.CDB08ActDisp.Dp03[n] = t;
                break;
            case 4:
                t = CDB.CDB08ActDisp.Dp04[m];
                CDB.CDB08ActDisp.Dp04[m] = CDB.CDB08ActDisp.Dp04[n];
                CDB.CDB08ActDisp.Dp04[n] = t;
                break;
            case 5:
                t = CDB.CDB08ActDisp.Dp05[m];
                CDB.CDB08ActDisp.Dp05[m] = CDB.CDB08ActDisp.Dp05[n];
                CDB.CDB08ActDisp.Dp05[n] = t;
                break;
            case 6:
                t = CDB.CDB08ActDisp.Dp06[m];
                CDB.CDB08ActDisp.Dp06[m] = CDB.CDB08ActDisp.Dp06[n];
                CDB.CDB08ActDisp.Dp06[n] = t;
                break;
            case 7:
                t = CDB.CDB08ActDisp.Dp07[m];
                CDB.CDB08ActDisp.Dp07[m] = CDB.CDB08ActDisp.Dp07[n];
                CDB.CDB08ActDisp.Dp07[n] = t;
                break;
            case 8:
                t = CDB.CDB08ActDisp.Dp08[m];
                CDB.CDB08ActDisp.Dp08[m] = CDB.CDB08ActDisp.Dp08[n];
                CDB.CDB08ActDisp.Dp08[n] = t;
                break;
            case 9:
                t = CDB.CDB08ActDisp.Dp09[m];
                CDB.CDB08ActDisp.Dp09[m] = CDB.CDB08ActDisp.Dp09[n];
                CDB.CDB08ActDisp.Dp09[n] = t;
                break;
            // The values are swapped as they are, even when they are zero or negative. Example:
            // Dp10[m] equal to 0 and Dp10[n] equal to 3 leave the first action at 3 and the second
            // at 0.
            case 10:
                t = CDB.CDB08ActDisp.Dp10[m];
                CDB.CDB08ActDisp.Dp10[m] = CDB.CDB08ActDisp.Dp10[n];
                CDB.CDB08ActDisp.Dp10[n] = t;
                break;
            case 11:
                t = CDB.CDB08ActDisp.Dp11[m];
                CDB.CDB08ActDisp.Dp11[m] = CDB.CDB08ActDisp.Dp11[n];
                CDB.CDB08ActDisp.Dp11[n] = t;
                break;
            case 12:
                t = CDB.CDB08ActDisp.Dp12[m];
                CDB.CDB08ActDisp.Dp12[m] = CDB.CDB08ActDisp.Dp12[n];
                CDB.CDB08ActDisp.Dp12[n] = t;
                break;
            case 13:
                t = CDB.CDB08ActDisp.Dp13[m];
                CDB.CDB08ActDisp.Dp13[m] = CDB.CDB08ActDisp.Dp13[n];
                CDB.CDB08ActDisp.Dp13[n] = t;
                break;
            case 14:
                t = CDB.CDB08ActDisp.Dp14[m];
                CDB.CDB08ActDisp.Dp14[m] = CDB.CDB08ActDisp.Dp14[n];
                CDB.CDB08ActDisp.Dp14[n] = t;
                break;
            case 15:
                t = CDB.CDB08ActDisp.Dp15[m];
                CDB.CDB08ActDisp.Dp15[m] = CDB.CDB08ActDisp.Dp15[n];
                CDB.CDB08ActDisp.Dp15[n] = t;
                break;
            case 16:
                t = CDB.CDB08ActDisp.Dp16[m];
                CDB.CDB08ActDisp.Dp16[m] = CDB.CDB08ActDisp.Dp16[n];
                CDB.CDB08ActDisp.Dp16[n] = t;
                break;
            case 17:
                t = CDB.CDB08ActDisp.Dp17[m];
                CDB.CDB08ActDisp.Dp17[m] = CDB.CDB08ActDisp.Dp17[n];
                CDB.CDB08ActDisp.Dp17[n] = t;
                break;
            case 18:
                t = CDB.CDB08ActDisp.Dp18[m];
                CDB.CDB08ActDisp.Dp18[m] = CDB.CDB08ActDisp.Dp18[n];
                CDB.CDB08ActDisp.Dp18[n] = t;
                break;
            case 19:
                t = CDB.CDB08ActDisp.Dp19[m];
                CDB.CDB08ActDisp.Dp19[m] = CDB.CDB08ActDisp.Dp19[n];
                CDB.CDB08ActDisp.Dp19[n] = t;
                break;
            // Example: Dp20 values 1 at m and 1 at n stay 1 and 1, so a tie between the two
            // actions is not broken by this swap.
            case 20:
                t = CDB.CDB08ActDisp.Dp20[m];
                CDB.CDB08ActDisp.Dp20[m] = CDB.CDB08ActDisp.Dp20[n];
                CDB.CDB08ActDisp.Dp20[n] = t;
                break;            
            case 21:
                t = CDB.CDB08ActDisp.Dp21[m];
                CDB.CDB08ActDisp.Dp21[m] = CDB.CDB08ActDisp.Dp21[n];
                CDB.CDB08ActDisp.Dp21[n] = t;
                break;
            case 22:
                t = CDB.CDB08ActDisp.Dp22[m];
                CDB.CDB08ActDisp.Dp22[m] = CDB.CDB08ActDisp.Dp22[n];
                CDB.CDB08ActDisp.Dp22[n] = t;
                break;
            case 23:
                t = CDB.CDB08ActDisp.Dp23[m];
                CDB.CDB08ActDisp.Dp23[m] = CDB.CDB08ActDisp.Dp23[n];
                CDB.CDB08ActDisp.Dp23[n] = t;
                break;
            case 24:
                t = CDB.CDB08ActDisp.Dp24[m];
                CDB.CDB08ActDisp.Dp24[m] = CDB.CDB08ActDisp.Dp24[n];
                CDB.CDB08ActDisp.Dp24[n] = t;
                break;
            case 25:
                t = CDB.CDB08ActDisp.Dp25[m];
                CDB.CDB08ActDisp.Dp25[m] = CDB.CDB08ActDisp.Dp25[n];
                CDB.CDB08ActDisp.Dp25[n] = t;
                break;
            case 26:
                t = CDB.CDB08ActDisp.Dp26[m];
                CDB.CDB08ActDisp.Dp26[m] = CDB.CDB08ActDisp.Dp26[n];
                CDB.CDB08ActDisp.Dp26[n] = t;
                break;
            case 27:
                t = CDB.CDB08ActDisp.Dp27[m];
                CDB.CDB08ActDisp.Dp27[m] = CDB.CDB08ActDisp.Dp27[n];
                CDB.CDB08ActDisp.Dp27[n] = t;
                break;
            case 28:
                t = CDB.CDB08ActDisp.Dp28[m];
                CDB.CDB08ActDisp.Dp28[m] = CDB.CDB08ActDisp.Dp28[n];
                CDB.CDB08ActDisp.Dp28[n] = t;
                break;
            case 29:
                t = CDB.CDB08ActDisp.Dp29[m];
                CDB.CDB08ActDisp.Dp29[m] = CDB.CDB08ActDisp.Dp29[n];
                CDB.CDB08ActDisp.Dp29[n] = t;
                break;
            case 30:
                t = CDB.CDB08ActDisp.Dp30[m];
                CDB.CDB08ActDisp.Dp30[m] = CDB.CDB08ActDisp.Dp30[n];
                // Only slots m and n of Dp30 change. ActID and the matching slots of the other
                // thirty-nine arrays stay as they were.
                CDB.CDB08ActDisp.Dp30[n] = t;
                break;
            case 31:
                t = CDB.CDB08ActDisp.Dp31[m];
                CDB.CDB08ActDisp.Dp31[m] = CDB.CDB08ActDisp.Dp31[n];
                CDB.CDB08ActDisp.Dp31[n] = t;
                break;
            case 32:
                t = CDB.CDB08ActDisp.Dp32[m];
                CDB.CDB08ActDisp.Dp32[m] = CDB.CDB08ActDisp.Dp32[n];
                CDB.CDB08ActDisp.Dp32[n] = t;
                break;
            case 33:
                t = CDB.CDB08ActDisp.Dp33[m];
                CDB.CDB08ActDisp.Dp33[m] = CDB.CDB08ActDisp.Dp33[n];
                CDB.CDB08ActDisp.Dp33[n] = t;
                break;
            case 34:
                t = CDB.CDB08ActDisp.Dp34[m];
                CDB.CDB08ActDisp.Dp34[m] = CDB.CDB08ActDisp.Dp34[n];
                CDB.CDB08ActDisp.Dp34[n] = t;
                break;
            case 35:
                t = CDB.CDB08ActDisp.Dp35[m];
                CDB.CDB08ActDisp.Dp35[m] = CDB.CDB08ActDisp.Dp35[n];
                CDB.CDB08ActDisp.Dp35[n] = t;
                break;
            case 36:
                t = CDB.CDB08ActDisp.Dp36[m];
                CDB.CDB08ActDisp.Dp36[m] = CDB.CDB08ActDisp.Dp36[n];
                CDB.CDB08ActDisp.Dp36[n] = t;
                break;
            case 37:
                t = CDB.CDB08ActDisp.Dp37[m];
                CDB.CDB08ActDisp.Dp37[m] = CDB.CDB08ActDisp.Dp37[n];
                CDB.CDB08ActDisp.Dp37[n] = t;
                break;
            case 38:
                t = CDB.CDB08ActDisp.Dp38[m];
                CDB.CDB08ActDisp.Dp38[m] = CDB.CDB08ActDisp.Dp38[n];
                CDB.CDB08ActDisp.Dp38[n] = t;
                break;
            case 39:
                t = CDB.CDB08ActDisp.Dp39[m];
                CDB.CDB08ActDisp.Dp39[m] = CDB.CDB08ActDisp.Dp39[n];
                CDB.CDB08ActDisp.Dp39[n] = t;
                break;
            // This is the last case. Reaching the end of the switch without a matching case leaves
            // every array as it was.
            case 40:
                t = CDB.CDB08ActDisp.Dp40[m];
                CDB.CDB08ActDisp.Dp40[m] = CDB.CDB08ActDisp.Dp40[n];
                CDB.CDB08ActDisp.Dp40[n] = t;
                break;
        }
    }
}
