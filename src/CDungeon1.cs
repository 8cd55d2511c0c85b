/*
 * Dungeon helpers kept on a separate MonoBehaviour. They are all private and none is called inside
 * the class, so they are reached by name through Unity's SendMessage. They find the active party
 * through CDB.CDB50ETC.SW[3] and CDB.CDB05Syozoku.PTID, and each of its six member slots through
 * CDB.CDB01PC.ID. One method places the party on a warp cell parsed from the floor rows in
 * UDB.UDB30Map, and two change member HP and status flags. The rest switch the elevator list,
 * event message and mini-map on or off by layer, text, position and renderer.
 */
using UnityEngine;

public class CDungeon1 : MonoBehaviour
{
		/// <summary>
		/// EvMsgPs places the Guit001 message in DgnElevatorOFF. Ev00Ps to Ev12Ps place GEvt00 to
		/// GEvt12 in DgnElevator: the title at y 612, then three columns at x 325, 480 and 635 over
		/// four rows at y 540, 460, 380 and 300.
		/// </summary>
		private Vector2 EvMsgPs = new Vector2(480, 565);
	    private Vector2 Ev00Ps  = new Vector2(480, 612);
        private Vector2 Ev01Ps  = new Vector2(325, 540);
        private Vector2 Ev02Ps  = new Vector2(480, 540);
        private Vector2 Ev03Ps  = new Vector2(635, 540);
        private Vector2 Ev04Ps  = new Vector2(325, 460);
        private Vector2 Ev05Ps  = new Vector2(480, 460);
        private Vector2 Ev06Ps  = new Vector2(635, 460);
        private Vector2 Ev07Ps  = new Vector2(325, 380);
        private Vector2 Ev08Ps  = new Vector2(480, 380);
        private Vector2 Ev09Ps  = new Vector2(635, 380);
        private Vector2 Ev10Ps  = new Vector2(325, 300);
        private Vector2 Ev11Ps  = new Vector2(480, 300);
        private Vector2 Ev12Ps  = new Vector2(635, 300);

		/// <summary>
		/// Reads "x,y" from voptStr. The first number plus one is the warp ID to find, and the
		/// second is the floor ID looked up in UDB.UDB30Map.FlrID. When that floor is absent, ix1A
		/// is -1 and every row lookup below fails.
		/// </summary>
		private void DgnWarpOutPos(string voptStr)
		{
  				string[] strAry;
                strAry = voptStr.Split(","[0]);
                short ix = short.Parse(strAry[0]);
				short iy = short.Parse(strAry[1]);
				short EvID = (short)(ix +1);
				
				/*引数：index配列検索（配列対象、検索do値）                               			
            	* 返り：引数配列の添え字、見つからない場合は-1
            	*/
				short ix1A = (short)System.Array.IndexOf(UDB.UDB30Map.FlrID, iy);
				
				short ix2 = CDB.CDB50ETC.SW[3]; 
				
		        //引数：index配列検索（配列対象、検索do値）                              			
		        //返り：引数配列の添え字、見つからない場合は-1		
		        short ix2A = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, ix2);
			
		        // The loop runs i from 0 to 39, so the case 40 branch is never taken and row Y40
		        // is not searched.
		        short LoopCoumt = 40;
				for (short i = 0; i < LoopCoumt; i++)
				{
									
					string SearchStr = string.Empty;
					switch( i ) 
					{
						 	case 40: SearchStr = UDB.UDB30Map.Y40[ix1A]; break;
							case 39: SearchStr = UDB.UDB30Map.Y39[ix1A]; break;
							case 38: SearchStr = UDB.UDB30Map.Y38[ix1A]; break;
							case 37: SearchStr = UDB.UDB30Map.Y37[ix1A]; break;
							case 36: SearchStr = UDB.UDB30Map.Y36[ix1A]; break;
							case 35: SearchStr = UDB.UDB30Map.Y35[ix1A]; break;
							case 34: SearchStr = UDB.UDB30Map.Y34[ix1A]; break;
							case 33: SearchStr = UDB.UDB30Map.Y33[ix1A]; break;
							case 32: SearchStr = UDB.UDB30Map.Y32[ix1A]; break;
							case 31: SearchStr = UDB.UDB30Map.Y31[ix1A]; break;
							case 30: SearchStr = UDB.UDB30Map.Y30[ix1A]; break;
							case 29: SearchStr = UDB.UDB30Map.Y29[ix1A]; break;
							case 28: SearchStr = UDB.UDB30Map.Y28[ix1A]; break;
							case 27: SearchStr = UDB.UDB30Map.Y27[ix1A]; break;
							case 26: SearchStr = UDB.UDB30Map.Y26[ix1A]; break;
							case 25: SearchStr = UDB.UDB30Map.Y25[ix1A]; break;
							case 24: SearchStr = UDB.UDB30Map.Y24[ix1A]; break;
							case 23: SearchStr = UDB.UDB30Map.Y23[ix1A]; break;
							case 22: SearchStr = UDB.UDB30Map.Y22[ix1A]; break;
							case 21: SearchStr = UDB.UDB30Map.Y21[ix1A]; break;
							case 20: SearchStr = UDB.UDB30Map.Y20[ix1A]; break;
							case 19: SearchStr = UDB.UDB30Map.Y19[ix1A]; break;
							case 18: SearchStr = UDB.UDB30Map.Y18[ix1A]; break;
							case 17: SearchStr = UDB.UDB30Map.Y17[ix1A]; break;
							case 16: SearchStr = UDB.UDB30Map.Y16[ix1A]; break;
							case 15: SearchStr = UDB.UDB30Map.Y15[ix1A]; break;
							case 14: SearchStr = UDB.UDB30Map.Y14[ix1A]; break;
							case 13: SearchStr = UDB.UDB30Map.Y13[ix1A]; break;
							case 12: SearchStr = UDB.UDB30Map.Y12[ix1A]; break;
							case 11: SearchStr = UDB.UDB30Map.Y11[ix1A]; break;
							case 10: SearchStr = UDB.UDB30Map.Y10[ix1A]; break;
							case 9: SearchStr = UDB.UDB30Map.Y09[ix1A]; break;
							case 8: SearchStr = UDB.UDB30Map.Y08[ix1A]; break;
							case 7: SearchStr = UDB.UDB30Map.Y07[ix1A]; break;
							case 6: SearchStr = UDB.UDB30Map.Y06[ix1A]; break;
							case 5: SearchStr = UDB.UDB30Map.Y05[ix1A]; break;
							case 4: SearchStr = UDB.UDB30Map.Y04[ix1A]; break;
							case 3: SearchStr = UDB.UDB30Map.Y03[ix1A]; break;
							case 2: SearchStr = UDB.UDB30Map.Y02[ix1A]; break;
							case 1: SearchStr = UDB.UDB30Map.Y01[ix1A]; break;
							case 0: SearchStr = UDB.UDB30Map.Y00[ix1A]; break;
					}
								
					string[] strAry2;
	                strAry2 = SearchStr.Split(","[0]);

					string strCOM  = string.Empty;
				    string strCOM2 = string.Empty;
						
					short AryLen = (short)strAry2.Length;
						
					// Cells of three characters or fewer are skipped. A longer cell counts when
					// its first character is W or w and characters 1 to 3 parse to the warp ID.
					// Example: voptStr "4,12" gives ID 5, and a cell "W005" at position 7 of row
					// Y09 sets FloorX to 5 and FloorY to 9. short.Parse throws if those three
					// characters are not a number.
					short outLen = -1;
		            for (short ii = 0; ii < AryLen; ii++)
		            {
			            outLen = (short)strAry2[ii].Length;
			            if (outLen <= 3)//3桁以上文字無し
			            { continue; }
			            
			            strCOM  = strAry2[ii].Substring(0,1);
			            strCOM2 = strAry2[ii].Substring(1,3);
						
			            if(strCOM != "W" && strCOM != "w")
			            { continue; }
						
						if(short.Parse(strCOM2) == EvID)
						{
			                CDB.CDB05Syozoku.FloorX[ix2A] = (short)(ii - 2); //xは２つずれ表示の為補正
			                CDB.CDB05Syozoku.FloorY[ix2A] = i;
							// break leaves only the cell loop. Later rows are still scanned, so a
							// match in a later row replaces the stored position.
							break;
						}
			         }
		          }
		}
		
		
		
		
		
		/// <summary>
		/// Applies pit-trap damage to the active party. The trap value is floor ID times 10 plus
		/// CRan.CreDiceZoro(2,10), capped at 120. wkAreaInt[1] is cleared first and becomes 1 once
		/// any member is hit, which plays SE26 at the end.
		/// </summary>
		private void DgnPitDamage()
		{
				short Partyid 	 = CDB.CDB50ETC.SW[3];
		        short lixPTS     = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, Partyid);
		        short bufFrID    = CDB.CDB05Syozoku.FloorID[lixPTS];

				short WKKazu = (short)(bufFrID*10 + CRan.CreDiceZoro(2,10)); 
				if(WKKazu > 120){WKKazu = 120;}
				
				UDB.wkArea.wkAreaInt[1] = 0;  //浮遊フラグ判定
				//PC支援：浮遊
				for (short ix = 0; ix < 6; ix++)
				{
					
					short PCID = 0;
					short ixB = -1;
					
					//コード短縮：PC頭数ごとPCIDを収納
					if (ix == 0){PCID = CDB.CDB05Syozoku.PC01[lixPTS];}
					if (ix == 1){PCID = CDB.CDB05Syozoku.PC02[lixPTS];}
					if (ix == 2){PCID = CDB.CDB05Syozoku.PC03[lixPTS];}
					if (ix == 3){PCID = CDB.CDB05Syozoku.PC04[lixPTS];}
					if (ix == 4){PCID = CDB.CDB05Syozoku.PC05[lixPTS];}
					if (ix == 5){PCID = CDB.CDB05Syozoku.PC06[lixPTS];}
					
					if(PCID >= 1)
					{
		            	ixB = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID);
					}
					
					if( ixB > -1)
					{
						// If any member found in CDB01PC has Jad02 at 1 or more, the method
						// returns before any damage, so one such member spares the whole party.
						// Empty slots (ID below 1) and unknown IDs are passed over.
						if (CDB.CDB01PC.Jad02[ixB] >= 1)
						{
							//PCに浮遊が付与されているのでﾀﾞﾒｰｼﾞ処理終了
							return;
						}
						//浮遊が付いていないPCがパーティーに居た場合は継続
					}
				}
				
				
				for (short ix = 0; ix < 6; ix++)
				{
					short PCID = 0;
					short ixB = -1;
					
					//コード短縮：PC頭数ごとPCIDを収納
					if (ix == 0){PCID = CDB.CDB05Syozoku.PC01[lixPTS];}
					if (ix == 1){PCID = CDB.CDB05Syozoku.PC02[lixPTS];}
					if (ix == 2){PCID = CDB.CDB05Syozoku.PC03[lixPTS];}
					if (ix == 3){PCID = CDB.CDB05Syozoku.PC04[lixPTS];}
					if (ix == 4){PCID = CDB.CDB05Syozoku.PC05[lixPTS];}
					if (ix == 5){PCID = CDB.CDB05Syozoku.PC06[lixPTS];}
					
					if(PCID >= 1)
					{
		            	ixB = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID);
					}
					
					if( ixB > -1)
					{
						//アイテム補正
		              	string[] iHosei = CKansu.ItemHosei(PCID).Split(","[0]);
						// The item corrections come from CKansu.ItemHosei as a comma list. Index 2
						// is added to Qui and index 52 is subtracted from it; index 10 is added to
						// Luc.
						short PCQui = (short)((CDB.CDB01PC.Qui[ixB] + short.Parse(iHosei[2]))- short.Parse(iHosei[52]) ) ;
						short PCLuc = (short)(CDB.CDB01PC.Luc[ixB] + short.Parse(iHosei[10]));

			            // Dodge is (Qui + Luc) / 8 in integer division plus a roll for this
			            // member, and damage is floor ID times 4 plus another roll. Example: floor
			            // 3 with a trap roll of 7 gives 37. Qui 20 and Luc 12 with a roll of 9
			            // give a dodge of 13, so the member is hit for 12 plus the damage roll.
			            short BbuQuLc = (short)((PCQui + PCLuc)/8 + CRan.CreDiceZoro(2,10));
			            short OldKaz  = (short)(bufFrID*4 + CRan.CreDiceZoro(2,10));
		
						//軽職
						if (CDB.CDB01PC.Jty01[ixB] >= 1){BbuQuLc = 0;}
						if (CDB.CDB01PC.Jty05[ixB] >= 1){BbuQuLc = 0;}
						if (CDB.CDB01PC.Jty06[ixB] >= 1){BbuQuLc = 0;}
		
						//捕縛、遺体、灰：即死対象外
						if (CDB.CDB01PC.Jty07[ixB] >= 1){continue;}
						if (CDB.CDB01PC.Jty08[ixB] >= 1){continue;}
						if (CDB.CDB01PC.Jty09[ixB] >= 1){continue;}
		
						//死者は無視
						if (CDB.CDB01PC.NowHP[ixB]  <= 0){continue;}

			          	
			          // A hit lowers NowHP by the damage. At 0 or less, HP is clamped to 0, Jty07
			          // is set and CKansu2.DeathPenalty is called with the PC ID and 0.
			          if (WKKazu > BbuQuLc)
			          {
			              UDB.wkArea.wkAreaInt[1] = 1;
			              CDB.CDB01PC.NowHP[ixB] = (short)(CDB.CDB01PC.NowHP[ixB] - OldKaz);
			              if (CDB.CDB01PC.NowHP[ixB]  <= 0)
						  {
					        CDB.CDB01PC.NowHP[ixB] = 0;
					        CDB.CDB01PC.Jty07[ixB] = 1;
				            CKansu2.DeathPenalty(PCID, 0);
						  }
			          }
					}
				}
				
		        if (UDB.wkArea.wkAreaInt[1] >= 1)
				{
					GameObject.Find("SEPlayer").SendMessage("SE26Play");
				}

		}
		
		
		/// <summary>
		/// Clears the flags Jad01 to Jad15 on every party member found in CDB01PC. Empty slots (ID
		/// below 1) and unknown IDs are skipped.
		/// </summary>
		private void DgnMgcMukou()
		{
				short Partyid 	 = CDB.CDB50ETC.SW[3];
		        short lixPTS     = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, Partyid);

				for (short ix = 0; ix < 6; ix++)
				{
					short PCID = 0;
					short ixB  = -1;
					
					//コード短縮：PC頭数ごとPCIDを収納
					if (ix == 0){PCID = CDB.CDB05Syozoku.PC01[lixPTS];}
					if (ix == 1){PCID = CDB.CDB05Syozoku.PC02[lixPTS];}
					if (ix == 2){PCID = CDB.CDB05Syozoku.PC03[lixPTS];}
					if (ix == 3){PCID = CDB.CDB05Syozoku.PC04[lixPTS];}
					if (ix == 4){PCID = CDB.CDB05Syozoku.PC05[lixPTS];}
					if (ix == 5){PCID = CDB.CDB05Syozoku.PC06[lixPTS];}
					
					if(PCID >= 1)
					{
		            	ixB = (short)System.Array.IndexOf(CDB.CDB01PC.ID, PCID);
					}
					
					if( ixB > -1)
					{
						CDB.CDB01PC.Jad01[ixB] = 0;
						CDB.CDB01PC.Jad02[ixB] = 0;
						CDB.CDB01PC.Jad03[ixB] = 0;
						CDB.CDB01PC.Jad04[ixB] = 0;
						CDB.CDB01PC.Jad05[ixB] = 0;
						CDB.CDB01PC.Jad06[ixB] = 0;
						CDB.CDB01PC.Jad07[ixB] = 0;
						CDB.CDB01PC.Jad08[ixB] = 0;
						CDB.CDB01PC.Jad09[ixB] = 0;
						CDB.CDB01PC.Jad10[ixB] = 0;
						CDB.CDB01PC.Jad11[ixB] = 0;
						CDB.CDB01PC.Jad12[ixB] = 0;
						CDB.CDB01PC.Jad13[ixB] = 0;
						CDB.CDB01PC.Jad14[ixB] = 0;
						CDB.CDB01PC.Jad15[ixB] = 0;
					}
				}
		}
		
		
		/// <summary>
		/// Lays out the elevator floor list for vEvID 1 to 4. All thirteen labels go to layer 13
		/// with a placeholder, GEvt00 becomes the title and GEvt12 the cancel entry. The chosen
		/// case then fills labels from GEvt01 upward: six for 1, five for 2, ten for 3 and eight
		/// for 4. Any other value leaves every floor slot as the placeholder.
		/// </summary>
		private void DgnElevator(short vEvID)
		{																																							 
				//初期表示
				string[] MsgArry = new string[] {"GEvt00","GEvt01","GEvt02","GEvt03","GEvt04","GEvt05","GEvt06","GEvt07","GEvt08","GEvt09","GEvt10","GEvt11","GEvt12"};			 
				for (short ix = 0; ix < 13; ix++) 
				{
					GameObject.Find(MsgArry[ix]).layer = 13;
					GameObject.Find(MsgArry[ix]).GetComponent<GUIText>().text = "－－－－階";
				}
				GameObject.Find("GEvt00").GetComponent<GUIText>().text = "エレベーター";
				GameObject.Find("GEvt12").GetComponent<GUIText>().text = "キャンセル";
				
				
				//ウィンドウの位置を変更する
				GameObject.Find("TtlWk230").transform.position   = new Vector3(0f, 295f, -210f);
				GameObject.Find("ElevatorWk").transform.position = new Vector3(0f, 100f, -200f);
				GameObject.Find("Cursor150").transform.position  = new Vector3(-155f, 220f, -210f);
				GameObject.Find("TtlWk230").layer 	= 13;
				GameObject.Find("ElevatorWk").layer = 13;
				GameObject.Find("Cursor150").layer 	= 13;

				GameObject.Find("GtMoon").layer = 0; //うっすらと表示
				
				
				//表示位置変更
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt00"), Ev00Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt01"), Ev01Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt02"), Ev02Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt03"), Ev03Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt04"), Ev04Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt05"), Ev05Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt06"), Ev06Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt07"), Ev07Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt08"), Ev08Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt09"), Ev09Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt10"), Ev10Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt11"), Ev11Ps);
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("GEvt12"), Ev12Ps);

				
				if(vEvID == 1)//地上フロア
				{
					GameObject.Find("GEvt01").GetComponent<GUIText>().text = "地上０１階";
					GameObject.Find("GEvt02").GetComponent<GUIText>().text = "地上０２階";
					GameObject.Find("GEvt03").GetComponent<GUIText>().text = "地上０３階";
					GameObject.Find("GEvt04").GetComponent<GUIText>().text = "地上０４階";
					GameObject.Find("GEvt05").GetComponent<GUIText>().text = "地上０５階";
					GameObject.Find("GEvt06").GetComponent<GUIText>().text = "地上０６階";
				}
				if(vEvID == 2) //メインフロア創生の手前まで
				{
					GameObject.Find("GEvt01").GetComponent<GUIText>().text = "地下０１階";
					GameObject.Find("GEvt02").GetComponent<GUIText>().text = "地下０２階";
					GameObject.Find("GEvt03").GetComponent<GUIText>().text = "地下０３階";
					GameObject.Find("GEvt04").GetComponent<GUIText>().text = "地下０４階";
					GameObject.Find("GEvt05").GetComponent<GUIText>().text = "地下０５階";
	            }
				if(vEvID == 3) //メインフロア創生階における地下１階～地下10階
				{
					GameObject.Find("GEvt01").GetComponent<GUIText>().text = "地下０１階";
					GameObject.Find("GEvt02").GetComponent<GUIText>().text = "地下０２階";
					GameObject.Find("GEvt03").GetComponent<GUIText>().text = "地下０３階";
					GameObject.Find("GEvt04").GetComponent<GUIText>().text = "地下０４階";
					GameObject.Find("GEvt05").GetComponent<GUIText>().text = "地下０５階";
					GameObject.Find("GEvt06").GetComponent<GUIText>().text = "地下０６階";
					GameObject.Find("GEvt07").GetComponent<GUIText>().text = "地下０７階";
					GameObject.Find("GEvt08").GetComponent<GUIText>().text = "地下０８階";
					GameObject.Find("GEvt09").GetComponent<GUIText>().text = "地下０９階";
					GameObject.Find("GEvt10").GetComponent<GUIText>().text = "地下１０階";
	            }
				if(vEvID == 4) //最深部フロア
				{
					GameObject.Find("GEvt01").GetComponent<GUIText>().text = "地下１２階";
					GameObject.Find("GEvt02").GetComponent<GUIText>().text = "地下１３階";
					GameObject.Find("GEvt03").GetComponent<GUIText>().text = "地下１４階";
					GameObject.Find("GEvt04").GetComponent<GUIText>().text = "地下１５階";
					GameObject.Find("GEvt05").GetComponent<GUIText>().text = "地下１６階";
					GameObject.Find("GEvt06").GetComponent<GUIText>().text = "地下１７階";
					GameObject.Find("GEvt07").GetComponent<GUIText>().text = "地下１８階";
					GameObject.Find("GEvt08").GetComponent<GUIText>().text = "地下１９階";
	            }
				
				// Labels still holding the exact placeholder text get the colour KDB.Iro[4].
				// GEvt11 is never filled, so it always gets that colour; vEvID 2, for example,
				// colours GEvt06 to GEvt11. The placeholder string has to match in both loops of
				// this method.
				for (short ix = 0; ix < 13; ix++) 
				{
					//階数表示
					if( GameObject.Find(MsgArry[ix]).GetComponent<GUIText>().text == "－－－－階")
					{
						GameObject.Find(MsgArry[ix]).GetComponent<GUIText>().material.color = (Color)KDB.Iro[4]; 
					}
				}
				
				GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
		}

		
		/// <summary>
		/// Takes the elevator list down again. The labels go to layer 8 with empty text and a pixel
		/// offset of -99, and the title, window and cursor return to z 100 on layer 0.
		/// </summary>
		private void DgnElevatorVisible()
		{																																							 
				//初期表示
				string[] MsgArry = new string[] {"GEvt00","GEvt01","GEvt02","GEvt03","GEvt04","GEvt05","GEvt06","GEvt07","GEvt08","GEvt09","GEvt10","GEvt11","GEvt12"};			 
				for (short ix = 0; ix < 13; ix++) 
				{
					GameObject.Find(MsgArry[ix]).layer = 8;
					GameObject.Find(MsgArry[ix]).GetComponent<GUIText>().text = string.Empty;
					GameObject.Find(MsgArry[ix]).GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
				}
				
				//ウィンドウの位置を変更する
				GameObject.Find("TtlWk230").transform.position   = new Vector3(0f, 290f, 100f);
				GameObject.Find("ElevatorWk").transform.position = new Vector3(0f, 100f, 100f);
				GameObject.Find("Cursor150").transform.position  = new Vector3(-155f, 220f, 100f);
				GameObject.Find("TtlWk230").layer 	= 0;
				GameObject.Find("ElevatorWk").layer = 0;
				GameObject.Find("Cursor150").layer 	= 0;
		}
		
		
		
		
		/// <summary>
		/// Shows the message for an elevator that does not work. The six text lines each end in a
		/// newline. The event frame, message and arrow go to layer 13, the arrow is turned 180
		/// degrees about Z, and the info lines are emptied.
		/// </summary>
		private void DgnElevatorOFF()
		{
				string ebuf = string.Empty; 
				ebuf = ebuf + "壁には金属製のボタンが幾つか設置されており、"+ '\n';
				ebuf = ebuf + "階数とおもわれる数字が刻まれている。"+ '\n';
				ebuf = ebuf + "エレベーターだろうか？"+ '\n';
				ebuf = ebuf + "　"+ '\n';
				ebuf = ebuf + "冒険者達はボタンを押してみたが"+ '\n';
				ebuf = ebuf + "なんの変化も起こらない。故障だろうか？"+ '\n';
				
				//ウィンドウの位置を変更する
				GameObject.Find("EventWaku").transform.position = new Vector3(0f, 100f, -100f);
				GameObject.Find("Arrow").transform.position 	= new Vector3(0f, -70f,-150f);
				GameObject.Find("Arrow").transform.localRotation= Quaternion.Euler(0, 0, 180);//上向き
				GameObject.Find("EventWaku").layer 				= 13;
				GameObject.Find("Guit001").layer 				= 13;
				GameObject.Find("Arrow").layer 					= 13;
				
				GameObject.Find("Guit001").GetComponent<GUIText>().text = ebuf;
				GameObject.Find("GtInfo01").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo02").GetComponent<GUIText>().text = string.Empty;
				GameObject.Find("GtInfo03").GetComponent<GUIText>().text = string.Empty;
				//文字表示位置ずらし
				CPositionSet.GUItextPositionSetTantai(GameObject.Find("Guit001"), EvMsgPs);
		}
		
		
		/// <summary>
		/// optSW 1 disables and optSW 2 enables the Renderer of every object tagged DungeonEzyMap;
		/// any other value leaves them unchanged. The array and the loop count come from two
		/// separate searches for the tag.
		/// </summary>
		private void DgnEzMapVisible(short optSW)
		{
				GameObject[] obj = GameObject.FindGameObjectsWithTag("DungeonEzyMap");
				int forInt = GameObject.FindGameObjectsWithTag("DungeonEzyMap").Length;
		
				for(short ix = 0; ix < forInt; ix++) 
				{
					if (optSW == 1)
					{
						obj[ix].GetComponent<Renderer>().enabled = false;
					}
					
					if (optSW == 2)
					{
						obj[ix].GetComponent<Renderer>().enabled = true;
					}
					
				}
		}
		
	  
}
