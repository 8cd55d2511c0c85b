/*
 * Fills six party-member text panels from the party-table row whose PTID matches
 * CDB.CDB50ETC.SW[3], and records each slot's member ID in BukPcID. BukiyaPartyMembers reads
 * BukPcID[BukPcIx], so BukiyaPTMemberStr must run first. That method marks the selected member and
 * finds the nearest member on each side whose Jty01–Jty09 total is zero. KeySetProc reads touch or
 * mouse input on the Pkey rectangle and uses TwTime as a one-second deadline. A quick release
 * returns 8, and a longer hold opens UDB.WebAccess.TweetURL. ButtonSLDPosSet derives slider
 * rectangles from the button positions, and HaikeiDisplay saves state in mode 1 and restores it in
 * mode 3.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class CBukiya: MonoBehaviour
{
	/// <summary>
	/// Shows a placeholder in every panel, then overwrites only the panels whose slot holds a
	/// member. Empty slots therefore keep the placeholder text and the colour KDB.Iro[4].
	/// </summary>
	private void BukiyaPTMemberStr(){
		//Party name
		short i,j1,j2,jj;
		string[] Syo = new string[6];
		string[] Syoz = new string[3];
		string ChkStr;

		short SyozokuIx = CDB.CDB50ETC.SW [3];
		// Ix is the party row in CDB05Syozoku, and every PC01–PC06 lookup below uses it.
		short Ix = (short)System.Array.IndexOf (CDB.CDB05Syozoku.PTID, SyozokuIx);
		j2 = 0;
		jj = 0;
		ChkStr = string.Empty;
		string ChkStr2 = "─── 不在 ───　　所持金：--------Ｇ" + "\n"
						+ "Lv---- ---------　　　所持品：      --個" + "\n"
						+ "状態：──　　　　　　（内装備品：　--個";

		GameObject.Find ("Gui01B").GetComponent<GUIText> ().text = ChkStr2;
		GameObject.Find ("Gui02B").GetComponent<GUIText> ().text = ChkStr2;
		GameObject.Find ("Gui03B").GetComponent<GUIText> ().text = ChkStr2;
		GameObject.Find ("Gui04B").GetComponent<GUIText> ().text = ChkStr2;
		GameObject.Find ("Gui05B").GetComponent<GUIText> ().text = ChkStr2;
		GameObject.Find ("Gui06B").GetComponent<GUIText> ().text = ChkStr2;

		GameObject.Find ("Gui01B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];
		GameObject.Find ("Gui02B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];
		GameObject.Find ("Gui03B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];
		GameObject.Find ("Gui04B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];
		GameObject.Find ("Gui05B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];
		GameObject.Find ("Gui06B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[4];

		// Slot i reads the matching column PC01–PC06 and always stores the value in BukPcID[i],
		// even when it is zero. This lets other methods compare against the slot layout later.
		for(i = 0; i <6;i++){
			if(i == 0){jj = CDB.CDB05Syozoku.PC01[Ix];}
			if(i == 1){jj = CDB.CDB05Syozoku.PC02[Ix];}
			if(i == 2){jj = CDB.CDB05Syozoku.PC03[Ix];}
			if(i == 3){jj = CDB.CDB05Syozoku.PC04[Ix];}
			if(i == 4){jj = CDB.CDB05Syozoku.PC05[Ix];}
			if(i == 5){jj = CDB.CDB05Syozoku.PC06[Ix];}
			BukPcID[i] = jj;

			// A zero or negative ID means an empty slot, so the panel keeps its placeholder.
			if(jj <=0){
				continue;
			}

			Syo = new string[6];
			Syoz = new string[3];
			ChkStr = string.Empty;

			j2 = (short)System.Array.IndexOf (CDB.CDB01PC.ID,jj);

			// Field 0 of the split result is printed as the item count and field 2 as the money.
			Syoz = CKansu.HaveItem2 (jj, 2).Split(',');
			// The name is padded with full-width spaces and then cut to 11 characters, so every
			// name takes the same width. A 3-character name keeps 8 padding characters.
			Syo[0] = CDB.CDB01PC.Name[j2] + "　　　　　　　　　　　　";
			Syo[0] = Syo[0].Substring(0,11);
			Syo[1] = "所持金："+ Syoz[2];
			
			// A one-character count gets one extra space, so "5" and "12" both end in the same
			// column.
			if(Syoz[0].Length <=1){
				Syo[2] = "所持品：       "+ Syoz[0] + "個";
			}
			if(Syoz[0].Length >=2){
				Syo[2] = "所持品：      "+ Syoz[0] + "個";
			}
			
			Syo[3] = CKansu.PcSzkClsStr(jj,1) + "　　　";
			Syo[4] = "状態："+ CKansu.PcJyotaiStr(jj) + "　　　　　　";
			Syo[5] = "（内装備品：　";
			
			short VV = CKansu2.SoubiItemCount(jj);
			
			// Equipment counts of 10 or more all show as "10個". Smaller counts get a leading
			// space, so 3 shows as " 3個".
			if(VV >= 10){
				Syo[5] = Syo[5] + "10個";
			}
			if(VV <= 9){
				Syo[5] = Syo[5] + " "+ VV +"個";
			}
			
			ChkStr = Syo[0]+ Syo[1] + "\n" + Syo[3] + Syo[2] + "\n"
					+ Syo[4] + Syo[5];


				// jj is reused here as a colour index and defaults to 0. The later checks win, so
				// Jty07, Jty08 and Jty09 all give 9 even when Jty04 is also set.
				jj = 0;
				if(CDB.CDB01PC.Jty04 [j2] >0){jj = 6;}
				if(CDB.CDB01PC.Jty05 [j2] >0){jj = 7;}
				if(CDB.CDB01PC.Jty06 [j2] >0){jj = 8;}
				if(CDB.CDB01PC.Jty07 [j2] >0){jj = 9;}
				if(CDB.CDB01PC.Jty08 [j2] >0){jj = 9;}
				if(CDB.CDB01PC.Jty09 [j2] >0){jj = 9;}
				if(i == 0){
					GameObject.Find ("Gui01B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui01B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}
				if(i == 1){
					GameObject.Find ("Gui02B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui02B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}
				if(i == 2){
					GameObject.Find ("Gui03B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui03B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}
				if(i == 3){
					GameObject.Find ("Gui04B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui04B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}
				if(i == 4){
					GameObject.Find ("Gui05B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui05B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}
				if(i == 5){
					GameObject.Find ("Gui06B").GetComponent<GUIText> ().text = ChkStr;
					GameObject.Find ("Gui06B").GetComponent<GUIText> ().material.color = (Color)KDB.Iro[jj];
				}

			}
		}

	/// <summary>
	/// Returns the slot marks plus the neighbour IDs and slots, joined by commas. The current
	/// member is BukPcID[BukPcIx], so BukiyaPTMemberStr must have filled BukPcID first.
	/// </summary>
	private string BukiyaPartyMembers(){
		short i,j,j2,jj;
		string ChkStr = string.Empty;

		short SyozokuIx = CDB.CDB50ETC.SW [3];
		short Ix = (short)System.Array.IndexOf (CDB.CDB05Syozoku.PTID, SyozokuIx);

		for(i = 0; i <6;i++){
			jj = 0;
			if(i == 0){jj = CDB.CDB05Syozoku.PC01[Ix];}
			if(i == 1){jj = CDB.CDB05Syozoku.PC02[Ix];}
			if(i == 2){jj = CDB.CDB05Syozoku.PC03[Ix];}
			if(i == 3){jj = CDB.CDB05Syozoku.PC04[Ix];}
			if(i == 4){jj = CDB.CDB05Syozoku.PC05[Ix];}
			if(i == 5){jj = CDB.CDB05Syozoku.PC06[Ix];}


			if(jj == 0){
				 ChkStr = "　" + ChkStr;
				continue;
			}else if(jj != BukPcID[BukPcIx]){
				// A member whose ID is missing from CDB01PC.ID adds no mark at all, which shortens
				// the string.
				j2 = (short)System.Array.IndexOf (CDB.CDB01PC.ID,jj);
				j = 0;
				if(j2 >= 0){
					// j sums Jty01 to Jty09. A total of zero or less gives □, and a positive total
					// gives ◇.
					j = (short)(j + CDB.CDB01PC.Jty01[j2] + CDB.CDB01PC.Jty06[j2]);
					j = (short)(j + CDB.CDB01PC.Jty02[j2] + CDB.CDB01PC.Jty07[j2]);
					j = (short)(j + CDB.CDB01PC.Jty03[j2] + CDB.CDB01PC.Jty08[j2]);
					j = (short)(j + CDB.CDB01PC.Jty04[j2] + CDB.CDB01PC.Jty09[j2]);
					j = (short)(j + CDB.CDB01PC.Jty05[j2]);
					
					if(j <=0){
						ChkStr = ChkStr + "□";
					}
					if(j >=1){
						ChkStr = ChkStr + "◇";
					}
				}
				continue;
			}else if(jj == BukPcID[BukPcIx]){
				ChkStr = ChkStr + "■";
				continue;
			}
		}
		
		// Steps backward from BukPcIx, wrapping from 0 to 5, until it finds a slot holding a known
		// member whose Jty total is zero. CCC is left holding that member's ID and DDD its slot.
		// For example, with BukPcIx 0, slot 5 empty and slot 4 at a total of zero, the search
		// checks 5 and then stops at 4.
		short CCC = 0;
		short DDD = BukPcIx;
		while(true){
			short EEE = -1;
			short FFF =0;
			DDD = (short)(DDD - 1);
			if(DDD<0) {
				DDD = 5;
			}
			
			if(DDD == 0){CCC = CDB.CDB05Syozoku.PC01[Ix];}
			if(DDD == 1){CCC = CDB.CDB05Syozoku.PC02[Ix];}
			if(DDD == 2){CCC = CDB.CDB05Syozoku.PC03[Ix];}
			if(DDD == 3){CCC = CDB.CDB05Syozoku.PC04[Ix];}
			if(DDD == 4){CCC = CDB.CDB05Syozoku.PC05[Ix];}
			if(DDD == 5){CCC = CDB.CDB05Syozoku.PC06[Ix];}
			if(CCC != 0){
				EEE = (short)System.Array.IndexOf (CDB.CDB01PC.ID,CCC);
				if(EEE >=0){
					FFF = (short)( FFF + CDB.CDB01PC.Jty01[EEE] + CDB.CDB01PC.Jty06[EEE]);
					FFF = (short)( FFF + CDB.CDB01PC.Jty02[EEE] + CDB.CDB01PC.Jty07[EEE]);
					FFF = (short)( FFF + CDB.CDB01PC.Jty03[EEE] + CDB.CDB01PC.Jty08[EEE]);
					FFF = (short)( FFF + CDB.CDB01PC.Jty04[EEE] + CDB.CDB01PC.Jty09[EEE]);
					FFF = (short)( FFF + CDB.CDB01PC.Jty05[EEE]);
				}
			}
			
			
			// EEE stays -1 for empty or unknown slots, so those slots never end the search.
			if(EEE >=0){
				if(FFF == 0){
					break;
				}
			}
		}
		
		// Does the same search forward, wrapping from 5 to 0, leaving the ID in GGG and the slot
		// in HHH.
		short GGG = 0;
		short HHH = BukPcIx;
		while(true){
			short III = -1;
			short JJJ = 0;
			HHH = (short)(HHH + 1);
			if(HHH>5) {
				HHH = 0;
			}
			
			if(HHH == 0){GGG = CDB.CDB05Syozoku.PC01[Ix];}
			if(HHH == 1){GGG = CDB.CDB05Syozoku.PC02[Ix];}
			if(HHH == 2){GGG = CDB.CDB05Syozoku.PC03[Ix];}
			if(HHH == 3){GGG = CDB.CDB05Syozoku.PC04[Ix];}
			if(HHH == 4){GGG = CDB.CDB05Syozoku.PC05[Ix];}
			if(HHH == 5){GGG = CDB.CDB05Syozoku.PC06[Ix];}
			if(GGG != 0){
				III = (short)System.Array.IndexOf (CDB.CDB01PC.ID,GGG);
				if(III >=0){
					JJJ = (short)( JJJ + CDB.CDB01PC.Jty01[III] + CDB.CDB01PC.Jty06[III]);
					JJJ = (short)( JJJ + CDB.CDB01PC.Jty02[III] + CDB.CDB01PC.Jty07[III]);
					JJJ = (short)( JJJ + CDB.CDB01PC.Jty03[III] + CDB.CDB01PC.Jty08[III]);
					JJJ = (short)( JJJ + CDB.CDB01PC.Jty04[III] + CDB.CDB01PC.Jty09[III]);
					JJJ = (short)( JJJ + CDB.CDB01PC.Jty05[III]);
				}
			}
			
			
			if(III >=0){
				if(JJJ == 0){
					break;
				}
			}
		}
		
		// The format is marks, previous ID, next ID, previous slot, next slot, for example
		// "■◇□,12,7,4,1".
		return ChkStr + "," + CCC + "," + GGG + "," + DDD + "," + HHH;
	}

	/// <summary>
	/// Returns 8 for a press and release on the Pkey button within one second, and 0 otherwise.
	/// TwTime carries the deadline across frames.
	/// </summary>
	private short KeySetProc(){

		short returnSW = 0;

		if(mouseSW == false && Input.touchCount > 0){
			Vector2 pos = Input.GetTouch (0).position;
			// Screen input has its origin at the bottom left, and the Pkey rectangle uses a
			// top-left origin, so y is flipped.
			pos.y = Screen.height - pos.y;

			// Pkey[4] and Pkey[5] are the left and top edges, and Pkey[6] and Pkey[7] are the
			// width and height. The edges count as inside.
			if(KDB.KDB02CtrlBtn.Pkey[4] <= pos.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= pos.x){
				if(KDB.KDB02CtrlBtn.Pkey[5] <= pos.y && KDB.KDB02CtrlBtn.Pkey[5]+ KDB.KDB02CtrlBtn.Pkey[7] >= pos.y){
				
				if (Input.touchCount > 0) {
					if (Input.GetTouch (0).phase == TouchPhase.Began) {
						// Starting a touch sets the deadline one second ahead.
						TwTime = Time.time + (float)1;
					}
				}
				if(TwTime > 0){

						if (Input.touchCount > 0) {
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
							// Releasing before the deadline counts as a tap. The method returns at
							// once on release, so the hold check below is skipped for that frame.
							if(TwTime >= Time.time ){
								CPositionSet.KeyImgDisp(8);
								TwTime = 0;
								returnSW = 8;
							}
							return returnSW;
						}
					}
					// Holding past the deadline opens the link once. Clearing TwTime stops it
					// opening again until the next press.
					if(TwTime < Time.time){
						Application.OpenURL(UDB.WebAccess.TweetURL);	//Twitter On
						CPositionSet.KeyImgDisp(8);
						TwTime = 0;
					}
				}

				}
			}
		}

		if(mouseSW == true){
			Vector2 pos1 = Input.mousePosition;
			pos1.y = Screen.height - pos1.y;

			if(KDB.KDB02CtrlBtn.Pkey[4] <= pos1.x && KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6] >= pos1.x){
				if(KDB.KDB02CtrlBtn.Pkey[5] <= pos1.y && KDB.KDB02CtrlBtn.Pkey[5]+ KDB.KDB02CtrlBtn.Pkey[7] >= pos1.y){
					// The mouse path mirrors the touch path: pressing sets the deadline, releasing
					// in time returns 8, and holding past it opens the link.
					if (Input.GetMouseButtonDown (0) == true) {
						TwTime = Time.time + (float)1;
					}
					if(TwTime > 0){
						if (Input.GetMouseButtonUp (0) == true) {
							if(TwTime >= Time.time ){
								CPositionSet.KeyImgDisp(8);
								TwTime = 0;
								returnSW = 8;
							}
						}else{
							if(TwTime < Time.time){
								Application.OpenURL(UDB.WebAccess.TweetURL);	//Twitter On
								CPositionSet.KeyImgDisp(8);
								TwTime = 0;
							}
						}
					}
				}
			}
			// When the button is up, the deadline is cleared every frame, so a release outside the
			// rectangle cancels the pending tap.
			if(Input.GetMouseButton(0) == false){ TwTime = 0; }
		}

		return returnSW;

	}

	/// <summary>
	/// Fills CllSLx and CllSLy for the layout in KDB01CtrlImg.SW. Any other SW value leaves the
	/// earlier contents untouched.
	/// </summary>
	private void ButtonSLDPosSet(){

		//スライダー開始X座標と長さ
		// Left or Right

		if(KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4){
			// The slider starts at the right edge of the left button and ends at the left edge of
			// the right button. With Manu[4]=0, Manu[6]=100 and Akey[4]=700, this gives [0]=100
			// and [2]=600.
			CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLx[1] = 0;
			CllSLx[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLx[0];
			CllSLx[3] = BtpC01T[5];
		}

		if(KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5){
			CllSLx[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLx[1] = 0;
			CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
			CllSLx[3] = BtpC01T[5];
		}
		
		if(KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6){
			CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLx[1] = 0;
			CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLx[0];
			CllSLx[3] = BtpC01T[5];
		}

		// Up or Down

		if(KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4){
			CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLy[1] = 0;
			CllSLy[2] = KDB.KDB02CtrlBtn.Akey[4] - CllSLy[0];
			CllSLy[3] = BLstS1[5];
		}
		
		if(KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5){
			CllSLy[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllSLy[1] = 0;
			CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
			CllSLy[3] = BLstS1[5];
		}
		
		if(KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6){
			CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllSLy[1] = 0;
			CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - CllSLy[0];
			CllSLy[3] = BLstS1[5];
		}

		// From CtrlSW 32 upward, the vertical slider starts below BtpC01T[5] and loses that much
		// height. With BLstS1[5]=500 and BtpC01T[5]=80, this gives a top of 80 and a height of
		// 420.
		if(CtrlSW >= 32){
			CllSLy[1] = BtpC01T[5];
			CllSLy[3] = CllSLy[3] -CllSLy[1];
		}


		// Copies entries 0–3 into 4–7, the same left, top, width and height slots that KeySetProc
		// reads from Pkey.
		CllSLy[4] = CllSLy[0];
		CllSLx[4] = CllSLx[0];
		CllSLy[5] = CllSLy[1];
		CllSLx[5] = CllSLx[1];
		CllSLy[6] = CllSLy[2];
		CllSLx[6] = CllSLx[2];
		CllSLy[7] = CllSLy[3];
		CllSLx[7] = CllSLx[3];

	}


	/// <summary>
	/// Mode 1 must come before mode 3, because mode 3 restores the cameras and title that mode 1
	/// saved. Mode 2 moves the objects to layer 28, and mode 4 only retags them.
	/// </summary>
	private void HaikeiDisplay(short DispSW){

		if(DispSW == 1){
			// The saved flags are reset first, so mode 3 re-enables only the cameras that were on
			// at this call.
			this.Camera1Sv = 0;
			this.Camera2Sv = 0;
			this.BukTitle = GameObject.Find ("Gui00T").GetComponent<GUIText> ().text;

			if(GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled == true){
				this.Camera1Sv = 1;
			}
			
			if(GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled == true){
				this.Camera2Sv = 1;
			}
			GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled = false;
			GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled = false;

			CPositionSet.KeyImageDepth(0);

			GameObject.Find ("BukiHaikei").tag = "Ezy Status Line";
			GameObject.Find ("BukiAllWaku").tag = "Ezy Status Line";
			GameObject.Find ("BukiTit180").tag = "Ezy Status Line";
			GameObject.Find ("Gui00T").tag = "Ezy Status Line";

			GameObject.Find ("Gui00T").GetComponent<GUIText>().text = "武器屋ゴルドラ";

			GameObject.Find ("Gui00T").layer = 0;

			KDB.HikSw = 1;

		}

		if(DispSW == 2){
			// Key images and the four background objects move to layer 28 together.
			CPositionSet.KeyImageDepth(28);

			GameObject.Find ("BukiHaikei").layer = 28;
			GameObject.Find ("BukiAllWaku").layer = 28;
			GameObject.Find ("BukiTit180").layer = 28;
			GameObject.Find ("Gui00T").layer = 28;
		}

		if(DispSW == 3){
			// Restores the tags, title and layer 0, sets HikSw back to 0, and gives each
			// re-enabled camera its key-image depth of 9 or 10.
			CPositionSet.ObjFadeOut(1,(float)255);
			CPositionSet.KeyImageDepth(0);

			GameObject.Find ("BukiHaikei").layer = 0;
			GameObject.Find ("BukiHaikei").tag = "Back Image";
			GameObject.Find ("BukiAllWaku").layer = 0;
			GameObject.Find ("BukiAllWaku").tag = "Frame";
			GameObject.Find ("BukiTit180").layer = 0;
			GameObject.Find ("BukiTit180").tag = "Frame";
			GameObject.Find ("Gui00T").layer = 0;
			GameObject.Find ("Gui00T").tag = "GUI Text Object";

			GameObject.Find ("Gui00T").GetComponent<GUIText>().text = this.BukTitle;

			KDB.HikSw = 0;
			if(this.Camera1Sv == 1){
				GameObject.Find ("CameraSub").GetComponent<Camera> ().enabled = true;
				CPositionSet.KeyImageDepth(9);
			}
			
			if(this.Camera2Sv == 1){
				GameObject.Find ("CameraSub1").GetComponent<Camera> ().enabled = true;
				CPositionSet.KeyImageDepth(10);
			}
		}

		if(DispSW == 4){
			// Applies the same tags as mode 1 without touching the cameras, title text or HikSw.
			GameObject.Find ("BukiHaikei").tag = "Ezy Status Line";
			GameObject.Find ("BukiAllWaku").tag = "Ezy Status Line";
			GameObject.Find ("BukiTit180").tag = "Ezy Status Line";
			GameObject.Find ("Gui00T").tag = "Ezy Status Line";
		}

	}
}
