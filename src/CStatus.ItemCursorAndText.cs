using System;
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    private void ItemCursorPos(short OptSW)
    {
		// Slots form two columns: x = -145 holds GuiItem01..05 and x = 145 holds GuiItem06..10.
		// Each column runs from y = 130 down to -190 in steps of 80. The exact float comparisons
		// work only because positions are always set from these literals.
		var RenvevikCurPos = GameObject.Find("Cursor290").transform.position;
		// This runs first so that the receive marker, if placed, gives an empty slot text. The
		// checks below then treat that slot as occupied and the cursor can stop on it.
		ItemUketoriDisp();

        // OptSW 1 walks upward: from slot 10 toward slot 01, wrapping from the top of the right
        // column to the bottom of the left one.
        if (OptSW == 1)
        {
            // The ifs run in sequence and each reads the position the previous one may have set,
            // so one call skips a whole run of empty slots. Reordering them lets the cursor stop
            // on an empty slot.
            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == -190f && GameObject.Find("GuiItem10").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(145f, -110f, -110f);
            }
			
			if(RenvevikCurPos.x == 145f && RenvevikCurPos.y == -110f && GameObject.Find("GuiItem09").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(145f,-30f,-110f);
			}
			
			if(RenvevikCurPos.x == 145f && RenvevikCurPos.y == -30f && GameObject.Find("GuiItem08").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(145f,50f,-110f);
			}

            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == 50f && GameObject.Find("GuiItem07").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(145f, 130f, -110f);
            }

            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == 130f && GameObject.Find("GuiItem06").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(-145f, -190f, -110f);
            }

            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == -190f && GameObject.Find("GuiItem05").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(-145f, -110f, -110f);
            }

            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == -110f && GameObject.Find("GuiItem04").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(-145f, -30f, -110f);
            }

            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == -30f && GameObject.Find("GuiItem03").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(-145f, 50f, -110f);
            }

            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == 50f && GameObject.Find("GuiItem02").GetComponent<GUIText>().text == string.Empty)
            {
				RenvevikCurPos = new Vector3(-145f, 130f, -110f);
            }

            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == 130f && GameObject.Find("GuiItem01").GetComponent<GUIText>().text == string.Empty)
            {
                // If every slot from the start point up to 01 is empty, the cursor leaves the grid
                // at y = -270 below the left column.
                RenvevikCurPos = new Vector3(-145f, -270f, -110f);
            }
        }

        // OptSW 2 walks downward, from slot 01 toward slot 10, wrapping from the bottom of the
        // left column to the top of the right one.
        if (OptSW == 2)
        {
			if(RenvevikCurPos.x == -145f && RenvevikCurPos.y == 130f && GameObject.Find("GuiItem01").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(-145f,50f,-110f);
			}			

			if(RenvevikCurPos.x == -145f && RenvevikCurPos.y == 50f && GameObject.Find("GuiItem02").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(-145f,-30f,-110f);
			}	

			if(RenvevikCurPos.x == -145f && RenvevikCurPos.y == -30f && GameObject.Find("GuiItem03").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(-145f,-110f,-110f);
			}	
			
			if(RenvevikCurPos.x == -145f && RenvevikCurPos.y == -110f && GameObject.Find("GuiItem04").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(-145f,-190f,-110f);
			}	
			
            if (RenvevikCurPos.x == -145f && RenvevikCurPos.y == -190f && GameObject.Find("GuiItem05").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(145f, 130f, -110f);
            }			

            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == 130f && GameObject.Find("GuiItem06").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(145f, 50f, -110f);
            }
			
			if(RenvevikCurPos.x == 145f && RenvevikCurPos.y == 50f && GameObject.Find("GuiItem07").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(145f,-30f,-110f);
			}
			
			if(RenvevikCurPos.x == 145f && RenvevikCurPos.y == -30f && GameObject.Find("GuiItem08").GetComponent<GUIText>().text == string.Empty){
			    RenvevikCurPos = new Vector3(145f,-110f,-110f);
			}

            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == -110f && GameObject.Find("GuiItem09").GetComponent<GUIText>().text == string.Empty)
            {
                RenvevikCurPos = new Vector3(145f, -190f, -110f);
            }

            if (RenvevikCurPos.x == 145f && RenvevikCurPos.y == -190f && GameObject.Find("GuiItem10").GetComponent<GUIText>().text == string.Empty)
            {
                // If every slot from the start point to 10 is empty, the cursor ends at y = -270
                // below the right column.
                RenvevikCurPos = new Vector3(145f, -270f, -110f);
            }
        }

        // z is always written as -110 whenever a skip happened, whatever it was before.
        GameObject.Find("Cursor290").transform.position = RenvevikCurPos;
    }

    private void ItemUketoriDisp()
    {
        // Each of these guards suppresses the marker. The CtrlSW range 114..117 is inclusive, and
        // wkMoraID 999 does not block it.
        if (UseKeng == 0)
        {
            return;
        }

        if (UDB.Matagi.ID == 30)
        {
            return;
        }

        if (this.wkMoraID >= 1 && this.wkMoraID != 999)
        {
            return;
        }

        if (this.CtrlSW >= 114 && this.CtrlSW <= 117)
        {
            return;
        }

        // This value is only a placeholder. The return at the end runs when no slot was empty, so
        // the placeholder is never written.
        var RenvevikGameObject = GameObject.Find("GuiItem01");

        short RenvevikChk = 0;

        // If the marker is already shown in any slot, nothing changes, so at most one slot carries
        // it.
        if (GameObject.Find("GuiItem01").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem02").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem03").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem04").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem05").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem06").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem07").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem08").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem09").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        if (GameObject.Find("GuiItem10").GetComponent<GUIText>().text == "　　　＊道具を受け取る＊　　")
        {
            return;
        }

        // Slots are tried in order 01..10. RenvevikChk stops later empty slots from replacing the
        // first one found.
        if (RenvevikChk == 0 && GameObject.Find("GuiItem01").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem01");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem02").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem02");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem03").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem03");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem04").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem04");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem05").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem05");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem06").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem06");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem07").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem07");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem08").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem08");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem09").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem09");
            RenvevikChk = 1;
        }

        if (RenvevikChk == 0 && GameObject.Find("GuiItem10").GetComponent<GUIText>().text == string.Empty)
        {
            RenvevikGameObject = GameObject.Find("GuiItem10");
            RenvevikChk = 1;
        }

        // With no empty slot there is nowhere to receive an item, so no marker is shown.
        if (RenvevikChk == 0)
        {
            return;
        }

        RenvevikGameObject.GetComponent<GUIText>().text = "　　　＊道具を受け取る＊　　";

        RenvevikGameObject.GetComponent<GUIText>().material.color = KDB.Iro[4];
    }

    private void ItemTextSet(short optSW)
    {
        short RenvevikWork2 = UDB.Matagi.ItemShort[0];

        string[] RenvevikObjName = new string[]
        {
            "GuiItem01",
            "GuiItem02",
            "GuiItem03",
            "GuiItem04",
            "GuiItem05",
            "GuiItem06",
            "GuiItem07",
            "GuiItem08",
            "GuiItem09",
            "GuiItem10"
        };

        // optSW 2 shows the wkPowIS/wkDexIS pair and optSW 1 the wkPowSv/wkDexSv pair. Any other
        // value leaves both labels as they were.
        if (optSW == 2)
        {
            GameObject.Find("Gui01Pow").GetComponent<GUIText>().text = this.wkPowIS;

            GameObject.Find("Gui02Dex").GetComponent<GUIText>().text = this.wkDexIS;
        }

        if (optSW == 1)
        {
            GameObject.Find("Gui01Pow").GetComponent<GUIText>().text = this.wkPowSv;

            GameObject.Find("Gui02Dex").GetComponent<GUIText>().text = this.wkDexSv;
        }

        for (short RenvevikWork1 = 0; (int)RenvevikWork1 < 10; RenvevikWork1 += 1)
        {
            // CKansu item positions are 1-based, so slot index 0 asks for item 1.
            short RenvevikWork3 = (short)(RenvevikWork1 + 1);

            string RenvevikWork0 = CKansu.HaveItem0(RenvevikWork2, RenvevikWork3);

            string[] RenvevikItemData = CKansu.HaveItem1(RenvevikWork2, RenvevikWork3).Split(',');

            // The second line is added only for optSW 2 or higher. KDBItemSW 1 appends field 3 and
            // 2 appends field 4, so a non-empty item string needs at least five comma-separated
            // fields.
            if (KDB.KDBItemSW >= 1 && optSW >= 2)
            {
                if (RenvevikItemData[0] != string.Empty && KDB.KDBItemSW == 1)
                {
                    RenvevikWork0 = RenvevikWork0 + '\n'.ToString() + RenvevikItemData[3];
                }

                if (RenvevikItemData[0] != string.Empty && KDB.KDBItemSW == 2)
                {
                    RenvevikWork0 = RenvevikWork0 + '\n'.ToString() + RenvevikItemData[4];
                }
            }

            // When HaveItem0 returns an empty string, the slot counts as empty for the cursor skip
            // and the receive marker.
            GameObject.Find(RenvevikObjName[(int)RenvevikWork1]).GetComponent<GUIText>().text = RenvevikWork0;

            // Only field 1 values "0" and "1" set a colour. Any other value, or an empty slot,
            // keeps whatever colour the material already had.
            if (RenvevikItemData[0] != string.Empty)
            {
                if (RenvevikItemData[1] == "0")
                {
                    GameObject.Find(RenvevikObjName[(int)RenvevikWork1]).GetComponent<GUIText>().material.color = KDB.Iro[5];
                }

                if (RenvevikItemData[1] == "1")
                {
                    GameObject.Find(RenvevikObjName[(int)RenvevikWork1]).GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
            }
        }
    }
}
