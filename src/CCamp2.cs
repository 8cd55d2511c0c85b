/*
 * Runs the search action taken while camped in a dungeon. It reads the active party's floor and
 * X/Y cell, runs the one event tied to that cell, and writes the resulting message to
 * UDB.wkArea.wkAreaStr[2]. Events read and change the shared static tables in CDB (party rows,
 * character rows, carried items, storage and the SW switch arrays), and call CKansu, CDBSort and
 * CRan for item counts, inserts and random values. Most events record a value copied from
 * CDB50ETC.SW[4] or CDB51ETC.SW[2] when they fire, so they stay spent until that source value
 * changes. The position is read once at the start, so a teleport inside one event cannot trigger
 * another event in the same call.
 */
using System;
using UnityEngine;

public class CCamp2 : MonoBehaviour
{
	/// <summary>
	/// Builds exactly one message per call. No two blocks below test the same floor and cell, and
	/// the two floor 5 variants exclude each other through UDB.FreeMode, so at most one block acts.
	/// The text in the first assignment is what gets stored when no block matches.
	/// </summary>
	private void CampDgnSearch()
	{
		string text = "＊＊＊　何も見つからない　＊＊＊";
		// The active party is the CDB05Syozoku row whose PTID equals CDB50ETC.SW[3]. partyIndex
		// then indexes every per-party array used below: PC01..PC06, FloorID, FloorX, FloorY and
		// PTName.
		short partyId = CDB.CDB50ETC.SW[3];
		short partyIndex = (short)Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, partyId);
		// Floor and cell are copied to locals once. Later checks compare these copies, so when a
		// teleport block writes FloorID, FloorX and FloorY, this call still runs no other block.
		short floor = (short)CDB.CDB05Syozoku.FloorID[(int)partyIndex];
		short posX = (short)CDB.CDB05Syozoku.FloorX[(int)partyIndex];
		short posY = (short)CDB.CDB05Syozoku.FloorY[(int)partyIndex];
		// Spot for unique item 6101. It can be picked up only if no CDB02SyojiItem row (for any
		// owner, not just this party) and no CDB12Souko row holds that ID, so a second copy is not
		// created while one exists anywhere.
		if (floor == 2 && posX == 11 && posY == 11)
		{
			short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
			short storageCount = (short)CDB.CDB12Souko.sID.Length;
			// found stays -1 unless either scan finds the ID. Each loop sets it to 1 and stops at
			// the first hit, and the second loop runs even if the first already matched.
			short found = -1;
			for (short i = 0; i < itemCount; i += 1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)i] == 6101)
				{
					found = 1;
					break;
				}
			}
			for (short i = 0; i < storageCount; i += 1)
			{
				if (CDB.CDB12Souko.sItID[(int)i] == 6101)
				{
					found = 1;
					break;
				}
			}
			if (found <= -1)
			{
				// Set before the member loop, so this message remains if no member can take the
				// item.
				text = "　奇妙な物？　を見つけたが　\n荷物がいっぱいで拾えなかった";
				// Slot numbers 0 to 5 select the PC01..PC06 columns of the party row. An empty
				// slot gives pcId 0 and is passed over by the pcId > 0 test.
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					// IndexOf returns -1 when the ID is not in CDB01PC.ID. The pcIndex > -1 test
					// filters that out before any per-character array is read.
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							// A member qualifies only while Jty01 and each of Jty05 through Jty09
							// are zero or below. Any positive value among them skips that member
							// and moves on to the next slot.
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													// HaveItem2 returns a comma-separated string, and
													// its first field is parsed as this member's count.
													// A count of 10 or more means the member cannot take
													// the item, and the loop tries the next slot.
													string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
													{
														','
													});
													string pcName = CDB.CDB01PC.Name[(int)pcIndex];
													short haveCount = short.Parse(haveInfo[0]);
													if (haveCount < 10)
													{
														// The first qualifying member in slot order gets the
														// item, and the break ends the loop so only one copy
														// is inserted. Example: slot 0 reports 10 and slot 1
														// reports 4, so slot 1's member receives 6101.
														CDBSort.CDB02Insert(pcId, 6101, 0, 0);
														text = pcName + " は 奇妙な物？ を拾った。";
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Spot gated by CDB51ETC.SW[4]. It acts only while SW[4] differs from SW[2], and it copies
		// SW[2] into SW[4] when it completes, which spends it until SW[2] changes.
		if (floor == 4 && posX == 13 && posY == 7)
		{
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("今回起動日:" + CDB.CDB51ETC.SW[2]);
			}
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("かまど使用:" + CDB.CDB51ETC.SW[4]);
			}
			if (CDB.CDB51ETC.SW[2] != CDB.CDB51ETC.SW[4])
			{
				// candidates holds up to six member IDs. lastIndex is the position of the last
				// filled entry, so -1 means no candidate yet and 2 means three candidates.
				short[] candidates = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				short lastIndex = -1;
				short selected = 0;
				short selectedIndex = -1;
				short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													// Scans the carried-item rows owned by this member
													// for one with Soubi of 1 or more and ItemID from
													// 2000 to 2999. The break after recording leaves the
													// item loop, so each member is added at most once.
													for (short i = 0; i < itemCount; i += 1)
													{
														if (CDB.CDB02SyojiItem.ID[(int)i] == pcId)
														{
															if (CDB.CDB02SyojiItem.Soubi[(int)i] >= 1)
															{
																if (CDB.CDB02SyojiItem.ItemID[(int)i] >= 2000)
																{
																	if (CDB.CDB02SyojiItem.ItemID[(int)i] <= 2999)
																	{
																		// The chain writes into the first entry still at -1.
																		// The slot loop runs six times and each member adds
																		// at most one entry, so six entries cannot overflow.
																		if (candidates[0] == -1)
																		{
																			candidates[0] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[1] == -1)
																		{
																			candidates[1] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[2] == -1)
																		{
																			candidates[2] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[3] == -1)
																		{
																			candidates[3] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[4] == -1)
																		{
																			candidates[4] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[5] == -1)
																		{
																			candidates[5] = pcId;
																			lastIndex += 1;
																			break;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// Proceeds only when at least one member qualified. Otherwise the default message
				// stays and SW[4] is not updated, so the spot remains available.
				if (lastIndex >= 0)
				{
					// Picks one candidate with CreRan bounded by 0 and lastIndex. For example,
					// with three candidates the bounds are 0 and 2.
					short pick = CRan.CreRan(0, lastIndex);
					selected = candidates[(int)pick];
					selectedIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, selected);
					// The array and counter are reset and reused for a second pass. This time they
					// hold CDB02SyojiItem row indexes for the chosen member instead of member IDs.
					lastIndex = -1;
					candidates = new short[]
					{
						-1,
						-1,
						-1,
						-1,
						-1,
						-1
					};
					// Repeats the first pass's filters for the chosen member only. The break after
					// the first match means the recorded row is that member's first equipped row
					// with ItemID from 2000 to 2999.
					for (short i = 0; i < itemCount; i += 1)
					{
						if (CDB.CDB02SyojiItem.ID[(int)i] == selected)
						{
							if (CDB.CDB02SyojiItem.Soubi[(int)i] >= 1)
							{
								if (CDB.CDB02SyojiItem.ItemID[(int)i] >= 2000)
								{
									if (CDB.CDB02SyojiItem.ItemID[(int)i] <= 2999)
									{
										if (candidates[0] == -1)
										{
											candidates[0] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[1] == -1)
										{
											candidates[1] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[2] == -1)
										{
											candidates[2] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[3] == -1)
										{
											candidates[3] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[4] == -1)
										{
											candidates[4] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[5] == -1)
										{
											candidates[5] = i;
											lastIndex += 1;
											break;
										}
									}
								}
							}
						}
					}
					// From here, selected holds a CDB02SyojiItem row index, not a member ID.
					selected = candidates[(int)CRan.CreRan(0, lastIndex)];
					short itemId = CDB.CDB02SyojiItem.ItemID[(int)selected];
					// The display name is looked up in UDB06Buki by matching ItemID. It is
					// replaced below by the row's UseName when that is neither empty nor null.
					short weaponIndex = (short)Array.IndexOf<int>(UDB.UDB06Buki.ID, (int)itemId);
					string itemName = UDB.UDB06Buki.KName[(int)weaponIndex];
					string pcName = CDB.CDB01PC.Name[(int)selectedIndex];
					// SeiMax of the chosen row rises by one and is clamped at 99. Example: 98
					// becomes 99, and 99 becomes 100 and is set back to 99.
					CDB.CDB02SyojiItem.SeiMax[(int)selected] += 1;
					if (CDB.CDB02SyojiItem.SeiMax[(int)selected] >= 99)
					{
						CDB.CDB02SyojiItem.SeiMax[(int)selected] = 99;
					}
					if (CDB.CDB02SyojiItem.UseName[(int)selected] != string.Empty)
					{
						if (CDB.CDB02SyojiItem.UseName[(int)selected] != null)
						{
							itemName = CDB.CDB02SyojiItem.UseName[(int)selected];
						}
					}
					text = string.Empty;
					text = text + pcName + "は" + itemName + "をかまどに入れた。\n";
					text += "特に変わった様子は無い……";
					// Recording SW[2] here is what spends the spot. It happens only after an item
					// row was changed.
					CDB.CDB51ETC.SW[4] = CDB.CDB51ETC.SW[2];
				}
			}
		}
		// The cell depends on UDB.FreeMode: (23,17) when it is set, (23,15) when it is not. The
		// opening text is kept when the spot is already spent for the current SW[4] value or when
		// fewer than two members are counted.
		if (floor == 5 && posX == 23 && posY == 17 && UDB.FreeMode || floor == 5 && posX == 23 && posY == 15 && !UDB.FreeMode)
		{
			text = "砂が再び動き出した。\n";
			text += "「本日の魔力を使い果たしました。\n";
			text += "　またのご利用をお待ちしております」";
			if (CDB.CDB50ETC.SW[20] != CDB.CDB50ETC.SW[4])
			{
				short[] memberIds = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				short[] memberIndexes = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				// lastIndex starts at -1 and rises once for each slot whose ID is 1 or more. Two
				// filled slots give 1, and six give 5.
				short lastIndex = -1;
				memberIds[0] = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
				memberIndexes[0] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[0]);
				if (memberIds[0] >= 1)
				{
					lastIndex += 1;
				}
				memberIds[1] = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
				memberIndexes[1] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[1]);
				if (memberIds[1] >= 1)
				{
					lastIndex += 1;
				}
				memberIds[2] = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
				memberIndexes[2] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[2]);
				if (memberIds[2] >= 1)
				{
					lastIndex += 1;
				}
				memberIds[3] = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
				memberIndexes[3] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[3]);
				if (memberIds[3] >= 1)
				{
					lastIndex += 1;
				}
				memberIds[4] = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
				memberIndexes[4] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[4]);
				if (memberIds[4] >= 1)
				{
					lastIndex += 1;
				}
				memberIds[5] = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
				memberIndexes[5] = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, memberIds[5]);
				if (memberIds[5] >= 1)
				{
					lastIndex += 1;
				}
				// At least two counted members are needed so that two indexes can be drawn for a
				// pair.
				if (lastIndex >= 1)
				{
					short first = CRan.CreRan(0, lastIndex);
					short second = CRan.CreRan(0, lastIndex);
					// If the second draw equals the first, it is redrawn up to 200 times. If every
					// redraw still matches, the loop exits anyway and both indexes are the same.
					short tries = 0;
					if (first == second)
					{
						for (;;)
						{
							second = CRan.CreRan(0, lastIndex);
							tries += 1;
							if (first != second)
							{
								break;
							}
							if (tries >= 200)
							{
								break;
							}
						}
					}
					// Debug output only. It prints both drawn indexes, the counter, and the six
					// IDs and six row positions.
					if (UDB.DebugSW)
					{
						string debugText = string.Empty;
						debugText = string.Concat(new object[]
						{
							debugText,
							"ix1:",
							first,
							" ix2:",
							second,
							" cPcCnt:",
							lastIndex,
							"\n"
						});
						debugText = string.Concat(new object[]
						{
							debugText,
							"cPcID[0]:",
							memberIds[0],
							" [1]:",
							memberIds[1],
							" [2]:",
							memberIds[2],
							" [3]:",
							memberIds[3],
							" [4]:",
							memberIds[4],
							" [5]:",
							memberIds[5],
							"\n"
						});
						debugText = string.Concat(new object[]
						{
							debugText,
							"cPcIx[0]:",
							memberIndexes[0],
							" [1]:",
							memberIndexes[1],
							" [2]:",
							memberIndexes[2],
							" [3]:",
							memberIndexes[3],
							" [4]:",
							memberIndexes[4],
							" [5]:",
							memberIndexes[5],
							"\n"
						});
						MonoBehaviour.print(debugText);
					}
					// SinraiSum scores the chosen pair. The bands below do not overlap, so at most
					// one label is set. Example: 300 falls in 281–320. A score above 999 or below
					// -99 matches no band and leaves relation empty.
					short trust = CKansu2.SinraiSum(memberIds[(int)first], memberIds[(int)second]);
					string relation = string.Empty;
					if (trust <= 999)
					{
						if (trust >= 381)
						{
							relation = "最高";
						}
					}
					if (trust <= 380)
					{
						if (trust >= 371)
						{
							relation = "かなり親密";
						}
					}
					if (trust <= 370)
					{
						if (trust >= 361)
						{
							relation = "親密";
						}
					}
					if (trust <= 360)
					{
						if (trust >= 321)
						{
							relation = "かなり良好";
						}
					}
					if (trust <= 320)
					{
						if (trust >= 281)
						{
							relation = "良好";
						}
					}
					if (trust <= 280)
					{
						if (trust >= 241)
						{
							relation = "やや良好";
						}
					}
					if (trust <= 240)
					{
						if (trust >= 161)
						{
							relation = "普通";
						}
					}
					if (trust <= 160)
					{
						if (trust >= 121)
						{
							relation = "やや険悪";
						}
					}
					if (trust <= 120)
					{
						if (trust >= 81)
						{
							relation = "険悪";
						}
					}
					if (trust <= 80)
					{
						if (trust >= 41)
						{
							relation = "かなり険悪";
						}
					}
					if (trust <= 40)
					{
						if (trust >= -99)
						{
							relation = "最悪";
						}
					}
					text = "砂が再び動き出した。\n";
					// Names are read through memberIndexes, the CDB01PC row positions found for
					// each slot's ID.
					text = text + "「" + CDB.CDB01PC.Name[(int)memberIndexes[(int)first]] + "と" + CDB.CDB01PC.Name[(int)memberIndexes[(int)second]] + "の関係は\n";
					text = text + "　" + relation + "だと思われます……」";
					// Copying SW[4] into SW[20] spends the spot until SW[4] changes. This is done
					// only after the pair message was built.
					CDB.CDB50ETC.SW[20] = CDB.CDB50ETC.SW[4];
				}
			}
		}
		// The SW[18] comparison is part of this spot's condition. Once the spot is spent, the
		// whole block is skipped and the initial default message stays.
		if (floor == 4 && posX == 21 && posY == 25 && CDB.CDB50ETC.SW[18] != CDB.CDB50ETC.SW[4])
		{
			text = "　　鱗類？　を見つけたが　　\n荷物がいっぱいで拾えなかった";
			for (short slot = 0; slot < 6; slot += 1)
			{
				short pcId = 0;
				short pcIndex = -1;
				if (slot == 0)
				{
					pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				if (pcId > 0)
				{
					if (pcIndex > -1)
					{
						if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
						{
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
												{
													','
												});
												string pcName = CDB.CDB01PC.Name[(int)pcIndex];
												short haveCount = short.Parse(haveInfo[0]);
												if (haveCount < 10)
												{
													// The roll maps to an item ID by bands: 0–9 gives
													// 4037, 10–11 gives 4038, 12–99 gives 4039. Example:
													// a roll of 11 inserts 4038. A roll outside 0–99
													// leaves itemId at 0.
													short roll = CRan.CreDice(2, 6);
													short itemId = 0;
													if (roll >= 0)
													{
														if (roll <= 9)
														{
															itemId = 4037;
														}
													}
													if (roll >= 10)
													{
														if (roll <= 11)
														{
															itemId = 4038;
														}
													}
													if (roll >= 12)
													{
														if (roll <= 99)
														{
															itemId = 4039;
														}
													}
													CDBSort.CDB02Insert(pcId, itemId, 0, 0);
													text = pcName + " は 鱗類？ を拾った。";
													// SW[18] is updated only when a member actually took
													// an item. If no member has room, the spot stays
													// available.
													CDB.CDB50ETC.SW[18] = CDB.CDB50ETC.SW[4];
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Gated by CDB51ETC.SW[8] against SW[2], in the same way the SW[4] spot compares them.
		if (floor == 7 && posX == 1 && posY == 37)
		{
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("今回起動日:" + CDB.CDB51ETC.SW[2]);
			}
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("若返り使用:" + CDB.CDB51ETC.SW[8]);
			}
			if (CDB.CDB51ETC.SW[2] != CDB.CDB51ETC.SW[8])
			{
				short[] candidates = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				short lastIndex = -1;
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													// The else-if chain puts each qualifying member in
													// the first empty entry. Unlike the item-based
													// spots, no equipment check applies here, so every
													// qualifying member is a candidate.
													if (candidates[0] == -1)
													{
														candidates[0] = pcId;
														lastIndex += 1;
													}
													else if (candidates[1] == -1)
													{
														candidates[1] = pcId;
														lastIndex += 1;
													}
													else if (candidates[2] == -1)
													{
														candidates[2] = pcId;
														lastIndex += 1;
													}
													else if (candidates[3] == -1)
													{
														candidates[3] = pcId;
														lastIndex += 1;
													}
													else if (candidates[4] == -1)
													{
														candidates[4] = pcId;
														lastIndex += 1;
													}
													else
													{
														if (candidates[5] == -1)
														{
															candidates[5] = pcId;
															lastIndex += 1;
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				if (lastIndex >= 0)
				{
					// The picked ID is looked up again in CDB01PC.ID to get the row whose Age and
					// Name are used.
					short selectedId = candidates[(int)CRan.CreRan(0, lastIndex)];
					short selectedIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, selectedId);
					// Age is reduced by the CreRan(0, 1) result, and any result of 15 or below is
					// stored as 15. Example: Age 16 minus 1 gives 15, and Age 15 minus 1 gives 14,
					// which is raised back to 15.
					short age = (short)((int)CDB.CDB01PC.Age[(int)selectedIndex] - CRan.CreRan(0, 1));
					string pcName = CDB.CDB01PC.Name[(int)selectedIndex];
					text = string.Empty;
					text = text + pcName + "は石器に溜まった水を飲んだ。\n";
					text += "少し身体が軽くなったような気がする。";
					if (age <= 15)
					{
						age = 15;
					}
					CDB.CDB01PC.Age[(int)selectedIndex] = age;
					// Recording SW[2] in SW[8] spends the spot. This happens only after a member's
					// Age was written.
					CDB.CDB51ETC.SW[8] = CDB.CDB51ETC.SW[2];
				}
			}
		}
		// Same pickup pattern as the floor 4 (21,25) spot, gated by CDB50ETC.SW[18]; this spot
		// uses SW[23] instead.
		if (floor == 8 && posX == 37 && posY == 15 && CDB.CDB50ETC.SW[23] != CDB.CDB50ETC.SW[4])
		{
			text = "　　骨類？　を見つけたが　　\n荷物がいっぱいで拾えなかった";
			for (short slot = 0; slot < 6; slot += 1)
			{
				short pcId = 0;
				short pcIndex = -1;
				if (slot == 0)
				{
					pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				if (pcId > 0)
				{
					if (pcIndex > -1)
					{
						if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
						{
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
												{
													','
												});
												string pcName = CDB.CDB01PC.Name[(int)pcIndex];
												short haveCount = short.Parse(haveInfo[0]);
												if (haveCount < 10)
												{
													// Four bands: 0–5 gives 4049, 6–9 gives 4050, 10–11
													// gives 4051, 12–99 gives 4052. Example: a roll of 7
													// inserts 4050.
													short roll = CRan.CreDice(2, 6);
													short itemId = 0;
													if (roll >= 0)
													{
														if (roll <= 5)
														{
															itemId = 4049;
														}
													}
													if (roll >= 6)
													{
														if (roll <= 9)
														{
															itemId = 4050;
														}
													}
													if (roll >= 10)
													{
														if (roll <= 11)
														{
															itemId = 4051;
														}
													}
													if (roll >= 12)
													{
														if (roll <= 99)
														{
															itemId = 4052;
														}
													}
													CDBSort.CDB02Insert(pcId, itemId, 0, 0);
													text = pcName + " は 骨類？ を拾った。";
													// SW[23] is written only on a successful pickup, as
													// with the SW[18] spot.
													CDB.CDB50ETC.SW[23] = CDB.CDB50ETC.SW[4];
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Each of the nine listed cells sends the party to floor 7 at (15,5). Only the stored
		// party position changes. The cached floor and cell used by later checks keep their old
		// values, so no other block fires in this call.
		if (floor == 9 && posX == 17 && posY == 5 || (floor == 9 && posX == 23 && posY == 31 || (floor == 10 && posX == 23 && posY == 21 || (floor == 11 && posX == 33 && posY == 29 || (floor == 15 && posX == 29 && posY == 25 || (floor == 16 && posX == 33 && posY == 17 || (floor == 17 && posX == 21 && posY == 9 || (floor == 18 && posX == 39 && posY == 37 || floor == 26 && posX == 39 && posY == 33))))))))
		{
			CDB.CDB05Syozoku.FloorID[(int)partyIndex] = 7;
			CDB.CDB05Syozoku.FloorX[(int)partyIndex] = 15;
			CDB.CDB05Syozoku.FloorY[(int)partyIndex] = 5;
			text = CDB.CDB05Syozoku.PTName[(int)partyIndex] + "はどこかに飛ばされた！";
		}
		// Same two-pass selection as the floor 4 (13,7) spot, with three differences: it is gated
		// by CDB51ETC.SW[9], it filters ItemID from 3000 to 3999, and it takes the name from
		// UDB07Bougu.
		if (floor == 10 && posX == 39 && posY == 33)
		{
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("今回起動日:" + CDB.CDB51ETC.SW[2]);
			}
			if (UDB.DebugSW)
			{
				MonoBehaviour.print("水瓶の使用:" + CDB.CDB51ETC.SW[9]);
			}
			if (CDB.CDB51ETC.SW[2] != CDB.CDB51ETC.SW[9])
			{
				short[] candidates = new short[]
				{
					-1,
					-1,
					-1,
					-1,
					-1,
					-1
				};
				short lastIndex = -1;
				short selected = 0;
				short selectedIndex = -1;
				short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													// Each member is added at most once, because the
													// break leaves the item loop after its first
													// equipped row in range.
													for (short i = 0; i < itemCount; i += 1)
													{
														if (CDB.CDB02SyojiItem.ID[(int)i] == pcId)
														{
															if (CDB.CDB02SyojiItem.Soubi[(int)i] >= 1)
															{
																if (CDB.CDB02SyojiItem.ItemID[(int)i] >= 3000)
																{
																	if (CDB.CDB02SyojiItem.ItemID[(int)i] <= 3999)
																	{
																		if (candidates[0] == -1)
																		{
																			candidates[0] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[1] == -1)
																		{
																			candidates[1] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[2] == -1)
																		{
																			candidates[2] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[3] == -1)
																		{
																			candidates[3] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[4] == -1)
																		{
																			candidates[4] = pcId;
																			lastIndex += 1;
																			break;
																		}
																		if (candidates[5] == -1)
																		{
																			candidates[5] = pcId;
																			lastIndex += 1;
																			break;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// With no qualifying member, the default message stays and SW[9] is not updated.
				if (lastIndex >= 0)
				{
					selected = candidates[(int)CRan.CreRan(0, lastIndex)];
					selectedIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, selected);
					lastIndex = -1;
					candidates = new short[]
					{
						-1,
						-1,
						-1,
						-1,
						-1,
						-1,
						-1,
						-1,
						-1
					};
					for (short i = 0; i < itemCount; i += 1)
					{
						if (CDB.CDB02SyojiItem.ID[(int)i] == selected)
						{
							if (CDB.CDB02SyojiItem.Soubi[(int)i] >= 1)
							{
								if (CDB.CDB02SyojiItem.ItemID[(int)i] >= 3000)
								{
									if (CDB.CDB02SyojiItem.ItemID[(int)i] <= 3999)
									{
										if (candidates[0] == -1)
										{
											candidates[0] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[1] == -1)
										{
											candidates[1] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[2] == -1)
										{
											candidates[2] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[3] == -1)
										{
											candidates[3] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[4] == -1)
										{
											candidates[4] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[5] == -1)
										{
											candidates[5] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[6] == -1)
										{
											candidates[6] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[7] == -1)
										{
											candidates[7] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[8] == -1)
										{
											candidates[8] = i;
											lastIndex += 1;
											break;
										}
										if (candidates[9] == -1)
										{
											candidates[9] = i;
											lastIndex += 1;
											break;
										}
									}
								}
							}
						}
					}
					// selected becomes a CDB02SyojiItem row index. That row's SeiMax rises by one
					// and is capped at 99, as in the earlier spot.
					selected = candidates[(int)CRan.CreRan(0, lastIndex)];
					short itemId = CDB.CDB02SyojiItem.ItemID[(int)selected];
					short armorIndex = (short)Array.IndexOf<int>(UDB.UDB07Bougu.ID, (int)itemId);
					string itemName = UDB.UDB07Bougu.KName[(int)armorIndex];
					string pcName = CDB.CDB01PC.Name[(int)selectedIndex];
					CDB.CDB02SyojiItem.SeiMax[(int)selected] += 1;
					if (CDB.CDB02SyojiItem.SeiMax[(int)selected] >= 99)
					{
						CDB.CDB02SyojiItem.SeiMax[(int)selected] = 99;
					}
					if (CDB.CDB02SyojiItem.UseName[(int)selected] != string.Empty)
					{
						if (CDB.CDB02SyojiItem.UseName[(int)selected] != null)
						{
							itemName = CDB.CDB02SyojiItem.UseName[(int)selected];
						}
					}
					text = string.Empty;
					text = text + pcName + "は" + itemName + "を水瓶に入れた。\n";
					text += "特に変わった様子は無い……";
					// Recording SW[2] in SW[9] spends this spot until SW[2] changes.
					CDB.CDB51ETC.SW[9] = CDB.CDB51ETC.SW[2];
				}
			}
		}
		// Unique-item spot for 6102. It has the same existence check across all carried and stored
		// rows, and the same first-eligible-member pickup as the 6101 spot.
		if (floor == 17 && posX == 21 && posY == 23)
		{
			short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
			short storageCount = (short)CDB.CDB12Souko.sID.Length;
			short found = -1;
			for (short i = 0; i < itemCount; i += 1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)i] == 6102)
				{
					found = 1;
					break;
				}
			}
			for (short i = 0; i < storageCount; i += 1)
			{
				if (CDB.CDB12Souko.sItID[(int)i] == 6102)
				{
					found = 1;
					break;
				}
			}
			if (found <= -1)
			{
				text = "　奇妙な物？　を見つけたが　\n荷物がいっぱいで拾えなかった";
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
													{
														','
													});
													string pcName = CDB.CDB01PC.Name[(int)pcIndex];
													short haveCount = short.Parse(haveInfo[0]);
													if (haveCount < 10)
													{
														CDBSort.CDB02Insert(pcId, 6102, 0, 0);
														text = pcName + " は 奇妙な物？ を拾った。";
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// This spot and the floor 3 (33,33) spot both compare and write CDB50ETC.SW[17]. Drinking
		// at either one spends both until SW[4] changes.
		if (floor == 18 && posX == 1 && posY == 35)
		{
			text = "藍色の液体は十分に貯まっていない……";
			if (CDB.CDB50ETC.SW[17] != CDB.CDB50ETC.SW[4])
			{
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					short recovery = 0;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							// This filter leaves out Jty01. A member qualifies on Jty05 through
							// Jty09 alone.
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												// Recovery is half of MaxMP with integer division,
												// and NowMP is then clamped to MaxMP. Example: MaxMP
												// 45 gives 22, so NowMP 30 becomes 52 and is set to
												// 45.
												recovery = (short)((int)CDB.CDB01PC.MaxMP[(int)pcIndex] / 2);
												CDB.CDB01PC.NowMP[(int)pcIndex] = (short)(CDB.CDB01PC.NowMP[(int)pcIndex] + recovery);
												// Written for every qualifying member, so SW[17] is
												// spent as soon as one member drinks.
												CDB.CDB50ETC.SW[17] = CDB.CDB50ETC.SW[4];
												if (CDB.CDB01PC.NowMP[(int)pcIndex] >= CDB.CDB01PC.MaxMP[(int)pcIndex])
												{
													CDB.CDB01PC.NowMP[(int)pcIndex] = CDB.CDB01PC.MaxMP[(int)pcIndex];
												}
											}
										}
									}
								}
							}
						}
					}
				}
				// The drink message replaces the default whenever this branch is entered, whatever
				// the number of members who qualified.
				text = string.Empty;
				text = text + "冒険者たちは藍色の液体を一気に飲み干した。\n" + '\n';
				text += "＊＊ なんとも言えない苦味が口の中に広がった ＊＊";
			}
		}
		// Unique-item spot for 6103. It follows the same check-then-pickup steps as the 6101 and
		// 6102 spots.
		if (floor == 22 && posX == 25 && posY == 9)
		{
			short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
			short storageCount = (short)CDB.CDB12Souko.sID.Length;
			short found = -1;
			for (short i = 0; i < itemCount; i += 1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)i] == 6103)
				{
					found = 1;
					break;
				}
			}
			for (short i = 0; i < storageCount; i += 1)
			{
				if (CDB.CDB12Souko.sItID[(int)i] == 6103)
				{
					found = 1;
					break;
				}
			}
			if (found <= -1)
			{
				text = "　奇妙な物？　を見つけたが　\n荷物がいっぱいで拾えなかった";
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
													{
														','
													});
													string pcName = CDB.CDB01PC.Name[(int)pcIndex];
													short haveCount = short.Parse(haveInfo[0]);
													if (haveCount < 10)
													{
														CDBSort.CDB02Insert(pcId, 6103, 0, 0);
														text = pcName + " は 奇妙な物？ を拾った。";
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Unique-item spot for 6104. It follows the same check-then-pickup steps as the other
		// unique-item spots.
		if (floor == 25 && posX == 35 && posY == 29)
		{
			short itemCount = (short)CDB.CDB02SyojiItem.ID.Length;
			short storageCount = (short)CDB.CDB12Souko.sID.Length;
			short found = -1;
			for (short i = 0; i < itemCount; i += 1)
			{
				if (CDB.CDB02SyojiItem.ItemID[(int)i] == 6104)
				{
					found = 1;
					break;
				}
			}
			for (short i = 0; i < storageCount; i += 1)
			{
				if (CDB.CDB12Souko.sItID[(int)i] == 6104)
				{
					found = 1;
					break;
				}
			}
			if (found <= -1)
			{
				text = "　奇妙な物？　を見つけたが　\n荷物がいっぱいで拾えなかった";
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
													{
														','
													});
													string pcName = CDB.CDB01PC.Name[(int)pcIndex];
													short haveCount = short.Parse(haveInfo[0]);
													if (haveCount < 10)
													{
														CDBSort.CDB02Insert(pcId, 6104, 0, 0);
														text = pcName + " は 奇妙な物？ を拾った。";
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Pickup spot gated by CDB50ETC.SW[16]. That switch is written only when a member takes an
		// item.
		if (floor == 1 && posX == 25 && posY == 23 && CDB.CDB50ETC.SW[16] != CDB.CDB50ETC.SW[4])
		{
			text = "　　骨類？　を見つけたが　　\n荷物がいっぱいで拾えなかった";
			for (short slot = 0; slot < 6; slot += 1)
			{
				short pcId = 0;
				short pcIndex = -1;
				if (slot == 0)
				{
					pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				if (pcId > 0)
				{
					if (pcIndex > -1)
					{
						if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
						{
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
												{
													','
												});
												string pcName = CDB.CDB01PC.Name[(int)pcIndex];
												short haveCount = short.Parse(haveInfo[0]);
												if (haveCount < 10)
												{
													// Bands: 0–9 gives 4073, 10–11 gives 4074, 12–99
													// gives 4075. Example: a roll of 12 inserts 4075.
													short roll = CRan.CreDice(2, 6);
													short itemId = 0;
													if (roll >= 0)
													{
														if (roll <= 9)
														{
															itemId = 4073;
														}
													}
													if (roll >= 10)
													{
														if (roll <= 11)
														{
															itemId = 4074;
														}
													}
													if (roll >= 12)
													{
														if (roll <= 99)
														{
															itemId = 4075;
														}
													}
													CDBSort.CDB02Insert(pcId, itemId, 0, 0);
													text = pcName + " は 紙類？ を拾った。";
													CDB.CDB50ETC.SW[16] = CDB.CDB50ETC.SW[4];
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Works like the floor 18 (1,35) spot and shares SW[17] with it. It also sets Jty04 to 0
		// for each qualifying member.
		if (floor == 3 && posX == 33 && posY == 33)
		{
			text = "紫色の液体は十分に貯まっていない……";
			if (CDB.CDB50ETC.SW[17] != CDB.CDB50ETC.SW[4])
			{
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					short recovery = 0;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												// Example: MaxMP 20 gives recovery 10, so NowMP 5
												// becomes 15, which is under MaxMP and is not
												// clamped.
												recovery = (short)((int)CDB.CDB01PC.MaxMP[(int)pcIndex] / 2);
												CDB.CDB01PC.Jty04[(int)pcIndex] = 0;
												CDB.CDB01PC.NowMP[(int)pcIndex] = (short)(CDB.CDB01PC.NowMP[(int)pcIndex] + recovery);
												CDB.CDB50ETC.SW[17] = CDB.CDB50ETC.SW[4];
												if (CDB.CDB01PC.NowMP[(int)pcIndex] >= CDB.CDB01PC.MaxMP[(int)pcIndex])
												{
													CDB.CDB01PC.NowMP[(int)pcIndex] = CDB.CDB01PC.MaxMP[(int)pcIndex];
												}
											}
										}
									}
								}
							}
						}
					}
				}
				text = string.Empty;
				text = text + "冒険者たちは紫色の液体を一気に飲み干した。\n" + '\n';
				text += "＊＊ なんとも言えない酸味が口の中に広がった ＊＊";
			}
		}
		// This spot is gated by SW[21] being 0 rather than by a comparison with SW[4]. Once a
		// member takes the item, SW[21] is set to 1 and this code never clears it.
		if (floor == 1 && posX == 11 && posY == 23 && CDB.CDB50ETC.SW[21] == 0)
		{
			text = "　 呪文書？　を見つけたが 　\n荷物がいっぱいで拾えなかった";
			for (short slot = 0; slot < 6; slot += 1)
			{
				short pcId = 0;
				short pcIndex = -1;
				if (slot == 0)
				{
					pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
				}
				if (slot == 1)
				{
					pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
				}
				if (slot == 2)
				{
					pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
				}
				if (slot == 3)
				{
					pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
				}
				if (slot == 4)
				{
					pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
				}
				if (slot == 5)
				{
					pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
				}
				pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
				if (pcId > 0)
				{
					if (pcIndex > -1)
					{
						if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
						{
							if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
											{
												string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
												{
													','
												});
												string pcName = CDB.CDB01PC.Name[(int)pcIndex];
												short haveCount = short.Parse(haveInfo[0]);
												if (haveCount < 10)
												{
													// Bands: 0–2 gives 5117, 3–11 gives 5070, 12–99
													// gives 5071. Example: a roll of 2 inserts 5117.
													short roll = CRan.CreDice(2, 6);
													short itemId = 0;
													if (roll >= 0)
													{
														if (roll <= 2)
														{
															itemId = 5117;
														}
													}
													if (roll >= 3)
													{
														if (roll <= 11)
														{
															itemId = 5070;
														}
													}
													if (roll >= 12)
													{
														if (roll <= 99)
														{
															itemId = 5071;
														}
													}
													CDBSort.CDB02Insert(pcId, itemId, 0, 0);
													text = pcName + " は 呪文書？ を拾った。";
													CDB.CDB50ETC.SW[21] = 1;
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// CDB50ETC.SW[24] picks the destination: 1 to 4 each move the party to a fixed floor and
		// cell. Any nonzero value sets the message, so a value outside 1–4 shows it without moving
		// the party. A value of 0 keeps the default.
		if (floor == 7 && posX == 39 && posY == 3)
		{
			if (CDB.CDB50ETC.SW[24] != 0)
			{
				text = CDB.CDB05Syozoku.PTName[(int)partyIndex] + "はどこかに飛ばされた！";
			}
			if (CDB.CDB50ETC.SW[24] == 1)
			{
				CDB.CDB05Syozoku.FloorID[(int)partyIndex] = 10;
				CDB.CDB05Syozoku.FloorX[(int)partyIndex] = 39;
				CDB.CDB05Syozoku.FloorY[(int)partyIndex] = 11;
			}
			if (CDB.CDB50ETC.SW[24] == 2)
			{
				CDB.CDB05Syozoku.FloorID[(int)partyIndex] = 15;
				CDB.CDB05Syozoku.FloorX[(int)partyIndex] = 17;
				CDB.CDB05Syozoku.FloorY[(int)partyIndex] = 27;
			}
			if (CDB.CDB50ETC.SW[24] == 3)
			{
				CDB.CDB05Syozoku.FloorID[(int)partyIndex] = 17;
				CDB.CDB05Syozoku.FloorX[(int)partyIndex] = 19;
				CDB.CDB05Syozoku.FloorY[(int)partyIndex] = 9;
			}
			if (CDB.CDB50ETC.SW[24] == 4)
			{
				CDB.CDB05Syozoku.FloorID[(int)partyIndex] = 25;
				CDB.CDB05Syozoku.FloorX[(int)partyIndex] = 31;
				CDB.CDB05Syozoku.FloorY[(int)partyIndex] = 35;
			}
		}
		// SW[25] of 1 or more gives a fixed reply. A value of 0 tries to give item 6041 and sets
		// SW[25] to 1 on success. A negative value matches neither branch and keeps the default.
		if (floor == 10 && posX == 39 && posY == 15)
		{
			if (CDB.CDB50ETC.SW[25] >= 1)
			{
				text = "インプ「おっと、もう魔法の道標なら無いよ」";
			}
			if (CDB.CDB50ETC.SW[25] == 0)
			{
				text = "　奇妙な物？　を見つけたが　\n荷物がいっぱいで拾えなかった";
				for (short slot = 0; slot < 6; slot += 1)
				{
					short pcId = 0;
					short pcIndex = -1;
					if (slot == 0)
					{
						pcId = (short)CDB.CDB05Syozoku.PC01[(int)partyIndex];
					}
					if (slot == 1)
					{
						pcId = (short)CDB.CDB05Syozoku.PC02[(int)partyIndex];
					}
					if (slot == 2)
					{
						pcId = (short)CDB.CDB05Syozoku.PC03[(int)partyIndex];
					}
					if (slot == 3)
					{
						pcId = (short)CDB.CDB05Syozoku.PC04[(int)partyIndex];
					}
					if (slot == 4)
					{
						pcId = (short)CDB.CDB05Syozoku.PC05[(int)partyIndex];
					}
					if (slot == 5)
					{
						pcId = (short)CDB.CDB05Syozoku.PC06[(int)partyIndex];
					}
					pcIndex = (short)Array.IndexOf<short>(CDB.CDB01PC.ID, pcId);
					if (pcId > 0)
					{
						if (pcIndex > -1)
						{
							if (CDB.CDB01PC.Jty01[(int)pcIndex] <= 0)
							{
								if (CDB.CDB01PC.Jty05[(int)pcIndex] <= 0)
								{
									if (CDB.CDB01PC.Jty06[(int)pcIndex] <= 0)
									{
										if (CDB.CDB01PC.Jty07[(int)pcIndex] <= 0)
										{
											if (CDB.CDB01PC.Jty08[(int)pcIndex] <= 0)
											{
												if (CDB.CDB01PC.Jty09[(int)pcIndex] <= 0)
												{
													string[] haveInfo = CKansu.HaveItem2(pcId, 1).Split(new char[]
													{
														','
													});
													string pcName = CDB.CDB01PC.Name[(int)pcIndex];
													short haveCount = short.Parse(haveInfo[0]);
													if (haveCount < 10)
													{
														CDBSort.CDB02Insert(pcId, 6041, 0, 0);
														text = pcName + " は 奇妙な物？ を拾った。";
														CDB.CDB50ETC.SW[25] = 1;
														break;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Looks up the CDB21Trophy row with ID 5. If its okSW is 1 or more, the code clears TBTSW1
		// and TBTSW2 for every CDB01PC row with an ID above 0, not only this party's members.
		if (floor == 18 && posX == 35 && posY == 35)
		{
			short pcCount = (short)CDB.CDB01PC.ID.Length;
			short trophyIndex = (short)Array.IndexOf<short>(CDB.CDB21Trophy.ID, 5);
			if (CDB.CDB21Trophy.okSW[(int)trophyIndex] >= 1)
			{
				for (short i = 0; i < pcCount; i += 1)
				{
					if (CDB.CDB01PC.ID[(int)i] > 0)
					{
						if (CDB.CDB01PC.TBTSW1[(int)i] >= 1)
						{
							CDB.CDB01PC.TBTSW1[(int)i] = 0;
						}
						if (CDB.CDB01PC.TBTSW2[(int)i] >= 1)
						{
							CDB.CDB01PC.TBTSW2[(int)i] = 0;
						}
					}
				}
				text = "冒険者達は記憶の一部を消して貰った" + '\n' + "ダムドやリル･マズアと" + '\n' + "もう一度遭遇できそうな気がする";
			}
		}
		// The single output of the method. Whichever message was last assigned above goes into
		// wkAreaStr[2].
		UDB.wkArea.wkAreaStr[2] = text;
	}
}
