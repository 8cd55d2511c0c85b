/*
 * Runs this scene's menu as a frame-driven state machine. OnGUI turns empty-text buttons, keys
 * captured in Update, the gamepad, the mouse wheel and touch drags into a command code z, and most
 * commands only queue an action in EnterSW. OnGUI then advances EnterCnt on each call, and Update
 * performs the action once the count reaches KDB.KeyResponse, switching panels through CtrlSW or
 * loading another scene. Button rectangles and list contents come from helper scripts reached by
 * SendMessage, which leave comma lists in UDB.wkArea.wkAreaStr for the ButtonSet methods to parse
 * and clear. Party edits go straight into the CDB.CDB05Syozoku arrays at row cPtIx.
 */
using UnityEngine;

public class CCamp : MonoBehaviour {

    /// <summary>
    /// Starts true and Start clears it on Android and iPhone players. When false, KeySetProc and
    /// the list scrolling read Input.GetTouch instead of the mouse, and the member list skips its
    /// row buttons once the list holds more than six entries.
    /// </summary>
    bool mouseSW = true;
    /// <summary>
    /// Every GUI.Button in this class is drawn with empty text in this style.
    /// </summary>
    public GUIStyle NonSty;
    public GUIStyle AndSty;

    /// <summary>
    /// Screen positions for the header label Gui00B and the eight menu labels Gui01B-Gui08B;
    /// ObjSetting(1) passes them to CPositionSet.GUItextPositionSetTantai.
    /// </summary>
    Vector2 Top00T = new Vector2(480f,613f);
    Vector2 Top01T = new Vector2(395f,540f);
    Vector2 Top02T = new Vector2(395f,460f);
    Vector2 Top03T = new Vector2(395f,380f);
    Vector2 Top04T = new Vector2(395f,300f);
    Vector2 Top05T = new Vector2(565f,540f);
    Vector2 Top06T = new Vector2(565f,460f);
    Vector2 Top07T = new Vector2(565f,380f);
    Vector2 Top08T = new Vector2(565f,300f);
    /// <summary>
    /// Positions for the fifteen GuiJy labels; ObjSetting(1) places label n only when
    /// JyoTaiAddSW(n) returns 1.
    /// </summary>
    Vector2 GpJt01 = new Vector2(235f,485f);
    Vector2 GpJt02 = new Vector2(235f,440f);
    Vector2 GpJt03 = new Vector2(235f,395f);
    Vector2 GpJt04 = new Vector2(235f,350f);
    Vector2 GpJt05 = new Vector2(235f,305f);
    Vector2 GpJt06 = new Vector2(725f,510f);
    Vector2 GpJt07 = new Vector2(725f,485f);
    Vector2 GpJt08 = new Vector2(725f,460f);
    Vector2 GpJt09 = new Vector2(725f,435f);
    Vector2 GpJt10 = new Vector2(725f,410f);
    Vector2 GpJt11 = new Vector2(725f,385f);
    Vector2 GpJt12 = new Vector2(725f,360f);
    Vector2 GpJt13 = new Vector2(725f,335f);
    Vector2 GpJt14 = new Vector2(725f,310f);
    Vector2 GpJt15 = new Vector2(725f,285f);
    /// <summary>
    /// Positions for GuiTan1-GuiTan5, placed by ObjSetting(2) when EnterSW 119-124 opens the window
    /// framed by RankTanWaku.
    /// </summary>
    Vector2 GpTnt1 = new Vector2(480f,505f);
    Vector2 GpTnt2 = new Vector2(395f,420f);
    Vector2 GpTnt3 = new Vector2(395f,340f);
    Vector2 GpTnt4 = new Vector2(565f,420f);
    Vector2 GpTnt5 = new Vector2(565f,340f);
    /// <summary>
    /// Positions for GTydn1-GTydn3, placed when EnterSW 16 opens the window framed by TyuDanWaku.
    /// </summary>
    Vector2 GTydn1 = new Vector2(480f,500f);
    Vector2 GTydn2 = new Vector2(480f,420f);
    Vector2 GTydn3 = new Vector2(480f,340f);
    /// <summary>
    /// Positions for PNmLbl and the six PNmLn lines, which step 26 pixels apart from 178 down to
    /// 48.
    /// </summary>
    Vector2 GNmLbl = new Vector2(484f,208f);
    Vector2 GNm1Ps = new Vector2(484f,178f);
    Vector2 GNm2Ps = new Vector2(484f,152f);
    Vector2 GNm3Ps = new Vector2(484f,126f);
    Vector2 GNm4Ps = new Vector2(484f,100f);
    Vector2 GNm5Ps = new Vector2(484f,74f);
    Vector2 GNm6Ps = new Vector2(484f,48f);
    /// <summary>
    /// Position of ErrText, used both for the text from EnterSW 12 and for the ErrorSW messages
    /// built at EnterSW 998.
    /// </summary>
    Vector2 ErrTP = new Vector2(480f,410f);

    /// <summary>
    /// Active panel: 0 top menu, 10 and 11 the Script_Rank screen (11 while a first slot is held
    /// for a swap), 12 the RankTanWaku window, 15 the text shown by EnterSW 12, 20 the member list,
    /// 50 the TyuDanWaku window, 60 and 61 the Script_Sozai grid and its detail view, -999 the quit
    /// window. It decides which buttons OnGUI draws and which cursor the arrows move.
    /// </summary>
    short CtrlSW;
    /// <summary>
    /// Pending action code. OnGUI sets it from z and afterwards only counts EnterCnt while it is 1
    /// or more; Update runs the matching block and sets it back to 0 or chains to another code such
    /// as 37, 301 or 998.
    /// </summary>
    short EnterSW;
    /// <summary>
    /// Incremented once per OnGUI call while EnterSW is set; most Update blocks wait until it
    /// reaches KDB.KeyResponse. Unity can call OnGUI several times in one frame, so the delay is
    /// counted in OnGUI passes, not in frames.
    /// </summary>
    short EnterCnt;
    /// <summary>
    /// Message selector 1-3 for the texts built at EnterSW 998. While nonzero, OnGUI blinks
    /// ErrPoint, suppresses every panel button and turns any key into z 999; EnterSW 999 clears it.
    /// </summary>
    short ErrorSW;

    /// <summary>
    /// Key code captured in Update (1-4 directions, 5 confirm, 6 cancel, 7 F12, 8 S, 9 A, 10 C) or
    /// taken from CPositionSet.GamePadRtn, then consumed by OnGUI as z.
    /// </summary>
    short Inkey;
    /// <summary>
    /// Deadline of the press-and-hold on the Pkey area in KeySetProc: Time.time + 1 after a press,
    /// 0 when idle.
    /// </summary>
    float TwTime;

    /// <summary>
    /// Top menu rectangles. OnGUI reads entries 4-7 as x, y, width and height; entries 0-3 are the
    /// values each array starts from, and every such array here passes through
    /// CPositionSet.GUIButtonPositionSetting before use. Top01B-Top04B form the left column and
    /// Top05B-Top08B the right, matching z 11-14 and 15-18.
    /// </summary>
    float[] Top01B = {310f,60f,170f,80f,0,0,0,0};
    float[] Top02B = {310f,140f,170f,80f,0,0,0,0};
    float[] Top03B = {310f,220f,170f,80f,0,0,0,0};
    float[] Top04B = {310f,300f,170f,80f,0,0,0,0};
    float[] Top05B = {480f,60f,170f,80f,0,0,0,0};
    float[] Top06B = {480f,140f,170f,80f,0,0,0,0};
    float[] Top07B = {480f,220f,170f,80f,0,0,0,0};
    float[] Top08B = {480f,300f,170f,80f,0,0,0,0};

    /// <summary>
    /// Rectangles for the three TyuDanWaku choices, z 251-253, positioned only when EnterSW 16
    /// opens that window.
    /// </summary>
    float[] BTydn1 = {310f,100f,340f,80f,0,0,0,0};
    float[] BTydn2 = {310f,180f,340f,80f,0,0,0,0};
    float[] BTydn3 = {310f,260f,340f,80f,0,0,0,0};

    /// <summary>
    /// Rectangle of the button that gives z 10, drawn whenever the member list is closed and the
    /// panel is not 61.
    /// </summary>
    float[] EzySta = {175f,425f,610f,200f,0,0,0,0};
    /// <summary>
    /// Touch area for drag-scrolling the member list. ButtonSLDPosSet overwrites entries 0-3 from
    /// the control button layout and copies them into 4-7, the part the touch test reads.
    /// </summary>
    float[] CllSLD = {185f,118f,580f,400f,0,0,0,0};

    /// <summary>
    /// Rank screen rectangles filled by ButtonSetRank: L, M, N and T for rows 1-6 give z 101-106,
    /// 107-112, 113-118 and 119-124, one group per column of KDB.PtRankPos.
    /// </summary>
    float[] BRnk1L = new float[8];
    float[] BRnk1M = new float[8];
    float[] BRnk1N = new float[8];
    float[] BRnk1T = new float[8];
    float[] BRnk2L = new float[8];
    float[] BRnk2M = new float[8];
    float[] BRnk2N = new float[8];
    float[] BRnk2T = new float[8];
    float[] BRnk3L = new float[8];
    float[] BRnk3M = new float[8];
    float[] BRnk3N = new float[8];
    float[] BRnk3T = new float[8];
    float[] BRnk4L = new float[8];
    float[] BRnk4M = new float[8];
    float[] BRnk4N = new float[8];
    float[] BRnk4T = new float[8];
    float[] BRnk5L = new float[8];
    float[] BRnk5M = new float[8];
    float[] BRnk5N = new float[8];
    float[] BRnk5T = new float[8];
    float[] BRnk6L = new float[8];
    float[] BRnk6M = new float[8];
    float[] BRnk6N = new float[8];
    float[] BRnk6T = new float[8];
    /// <summary>
    /// Return button of the rank screen, z 125.
    /// </summary>
    float[] BRnRet = new float[8];
    /// <summary>
    /// Buttons of the RankTanWaku window, z 126-129, taken from entries 24-39 of wkAreaStr[1].
    /// </summary>
    float[] BpTnt1 = new float[8];
    float[] BpTnt2 = new float[8];
    float[] BpTnt3 = new float[8];
    float[] BpTnt4 = new float[8];
    /// <summary>
    /// Nine Script_Sozai buttons in a 3 by 3 grid, z 131-139; Bsz09B, the bottom-right cell, is the
    /// one EnterSW 139 uses to close the grid.
    /// </summary>
    float[] Bsz01B = new float[8];
    float[] Bsz02B = new float[8];
    float[] Bsz03B = new float[8];
    float[] Bsz04B = new float[8];
    float[] Bsz05B = new float[8];
    float[] Bsz06B = new float[8];
    float[] Bsz07B = new float[8];
    float[] Bsz08B = new float[8];
    float[] Bsz09B = new float[8];

    /// <summary>
    /// Six member list row buttons (z 31-36) and BLstRt (z 37); BLstRt[5] also sets the height of
    /// CllSLD.
    /// </summary>
    float[] BLst01 = new float[8];
    float[] BLst02 = new float[8];
    float[] BLst03 = new float[8];
    float[] BLst04 = new float[8];
    float[] BLst05 = new float[8];
    float[] BLst06 = new float[8];
    float[] BLstRt = new float[8];

    /// <summary>
    /// Party ID read from CDB.CDB50ETC.SW[3]; cPtIx is its index in CDB.CDB05Syozoku.PTID and is
    /// the row every PCnn, Tanto and PTSeikak access in this class uses. IndexOf gives -1 when the
    /// ID is absent, and those accesses would then throw.
    /// </summary>
    short cPtID;
    short cPtIx;
    /// <summary>
    /// Highest filled slot number, 1-6. Start derives it, EnterSW 31-36 increments it, and a value
    /// of 6 or more blocks further additions.
    /// </summary>
    short cPtNin;
    /// <summary>
    /// Swap progress on the rank screen: 0 no slot picked, 1 first slot held in wRnk1st, 2 both
    /// picked and the effect running.
    /// </summary>
    short wRnkCnt;
    /// <summary>
    /// Holds a slot number 1-6 during swaps and RankChangeFB, but a member ID while the RankTanWaku
    /// window is open; each flow resets it to 0 when it ends.
    /// </summary>
    short wRnk1st;
    short wRnk2nd;
    /// <summary>
    /// Step counter 0-9 of the swap effect driven by EnterSW 301.
    /// </summary>
    short wRnkEffCnt;

    /// <summary>
    /// Rank position saved when the cursor leaves a column for the return entry 25, so Up or Down
    /// from 25 goes back into that column.
    /// </summary>
    float CsrSv;
    /// <summary>
    /// Drag anchor and current point, in top-origin screen y, for list scrolling; the anchor shifts
    /// by one step each time the list scrolls.
    /// </summary>
    float ySiten;
    float ySyuten;
    float yMoveByo;
    /// <summary>
    /// Set to 1 once a drag has scrolled the list, so the lifting touch is not also taken as a row
    /// tap; only a new touch clears it.
    /// </summary>
    short yMoveSw;

    /// <summary>
    /// Entry count of HnListStr. HnListPos is the index of the entry shown on the top row, kept
    /// between 0 and HnListLen - 6 while scrolling.
    /// </summary>
    short HnListLen;
    short HnListPos;
    short HnListBun;
    /// <summary>
    /// Comma list of member IDs from Script_Sagasu, kept whole so it can be resent to Script_Itiran
    /// with each new HnListPos.
    /// </summary>
    string HnListSnd;
    string[] HnListStr;

    /// <summary>
    /// Per-step values sent to RankChangeEffect; after the first step both arrays are loaded with
    /// the same nine numbers from wkAreaStr[0].
    /// </summary>
    short[] wRnkEffY1 = new short[10];
    short[] wRnkEffY2 = new short[10];
    /// <summary>
    /// Accumulated mouse wheel movement; in the member list each total of 0.2 in either direction
    /// becomes one Up or Down and resets it.
    /// </summary>
    float InpWhl;
    float InpWhlUpDw;

// *----------------------------------------------------* 
    void Start () {
        // Fixes the frame rate at 60 with vSync off; the EnterCnt delays and fades advance per
        // OnGUI call, so their length in time follows this rate.
        QualitySettings.vSyncCount = 0;
        Application.targetFrameRate = 60;

        KDB.HikSw = 0;

        // Touch platforms clear mouseSW, which switches KeySetProc and the list scrolling to
        // Input.GetTouch.
        if(Application.platform == RuntimePlatform.Android)  { mouseSW = false; }
        if(Application.platform == RuntimePlatform.IPhonePlayer)  { mouseSW = false; }

        // Loads the databases only when KDB.UDBReadSW is 0 and then sets CDB.crashChk; Update
        // stops with memoryCrash(1004) on any frame where crashChk is not 1.
        if(KDB.UDBReadSW == 0) {
            UDBCreate.UDBCreateSect();
            KDBInput.KDBInputSect();
            KDBInput.LDBInputSect();
            CDBInput.CDBInputSect();
            CDB.crashChk = 1;
        }

        GameObject.Find("BackScreen").transform.localScale = new Vector3(9000,9000,10); 

        // The clip and both volumes are assigned on every entry, but Play is called only when
        // KDB.BGMKeizoku is 0.
        GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().clip = KDB.BGM11;
        GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().volume = KDB.VolumeBGM;
        GameObject.Find("SEPlayer").GetComponent<AudioSource>().volume = KDB.VolumeSE;

        if(KDB.BGMKeizoku == 0) {
            GameObject.Find("BGMKanri(Clone)").GetComponent<AudioSource>().Play();
        }

        CRan.SeedChange();
        CPositionSet.GUItextPositionSetting();
        CPositionSet.KeyImagePositionSetting();

        // The eight top menu rectangles are fixed values positioned here, unlike the rank, list
        // and grid ones that come from helper scripts.
        CPositionSet.GUIButtonPositionSetting(Top01B,0);
        CPositionSet.GUIButtonPositionSetting(Top02B,0);
        CPositionSet.GUIButtonPositionSetting(Top03B,0);
        CPositionSet.GUIButtonPositionSetting(Top04B,0);
        CPositionSet.GUIButtonPositionSetting(Top05B,0);
        CPositionSet.GUIButtonPositionSetting(Top06B,0);
        CPositionSet.GUIButtonPositionSetting(Top07B,0);
        CPositionSet.GUIButtonPositionSetting(Top08B,0);

        // Party size is the highest slot whose ID is 1 or more: with PC01-PC03 filled and
        // PC04-PC06 at 0, cPtNin ends at 3.
        cPtID = CDB.CDB50ETC.SW[3];
        cPtIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,cPtID);
        if(CDB.CDB05Syozoku.PC01[cPtIx] >= 1) { cPtNin = 1; } 
        if(CDB.CDB05Syozoku.PC02[cPtIx] >= 1) { cPtNin = 2; } 
        if(CDB.CDB05Syozoku.PC03[cPtIx] >= 1) { cPtNin = 3; } 
        if(CDB.CDB05Syozoku.PC04[cPtIx] >= 1) { cPtNin = 4; } 
        if(CDB.CDB05Syozoku.PC05[cPtIx] >= 1) { cPtNin = 5; } 
        if(CDB.CDB05Syozoku.PC06[cPtIx] >= 1) { cPtNin = 6; } 

        // Order matters: each SendMessage runs its helper at once and leaves a comma list in
        // UDB.wkArea.wkAreaStr, and the ButtonSet call right after parses and clears it before the
        // next helper writes. ButtonSLDPosSet comes last because it reads BLstRt[5] from
        // ButtonSetItiran.
        GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); 
        GameObject.Find("Script_Sozai").SendMessage("SozaiHyoButtonPos"); 
        ButtonSetSozai();
        GameObject.Find("Script_Rank").SendMessage("RankButtonPos"); 
        ButtonSetRank();
        GameObject.Find("Script_Itiran").SendMessage("ItiranButtonPos"); 
        ButtonSetItiran();
        ButtonSLDPosSet();

        // Matagi.ID 6 arms EnterSW 11 with EnterCnt already at KDB.KeyResponse, so the first
        // Update opens the rank screen with no delay.
        if(UDB.Matagi.ID == 6) { 
            EnterSW = 11;
            EnterCnt = KDB.KeyResponse;
        }
        // Matagi.ID 52 is what EnterSW 15 sets before loading AutoMapping, so on return Cursor170
        // sits at (85,220), the entry that started it. Both Matagi checks run before MatagiFormat.
        if(UDB.Matagi.ID == 52) { 
            GameObject.Find("Cursor170").transform.position = new Vector3(85f, 220f, -110f);
        }

        CPositionSet.MatagiFormat();
        // Places the name lines, menu labels and status labels of the top menu.
        ObjSetting(1);

        GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
        GameObject.Find("HaikText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);

        // CDB.CDB50ETC.SW[92] limits the help guidance to the first visit; it is set to 1 before
        // HelpYudoTenmetu runs.
        if(CDB.CDB50ETC.SW[92]==0) {
            CDB.CDB50ETC.SW[92]=1;
            KDB.HelpYudoSW=1;
            CPositionSet.HelpYudoTenmetu();
        }
    }

// *----------------------------------------------------* 
    void Update () {

        // Either failed check calls CKansu.memoryCrash and skips the rest of the frame.
        if(UDB.UDB01Szk.ID[0] <= 0) { CKansu.memoryCrash(4); return; }
        if(CDB.crashChk!=1) { CKansu.memoryCrash(1004); return; }
        // While help is shown nothing here runs, key capture included, so keys pressed then are
        // not queued.
        if(KDB.HelpDispSW == true) {return;}  

        // On platformSW 3, holding Home, Escape or Menu opens the quit window. The current panel
        // is saved in KDB.QuitCtrlSW unless the window is already open, so further frames of a
        // held key do not overwrite it with -999. This check returns before the key scan, so on
        // that platform Escape never reaches Inkey 6.
        if(KDB.platformSW == 3) {
            if(Input.GetKey(KeyCode.Home) || Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)) {
                if(CtrlSW != -999) { KDB.QuitCtrlSW = CtrlSW ; } 
                KDB.QuitEntSW = 0 ;
                KDB.QuitEntCnt = 0 ; 
                CtrlSW = -999 ;
                KDB.KDBQuitSet(0);
                return;
            }
        }

        // QuitEntSW 1 or 2 comes from the quit window in OnGUI, which also counts QuitEntCnt; 1
        // ends the application and 2 closes the window and restores the saved panel.
        if(KDB.QuitEntSW == 1 && KDB.QuitEntCnt >= KDB.KeyResponse) {
           Application.Quit();
        }
        if(KDB.QuitEntSW == 2 && KDB.QuitEntCnt >= KDB.KeyResponse) {
            KDB.KDBQuitSet(1);
            CtrlSW = KDB.QuitCtrlSW ; KDB.QuitCtrlSW = 0;
            KDB.QuitEntSW = 0;
            KDB.QuitEntCnt = 0 ; 
        }

        // With UDB.DebugSW set, F1 stores Dungeon in UDB.DebugScene and loads CheckIt.
        if(Input.GetKey(KeyCode.F1) && UDB.DebugSW == true) {
            UDB.DebugScene = "Dungeon";
            Application.LoadLevel("CheckIt");
        }

        // Only the first key found is stored, and the return skips the rest of Update for that
        // frame, so any pending EnterSW block runs one frame later.
        if(Input.GetKeyDown(KeyCode.UpArrow))    { Inkey = 1; return;  }
        if(Input.GetKeyDown(KeyCode.Keypad8))    { Inkey = 1; return;  }
        if(Input.GetKeyDown(KeyCode.DownArrow))  { Inkey = 2; return;  }
        if(Input.GetKeyDown(KeyCode.Keypad2))    { Inkey = 2; return;  }
        if(Input.GetKeyDown(KeyCode.LeftArrow))  { Inkey = 3; return;  }
        if(Input.GetKeyDown(KeyCode.Keypad4))    { Inkey = 3; return;  }
        if(Input.GetKeyDown(KeyCode.RightArrow)) { Inkey = 4; return;  }
        if(Input.GetKeyDown(KeyCode.Keypad6))    { Inkey = 4; return;  }
        if(Input.GetKeyDown(KeyCode.Z))          { Inkey = 5; return;  }
        if(Input.GetKeyDown(KeyCode.Return))     { Inkey = 5; return;  }
        if(Input.GetKeyDown(KeyCode.X))          { Inkey = 6; return;  }
        if(Input.GetKeyDown(KeyCode.Escape))     { Inkey = 6; return;  }
        if(Input.GetKeyDown(KeyCode.F12))        { Inkey = 7; return;  }
        if(Input.GetKeyDown(KeyCode.S))          { Inkey = 8; return;  }
        if(Input.GetKeyDown(KeyCode.A))          { Inkey = 9; return;  }
        if(Input.GetKeyDown(KeyCode.C))          { Inkey = 10; return;  }

        // Wheel motion is accumulated here and read only by the member list in OnGUI; on other
        // panels OnGUI discards it.
        InpWhl = Input.GetAxis("Mouse ScrollWheel");
        if(InpWhl != 0) {  InpWhlUpDw = InpWhlUpDw + InpWhl;  }
    
        // The gamepad is polled only when no key was taken. Inkey stays set until OnGUI gets past
        // its early return, so a key pressed while EnterSW is pending is applied after that action
        // ends.
        if(Inkey == 0) { Inkey = CPositionSet.GamePadRtn(0); }

        // SaveTextDisp receives KDB.SaveCnt and its return value replaces it; while it is above 0,
        // SaveText is put on layer 13.
        if(KDB.SaveCnt > 0) {
            GameObject.Find("SaveText").layer = 13;
            KDB.SaveCnt = CPositionSet.SaveTextDisp(KDB.SaveCnt);
        }

        // EnterSW 7 sets KDB.ResetSW, clears BGMKeizoku and loads Title01.
        if(EnterSW == 7 && EnterCnt >= KDB.KeyResponse) { 
            KDB.ResetSW = 1;
            KDB.BGMKeizoku = 0;
            Application.LoadLevel("Title01"); 
        }

        // Fade before help: ColSt drops by 6.2 per OnGUI pass over the last 40 passes. With
        // KeyResponse 60, fading starts at EnterCnt 20 with ColSt 248 and reaches 0 at 60, where
        // ObjFadeOut(2, 255) is called, the action cleared and HelpDisp 2201 opened with the
        // KeyImageR layer saved.
        if(EnterSW == 9) { 
            float ColSt = (KDB.KeyResponse - EnterCnt) * 6.2f ;
            if(EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(2, ColSt) ;
            }
            if(EnterCnt >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(2, 255f) ;
                EnterSW = 0;
                EnterCnt = 0;
                KDB.HelpDispSW = true; 
                KDB.HelpHkeyLy = (short)GameObject.Find("KeyImageR").layer;    
                GameObject.Find("HelpScript").SendMessage("HelpDisp", 2201); 
            }
        }

        // EnterSW 10 toggles KDB.KDBEzySW between 0 and 1; each branch returns so the second test
        // cannot undo the first.
        if(EnterSW == 10 && EnterCnt >= KDB.KeyResponse) { 
            EnterSW = 0 ; EnterCnt = 0 ;
            if(KDB.KDBEzySW == 1) { KDB.KDBEzySW = 0 ; return; }
            if(KDB.KDBEzySW == 0) { KDB.KDBEzySW = 1 ; return; }
        }

        // EnterSW 11 opens the rank screen for cPtID: Script_Rank sets positions and data, the top
        // labels are hidden and CtrlSW 10 enables the rank buttons.
        if(EnterSW == 11 && EnterCnt >= KDB.KeyResponse) { 
            GameObject.Find("Script_Rank").SendMessage("RankDispPosSetting", "1," + cPtID) ; 
            GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID) ;
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "ステータスを見る";
            ObjVisible(1) ;  CtrlSW = 10 ; 
            EnterSW = 0 ; EnterCnt = 0 ;
        }
        // EnterSW 12: Script_Assist.CampDgnSearch leaves text in wkAreaStr[2], which is shown
        // through ErrCamera, ErrCube and ErrText and then cleared; CtrlSW 15 waits for a click or
        // key that queues 151.
        if(EnterSW == 12 && EnterCnt >= KDB.KeyResponse) { 
            GameObject.Find("Script_Assist").SendMessage("CampDgnSearch") ;
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f) ;
            GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f) ;
            GameObject.Find("ErrText").GetComponent<GUIText>().text = UDB.wkArea.wkAreaStr[2] ; 

            CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
            UDB.wkArea.wkAreaStr[2] = string.Empty;   
            CtrlSW = 15 ;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        if(EnterSW == 13 && EnterCnt >= KDB.KeyResponse) { //仲間を探すを選択時。
            // A party of six gets message 3 instead of the list. EnterSW 998 set here is handled
            // by the 998 block further down in this same Update call.
            if(cPtNin >= 6) {
                ErrorSW = 3;
                EnterSW = 998; 
            }else {
                GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
                GameObject.Find("Script_Sagasu").SendMessage("SagasuProc");

                // SagasuProc leaves candidate IDs in wkAreaStr[0]. Splitting an empty string
                // yields one empty entry, so an empty HnListStr[0] means no candidates and shows
                // message 2.
                HnListSnd = UDB.wkArea.wkAreaStr[0];
                HnListStr = HnListSnd.Split(',');
                HnListLen = (short)HnListStr.Length;
                UDB.wkArea.wkAreaStr[0] = string.Empty;
                if(HnListStr[0] == string.Empty) { 
                    ErrorSW = 2;
                    EnterSW = 998; 
                } else {
                    // ObjVisible(1) hides the top labels and ItiranHyouReady builds the list
                    // panel; CtrlSW 20 hands input to the list.
                    ObjVisible(1) ;
                    ItiranHyouReady();
                    CtrlSW = 20 ;
                    EnterSW = 0 ; EnterCnt = 0 ;
                }
            }
        }
        // EnterSW 14 fades as EnterSW 9 does, then loads Config with Matagi.ID 103, SceneName Camp
        // and KDB.BGMKeizoku 1.
        if(EnterSW == 14) { 
            float ColSt = (KDB.KeyResponse - EnterCnt) * 6.2f ;
            if(EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(1, ColSt) ;
            }
            if(EnterCnt >= KDB.KeyResponse) {
                KDB.BGMKeizoku = 1;
                UDB.Matagi.ID = 103 ;
                UDB.Matagi.SceneName = "Camp" ;
                Application.LoadLevel("Config");
            }
        }
        // EnterSW 15 saves group "1,5" through ManualSaveSort and sets Matagi.ID 52, which Start
        // checks on return, before loading AutoMapping.
        if(EnterSW == 15 && EnterCnt >= KDB.KeyResponse) {
            UDB.Matagi.ID = 52 ;
            UDB.Matagi.SceneName = "Camp";
            CPositionSet.ManualSaveSort("1,5");
            KDB.BGMKeizoku = 0 ;
            Application.LoadLevel("AutoMapping");
        }

        // EnterSW 16 opens the TyuDanWaku window with Cursor340 on its first choice at y 180 and
        // CtrlSW 50; its three rectangles are positioned here rather than in Start.
        if(EnterSW == 16 && EnterCnt >= KDB.KeyResponse) {       // 冒険の中断
            GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "冒険の中断";
            GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
            GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, -120f);
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
            GameObject.Find("TyuDanWaku").transform.position = new Vector3(0f, 100f, -110f);
            GameObject.Find("TyuDanWaku").layer = 9;  GameObject.Find("Cursor340").layer = 9;
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn1"), GTydn1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn2"), GTydn2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GTydn3"), GTydn3);

            CPositionSet.GUIButtonPositionSetting(BTydn1,0);
            CPositionSet.GUIButtonPositionSetting(BTydn2,0);
            CPositionSet.GUIButtonPositionSetting(BTydn3,0);
            CtrlSW = 50 ;
            EnterSW = 0 ; EnterCnt = 0 ;
        }
        // EnterSW 17 shows the Script_Sozai grid, hides the eight menu labels, moves Cursor170 to
        // z 100 and hands input to Cursor150 through CtrlSW 60.
        if(EnterSW == 17 && EnterCnt >= KDB.KeyResponse) {       // 素材一覧
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
            GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, 100f);
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting"); 
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "素材一覧";
            GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui05B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui06B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui07B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui08B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            CPositionSet.KeyImageDepth(9); 
            CtrlSW = 60 ; 
            EnterSW = 0 ; EnterCnt = 0 ;
        }
        // EnterSW 18 fades like EnterSW 9 but clamps ColSt at 0 so a count past KeyResponse never
        // gives a negative value, then loads Dungeon.
        if(EnterSW == 18) { 
            float ColSt = (KDB.KeyResponse - EnterCnt) * 6.2f ;
            if(ColSt <= 0f) { ColSt = 0f; }
            if(EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(1, ColSt) ;
            }
            if(EnterCnt >= KDB.KeyResponse) {
                KDB.BGMKeizoku = 0;
                Application.LoadLevel("Dungeon");
            }
        }

        // Swap on the rank screen, codes 101-106 giving slot 1-6. The first pick stores the slot,
        // moves to CtrlSW 11 and sends "cPtID,1,slot,0,"; the second stores wRnk2nd, sends the
        // same message with count 2 and starts the effect at EnterSW 301. Example: 103 then 105
        // for party 7 sends "7,1,3,0," then "7,2,3,5,".
        if(EnterSW >= 101 && EnterSW <= 106 && EnterCnt >= KDB.KeyResponse) {    // 配置選択時
            if(wRnkCnt == 0) {    
                wRnk1st = (short)(EnterSW - 100);
                wRnkCnt = 1;
                CtrlSW = 11;
                EnterSW = 0 ; EnterCnt = 0 ;
                string sv = cPtID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
                GameObject.Find("Script_Rank").SendMessage("RankChange", sv);
                return;
            } 
            if(wRnkCnt == 1) {    
                wRnk2nd = (short)(EnterSW - 100);
                wRnkCnt = 2 ;
                string sv = cPtID + "," + wRnkCnt + "," + wRnk1st + "," + wRnk2nd + ",";
                GameObject.Find("Script_Rank").SendMessage("RankChange", sv);
                EnterSW = 301 ; EnterCnt = 0 ;
                return;
            } 
        }

        // Codes 107-112 send "cPtID,slot," to RankChangeFB for slot EnterSW - 106 and redraw the
        // rank screen; wRnk1st is only borrowed and reset to 0.
        if(EnterSW >= 107 && EnterSW <= 112 && EnterCnt >= KDB.KeyResponse) {    // 配置選択時
            wRnk1st = (short)(EnterSW - 106);
            string sv = cPtID + "," + wRnk1st + ",";
            GameObject.Find("Script_Rank").SendMessage("RankChangeFB", sv);
            GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID);   wRnk1st = 0 ;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Codes 113-118 load PcStatus01 with the member ID of slot EnterSW - 112 in
        // Matagi.ItemShort[0]; MatagiFormat runs before the Matagi fields are filled.
        if(EnterSW >= 113 && EnterSW <= 118 && EnterCnt >= KDB.KeyResponse) {   // 装備一覧記載選択時
            CPositionSet.MatagiFormat();
            UDB.Matagi.ID = 2 ;
            UDB.Matagi.SceneName = "Camp" ;
            if(EnterSW == 113) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC01[cPtIx];}
            if(EnterSW == 114) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC02[cPtIx];}
            if(EnterSW == 115) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC03[cPtIx];}
            if(EnterSW == 116) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC04[cPtIx];}
            if(EnterSW == 117) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC05[cPtIx];}
            if(EnterSW == 118) { UDB.Matagi.ItemShort[0] = CDB.CDB05Syozoku.PC06[cPtIx];}
            KDB.BGMKeizoku = 1;
            Application.LoadLevel("PcStatus01");
        }

        // Codes 119-124 open the RankTanWaku window for the member ID in slot EnterSW - 118, kept
        // in wRnk1st. Cursor090 moves to z 100 with x and y kept, and ObjVisible(2) later puts it
        // back at z -110.
        if(EnterSW >= 119 && EnterSW <= 124 && EnterCnt >= KDB.KeyResponse) {  // 担当選択窓を開く
            GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
            if(EnterSW == 119) { wRnk1st = CDB.CDB05Syozoku.PC01[cPtIx]; }
            if(EnterSW == 120) { wRnk1st = CDB.CDB05Syozoku.PC02[cPtIx]; }
            if(EnterSW == 121) { wRnk1st = CDB.CDB05Syozoku.PC03[cPtIx]; }
            if(EnterSW == 122) { wRnk1st = CDB.CDB05Syozoku.PC04[cPtIx]; }
            if(EnterSW == 123) { wRnk1st = CDB.CDB05Syozoku.PC05[cPtIx]; }
            if(EnterSW == 124) { wRnk1st = CDB.CDB05Syozoku.PC06[cPtIx]; }
            ObjSetting(2) ;
            Vector3 ky = GameObject.Find("Cursor090").transform.position;
            GameObject.Find("Cursor090").transform.position = new Vector3(ky.x, ky.y, 100f);
            GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, -160f);
            GameObject.Find("RankTanWaku").transform.position = new Vector3(0f, 100f, -150f);
            GameObject.Find("RankTanWaku").layer = 9;  GameObject.Find("Cursor170").layer = 9;
            CtrlSW = 12 ; 
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Code 125 leaves the rank screen: Script_Rank removes its display, every cursor and frame
        // returns to its top menu place, and CtrlSW goes to 0.
        if(EnterSW == 125 && EnterCnt >= KDB.KeyResponse) {       // ランク画面戻選択時
            GameObject.Find("Script_Rank").SendMessage("RankDispDelete", (short)2);
            GameObject.Find("Cursor080").transform.position = new Vector3(-190f, 210f, 100f);
            GameObject.Find("Cursor090").transform.position = new Vector3(-190f, 210f, 100f);
            GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, -110f);
            GameObject.Find("Cursor340").transform.position = new Vector3(-105f, 210f, 100f);
            GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, 100f);
            GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, -10f);
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
            GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "キャンプ";
            ObjSetting(1) ;
            CtrlSW = 0;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Swap effect: one step every 2 OnGUI passes rather than every KeyResponse. Each step
        // sends "step,first,second,Y1,Y2," to RankChangeEffect. After step 0, wkAreaStr[0] must
        // hold at least nine numbers, which seed both Y arrays; after step 9 (wRnkEffCnt reaches
        // 10) the swap state is cleared and the rank screen redrawn with CtrlSW 10.
        if(EnterSW == 301 && EnterCnt >= 2) { 
            string Svar = string.Empty;
            Svar += wRnkEffCnt + "," + wRnk1st + "," + wRnk2nd + ",";
            Svar += wRnkEffY1[wRnkEffCnt] + "," + wRnkEffY2[wRnkEffCnt] + ",";
            GameObject.Find("Script_Rank").SendMessage("RankChangeEffect", Svar); 
            wRnkEffCnt ++ ;
            if(wRnkEffCnt == 1) { 
                string[] w =  UDB.wkArea.wkAreaStr[0].Split(',');
                for(short i=0; i<9; i++) {
                   wRnkEffY1[i] = short.Parse(w[i]);    wRnkEffY2[i] = short.Parse(w[i]);    
                } UDB.wkArea.wkAreaStr[0] = string.Empty;   UDB.wkArea.wkAreaStr[1] = string.Empty;  
            }
            if(wRnkEffCnt > 9) { 
                CtrlSW = 10 ;
                EnterSW = 0 ; wRnkEffCnt = 0; wRnkCnt = 0; wRnk1st = 0; wRnk2nd = 0;
                GameObject.Find("Script_Rank").SendMessage("RankDispPosSetting", "1," + cPtID) ; 
                GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID) ;
            }
            EnterCnt = 0 ; return;
        }

        // Codes 126 and 127 put the member in Tanto1 or Tanto2 and clear the other field when it
        // held the same ID, so one member never holds both. 128 calls
        // CDBSort.CDB05TantoEnter(cPtID, 3); 129 writes nothing and only closes the window.
        if(EnterSW >= 126 && EnterSW <= 129 && EnterCnt >= KDB.KeyResponse) {    // 担当選択時
            if(EnterSW == 126) { 
                if(CDB.CDB05Syozoku.Tanto2[cPtIx] == wRnk1st) { CDB.CDB05Syozoku.Tanto2[cPtIx] = 0; }
                CDB.CDB05Syozoku.Tanto1[cPtIx] = wRnk1st;
            }
            if(EnterSW == 127) { 
                if(CDB.CDB05Syozoku.Tanto1[cPtIx] == wRnk1st) { CDB.CDB05Syozoku.Tanto1[cPtIx] = 0; }
                CDB.CDB05Syozoku.Tanto2[cPtIx] = wRnk1st;
            }
            if(EnterSW == 128) { CDBSort.CDB05TantoEnter(cPtID, 3); } 
            ObjVisible(2) ;
            GameObject.Find("Script_Rank").SendMessage("RankDispReady", cPtID) ;
            CtrlSW = 10 ; 
            EnterSW = 0 ; EnterCnt = 0 ;  wRnk1st = 0 ;
        }

        // Codes 31-36 add the entry on row EnterSW - 31 below HnListPos. The ID goes to
        // CDB05PcDelete and then PtInsertProc, group "1,5" is saved, cPtIx is looked up again by
        // PTID, and PTSeikakUPD recomputes the party value.
        if(EnterSW >= 31 && EnterSW <= 36 && EnterCnt >= KDB.KeyResponse) {
            short InsPcID = 0;
            if(EnterSW == 31) { InsPcID = short.Parse(HnListStr[HnListPos]); }
            if(EnterSW == 32) { InsPcID = short.Parse(HnListStr[HnListPos+1]); }
            if(EnterSW == 33) { InsPcID = short.Parse(HnListStr[HnListPos+2]); }
            if(EnterSW == 34) { InsPcID = short.Parse(HnListStr[HnListPos+3]); }
            if(EnterSW == 35) { InsPcID = short.Parse(HnListStr[HnListPos+4]); }
            if(EnterSW == 36) { InsPcID = short.Parse(HnListStr[HnListPos+5]); }
            CDBSort.CDB05PcDelete(InsPcID);
            PtInsertProc(InsPcID);
            cPtNin ++ ;
            CPositionSet.ManualSaveSort("1,5");
            cPtIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID,cPtID);
            PTSeikakUPD();
            // A full party or an emptied candidate list chains to EnterSW 37; EnterCnt is still at
            // or past KeyResponse, so the 37 block below closes the list in this same Update call.
            if(cPtNin >= 6) {
                EnterSW = 37 ;
            } else {
                GameObject.Find("Script_Sagasu").SendMessage("SagasuProc");

                HnListSnd = UDB.wkArea.wkAreaStr[0];
                HnListStr = HnListSnd.Split(',');
                HnListLen = (short)HnListStr.Length;
                UDB.wkArea.wkAreaStr[0] = string.Empty;
                if(HnListStr[0] == string.Empty) { 
                    EnterSW = 37 ;
                } else {
                    ItiranHyouReady();
                    EnterSW = 0; EnterCnt = 0;
                }
            }
        }

        // Code 37 closes the member list and returns to the top menu with Cursor170 on the entry
        // that opened it, (-85, 60).
        if(EnterSW == 37 && EnterCnt >= KDB.KeyResponse) {
            ObjSetting(1) ;
            GameObject.Find("Gui00B").layer = 8;
            GameObject.Find("Cursor580").layer = 0;
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "キャンプ";
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
            GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, -10f);
            GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, -10f);
            GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, 100f);
            GameObject.Find("Script_Itiran").SendMessage("ItiranEraser"); 
            CPositionSet.KeyImageDepth(0);
            CtrlSW = 0;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Code 251 fades as in EnterSW 18, then clears CDB.CDB50ETC.SW[3], saves according to
        // KDB.SaveAuto (0 runs AutoSaveProc, 1 writes the four ManualSaveSort groups, other values
        // save nothing) and loads Town01.
        if(EnterSW == 251) { // 移動中断 はい選択時
            float ColSt = (KDB.KeyResponse - EnterCnt) * 6.2f ;
            if(ColSt <= 0f) { ColSt = 0f; }
            if(EnterCnt + 40 >= KDB.KeyResponse) {
                CPositionSet.ObjFadeOut(1, ColSt) ;
            }
            if(EnterCnt >= KDB.KeyResponse) {
                CDB.CDB50ETC.SW[3] = 0;                 // 町内だから

                if(KDB.SaveAuto==0) { CPositionSet.AutoSaveProc(); } 
                if(KDB.SaveAuto==1) { CPositionSet.ManualSaveSort("1,2,3,4"); }
                if(KDB.SaveAuto==1) { CPositionSet.ManualSaveSort("5,6,7,8"); }
                if(KDB.SaveAuto==1) { CPositionSet.ManualSaveSort("10,11"); }
                if(KDB.SaveAuto==1) { CPositionSet.ManualSaveSort("12,20"); }

                KDB.BGMKeizoku = 0;
                Application.LoadLevel("Town01");
            }
        }

        // Code 252 saves with AutoSaveProc and queues message 1 through EnterSW 998; 253 only
        // closes. Both restore the top menu and hide the GTydn labels; Cursor170 goes to z 100
        // while the message shows and to -110 otherwise, and 998 is handled later in this same
        // Update.
        if(EnterSW >= 252 && EnterSW <= 253 && EnterCnt >= KDB.KeyResponse) { // 移動中断 選択時
            if(EnterSW == 252) {        // いいえではなく、保存へ行く
                GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, 100f);
                ErrorSW = 1;
                EnterSW = 998; 
                CPositionSet.AutoSaveProc(); 
            }

            ObjSetting(1) ; GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "キャンプ";
            GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, 100f);
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);

            GameObject.Find("TyuDanWaku").transform.position = new Vector3(0f, 100f, 100f);
            GameObject.Find("GTydn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GTydn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GTydn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("TyuDanWaku").layer = 0;  GameObject.Find("Cursor340").layer = 0;
            if(EnterSW != 998) {EnterSW = 0;}
            if(EnterSW != 998) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f); }
            if(EnterSW == 998) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, 100f); }

            CtrlSW = 0 ;
            EnterCnt = 0 ;
        }

        // Codes 131-138 show detail for cell EnterSW - 130 (1-8) through Script_Sozai and switch
        // to CtrlSW 61, where any click or key goes back through 140.
        if(EnterSW >= 131 && EnterSW <= 138 && EnterCnt >= KDB.KeyResponse) {       // 素材詳細画面より、読み込み
            short s = (short)(EnterSW - 130);
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraser"); 
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetTextOnly", s); 
            CtrlSW = 61 ;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Code 139, the ninth cell, closes the grid and returns to the top menu.
        if(EnterSW == 139 && EnterCnt >= KDB.KeyResponse) {         // 素材詳細画面より、リターン選択時
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraser"); 
            GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, -20f);
            GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, -110f);
            GameObject.Find("Gui00B").GetComponent<GUIText>().text = "キャンプ";
            ObjSetting(1); CPositionSet.KeyImageDepth(0);
            CtrlSW = 0;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        if(EnterSW == 140 && EnterCnt >= KDB.KeyResponse) {      // 素材詳細画面(エラー)より、素材一覧へ戻る
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispEraserTextOnly"); 
            GameObject.Find("Script_Sozai").SendMessage("SozaiDispPosSetting");
            CtrlSW = 60 ;
            EnterSW = 0 ; EnterCnt = 0 ;
        }

        // Code 151 hides the text shown by EnterSW 12 and returns to the top menu.
        if(EnterSW == 151 && EnterCnt >= KDB.KeyResponse) {       // エラー表示から次（メニュー）へ
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f) ;
            GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f) ;
            GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            CtrlSW = 0 ;
            EnterSW = 0 ; EnterCnt = 0 ; 
        }

        // Code 998 runs without waiting on EnterCnt: it shows the message for ErrorSW and clears
        // EnterSW at once, while ErrorSW stays set so OnGUI waits for a click or key that becomes
        // 999.
        if(EnterSW == 998) {      
            string ErrStr = string.Empty;
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
            GameObject.Find("ErrCube").transform.position = new Vector3(0f, 90f, 120f) ;
            GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 5f, 110f) ;
            if(ErrorSW == 1) {
                ErrStr = "＊ゲームデータを手動セーブしました＊" ;
                // Free mode appends two lines once CDB.CDB51ETC.SW[5] is at or above
                // KDB.FreeSaveMax.
                if(UDB.FreeMode && CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax) {
                    ErrStr += '\n' ;
                    ErrStr += "・Free版のSave回数上限を超えています" + '\n' ;
                    ErrStr += "・AutoSaveも行われません"  ;
                }
            }
            if(ErrorSW == 2) { ErrStr = "＊この付近に仲間はいないようです＊" ; }
            if(ErrorSW == 3) { ErrStr = "＊パーティは６人までです＊" ; }

            GameObject.Find("ErrText").GetComponent<GUIText>().text = ErrStr ; 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
            EnterSW = 0 ; EnterCnt = 0 ;
        }
        // Code 999 hides the message, puts Cursor170 back on the entry that led to it ((85,140)
        // for message 1, (-85,60) for 2 and 3) and clears ErrorSW.
        if(EnterSW == 999 && EnterCnt >= KDB.KeyResponse) {       // エラー表示から次（メニュー）へ
            GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
            GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f) ;
            GameObject.Find("ErrPoint").transform.position = new Vector3(0f, 2000f, 110f) ;
            GameObject.Find("ErrText").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            if(ErrorSW == 1) { 
                GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f);
                CtrlSW = 0 ;
            }
            if(ErrorSW == 2) {
                GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
                CtrlSW = 0 ;
            }
            if(ErrorSW == 3) {
                GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
                CtrlSW = 0 ;
            }
            EnterSW = 0 ; EnterCnt = 0 ; ErrorSW = 0;
        }
    }

// *----------------------------------------------------* 
    void OnGUI() {
        // Nothing is drawn or handled while help is shown.
        if(KDB.HelpDispSW == true) {return;}  

        CPositionSet.HelpYudoTenmetu();
        CPositionSet.KeyImgDisp(88);
        short z = 0;
        short iNukeF = 0;


        // Ztarget is the cursor the arrows move on the current panel and pos its position before
        // this pass; later handlers compare pos with exact constants, which holds because cursors
        // are only ever placed at those constants. On the rank screen it follows KDB.PtRankPos:
        // 1-12 Cursor080, 13-18 Cursor340, 19-24 Cursor090, 25 Cursor580.
        GameObject Ztarget = GameObject.Find("Cursor170");
        if(CtrlSW == 10) {
            if(KDB.PtRankPos >=1  && KDB.PtRankPos <= 12) { Ztarget = GameObject.Find("Cursor080"); }
            if(KDB.PtRankPos >=13 && KDB.PtRankPos <= 18) { Ztarget = GameObject.Find("Cursor340"); }
            if(KDB.PtRankPos >=19 && KDB.PtRankPos <= 24) { Ztarget = GameObject.Find("Cursor090"); }
            if(KDB.PtRankPos == 25) { Ztarget = GameObject.Find("Cursor580"); }
        }
        if(CtrlSW == 12) { Ztarget = GameObject.Find("Cursor170"); }
        if(CtrlSW == 15) { Ztarget = GameObject.Find("ErrPoint"); }
        if(CtrlSW == 20) { Ztarget = GameObject.Find("Cursor580"); }
        if(CtrlSW == 50) { Ztarget = GameObject.Find("Cursor340"); }
        if(CtrlSW == 60) { Ztarget = GameObject.Find("Cursor150"); }
        if(CtrlSW == 61) { Ztarget = GameObject.Find("ErrPoint"); }  
        if(CtrlSW == -999) { Ztarget = GameObject.Find("QuitCursor"); } 
        Vector3 pos = Ztarget.transform.position;

        // The active cursor blinks, or ErrPoint while a message is up.
        if(ErrorSW == 0) { CPositionSet.Tenmetu(Ztarget); }
        if(ErrorSW == 1) { CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
        if(ErrorSW == 2) { CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }
        if(ErrorSW == 3) { CPositionSet.Tenmetu(GameObject.Find("ErrPoint")); }

        // While an action is pending, each pass only advances EnterCnt; no buttons are drawn and
        // no input is taken.
        if(EnterSW >= 1) { EnterCnt ++ ; return;  }

        // The key images are positioned again while Pkey[4] is still 0.
        if(KDB.KDB02CtrlBtn.Pkey[4] == 0f) {
            CPositionSet.KeyImagePositionSetting();
        } 

        // With a message up, a click anywhere on the screen gives z 999.
        if(ErrorSW == 1) { 
            if(GUI.Button (new Rect(0,0,Screen.width,Screen.height), string.Empty, NonSty)) {
               z = 999 ;
            }     
        }
        if(ErrorSW == 2) { 
            if(GUI.Button (new Rect(0,0,Screen.width,Screen.height), string.Empty, NonSty)) {
               z = 999 ;
            }     
        }
        if(ErrorSW == 3) { 
            if(GUI.Button (new Rect(0,0,Screen.width,Screen.height), string.Empty, NonSty)) {
               z = 999 ;
            }     
        }

        // The on-screen control buttons give the same codes as keys (1-4 directions, 5 confirm, 6
        // cancel, 7 and 9) and are drawn on every panel.
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty)) {
            z = 1;  CPositionSet.KeyImgDisp(1);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty)) {
            z = 2;  CPositionSet.KeyImgDisp(2);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty)) {
            z = 3;  CPositionSet.KeyImgDisp(3);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty)) {
            z = 4;  CPositionSet.KeyImgDisp(4);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty)) {
            z = 5;  CPositionSet.KeyImgDisp(5);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty)) {
            z = 6;  CPositionSet.KeyImgDisp(6);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty)) {
            z = 7;  CPositionSet.KeyImgDisp(7);
        }    
        if(GUI.Button (new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty)) {
            z = 9;  CPositionSet.KeyImgDisp(9);
        }    

        // A queued key becomes z only when no message is up; with a message any key becomes 999.
        // Inkey is cleared either way.
        if(ErrorSW == 0 && Inkey != 0) {
            z = Inkey ;  Inkey = 0;
        }

        if(ErrorSW != 0 && Inkey != 0) {
           z = 999; Inkey = 0; 
        }

        // Top menu: left column z 11-14 and right column 15-18, top to bottom.
        if((CtrlSW == 0) && (ErrorSW == 0)) {
            if(GUI.Button (new Rect(Top01B[4], Top01B[5], Top01B[6], Top01B[7]), string.Empty, NonSty)) {
                z = 11;
            }    
            if(GUI.Button (new Rect(Top02B[4], Top02B[5], Top02B[6], Top02B[7]), string.Empty, NonSty)) {
                z = 12;
            }    
            if(GUI.Button (new Rect(Top03B[4], Top03B[5], Top03B[6], Top03B[7]), string.Empty, NonSty)) {
                z = 13;
            }    
            if(GUI.Button (new Rect(Top04B[4], Top04B[5], Top04B[6], Top04B[7]), string.Empty, NonSty)) {
                z = 14;
            }    
            if(GUI.Button (new Rect(Top05B[4], Top05B[5], Top05B[6], Top05B[7]), string.Empty, NonSty)) {
                z = 15;
            }    
            if(GUI.Button (new Rect(Top06B[4], Top06B[5], Top06B[6], Top06B[7]), string.Empty, NonSty)) {
                z = 16;
            }    
            if(GUI.Button (new Rect(Top07B[4], Top07B[5], Top07B[6], Top07B[7]), string.Empty, NonSty)) {
                z = 17;
            }    
            if(GUI.Button (new Rect(Top08B[4], Top08B[5], Top08B[6], Top08B[7]), string.Empty, NonSty)) {
                z = 18;
            }    
       }

        // Rank buttons stay live in CtrlSW 10 and 11, so the second pick of a swap uses the same
        // rectangles.
        if((CtrlSW >= 10 && CtrlSW <= 11) && (ErrorSW == 0)) {
            if(GUI.Button (new Rect(BRnk1L[4], BRnk1L[5], BRnk1L[6], BRnk1L[7]), string.Empty, NonSty)) {
                z = 101;
            }    
            if(GUI.Button (new Rect(BRnk2L[4], BRnk2L[5], BRnk2L[6], BRnk2L[7]), string.Empty, NonSty)) {
                z = 102;
            }    
            if(GUI.Button (new Rect(BRnk3L[4], BRnk3L[5], BRnk3L[6], BRnk3L[7]), string.Empty, NonSty)) {
                z = 103;
            }    
            if(GUI.Button (new Rect(BRnk4L[4], BRnk4L[5], BRnk4L[6], BRnk4L[7]), string.Empty, NonSty)) {
                z = 104;
            }    
            if(GUI.Button (new Rect(BRnk5L[4], BRnk5L[5], BRnk5L[6], BRnk5L[7]), string.Empty, NonSty)) {
                z = 105;
            }    
            if(GUI.Button (new Rect(BRnk6L[4], BRnk6L[5], BRnk6L[6], BRnk6L[7]), string.Empty, NonSty)) {
                z = 106;
            }    
            if(GUI.Button (new Rect(BRnk1M[4], BRnk1M[5], BRnk1M[6], BRnk1M[7]), string.Empty, NonSty)) {
                z = 107;
            }    
            if(GUI.Button (new Rect(BRnk2M[4], BRnk2M[5], BRnk2M[6], BRnk2M[7]), string.Empty, NonSty)) {
                z = 108;
            }    
            if(GUI.Button (new Rect(BRnk3M[4], BRnk3M[5], BRnk3M[6], BRnk3M[7]), string.Empty, NonSty)) {
                z = 109;
            }    
            if(GUI.Button (new Rect(BRnk4M[4], BRnk4M[5], BRnk4M[6], BRnk4M[7]), string.Empty, NonSty)) {
                z = 110;
            }    
            if(GUI.Button (new Rect(BRnk5M[4], BRnk5M[5], BRnk5M[6], BRnk5M[7]), string.Empty, NonSty)) {
                z = 111;
            }    
            if(GUI.Button (new Rect(BRnk6M[4], BRnk6M[5], BRnk6M[6], BRnk6M[7]), string.Empty, NonSty)) {
                z = 112;
            }    
            if(GUI.Button (new Rect(BRnk1N[4], BRnk1N[5], BRnk1N[6], BRnk1N[7]), string.Empty, NonSty)) {
                z = 113;
            }    
            if(GUI.Button (new Rect(BRnk2N[4], BRnk2N[5], BRnk2N[6], BRnk2N[7]), string.Empty, NonSty)) {
                z = 114;
            }    
            if(GUI.Button (new Rect(BRnk3N[4], BRnk3N[5], BRnk3N[6], BRnk3N[7]), string.Empty, NonSty)) {
                z = 115;
            }    
            if(GUI.Button (new Rect(BRnk4N[4], BRnk4N[5], BRnk4N[6], BRnk4N[7]), string.Empty, NonSty)) {
                z = 116;
            }    
            if(GUI.Button (new Rect(BRnk5N[4], BRnk5N[5], BRnk5N[6], BRnk5N[7]), string.Empty, NonSty)) {
                z = 117;
            }    
            if(GUI.Button (new Rect(BRnk6N[4], BRnk6N[5], BRnk6N[6], BRnk6N[7]), string.Empty, NonSty)) {
                z = 118;
            }    
            if(GUI.Button (new Rect(BRnk1T[4], BRnk1T[5], BRnk1T[6], BRnk1T[7]), string.Empty, NonSty)) {
                z = 119;
            }    
            if(GUI.Button (new Rect(BRnk2T[4], BRnk2T[5], BRnk2T[6], BRnk2T[7]), string.Empty, NonSty)) {
                z = 120;
            }    
            if(GUI.Button (new Rect(BRnk3T[4], BRnk3T[5], BRnk3T[6], BRnk3T[7]), string.Empty, NonSty)) {
                z = 121;
            }    
            if(GUI.Button (new Rect(BRnk4T[4], BRnk4T[5], BRnk4T[6], BRnk4T[7]), string.Empty, NonSty)) {
                z = 122;
            }    
            if(GUI.Button (new Rect(BRnk5T[4], BRnk5T[5], BRnk5T[6], BRnk5T[7]), string.Empty, NonSty)) {
                z = 123;
            }    
            if(GUI.Button (new Rect(BRnk6T[4], BRnk6T[5], BRnk6T[6], BRnk6T[7]), string.Empty, NonSty)) {
                z = 124;
            }    
            if(GUI.Button (new Rect(BRnRet[4], BRnRet[5], BRnRet[6], BRnRet[7]), string.Empty, NonSty)) {
                z = 125;
            }    
        }

        if((CtrlSW == 12) && (ErrorSW == 0)) {
            if(GUI.Button (new Rect(BpTnt1[4], BpTnt1[5], BpTnt1[6], BpTnt1[7]), string.Empty, NonSty)) {
                z = 126;
            }    
            if(GUI.Button (new Rect(BpTnt2[4], BpTnt2[5], BpTnt2[6], BpTnt2[7]), string.Empty, NonSty)) {
                z = 127;
            }    
            if(GUI.Button (new Rect(BpTnt3[4], BpTnt3[5], BpTnt3[6], BpTnt3[7]), string.Empty, NonSty)) {
                z = 128;
            }    
            if(GUI.Button (new Rect(BpTnt4[4], BpTnt4[5], BpTnt4[6], BpTnt4[7]), string.Empty, NonSty)) {
                z = 129;
            }    
       }

        // Panel 15 ends this pass whatever happens: a click anywhere, or any z from -4 to 6 other
        // than 0, queues 151 with a sound, and the z 10 button is not drawn.
        if((CtrlSW == 15) && (ErrorSW == 0)) {
            // エラー表示画面からの戻り
            if(GUI.Button (new Rect(0,0,Screen.width,Screen.height), string.Empty, NonSty)) {
                EnterSW = 151 ;     
            }    
            if(z >= -4 && z<= 6 && z!=0) { EnterSW = 151 ;   }   
            if(EnterSW == 151) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
            return ;
        }

        // Member list: iNukeF marks it for the scroll and tap code below. Row buttons and the
        // wheel are used with a mouse, or on touch when all entries fit in six rows; longer touch
        // lists go through the drag code instead.
        if((CtrlSW == 20) && (ErrorSW == 0)) {     // 仲間を探す
            iNukeF = 1;

            if(mouseSW || (!mouseSW && HnListLen <= 6)) { 
              // A wheel total of 0.2 or more acts as Up and -0.2 or less as Down; both totals
              // reset so each crossing gives one move.
              if(InpWhlUpDw >= 0.2f) { z = 1; InpWhl = 0f; InpWhlUpDw = 0f; }
              if(InpWhlUpDw <= -0.2f) { z = 2; InpWhl = 0f; InpWhlUpDw = 0f; }

              if(GUI.Button (new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty)) {
                    z = 31 ;
              }    
              if(GUI.Button (new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty)) {
                    z = 32 ;
              }    
              if(GUI.Button (new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty)) {
                    z = 33 ;
              }    
              if(GUI.Button (new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty)) {
                    z = 34 ;
              }    
              if(GUI.Button (new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty)) {
                    z = 35 ;
              }    
              if(GUI.Button (new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty)) {
                    z = 36 ;
              }      
              if(GUI.Button (new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty)) {
                    z = 37 ;
              }      
            }
        }

        // TyuDanWaku choices, top to bottom z 251-253.
        if((CtrlSW == 50) && (ErrorSW == 0)) {     // 移動中断窓 選択時
            if(GUI.Button (new Rect(BTydn1[4], BTydn1[5], BTydn1[6], BTydn1[7]), string.Empty, NonSty)) {
                z = 251 ;
            }    
            if(GUI.Button (new Rect(BTydn2[4], BTydn2[5], BTydn2[6], BTydn2[7]), string.Empty, NonSty)) {
                z = 252 ;
            }    
            if(GUI.Button (new Rect(BTydn3[4], BTydn3[5], BTydn3[6], BTydn3[7]), string.Empty, NonSty)) {
                z = 253 ;
            }    
        }

        // Script_Sozai grid, left to right and top to bottom: 131-133, 134-136, 137-139.
        if((CtrlSW == 60) && (ErrorSW == 0)) {     // 素材一覧窓 選択時
            if(GUI.Button (new Rect(Bsz01B[4], Bsz01B[5], Bsz01B[6], Bsz01B[7]), string.Empty, NonSty)) {
                z = 131 ;
            }    
            if(GUI.Button (new Rect(Bsz02B[4], Bsz02B[5], Bsz02B[6], Bsz02B[7]), string.Empty, NonSty)) {
                z = 132 ;
            }    
            if(GUI.Button (new Rect(Bsz03B[4], Bsz03B[5], Bsz03B[6], Bsz03B[7]), string.Empty, NonSty)) {
                z = 133 ;
            }    
            if(GUI.Button (new Rect(Bsz04B[4], Bsz04B[5], Bsz04B[6], Bsz04B[7]), string.Empty, NonSty)) {
                z = 134 ;
            }    
            if(GUI.Button (new Rect(Bsz05B[4], Bsz05B[5], Bsz05B[6], Bsz05B[7]), string.Empty, NonSty)) {
                z = 135 ;
            }    
            if(GUI.Button (new Rect(Bsz06B[4], Bsz06B[5], Bsz06B[6], Bsz06B[7]), string.Empty, NonSty)) {
                z = 136 ;
            }    
            if(GUI.Button (new Rect(Bsz07B[4], Bsz07B[5], Bsz07B[6], Bsz07B[7]), string.Empty, NonSty)) {
                z = 137 ;
            }    
            if(GUI.Button (new Rect(Bsz08B[4], Bsz08B[5], Bsz08B[6], Bsz08B[7]), string.Empty, NonSty)) {
                z = 138 ;
            }    
            if(GUI.Button (new Rect(Bsz09B[4], Bsz09B[5], Bsz09B[6], Bsz09B[7]), string.Empty, NonSty)) {
                z = 139 ;
            }    
        }

        // In the detail view a click anywhere returns to the grid through 140.
        if((CtrlSW == 61) && (ErrorSW == 0)) {     // 素材一覧窓 エラー詳細画面にいる時
            if(GUI.Button (new Rect(0,0,Screen.width,Screen.height), string.Empty, NonSty)) {
                z = 140 ;     
            }    
        }

        // Quit window: once a choice is made, passes only count KDB.QuitEntCnt and Update acts
        // when it reaches KeyResponse. QuitCursor sits at x -120 for the EndYs choice and 120 for
        // EndNo.
        if(CtrlSW == -999) {     // QuitWindow
            if(KDB.QuitEntSW >= 1) { KDB.QuitEntCnt ++ ;  return; }

            if(GUI.Button (new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty)) {
                 KDB.QuitEntSW = 1;
            }
            if(GUI.Button (new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty)) {
                 KDB.QuitEntSW = 2;
            }
            // Left or Right flips the sign of x, moving QuitCursor between -120 and 120; confirm
            // picks by x (-120 gives 1, 120 gives 2) and cancel always gives 2. Example: cursor at
            // -120, Right gives yy 120, and a later confirm sets QuitEntSW 2.
            if(z != 0) {
                float yy = GameObject.Find("QuitCursor").transform.position.x;
                if(z == 3 || z == 4) { yy = yy * (-1f); }
                if(z == 3 || z == 4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
                if(z == 5 && yy == -120f) { KDB.QuitEntSW = 1 ; } 
                if(z == 5 && yy ==  120f) { KDB.QuitEntSW = 2 ; }
                if(z == 6 && yy == -120f) { KDB.QuitEntSW = 2 ; } 
                if(z == 6 && yy ==  120f) { KDB.QuitEntSW = 2 ; }
                GameObject.Find("QuitCursor").transform.position = new Vector3(yy, -25f, -120f);                    
            }
            if(KDB.QuitEntSW == 1) {  GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);  }
            if(KDB.QuitEntSW == 2) {  GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);  }
            // Sound 2 marks a cancel and sound 1 any other choice.
            if(KDB.QuitEntSW >= 1 && z!=6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
            if(KDB.QuitEntSW >= 1 && z==6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }
            return;
        }  

        // Drag scrolling runs only for lists longer than six. iBYO is one scroll step: on an
        // 800-pixel screen it is 100 pixels.
        if(iNukeF == 1 && HnListLen > 6) {
            short hnBkup = HnListPos;
            short iBYO = (short)(Screen.height / 8);    float nTh = 0f ; 
            if(mouseSW == false && Input.touchCount > 0) { 
                // GetTouch(0) is read only while a touch exists, and the same holds in
                // KeySetProc.
                Vector2 iInp = Input.GetTouch(0).position;
                // Touch y is flipped to top-origin so it compares with the GUI rectangles in
                // CllSLD and BLst.
                iInp.y = (Screen.height - iInp.y);

                // Inside CllSLD, Began sets both ends of the drag and clears yMoveSw, Moved
                // updates the end, and Ended resets both and records the lift height in nTh for
                // the tap test below.
                if(CllSLD[4] <= iInp.x && CllSLD[4]+CllSLD[6] >= iInp.x && CllSLD[5] <= iInp.y && CllSLD[5]+CllSLD[7] >= iInp.y) {
                    if(Input.touchCount > 0) { 
                        if(Input.GetTouch(0).phase == TouchPhase.Began) { 
                            ySyuten = iInp.y ;  ySiten = iInp.y ; yMoveSw = 0;  
                        }
                    }
                    if(Input.touchCount > 0) { 
                        if(Input.GetTouch(0).phase == TouchPhase.Moved) { 
                            ySyuten = iInp.y ; 
                        }
                    }
                    if(Input.touchCount > 0) { 
                        if(Input.GetTouch(0).phase == TouchPhase.Ended) { 
                            ySyuten = 0f ;  ySiten = 0f ; nTh = iInp.y ; 
                        }
                    }
                }
            }

            // With a mouse, pressing sets the anchor and holding updates the end point; both stay
            // as they are after release.
            if(mouseSW) { 
                Vector2 iInp = (Vector2)Input.mousePosition ;
                iInp.y = (Screen.height - iInp.y);

                if(Input.GetMouseButtonDown(0)) { ySiten = iInp.y ; }
                if(Input.GetMouseButton(0)) { ySyuten = iInp.y ; }
            }

            // An anchor above the end means the pointer moved up the screen, which scrolls
            // forward. Each time the gap exceeds iBYO, HnListPos moves one and the anchor follows
            // by iBYO: with iBYO 100, a 250-pixel upward drag scrolls twice, once per pass,
            // leaving a 50-pixel gap.
            if(ySiten > ySyuten) { 
               yMoveByo = ySiten - ySyuten ;
               if(yMoveByo > iBYO) { 
                   HnListPos = (short)(HnListPos + 1);
                   ySiten = ySiten - iBYO ;  yMoveSw = 1;
               }
            }
            if(ySiten <= ySyuten) { 
               yMoveByo = ySyuten - ySiten ;
               if(yMoveByo > iBYO) { 
                   HnListPos = (short)(HnListPos - 1);
                   ySiten = ySiten + iBYO ;  yMoveSw = 1;
               }
            }

            // After a change, HnListPos is kept between 0 and HnListLen - 6 and Script_Itiran
            // rebuilds the rows from "1,pos,list".
            if(HnListPos != hnBkup) { 
                if(HnListPos < 0) {HnListPos = 0;}
                if(HnListPos > HnListLen - 6 ) {HnListPos = (short)(HnListLen - 6);}
                string Svar = "1," + HnListPos + "," + HnListSnd;
                GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
            }

            // On touch, a lift that did not scroll picks the row whose y range holds nTh (z
            // 31-36). With no match z becomes 30, which no handler below acts on.
            if((mouseSW == false) && (z == 0) && (yMoveSw == 0)) { 
                short z2 = 0 ;
                if(BLst01[5] <= nTh && BLst01[5] + BLst01[7] >= nTh) { z2 = 1; }
                if(BLst02[5] <= nTh && BLst02[5] + BLst02[7] >= nTh) { z2 = 2; }
                if(BLst03[5] <= nTh && BLst03[5] + BLst03[7] >= nTh) { z2 = 3; }
                if(BLst04[5] <= nTh && BLst04[5] + BLst04[7] >= nTh) { z2 = 4; }
                if(BLst05[5] <= nTh && BLst05[5] + BLst05[7] >= nTh) { z2 = 5; }
                if(BLst06[5] <= nTh && BLst06[5] + BLst06[7] >= nTh) { z2 = 6; }
                z = (short)(z2 + 30);
            }
        }


        // Outside the list and the detail view, the z 10 button is drawn and Script_EzyStatus
        // redraws on every pass.
        if(iNukeF == 0 && CtrlSW != 61 && ErrorSW == 0) { 
            if(GUI.Button (new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), string.Empty, NonSty)) {
                z = 10;
            }   
            GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp"); 
        }

        // Wheel input outside the list is dropped so it cannot carry over into the list.
        if(iNukeF == 0 && InpWhlUpDw != 0) {
            InpWhl = 0f;  InpWhlUpDw = 0f; 
        }

        // A short press on the Pkey area overrides any other z with 8.
        if(KeySetProc() == 8) { z = 8; }

        if(z == 0) { return; }

        // Up: grid panels move the cursor 80 up and wrap; on the top menu y 220 becomes 300, which
        // wraps to -20. Panel 12 wraps past 100 to 20, and panels 50 and 60 past 180 to 20.
        if(z == 1) {    // Up
            if(CtrlSW == 0 || CtrlSW == 12 || CtrlSW == 50 || CtrlSW == 60) {
                pos.y = pos.y + 80f;
                if(CtrlSW == 0  &&  pos.y > 220f) { pos.y = -20f; }
                if(CtrlSW == 12 &&  pos.y > 100f) { pos.y =  20f; }
                if(CtrlSW == 50 &&  pos.y > 180f) { pos.y =  20f; }
                if(CtrlSW == 60 &&  pos.y > 180f) { pos.y =  20f; }
                Ztarget.transform.position = pos;
            }
            // Rank Up moves one position within a column. From the top of a column (1, 7, 13, 19)
            // it goes to the return entry 25 and saves the column in CsrSv, and from 25 it goes to
            // the bottom of that column. Example: 7, Up gives 25 with CsrSv 7; Up again gives 12.
            if(CtrlSW == 10) { 
                if(KDB.PtRankPos == 25) {
                        if(CsrSv >= 0  && CsrSv <= 6)  { KDB.PtRankPos = 6;  }
                        if(CsrSv >= 7  && CsrSv <= 12) { KDB.PtRankPos = 12; }
                        if(CsrSv >= 13 && CsrSv <= 18) { KDB.PtRankPos = 18; }
                        if(CsrSv >= 19 && CsrSv <= 24) { KDB.PtRankPos = 24; }
                        CsrSv = 0f ;
                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID) ; 
                } else {
                    if(KDB.PtRankPos == 1 || KDB.PtRankPos == 7 || KDB.PtRankPos == 13 || KDB.PtRankPos == 19) {
                        CsrSv = KDB.PtRankPos ;
                        GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
                        KDB.PtRankPos = 25 ;
                    } else {
                        CsrSv = KDB.PtRankPos ;
                        KDB.PtRankPos -- ;
                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID) ; 
                    }
                }
            }
            // While holding a swap, Up cycles through 1-6 only, so the second pick stays in the
            // first column.
            if(CtrlSW == 11) { 
                if(KDB.PtRankPos == 1) {KDB.PtRankPos = 6;} else {KDB.PtRankPos -- ;}
                GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID) ; 
            }
            // List Up: from the top row it scrolls back one entry, or jumps to the return button
            // at -267 when already at entry 0. From return it goes to the bottom row and scrolls
            // to the last page, HnListLen - 6 but not below 0.
            if(CtrlSW == 20) {
                if(pos.y == 232f) {
                    if(HnListPos == 0) {pos.y = -267f;
                    } else { HnListPos-- ; 
                            string Svar = "1," + HnListPos + "," + HnListSnd;
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
                    }
                } else {
                    if(pos.y == -267f) { pos.y = -168f;
                        HnListPos = (short)(HnListLen - 6);
                        if(HnListPos < 0) { HnListPos = 0 ; }
                        string Svar = "1," + HnListPos + "," + HnListSnd;
                        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
                    } else { 
                        pos.y = pos.y + 80f ;  
                    }
                }
                // Rows whose I0n1a text is empty are skipped upward. Example: with four entries
                // shown, Up from return lands on -168, then skips -168 and -88 to stop at -8.
                if(pos.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -88f; }
                if(pos.y == -88f  && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -8f; }
                if(pos.y == -8f   && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty ) { pos.y = 72f; }
                if(pos.y == 72f   && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty ) { pos.y = 152f; }
                if(pos.y == 152f  && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty ) { pos.y = 232f; }
                Ztarget.transform.position = pos;
            }
            // On the detail view any direction returns to the grid.
            if(CtrlSW == 61) { EnterSW = 140; }
            GameObject.Find("SEPlayer").SendMessage("SE03Play"); return;
        }
        
        // Down mirrors Up: grid panels move 80 down and wrap, so -20 on the top menu becomes -100
        // and wraps to 220.
        if(z == 2) {        // Down
            if(CtrlSW == 0 || CtrlSW == 12 || CtrlSW == 50 || CtrlSW == 60) {
                pos.y = pos.y - 80f;
                if(CtrlSW == 0  &&  pos.y <-20f) { pos.y = 220f; }
                if(CtrlSW == 12 &&  pos.y < 20f) { pos.y = 100f; }
                if(CtrlSW == 50 &&  pos.y < 20f) { pos.y = 180f; }
                if(CtrlSW == 60 &&  pos.y < 20f) { pos.y = 180f; }
                Ztarget.transform.position = pos;
            }

            // Rank Down goes from the bottom of a column (6, 12, 18, 24) to 25, and from 25 to the
            // top of the saved column. CsrSv 0, when nothing was saved, counts as the first
            // column.
            if(CtrlSW == 10) { 
                if(KDB.PtRankPos == 25) {
                        if(CsrSv >= 0  && CsrSv <= 6 ) { KDB.PtRankPos = 1;  }
                        if(CsrSv >= 7  && CsrSv <= 12) { KDB.PtRankPos = 7; }
                        if(CsrSv >= 13 && CsrSv <= 18) { KDB.PtRankPos = 13; }
                        if(CsrSv >= 19 && CsrSv <= 24) { KDB.PtRankPos = 19; }
                        CsrSv = 0f ; 
                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID) ; 
                } else { 
                    if(KDB.PtRankPos == 6 || KDB.PtRankPos == 12 || KDB.PtRankPos == 18 || KDB.PtRankPos == 24) {
                        CsrSv = KDB.PtRankPos ;
                        GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
                        GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
                        KDB.PtRankPos = 25 ;
                    } else {
                        CsrSv = KDB.PtRankPos ;
                        KDB.PtRankPos ++ ;           
                        GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID) ; 
                    }
                }
            }
            // While holding a swap, Down cycles 6 back to 1.
            if(CtrlSW == 11) { 
                if(KDB.PtRankPos == 6) {KDB.PtRankPos = 1;} else {KDB.PtRankPos ++ ;}
                GameObject.Find("Script_Rank").SendMessage("RankDispCursorSetDown", cPtID) ; 
            }

            // List Down: from the bottom row it scrolls one entry while HnListPos is at most
            // HnListLen - 7, else goes to return. Example with 8 entries: positions 0 and 1 scroll
            // on, position 2 goes to return. From return it jumps to the top row at entry 0.
            if(CtrlSW == 20) {
                if(pos.y ==-168f) {
                    if(HnListPos > HnListLen - 7) {pos.y = -267f;
                    } else {
                        HnListPos++ ;  pos.y = -168f;
                        string Svar = "1," + HnListPos + "," + HnListSnd;
                        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
                    }
                } else {
                    if(pos.y == -267f) {
                        HnListPos = 0 ;  pos.y = 232f;
                        string Svar = "1," + HnListPos + "," + HnListSnd;
                        GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
                    } else { 
                        pos.y = pos.y - 80f ;  
                    }
                }
                // Empty rows are skipped downward until a filled row or the return button.
                if(pos.y == 152f  && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty ) { pos.y = 72f; }
                if(pos.y == 72f   && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -8f; }
                if(pos.y == -8f   && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -88f; }
                if(pos.y == -88f  && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -168f; }
                if(pos.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty ) { pos.y = -267f; }
                Ztarget.transform.position = pos;
            }
            if(CtrlSW == 61) { EnterSW = 140; }
            GameObject.Find("SEPlayer").SendMessage("SE03Play"); return;
        }

        // Left: on the top menu and the RankTanWaku window the cursor toggles between x -85 and
        // 85; on the Sozai grid it steps from 150 to 0 to -150, and -150 wraps to 150.
        if(z == 3) {        // Left

            if(CtrlSW == 0 && pos.x == -85f) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, pos.y , pos.z); }
            if(CtrlSW == 0 && pos.x == 85f) { GameObject.Find("Cursor170").transform.position = new Vector3(-85f, pos.y , pos.z); }
            if(CtrlSW == 12 && pos.x == -85f) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, pos.y , pos.z); }
            if(CtrlSW == 12 && pos.x == 85f) { GameObject.Find("Cursor170").transform.position = new Vector3(-85f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == -150f) { GameObject.Find("Cursor150").transform.position = new Vector3(150f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == 0f) { GameObject.Find("Cursor150").transform.position = new Vector3(-150f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == 150f) { GameObject.Find("Cursor150").transform.position = new Vector3(0f, pos.y , pos.z); }
            if(CtrlSW == 61) { EnterSW = 140; }
                           
            // Rank Left moves back one column (6 positions), column 1 wrapping to column 4, so 3
            // becomes 21. Position 25 stays as it is.
            if(CtrlSW == 10) { 
                if(KDB.PtRankPos >= 1 && KDB.PtRankPos <= 6) { KDB.PtRankPos += 18;
                } else if(KDB.PtRankPos >= 7 && KDB.PtRankPos <= 24) { KDB.PtRankPos -= 6;
                }
                GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID); 
            }
            GameObject.Find("SEPlayer").SendMessage("SE03Play"); return;
        }

        // Right steps the Sozai grid from -150 to 0 to 150, and 150 wraps to -150.
        if(z == 4) {        // Right
            if(CtrlSW == 0 && pos.x == -85f) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, pos.y , pos.z); }
            if(CtrlSW == 0 && pos.x == 85f) { GameObject.Find("Cursor170").transform.position = new Vector3(-85f, pos.y , pos.z); }
            if(CtrlSW == 12 && pos.x == -85f) { GameObject.Find("Cursor170").transform.position = new Vector3(85f, pos.y , pos.z); }
            if(CtrlSW == 12 && pos.x == 85f) { GameObject.Find("Cursor170").transform.position = new Vector3(-85f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == -150f) { GameObject.Find("Cursor150").transform.position = new Vector3(0f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == 0f) { GameObject.Find("Cursor150").transform.position = new Vector3(150f, pos.y , pos.z); }
            if(CtrlSW == 60 && pos.x == 150f) { GameObject.Find("Cursor150").transform.position = new Vector3(-150f, pos.y , pos.z); }
            if(CtrlSW == 61) { EnterSW = 140; }

            // Rank Right moves forward one column, column 4 wrapping to column 1, so 21 becomes 3.
            if(CtrlSW == 10) { 
                if(KDB.PtRankPos >= 1 && KDB.PtRankPos <= 18) { KDB.PtRankPos += 6;
                } else if(KDB.PtRankPos >= 19 && KDB.PtRankPos <= 24) { KDB.PtRankPos -= 18;
                }
                GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID); 
            }
            GameObject.Find("SEPlayer").SendMessage("SE03Play"); return;
        }

        // Confirm turns the cursor position into the code a click on that spot gives, then falls
        // through to the shared handlers below; a position that matches nothing leaves z 5, which
        // none of them acts on.
        if(z == 5) {        // Z

            if(CtrlSW == 0 && pos.x == -85f && pos.y == 220f) { z = 11 ; }
            if(CtrlSW == 0 && pos.x == -85f && pos.y == 140f) { z = 12 ; }
            if(CtrlSW == 0 && pos.x == -85f && pos.y == 60f) { z = 13 ; }
            if(CtrlSW == 0 && pos.x == -85f && pos.y == -20f) { z = 14 ; }
            if(CtrlSW == 0 && pos.x == 85f && pos.y == 220f) { z = 15 ; }
            if(CtrlSW == 0 && pos.x == 85f && pos.y == 140f) { z = 16 ; }
            if(CtrlSW == 0 && pos.x == 85f && pos.y == 60f) { z = 17 ; }
            if(CtrlSW == 0 && pos.x == 85f && pos.y == -20f) { z = 18 ; }

            if(CtrlSW == 12 && pos.x == -85f && pos.y == 100f) { z = 126 ; }
            if(CtrlSW == 12 && pos.x == -85f && pos.y == 20f) { z = 127 ; }
            if(CtrlSW == 12 && pos.x == 85f && pos.y == 100f) { z = 128 ; }
            if(CtrlSW == 12 && pos.x == 85f && pos.y == 20f) { z = 129 ; }

            if(CtrlSW == 50 && pos.y == 180f) { z = 251 ; }
            if(CtrlSW == 50 && pos.y == 100f) { z = 252 ; }
            if(CtrlSW == 50 && pos.y == 20f) { z = 253 ; }

            // On the rank screen the position maps to 101-124, or to 125 when Cursor580 has z 0 or
            // less, which is how the code marks the return entry as selected.
            if(CtrlSW == 10) { 
                z = (short)(KDB.PtRankPos +100); 
                if(GameObject.Find("Cursor580").transform.position.z <= 0) { z = 125 ; }
            }
            if(CtrlSW == 11) { z = (short)(KDB.PtRankPos +100); }

            if(CtrlSW == 20 && pos.y == 232f) { z = 31 ; }
            if(CtrlSW == 20 && pos.y == 152f) { z = 32 ; }
            if(CtrlSW == 20 && pos.y == 72f) { z = 33 ; }
            if(CtrlSW == 20 && pos.y == -8f) { z = 34 ; }
            if(CtrlSW == 20 && pos.y == -88f) { z = 35 ; }
            if(CtrlSW == 20 && pos.y == -168f) { z = 36 ; }
            if(CtrlSW == 20 && pos.y == -267f) { z = 37 ; }

            if(CtrlSW == 60 && pos.x == -150f && pos.y == 180f) { z = 131 ; }
            if(CtrlSW == 60 && pos.x == 0f && pos.y == 180f) { z = 132 ; }
            if(CtrlSW == 60 && pos.x == 150f && pos.y == 180f) { z = 133 ; }
            if(CtrlSW == 60 && pos.x == -150f && pos.y == 100f) { z = 134 ; }
            if(CtrlSW == 60 && pos.x == 0f && pos.y == 100f) { z = 135 ; }
            if(CtrlSW == 60 && pos.x == 150f && pos.y == 100f) { z = 136 ; }
            if(CtrlSW == 60 && pos.x == -150f && pos.y == 20f) { z = 137 ; }
            if(CtrlSW == 60 && pos.x == 0f && pos.y == 20f) { z = 138 ; }
            if(CtrlSW == 60 && pos.x == 150f && pos.y == 20f) { z = 139 ; }

            if(CtrlSW == 61) { z = 140; }
        }

        // Cancel queues the panel's closing code directly, without going through the handlers
        // below: 18 on the top menu with the cursor moved to that entry, 129, 37, 253, 139, 140,
        // and 125 on the rank screen.
        if(z == 6) {        // X
            if(CtrlSW == 0) {   
                Ztarget.transform.position = new Vector3(85f, -20f, -110f);
                EnterSW = 18 ; 
                SceneChangeProc();
            }

            if(CtrlSW == 12) { Ztarget.transform.position = new Vector3(85f, 20f, -160f);    EnterSW = 129 ; }
            if(CtrlSW == 20) { Ztarget.transform.position = new Vector3(0f, -267f, -110f);   EnterSW = 37 ; }
            if(CtrlSW == 50) { Ztarget.transform.position = new Vector3(0f, 20f, -120f);     EnterSW = 253 ; }
            if(CtrlSW == 60) { Ztarget.transform.position = new Vector3(150f, 20f, -120f);   EnterSW = 139 ; }
            if(CtrlSW == 61) { EnterSW = 140; }
  
            if(CtrlSW == 10) {
                pos = GameObject.Find("Cursor080").transform.position;
                GameObject.Find("Cursor080").transform.position = new Vector3(pos.x, pos.y, 100f);
                pos = GameObject.Find("Cursor090").transform.position;
                GameObject.Find("Cursor090").transform.position = new Vector3(pos.x, pos.y, 100f);
                pos = GameObject.Find("Cursor340").transform.position;
                GameObject.Find("Cursor340").transform.position = new Vector3(pos.x, pos.y, 100f);
                GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);
                EnterSW = 125 ; 
            }
            GameObject.Find("SEPlayer").SendMessage("SE02Play"); return;
        }

        // F12 queues EnterSW 7.
        if(z == 7) {        // F12
            GameObject.Find("SEPlayer").SendMessage("SE04Play"); 
            EnterSW = 7 ;  return;
        }
        // A and the Manu button queue EnterSW 9, the fade into help.
        if(z == 9) {        // A
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); 
            EnterSW = 9 ;  return;
        }

        // C and the button drawn from EzySta queue EnterSW 10.
        if(z == 10) {       // Status
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); 
            EnterSW = 10 ;  return;
        }

        // S or a short press on Pkey calls CtrlPositionChange directly, without queueing an
        // action.
        if(z == 8) {       // tweet
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); 
            CPositionSet.CtrlPositionChange();
        }

        // Top menu choice: the cursor moves to the chosen entry and the code is queued; 18 also
        // hides the menu labels through SceneChangeProc before its fade.
        if(z >= 11 && z <= 18) {
            if(z == 11) { pos = new Vector3(-85f, 220f, -110f); }
            if(z == 12) { pos = new Vector3(-85f, 140f, -110f); }
            if(z == 13) { pos = new Vector3(-85f, 60f, -110f); }
            if(z == 14) { pos = new Vector3(-85f, -20f, -110f); }
            if(z == 15) { pos = new Vector3(85f, 220f, -110f); }
            if(z == 16) { pos = new Vector3(85f, 140f, -110f); }
            if(z == 17) { pos = new Vector3(85f, 60f, -110f); }
            if(z == 18) { pos = new Vector3(85f, -20f, -110f); }
            if(z == 18) { SceneChangeProc();  }
            GameObject.Find("Cursor170").transform.position = pos;
            GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }

        // List choice: z - 31 is the row offset from HnListPos. A row past the end of the list or
        // with an empty ID is ignored; otherwise the cursor moves to that row and the add is
        // queued.
        if(z >= 31 && z <= 36) {    //  仲間リストで決定した場合
            short z2 = (short)(z - 31);
            if(HnListPos + z2 >= HnListLen) { return; } 
            if(HnListStr[HnListPos + z2] != string.Empty) { 
                if(z2 == 0) { Ztarget.transform.position = new Vector3(-5f, 232f, -110f); }
                if(z2 == 1) { Ztarget.transform.position = new Vector3(-5f, 152f, -110f); }
                if(z2 == 2) { Ztarget.transform.position = new Vector3(-5f, 72f, -110f); }
                if(z2 == 3) { Ztarget.transform.position = new Vector3(-5f, -8f, -110f); }
                if(z2 == 4) { Ztarget.transform.position = new Vector3(-5f, -88f, -110f); }
                if(z2 == 5) { Ztarget.transform.position = new Vector3(-5f, -168f, -110f); }
                GameObject.Find("SEPlayer").SendMessage("SE01Play"); 
                EnterSW = z ; return; 
            }
        }

        if(z == 37) {       // 仲間リストでRETURNを選択した場合
            Ztarget.transform.position = new Vector3(-5f, -267f, -110f);
            GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }

        // Rank position chrPos belongs to slot ((chrPos - 1) mod 6) + 1, and a click on an empty
        // slot's position is ignored. Example: z 114 gives chrPos 14, slot 2, ignored when PC02 is
        // 0.
        if(z >= 101 && z <= 124) {      // ランク画面でポイントマークを選択した場合
            short chrPos = (short)(z - 100);
            if(CDB.CDB05Syozoku.PC01[cPtIx] == 0 && (chrPos==1 || chrPos== 7 || chrPos==13 || chrPos==19)) { return; }
            if(CDB.CDB05Syozoku.PC02[cPtIx] == 0 && (chrPos==2 || chrPos== 8 || chrPos==14 || chrPos==20)) { return; }
            if(CDB.CDB05Syozoku.PC03[cPtIx] == 0 && (chrPos==3 || chrPos== 9 || chrPos==15 || chrPos==21)) { return; }
            if(CDB.CDB05Syozoku.PC04[cPtIx] == 0 && (chrPos==4 || chrPos==10 || chrPos==16 || chrPos==22)) { return; }
            if(CDB.CDB05Syozoku.PC05[cPtIx] == 0 && (chrPos==5 || chrPos==11 || chrPos==17 || chrPos==23)) { return; }
            if(CDB.CDB05Syozoku.PC06[cPtIx] == 0 && (chrPos==6 || chrPos==12 || chrPos==18 || chrPos==24)) { return; }

            KDB.PtRankPos = chrPos;
            GameObject.Find("Script_Rank").SendMessage("RankDispCursorSet", cPtID) ; 
            GameObject.Find("SEPlayer").SendMessage("SE01Play");
            EnterSW = z ; return;
        }

        // Return on the rank screen moves the column cursors to z 100 and Cursor580 to z -110
        // before queueing 125.
        if(z == 125) {
            GameObject.Find("Cursor080").transform.position = new Vector3(0f, 0f, 100f);
            GameObject.Find("Cursor090").transform.position = new Vector3(0f, 0f, 100f);
            GameObject.Find("Cursor340").transform.position = new Vector3(0f, 0f, 100f);
            GameObject.Find("Cursor580").transform.position = new Vector3(0f, -267f, -110f);

            GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }

        // RankTanWaku choice: the cursor is set on the picked cell at z -160 and the code queued.
        if(z >= 126 && z <= 129) {      // 担当決めた場合
            if(z == 126) {  Ztarget.transform.position = new Vector3(-85f, 100f, -160f); }
            if(z == 127) {    Ztarget.transform.position = new Vector3(-85f, 20f, -160f); }
            if(z == 128) {    Ztarget.transform.position = new Vector3(85f, 100f, -160f); }
            if(z == 129) {    Ztarget.transform.position = new Vector3(85f, 20f, -160f); }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }
        
        // Sozai choice: Cursor150 moves to the picked cell of the 3 by 3 grid; 140 has no cell and
        // only queues.
        if(z >= 131 && z <= 140) {      // 素材一覧で詳細を選択した場合    
            if(z == 131) { GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 180f, -120f); }
            if(z == 132) { GameObject.Find("Cursor150").transform.position = new Vector3(0f, 180f, -120f); }
            if(z == 133) { GameObject.Find("Cursor150").transform.position = new Vector3(150f, 180f, -120f); }
            if(z == 134) { GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 100f, -120f); }
            if(z == 135) { GameObject.Find("Cursor150").transform.position = new Vector3(0f, 100f, -120f); }
            if(z == 136) { GameObject.Find("Cursor150").transform.position = new Vector3(150f, 100f, -120f); }
            if(z == 137) { GameObject.Find("Cursor150").transform.position = new Vector3(-150f, 20f, -120f); }
            if(z == 138) { GameObject.Find("Cursor150").transform.position = new Vector3(0f, 20f, -120f); }
            if(z == 139) { GameObject.Find("Cursor150").transform.position = new Vector3(150f, 20f, -120f); }
            GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }

        // TyuDanWaku choice; 251 also hides the menu labels before its fade.
        if(z >= 251 && z <= 253) {      // 冒険の中断窓で選択した場合
            if(z == 251) {  SceneChangeProc(); }
            if(z == 251) { GameObject.Find("Cursor340").transform.position = new Vector3(0f, 180f, -160f); }
            if(z == 252) { GameObject.Find("Cursor340").transform.position = new Vector3(0f, 100f, -160f); }
            if(z == 253) { GameObject.Find("Cursor340").transform.position = new Vector3(0f, 20f, -160f); }
            GameObject.Find("SEPlayer").SendMessage("SE01Play"); EnterSW = z ; return;
        }

        // Dismissing a message queues 999 with the confirm sound.
        if(z == 999) {        // 共通
           GameObject.Find("SEPlayer").SendMessage("SE01Play");  EnterSW = z ; return;
        }
    }

// *----------------------------------------------------* 

    void PtInsertProc(short InsPcID) {

       // Adds InsPcID to the first of slots 2-6 whose ID is 0; slot 1 is never checked. The new
       // slot's FB value is copied from the slot just before it. Example: PC01 and PC02 filled,
       // PC03 at 0: PC03 gets the ID and PC03FB gets PC02FB. When slots 2-6 are all filled, no
       // slot is written.
       short vUsu = 0;  short vEXP = 0;
      
       short InsPCIx = (short)System.Array.IndexOf(CDB.CDB01PC.ID,InsPcID);

       if(vUsu == 0 && CDB.CDB05Syozoku.PC02[cPtIx]==0) { vUsu = 2 ; vEXP = CDB.CDB05Syozoku.PC01FB[cPtIx]; } 
       if(vUsu == 0 && CDB.CDB05Syozoku.PC03[cPtIx]==0) { vUsu = 3 ; vEXP = CDB.CDB05Syozoku.PC02FB[cPtIx]; } 
       if(vUsu == 0 && CDB.CDB05Syozoku.PC04[cPtIx]==0) { vUsu = 4 ; vEXP = CDB.CDB05Syozoku.PC03FB[cPtIx]; } 
       if(vUsu == 0 && CDB.CDB05Syozoku.PC05[cPtIx]==0) { vUsu = 5 ; vEXP = CDB.CDB05Syozoku.PC04FB[cPtIx]; } 
       if(vUsu == 0 && CDB.CDB05Syozoku.PC06[cPtIx]==0) { vUsu = 6 ; vEXP = CDB.CDB05Syozoku.PC05FB[cPtIx]; } 

       if(vUsu == 2) { CDB.CDB05Syozoku.PC02[cPtIx]= InsPcID ; CDB.CDB05Syozoku.PC02FB[cPtIx]= vEXP ; }
       if(vUsu == 3) { CDB.CDB05Syozoku.PC03[cPtIx]= InsPcID ; CDB.CDB05Syozoku.PC03FB[cPtIx]= vEXP ; }
       if(vUsu == 4) { CDB.CDB05Syozoku.PC04[cPtIx]= InsPcID ; CDB.CDB05Syozoku.PC04FB[cPtIx]= vEXP ; }
       if(vUsu == 5) { CDB.CDB05Syozoku.PC05[cPtIx]= InsPcID ; CDB.CDB05Syozoku.PC05FB[cPtIx]= vEXP ; }
       if(vUsu == 6) { CDB.CDB05Syozoku.PC06[cPtIx]= InsPcID ; CDB.CDB05Syozoku.PC06FB[cPtIx]= vEXP ; }

       // SzkSW of the member is set to cPtID in every case; InsPcID must be in CDB.CDB01PC.ID,
       // since IndexOf gives -1 otherwise and this index would throw.
       CDB.CDB01PC.SzkSW[InsPCIx] = cPtID;
    }
// *----------------------------------------------------* 

   void ItiranHyouReady() {
      // Switches the screen to the member list: key images and list objects go to layer 10, header
      // and return labels are set, Script_Itiran sets up its objects and then builds rows from
      // "1,HnListPos,HnListSnd", the camp frames move to z 100 and Cursor580 starts on the top row
      // at y 232.
      CPositionSet.KeyImageDepth(10);
      GameObject.Find("TitleWk140").layer = 10;
      GameObject.Find("Cursor580").layer = 10;
      GameObject.Find("Gui00B").layer = 10;
      GameObject.Find("Gui00B").GetComponent<GUIText>().text = "仲間を探す";
      GameObject.Find("IReta").GetComponent<GUIText>().text = "ひとつ戻る";
      GameObject.Find("IRe1a").GetComponent<GUIText>().text = string.Empty;
      GameObject.Find("IRe2a").GetComponent<GUIText>().text = string.Empty;
      GameObject.Find("IRe3a").GetComponent<GUIText>().text = string.Empty;
      string Svar = "1," + HnListPos + "," + HnListSnd;
      GameObject.Find("Script_Itiran").SendMessage("ItiranObjSet", (short)1); 
      GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", Svar); 
      GameObject.Find("TitleWk140").transform.position = new Vector3(0f, 295f, -110f);
      GameObject.Find("SelectWaku").transform.position = new Vector3(0f, 100f, 100f);
      GameObject.Find("CampWaku").transform.position = new Vector3(0f, 110f, 100f);
      GameObject.Find("PNmWk").transform.position = new Vector3(0f, -205f, 100f);
      GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, 100f);
      GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
      GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
      GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
   }

// *----------------------------------------------------* 

   void ObjSetting(short OptSW) {
        // Option 1 places the name lines, header, eight menu labels and each GuiJy label whose
        // value is positive for some member; labels with JyoTaiAddSW 0 keep their current offset.
        // Option 2 places the RankTanWaku labels and buttons.
        if(OptSW == 1) { 
            CPositionSet.GUIButtonPositionSetting(EzySta,0);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLbl"), GNmLbl);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn1"), GNm1Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn2"), GNm2Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn3"), GNm3Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn4"), GNm4Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn5"), GNm5Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("PNmLn6"), GNm6Ps);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui00B"), Top00T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui01B"), Top01T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui02B"), Top02T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui03B"), Top03T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui04B"), Top04T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui05B"), Top05T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui06B"), Top06T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui07B"), Top07T);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("Gui08B"), Top08T);

            if(JyoTaiAddSW(1) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy01"), GpJt01); }
            if(JyoTaiAddSW(2) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy02"), GpJt02); }
            if(JyoTaiAddSW(3) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy03"), GpJt03); }
            if(JyoTaiAddSW(4) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy04"), GpJt04); }
            if(JyoTaiAddSW(5) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy05"), GpJt05); }
            if(JyoTaiAddSW(6) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy06"), GpJt06); }
            if(JyoTaiAddSW(7) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy07"), GpJt07); }
            if(JyoTaiAddSW(8) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy08"), GpJt08); }
            if(JyoTaiAddSW(9) == 1)  { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy09"), GpJt09); }
            if(JyoTaiAddSW(10) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy10"), GpJt10); }
            if(JyoTaiAddSW(11) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy11"), GpJt11); }
            if(JyoTaiAddSW(12) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy12"), GpJt12); }
            if(JyoTaiAddSW(13) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy13"), GpJt13); }
            if(JyoTaiAddSW(14) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy14"), GpJt14); }
            if(JyoTaiAddSW(15) == 1) { CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiJy15"), GpJt15); }
        }

        if(OptSW == 2) { 
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan1"), GpTnt1);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan2"), GpTnt2);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan3"), GpTnt3);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan4"), GpTnt4);
            CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiTan5"), GpTnt5);
            CPositionSet.GUIButtonPositionSetting(BpTnt1,0);
            CPositionSet.GUIButtonPositionSetting(BpTnt2,0);
            CPositionSet.GUIButtonPositionSetting(BpTnt3,0);
            CPositionSet.GUIButtonPositionSetting(BpTnt4,0);
        }
   }

// *----------------------------------------------------* 
   void ObjVisible(short OptSW) {
        // Option 1 sets the name, menu and all fifteen GuiJy labels to offset (-99,-99); option 2
        // does the same for the GuiTan labels and closes the RankTanWaku window.
        if(OptSW == 1) { 
            GameObject.Find("PNmLbl").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn4").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn5").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("PNmLn6").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);

            GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui05B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui06B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui07B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Gui08B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy01").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy02").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy03").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy04").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy05").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy06").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy07").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy08").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy09").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy10").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy11").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy12").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy13").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy14").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiJy15").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
       }
       if(OptSW == 2) { 
            // Cursor090 goes back to z -110 with x and y kept, undoing the z 100 set when the
            // window opened.
            Vector3 csrOld = GameObject.Find("Cursor090").transform.position;

            GameObject.Find("GuiTan1").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiTan2").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiTan3").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiTan4").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("GuiTan5").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
            GameObject.Find("Cursor090").transform.position = new Vector3(csrOld.x, csrOld.y, -110f);
            GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 100f, 100f);
            GameObject.Find("RankTanWaku").transform.position = new Vector3(0f, 100f, 100f);
            GameObject.Find("RankTanWaku").layer = 0;  GameObject.Find("Cursor170").layer = 0;
       }
   }




// *----------------------------------------------------* 
   void ButtonSetRank() {
        // Parses 100 numbers from wkAreaStr[0], four per rectangle: row r uses entries 16(r-1) to
        // 16(r-1)+15 for L, M, N and T in that order, and entries 96-99 give BRnRet (row 3 M is
        // entries 36-39). wkAreaStr[1] supplies BpTnt1-4 from entries 24-39; its first 24 entries
        // are not read here. float.Parse throws on a shorter list or a non-number.
        string[] w =  UDB.wkArea.wkAreaStr[0].Split(',');
        string[] v =  UDB.wkArea.wkAreaStr[1].Split(',');

        BRnk1L[0] = float.Parse(w[0]); BRnk1L[1] = float.Parse(w[1]);
        BRnk1L[2] = float.Parse(w[2]); BRnk1L[3] = float.Parse(w[3]);
        BRnk1M[0] = float.Parse(w[4]); BRnk1M[1] = float.Parse(w[5]);
        BRnk1M[2] = float.Parse(w[6]); BRnk1M[3] = float.Parse(w[7]);
        BRnk1N[0] = float.Parse(w[8]); BRnk1N[1] = float.Parse(w[9]);
        BRnk1N[2] = float.Parse(w[10]); BRnk1N[3] = float.Parse(w[11]);
        BRnk1T[0] = float.Parse(w[12]); BRnk1T[1] = float.Parse(w[13]);
        BRnk1T[2] = float.Parse(w[14]); BRnk1T[3] = float.Parse(w[15]);
        BRnk2L[0] = float.Parse(w[16]); BRnk2L[1] = float.Parse(w[17]);
        BRnk2L[2] = float.Parse(w[18]); BRnk2L[3] = float.Parse(w[19]);
        BRnk2M[0] = float.Parse(w[20]); BRnk2M[1] = float.Parse(w[21]);
        BRnk2M[2] = float.Parse(w[22]); BRnk2M[3] = float.Parse(w[23]);
        BRnk2N[0] = float.Parse(w[24]); BRnk2N[1] = float.Parse(w[25]);
        BRnk2N[2] = float.Parse(w[26]); BRnk2N[3] = float.Parse(w[27]);
        BRnk2T[0] = float.Parse(w[28]); BRnk2T[1] = float.Parse(w[29]);
        BRnk2T[2] = float.Parse(w[30]); BRnk2T[3] = float.Parse(w[31]);

        BRnk3L[0] = float.Parse(w[32]); BRnk3L[1] = float.Parse(w[33]);
        BRnk3L[2] = float.Parse(w[34]); BRnk3L[3] = float.Parse(w[35]);
        BRnk3M[0] = float.Parse(w[36]); BRnk3M[1] = float.Parse(w[37]);
        BRnk3M[2] = float.Parse(w[38]); BRnk3M[3] = float.Parse(w[39]);
        BRnk3N[0] = float.Parse(w[40]); BRnk3N[1] = float.Parse(w[41]);
        BRnk3N[2] = float.Parse(w[42]); BRnk3N[3] = float.Parse(w[43]);
        BRnk3T[0] = float.Parse(w[44]); BRnk3T[1] = float.Parse(w[45]);
        BRnk3T[2] = float.Parse(w[46]); BRnk3T[3] = float.Parse(w[47]);
        BRnk4L[0] = float.Parse(w[48]); BRnk4L[1] = float.Parse(w[49]);
        BRnk4L[2] = float.Parse(w[50]); BRnk4L[3] = float.Parse(w[51]);
        BRnk4M[0] = float.Parse(w[52]); BRnk4M[1] = float.Parse(w[53]);
        BRnk4M[2] = float.Parse(w[54]); BRnk4M[3] = float.Parse(w[55]);
        BRnk4N[0] = float.Parse(w[56]); BRnk4N[1] = float.Parse(w[57]);
        BRnk4N[2] = float.Parse(w[58]); BRnk4N[3] = float.Parse(w[59]);
        BRnk4T[0] = float.Parse(w[60]); BRnk4T[1] = float.Parse(w[61]);
        BRnk4T[2] = float.Parse(w[62]); BRnk4T[3] = float.Parse(w[63]);

        BRnk5L[0] = float.Parse(w[64]); BRnk5L[1] = float.Parse(w[65]);
        BRnk5L[2] = float.Parse(w[66]); BRnk5L[3] = float.Parse(w[67]);
        BRnk5M[0] = float.Parse(w[68]); BRnk5M[1] = float.Parse(w[69]);
        BRnk5M[2] = float.Parse(w[70]); BRnk5M[3] = float.Parse(w[71]);
        BRnk5N[0] = float.Parse(w[72]); BRnk5N[1] = float.Parse(w[73]);
        BRnk5N[2] = float.Parse(w[74]); BRnk5N[3] = float.Parse(w[75]);
        BRnk5T[0] = float.Parse(w[76]); BRnk5T[1] = float.Parse(w[77]);
        BRnk5T[2] = float.Parse(w[78]); BRnk5T[3] = float.Parse(w[79]);
        BRnk6L[0] = float.Parse(w[80]); BRnk6L[1] = float.Parse(w[81]);
        BRnk6L[2] = float.Parse(w[82]); BRnk6L[3] = float.Parse(w[83]);
        BRnk6M[0] = float.Parse(w[84]); BRnk6M[1] = float.Parse(w[85]);
        BRnk6M[2] = float.Parse(w[86]); BRnk6M[3] = float.Parse(w[87]);
        BRnk6N[0] = float.Parse(w[88]); BRnk6N[1] = float.Parse(w[89]);
        BRnk6N[2] = float.Parse(w[90]); BRnk6N[3] = float.Parse(w[91]);
        BRnk6T[0] = float.Parse(w[92]); BRnk6T[1] = float.Parse(w[93]);
        BRnk6T[2] = float.Parse(w[94]); BRnk6T[3] = float.Parse(w[95]);
        BRnRet[0] = float.Parse(w[96]); BRnRet[1] = float.Parse(w[97]);
        BRnRet[2] = float.Parse(w[98]); BRnRet[3] = float.Parse(w[99]);

        BpTnt1[0] = float.Parse(v[24]);   BpTnt1[1] = float.Parse(v[25]);
        BpTnt1[2] = float.Parse(v[26]);   BpTnt1[3] = float.Parse(v[27]);
        BpTnt2[0] = float.Parse(v[28]);   BpTnt2[1] = float.Parse(v[29]);
        BpTnt2[2] = float.Parse(v[30]);   BpTnt2[3] = float.Parse(v[31]);
        BpTnt3[0] = float.Parse(v[32]);   BpTnt3[1] = float.Parse(v[33]);
        BpTnt3[2] = float.Parse(v[34]);   BpTnt3[3] = float.Parse(v[35]);
        BpTnt4[0] = float.Parse(v[36]);   BpTnt4[1] = float.Parse(v[37]);
        BpTnt4[2] = float.Parse(v[38]);   BpTnt4[3] = float.Parse(v[39]);

        CPositionSet.GUIButtonPositionSetting(BRnk1L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk1T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk2T, 0);

        CPositionSet.GUIButtonPositionSetting(BRnk3L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk3T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk4T, 0);

        CPositionSet.GUIButtonPositionSetting(BRnk5L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6L, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6M, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6N, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk5T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnk6T, 0);
        CPositionSet.GUIButtonPositionSetting(BRnRet, 0);

        CPositionSet.GUIButtonPositionSetting(BpTnt1, 0);
        CPositionSet.GUIButtonPositionSetting(BpTnt2, 0);
        CPositionSet.GUIButtonPositionSetting(BpTnt3, 0);
        CPositionSet.GUIButtonPositionSetting(BpTnt4, 0);

        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
   }

// *----------------------------------------------------* 
   void ButtonSetItiran() {
        // Parses 28 numbers, four per rectangle, for the six rows and BLstRt, then clears
        // wkAreaStr[0]-[3].
        string[] w =  UDB.wkArea.wkAreaStr[0].Split(',');

        BLst01[0] = float.Parse(w[0]); BLst01[1] = float.Parse(w[1]);
        BLst01[2] = float.Parse(w[2]); BLst01[3] = float.Parse(w[3]);
        BLst02[0] = float.Parse(w[4]); BLst02[1] = float.Parse(w[5]);
        BLst02[2] = float.Parse(w[6]); BLst02[3] = float.Parse(w[7]);
        BLst03[0] = float.Parse(w[8]); BLst03[1] = float.Parse(w[9]);
        BLst03[2] = float.Parse(w[10]); BLst03[3] = float.Parse(w[11]);
        BLst04[0] = float.Parse(w[12]); BLst04[1] = float.Parse(w[13]);
        BLst04[2] = float.Parse(w[14]); BLst04[3] = float.Parse(w[15]);
        BLst05[0] = float.Parse(w[16]); BLst05[1] = float.Parse(w[17]);
        BLst05[2] = float.Parse(w[18]); BLst05[3] = float.Parse(w[19]);
        BLst06[0] = float.Parse(w[20]); BLst06[1] = float.Parse(w[21]);
        BLst06[2] = float.Parse(w[22]); BLst06[3] = float.Parse(w[23]);
        BLstRt[0] = float.Parse(w[24]); BLstRt[1] = float.Parse(w[25]);
        BLstRt[2] = float.Parse(w[26]); BLstRt[3] = float.Parse(w[27]);

        CPositionSet.GUIButtonPositionSetting(BLst01, 0);
        CPositionSet.GUIButtonPositionSetting(BLst02, 0);
        CPositionSet.GUIButtonPositionSetting(BLst03, 0);
        CPositionSet.GUIButtonPositionSetting(BLst04, 0);
        CPositionSet.GUIButtonPositionSetting(BLst05, 0);
        CPositionSet.GUIButtonPositionSetting(BLst06, 0);
        CPositionSet.GUIButtonPositionSetting(BLstRt, 0);
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        UDB.wkArea.wkAreaStr[3] = string.Empty;
    }

// *----------------------------------------------------* 
   void ButtonSetSozai() {
        // Parses 36 numbers, four per cell, for Bsz01B-Bsz09B in grid order.
        string[] w =  UDB.wkArea.wkAreaStr[0].Split(',');

        Bsz01B[0] = float.Parse(w[0]);      Bsz01B[1] = float.Parse(w[1]);
        Bsz01B[2] = float.Parse(w[2]);      Bsz01B[3] = float.Parse(w[3]);
        Bsz02B[0] = float.Parse(w[4]);      Bsz02B[1] = float.Parse(w[5]);
        Bsz02B[2] = float.Parse(w[6]);      Bsz02B[3] = float.Parse(w[7]);
        Bsz03B[0] = float.Parse(w[8]);      Bsz03B[1] = float.Parse(w[9]);
        Bsz03B[2] = float.Parse(w[10]);      Bsz03B[3] = float.Parse(w[11]);
        Bsz04B[0] = float.Parse(w[12]);      Bsz04B[1] = float.Parse(w[13]);
        Bsz04B[2] = float.Parse(w[14]);      Bsz04B[3] = float.Parse(w[15]);
        Bsz05B[0] = float.Parse(w[16]);      Bsz05B[1] = float.Parse(w[17]);
        Bsz05B[2] = float.Parse(w[18]);      Bsz05B[3] = float.Parse(w[19]);
        Bsz06B[0] = float.Parse(w[20]);      Bsz06B[1] = float.Parse(w[21]);
        Bsz06B[2] = float.Parse(w[22]);      Bsz06B[3] = float.Parse(w[23]);
        Bsz07B[0] = float.Parse(w[24]);      Bsz07B[1] = float.Parse(w[25]);
        Bsz07B[2] = float.Parse(w[26]);      Bsz07B[3] = float.Parse(w[27]);
        Bsz08B[0] = float.Parse(w[28]);      Bsz08B[1] = float.Parse(w[29]);
        Bsz08B[2] = float.Parse(w[30]);      Bsz08B[3] = float.Parse(w[31]);
        Bsz09B[0] = float.Parse(w[32]);      Bsz09B[1] = float.Parse(w[33]);
        Bsz09B[2] = float.Parse(w[34]);      Bsz09B[3] = float.Parse(w[35]);

        CPositionSet.GUIButtonPositionSetting(Bsz01B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz02B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz03B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz04B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz05B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz06B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz07B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz08B, 0);
        CPositionSet.GUIButtonPositionSetting(Bsz09B, 0);

        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
   }
// *----------------------------------------------------* 
   void SceneChangeProc() {
        // Runs just before a scene-changing fade (top menu 18, cancel on the top menu, choice
        // 251): retags CampWaku and sets the eight menu labels to offset (-99,-99).
        GameObject.Find("CampWaku").tag = "Ezy Status Line";
        GameObject.Find("Gui01B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui02B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui03B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui04B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui05B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui06B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui07B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
        GameObject.Find("Gui08B").GetComponent<GUIText>().pixelOffset = new Vector2(-99f,-99f);
   }

// *----------------------------------------------------* 
   short JyoTaiAddSW(short ChkSW) {

        // Returns 1 when any member has a positive value in the CDB.CDB01PC array Jad01-Jad15
        // picked by ChkSW, else 0. Slots are read in order and the loop stops at the first ID of 0
        // or less or one missing from CDB.CDB01PC.ID, so members after a gap are not checked.
        // ChkSW outside 1-15 always gives 0.
        short[] PCID = {-1,-1,-1,-1,-1,-1};
        short[] CDBIdx = {-1,-1,-1,-1,-1,-1};
        short iHit = 0 ; short JyoTai = 0;

        for(short i=0; i<6; i++) {

            if(i==0) { PCID[i] = CDB.CDB05Syozoku.PC01[cPtIx]; }
            if(i==1) { PCID[i] = CDB.CDB05Syozoku.PC02[cPtIx]; }
            if(i==2) { PCID[i] = CDB.CDB05Syozoku.PC03[cPtIx]; }
            if(i==3) { PCID[i] = CDB.CDB05Syozoku.PC04[cPtIx]; }
            if(i==4) { PCID[i] = CDB.CDB05Syozoku.PC05[cPtIx]; }
            if(i==5) { PCID[i] = CDB.CDB05Syozoku.PC06[cPtIx]; }

            CDBIdx[i]= (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID[i]);
            if(CDBIdx[i] == -1 || PCID[i] <= 0) { break ; }

            if(ChkSW==1)  { JyoTai = CDB.CDB01PC.Jad01[CDBIdx[i]]; }
            if(ChkSW==2)  { JyoTai = CDB.CDB01PC.Jad02[CDBIdx[i]]; }
            if(ChkSW==3)  { JyoTai = CDB.CDB01PC.Jad03[CDBIdx[i]]; }
            if(ChkSW==4)  { JyoTai = CDB.CDB01PC.Jad04[CDBIdx[i]]; }
            if(ChkSW==5)  { JyoTai = CDB.CDB01PC.Jad05[CDBIdx[i]]; }
            if(ChkSW==6)  { JyoTai = CDB.CDB01PC.Jad06[CDBIdx[i]]; }
            if(ChkSW==7)  { JyoTai = CDB.CDB01PC.Jad07[CDBIdx[i]]; }
            if(ChkSW==8)  { JyoTai = CDB.CDB01PC.Jad08[CDBIdx[i]]; }
            if(ChkSW==9)  { JyoTai = CDB.CDB01PC.Jad09[CDBIdx[i]]; }
            if(ChkSW==10) { JyoTai = CDB.CDB01PC.Jad10[CDBIdx[i]]; }
            if(ChkSW==11) { JyoTai = CDB.CDB01PC.Jad11[CDBIdx[i]]; }
            if(ChkSW==12) { JyoTai = CDB.CDB01PC.Jad12[CDBIdx[i]]; }
            if(ChkSW==13) { JyoTai = CDB.CDB01PC.Jad13[CDBIdx[i]]; }
            if(ChkSW==14) { JyoTai = CDB.CDB01PC.Jad14[CDBIdx[i]]; }
            if(ChkSW==15) { JyoTai = CDB.CDB01PC.Jad15[CDBIdx[i]]; }

            if(iHit < JyoTai) {iHit = JyoTai ;}
        }
        if(iHit > 0) { return 1 ; } else { return 0;}
    }
// *----------------------------------------------------* 
    void PTSeikakUPD() {

        // Counts members by CDB.CDB01PC.Seikak, which must be 1-3 for each filled slot because
        // Seikak - 1 indexes seiSU. PTSeikak becomes 1 with a Seikak 1 and no Seikak 3, 2 with
        // neither, 3 with a Seikak 3 and no Seikak 1, and stays 4 when both appear. Example:
        // Seikak 1, 2, 2 gives counts {1,2,0} and PTSeikak 1.
        short[] seiSU = new short[3];   

        for(short i=0; i<6; i++) {
            short PcID = CDB.CDB05Syozoku.PC01[cPtIx];
            if(i == 1) { PcID = CDB.CDB05Syozoku.PC02[cPtIx]; }
            if(i == 2) { PcID = CDB.CDB05Syozoku.PC03[cPtIx]; }
            if(i == 3) { PcID = CDB.CDB05Syozoku.PC04[cPtIx]; }
            if(i == 4) { PcID = CDB.CDB05Syozoku.PC05[cPtIx]; }
            if(i == 5) { PcID = CDB.CDB05Syozoku.PC06[cPtIx]; }
            // Empty slots are skipped here, unlike JyoTaiAddSW, which stops at the first one.
            if(PcID <= 0) { continue; }
            short iPcIdx = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PcID);
            short iPos = (short)(CDB.CDB01PC.Seikak[iPcIdx] - 1);
            seiSU[iPos] ++ ;
        }

        CDB.CDB05Syozoku.PTSeikak[cPtIx] = 4;
        if(seiSU[0] >= 1 && seiSU[2] == 0) { CDB.CDB05Syozoku.PTSeikak[cPtIx] = 1; }
        if(seiSU[0] == 0 && seiSU[2] == 0) { CDB.CDB05Syozoku.PTSeikak[cPtIx] = 2; }
        if(seiSU[0] == 0 && seiSU[2] >= 1) { CDB.CDB05Syozoku.PTSeikak[cPtIx] = 3; }
    }


// *----------------*
   short KeySetProc() {
        // Handles the Pkey area: a press sets TwTime one second ahead; a release before then
        // returns 8, while still holding after it opens UDB.WebAccess.TweetURL once and resets
        // TwTime. Example: a press at 10.0 gives 11.0; a release at 10.4 returns 8, and holding
        // past 11.0 opens the URL.
        short z = 0;
        if(mouseSW == false && Input.touchCount > 0) { 
            Vector2 iInp = Input.GetTouch(0).position;
            iInp.y = (Screen.height - iInp.y);

            if(KDB.KDB02CtrlBtn.Pkey[4] <= iInp.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= iInp.x && KDB.KDB02CtrlBtn.Pkey[5] <= iInp.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= iInp.y) {
                if(Input.touchCount > 0) { 
                    if(Input.GetTouch(0).phase == TouchPhase.Began) { 
                       TwTime = Time.time + 1f ;
                    } 
                }
                // On touch, a release while TwTime is set returns at once.
                if(TwTime > 0) {
                    if(Input.touchCount > 0) { 
                        if(Input.GetTouch(0).phase == TouchPhase.Ended) { 
                            if(TwTime >= Time.time) {
                                CPositionSet.KeyImgDisp(8);
                                TwTime = 0; z = 8;
                            }
                            return z;
                        }
                    }
                    if(TwTime < Time.time) {
                        Application.OpenURL(UDB.WebAccess.TweetURL);
                        CPositionSet.KeyImgDisp(8);
                        TwTime = 0;
                    }
                } 
            }
        }

        if(mouseSW) { 
            Vector2 iInp = (Vector2)Input.mousePosition ;
            iInp.y = (Screen.height - iInp.y);

            if(KDB.KDB02CtrlBtn.Pkey[4] <= iInp.x && KDB.KDB02CtrlBtn.Pkey[4]+KDB.KDB02CtrlBtn.Pkey[6] >= iInp.x && KDB.KDB02CtrlBtn.Pkey[5] <= iInp.y && KDB.KDB02CtrlBtn.Pkey[5]+KDB.KDB02CtrlBtn.Pkey[7] >= iInp.y) {
                if(Input.GetMouseButtonDown(0)) { 
                    TwTime = Time.time + 1f ;
                } 
                if(TwTime > 0) {
                    if(Input.GetMouseButtonUp(0)) { 
                        if(TwTime >= Time.time) {
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0; z = 8;
                        }
                    } else {
                        if(TwTime < Time.time) {
                            Application.OpenURL(UDB.WebAccess.TweetURL);
                            CPositionSet.KeyImgDisp(8);
                            TwTime = 0;
                        }
                    }
                } 
            }
            // Releasing the mouse anywhere clears TwTime, so a press that starts on Pkey and ends
            // elsewhere does nothing.
            if(!Input.GetMouseButton(0)) { TwTime = 0; }
        }
        return z ;
    }
// *----------------------------------------------------* 
    void ButtonSLDPosSet() {

        // Sets the drag area between two control buttons chosen by KDB.KDB01CtrlImg.SW: x is the
        // right edge of Manu (or Bkey), width runs to the left edge of Akey (or Rkey), y is 0 and
        // height ends at BLstRt's y. Example: Manu at x 0 width 100 and Akey at x 860 give x 100,
        // width 760. Other SW values keep the initial {185,118,580,400}.
        if(KDB.KDB01CtrlImg.SW==1 || KDB.KDB01CtrlImg.SW==4) {
            CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]; 
            CllSLD[1] = 0;
            CllSLD[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLD[0];
            CllSLD[3] = BLstRt[5];
        }

        if(KDB.KDB01CtrlImg.SW==2 || KDB.KDB01CtrlImg.SW==5) {
            CllSLD[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6]; 
            CllSLD[1] = 0;
            CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
            CllSLD[3] = BLstRt[5];
        }

        if(KDB.KDB01CtrlImg.SW==3 || KDB.KDB01CtrlImg.SW==6) {
            CllSLD[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]; 
            CllSLD[1] = 0;
            CllSLD[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLD[0];
            CllSLD[3] = BLstRt[5];
        }

        // Entries 4-7 are copied directly because the touch test in OnGUI reads them;
        // GUIButtonPositionSetting is not applied to this array.
        CllSLD[4] = CllSLD[0];
        CllSLD[5] = CllSLD[1];
        CllSLD[6] = CllSLD[2];
        CllSLD[7] = CllSLD[3];
    }
}
