/*
 * Applies the effect of a special item that a character uses and writes a result message to the
 * on-screen notice text. SPMain takes a comma-separated request, finds the item's inventory slot
 * and its effect code and break chance in the weapon or armour table, then branches on that code:
 * class change, age change, party heal, or a rise in one attribute. Each branch may then roll for
 * the item breaking, which turns the slot into junk and re-sorts the user's items. SPHenString
 * centres single message lines for the notice window.
 */
using UnityEngine;

public class CSpecialPower : MonoBehaviour {

        /// <summary>
        /// The eight short fields are set on each SPMain call and read only inside it; SpSw selects
        /// the effect branch and SpHson is the break chance compared against a roll.
        /// </summary>
        short SpUsePcID = 0;				//　ＳＰ品使用するキャラのＩＤ
        short SpUsePcIx = 0;				//　ＳＰ品使用するキャラのＩＤ登録場所
        short SpItemID = 0;					//　ＳＰ品のＩＤ
        short SpItemIx = 0;					//　ＳＰ品の登録場所
        short SpSjPos = 0;					//　ＳＰ品の所持品座標
        short SpSjPosIx = 0;				//　ＳＰ品の所持品登録場所
        short SpSw = 0;						//　スイッチ
        short SpHson = 0;					//　破損率
        /// <summary>
        /// Both class-change messages end with character 10, a line feed, so a break notice
        /// appended after them starts on a new line.
        /// </summary>
        string Cls1Msg =  "　　　" + "＊ニンジャに転職しました＊" + "　　　" + System.Convert.ToChar(10);
        string Cls2Msg =  "　　 " + "＊パラディンに転職しました＊" + " 　　" + System.Convert.ToChar(10);
        Vector2 ErrTP = new Vector2(480.0f, 385.0f);
        /// <summary>
        /// OptStr must hold at least three comma-separated integers: user character ID, item ID and
        /// the item's inventory position; short.Parse throws on non-numeric parts.
        /// </summary>
        void SPMain(string OptStr) {
            string CallWk = "";
            string[] wkS;			//　分割文字列用
            wkS = OptStr.Split(',');		//　通知文字列で分割
            // SW[3] selects a row of CDB05Syozoku; SpLiGetIx is used only by the party heal branch
            // to read the six member IDs.
            short SpLiGet = CDB.CDB50ETC.SW[3];
            short SpLiGetIx = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, SpLiGet);
            short ix31 = (short)CDB.CDB02SyojiItem.ID.Length;	//　ＳＰ品デコボコで所持品の上限数が違う

		SpUsePcID = short.Parse(wkS[0]);					//　ＳＰ品使用するキャラのＩＤ
		SpUsePcIx = (short)System.Array.IndexOf(CDB.CDB01PC.ID, SpUsePcID);	//　ＳＰ品使用するキャラのＩＤ登録場所

		SpItemID = short.Parse(wkS[1]);						//　ＳＰ品のＩＤ
		SpItemIx = 0;											//　ＳＰ品のＩＤ登録場所
		SpSjPos = short.Parse(wkS[2]);						//　ＳＰ品の所持品座標
		SpSjPosIx = 0;										//　ＳＰ品の所持品座標登録場所

		string Sub03SpItemName = "";
		// Finds the slot whose ID equals the user's character ID and whose Pos equals the given
		// position. If none matches, SpSjPosIx stays 0 and the name stays empty.
		for (short ix3 = 0; ix3 < ix31; ix3++) {								//　ＳＰ品デコボコで所持品の上限数が違う対応
		  if (CDB.CDB02SyojiItem.ID[ix3] <= 0) { continue; }
			if ((CDB.CDB02SyojiItem.ID[ix3] == SpUsePcID) && ((CDB.CDB02SyojiItem.Pos[ix3]) == SpSjPos)) {
				// A non-empty UseName on the slot takes priority; the table name below fills in
				// only when it is still empty.
				if ((CDB.CDB02SyojiItem.UseName[ix3] != string.Empty) && (CDB.CDB02SyojiItem.UseName[ix3] != null)) {
						Sub03SpItemName = CDB.CDB02SyojiItem.UseName[ix3];
				}
				SpSjPosIx = ix3;				//　ＳＰ品の所持品座標登録場所
				break;
			}
		}
		// IDs 2000–2999 are looked up in the weapon table and 3000–3999 in the armour table; both
		// supply the effect code, break chance and fallback name.
		if ((SpItemID >= 2000) && (SpItemID <= 2999)) {
			SpItemIx = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, SpItemID);
			SpSw = (short)UDB.UDB06Buki.SP[SpItemIx];			//　スイッチ
			SpHson = (short)UDB.UDB06Buki.SPHson[SpItemIx];		//　破損率
			if (Sub03SpItemName == string.Empty) { Sub03SpItemName = UDB.UDB06Buki.KName[SpItemIx]; }
		}
		if ((SpItemID >= 3000) && (SpItemID <= 3999)) {
			SpItemIx = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, SpItemID);
			SpSw = (short)UDB.UDB07Bougu.SP[SpItemIx];			//　スイッチ
			SpHson = (short)UDB.UDB07Bougu.SPHson[SpItemIx];		//　破損率
			if (Sub03SpItemName == string.Empty) { Sub03SpItemName = UDB.UDB07Bougu.KName[SpItemIx]; }
		}
		// Shows the notice view with ErrCube at y 65 and MgcResultWk parked at y 2000; effect 5
		// swaps those two and lowers ErrPoint.
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), ErrTP);
		GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;		//　通知画面をＯｎ
		GameObject.Find("ErrCube").transform.position = new Vector3(0f, 65f, 120f);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -20f, 110f);
		GameObject.Find("MgcResultWk").transform.position = new Vector3(0f, 2000f, 100f);

		if (SpSw == 5) {
			GameObject.Find("ErrCube").transform.position = new Vector3(0f, 2000f, 120f);
			GameObject.Find("MgcResultWk").transform.position = new Vector3(0f, 65f, 120f);
			GameObject.Find("ErrPoint").transform.position = new Vector3(0f, -105f, 110f);
			}

		if ((SpSw >= 1) && (SpSw <= 2)) {
		  // Before the class change, every equipped item owned by the user is unequipped, then the
		  // user's items are re-sorted.
		  for (short ix = 0; ix < ix31; ix++) {						//　ＳＰ品デコボコで所持品の上限数が違う対応
		    if (CDB.CDB02SyojiItem.ID[ix] <= 0) { continue; }
			if (CDB.CDB02SyojiItem.ID[ix] == SpUsePcID) {			//　使用者であり装備済みの場合は脱ぐ
				if (CDB.CDB02SyojiItem.Soubi[ix] == 1) {
					CDBSort.CDB02SoubiKaijo(SpUsePcID, CDB.CDB02SyojiItem.Pos[ix], 1);
				}
			}
		  }
		  CDBSort.CDB02SortKojin(SpUsePcID);			//　入れ替え
			if (SpSw == 1) {				//　ニンジャに転職
				CDB.CDB01PC.ClsCD[SpUsePcIx] = 13;					//　職業
				CallWk = Cls1Msg;							//　通知メッセージ
			}
			if (SpSw == 2) {				//　パラディンに転職
				CDB.CDB01PC.ClsCD[SpUsePcIx] = 11;					//　職業
				CallWk = Cls2Msg;							//　通知メッセージ
			}

		// The item breaks when the roll from CRan.CreRan(1, 100) is at most SpHson: with SpHson
		// 25, a roll of 25 breaks it and a roll of 26 does not. The break message replaces CallWk
		// but keeps the class message first.
		if (SpHson >= CRan.CreRan(1, 100)) {		//　ＳＰ品使用時に破損した場合
			  if (SpSw == 1) {				//　ニンジャに転職
				CallWk = Cls1Msg + (char)10 + SPHenString(Sub03SpItemName + "は壊れました");
			  }
			  if (SpSw == 2) {				//　パラディンに転職
				CallWk = Cls2Msg + (char)10 + SPHenString(Sub03SpItemName + "は壊れました");
			  }
			 	// The break always runs in this order: junk the slot found earlier, then re-sort
			 	// the user's items.
			 	CDBSort.CDB02Garakuta(SpSjPosIx);			//　ＳＰ品使用効果でガラクタになった場合
				CDBSort.CDB02SortKojin(SpUsePcID);
		}
		} //　転職(ニンジャ、パラディン）

		if ((SpSw == 3) || (SpSw == 4)) {		//　年齢の増減
			// The change is one d6 roll, but the reported gap is the actual change after clamping.
			short ZokuseiDice = CRan.CreDice(1, 6);		//　増減する年齢
			short getAge = CDB.CDB01PC.Age[SpUsePcIx];	//　ＳＰ使用前の年齢
			short gapAge = 0;							//　増減した年齢
			if (SpSw == 3) {		        //　年齢を加算
				CDB.CDB01PC.Age[SpUsePcIx] = (short)(getAge + ZokuseiDice);
				// Age is capped at 99: age 96 plus a roll of 5 gives 101, stored as 99, so the
				// message reports 3 years.
				if (CDB.CDB01PC.Age[SpUsePcIx] >= 99) {
					CDB.CDB01PC.Age[SpUsePcIx] = 99;
				}
				gapAge = (short)(CDB.CDB01PC.Age[SpUsePcIx] - getAge);
				CallWk = CMoji.HenMoji("＊" + gapAge + "歳老いました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 4) {		        //　年齢を減算
				CDB.CDB01PC.Age[SpUsePcIx] = (short)(getAge - ZokuseiDice);
				// Age is floored at 15: age 18 minus 5 gives 13, stored as 15, so the message
				// reports 3 years.
				if (CDB.CDB01PC.Age[SpUsePcIx] <= 15) {
					CDB.CDB01PC.Age[SpUsePcIx] = 15;
				}
				gapAge = (short)(getAge - CDB.CDB01PC.Age[SpUsePcIx]);
				CallWk = CMoji.HenMoji("＊" + gapAge + "歳若返りました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
				// Same break roll as the class change, but the break line is appended under the
				// age message.
				if (SpHson >= CRan.CreRan(1, 100)) {
          CallWk = CallWk + (char)10	+ SPHenString(Sub03SpItemName + "は壊れました");
					CDBSort.CDB02Garakuta(SpSjPosIx);			//　ＳＰ品使用効果でガラクタになった場合
					CDBSort.CDB02SortKojin(SpUsePcID);
				}
		}

		if ((SpSw == 5)) {		//　パーティのＨＰ回復と状態異常回復
			short[] EntryIDWk = new short[6]{-1, -1, -1, -1, -1, -1};				//　６人分のID
			short[] EntryIxWk = new short[6]{-1, -1, -1, -1, -1, -1};				//　６人分のIx

			short SubNowHPWk = 0;
			string Sub02EntryHPMPWk = "　 " + "＊ＨＰと状態異常が回復しました＊" + " 　";
			// Reads the six member IDs of the party row and maps each to its CDB01PC index; empty
			// slots (ID 0 or less) and IDs not in CDB01PC are skipped.
			for (short i = 0; i < 6; i++) {
				if (i == 0) { EntryIDWk[i] = CDB.CDB05Syozoku.PC01[SpLiGetIx]; }	//　６人分のID
				if (i == 1) { EntryIDWk[i] = CDB.CDB05Syozoku.PC02[SpLiGetIx]; }	//　６人分のID
				if (i == 2) { EntryIDWk[i] = CDB.CDB05Syozoku.PC03[SpLiGetIx]; }	//　６人分のID
				if (i == 3) { EntryIDWk[i] = CDB.CDB05Syozoku.PC04[SpLiGetIx]; }	//　６人分のID
				if (i == 4) { EntryIDWk[i] = CDB.CDB05Syozoku.PC05[SpLiGetIx]; }	//　６人分のID
				if (i == 5) { EntryIDWk[i] = CDB.CDB05Syozoku.PC06[SpLiGetIx]; }	//　６人分のID
				EntryIxWk[i] = (short)System.Array.IndexOf(CDB.CDB01PC.ID, EntryIDWk[i]);		//　Ｉｘを取得
				if ((EntryIDWk[i] <= 0) || (EntryIxWk[i] <= -1)) { continue; }					// それぞれのIDと添え字の登録が０以下、添え字が－１以下
				// Members with any of Jty07, Jty08 or Jty09 set are left untouched; everyone else
				// gets HP set to MaxHP and Jty01–Jty06 cleared.
				if ((CDB.CDB01PC.Jty09[EntryIxWk[i]] >= 1)) { continue; }						// それぞれの添え字の死亡が真（値が１以上）
				if ((CDB.CDB01PC.Jty08[EntryIxWk[i]] >= 1)) { continue; }						// それぞれの添え字の石化が真（値が１以上）
				if ((CDB.CDB01PC.Jty07[EntryIxWk[i]] >= 1)) { continue; }						// それぞれの添え字の暗黒化が真（値が１以上）
				SubNowHPWk = CDB.CDB01PC.NowHP[EntryIxWk[i]];
				CDB.CDB01PC.NowHP[EntryIxWk[i]] = CDB.CDB01PC.MaxHP[EntryIxWk[i]];
				CDB.CDB01PC.Jty01[EntryIxWk[i]] = 0;
				CDB.CDB01PC.Jty02[EntryIxWk[i]] = 0;
				CDB.CDB01PC.Jty03[EntryIxWk[i]] = 0;
				CDB.CDB01PC.Jty04[EntryIxWk[i]] = 0;
				CDB.CDB01PC.Jty05[EntryIxWk[i]] = 0;
				CDB.CDB01PC.Jty06[EntryIxWk[i]] = 0;																//　戦闘不可は対象外　死亡と石化と暗黒化

				// Each number is right-aligned in four characters by prefixing four spaces and
				// keeping the last four: HP 37 becomes "    37", Substring(2, 4) gives "  37".
				short wkLen01 = (short)("    " + SubNowHPWk).Length;											//　前用
				short wkLen02 = (short)("    " + CDB.CDB01PC.NowHP[EntryIxWk[i]]).Length;						//　現在HP
				short wkLen03 = (short)("    " + CDB.CDB01PC.MaxHP[EntryIxWk[i]]).Length;						//　最大HP
				// The name is padded with full-width spaces and cut to exactly nine characters so
				// the HP columns line up.
				CallWk = CallWk + (CDB.CDB01PC.Name[EntryIxWk[i]] +
					   "　　　　　　　　　").Substring( 0, 9);		//　名前は９文字固定
				CallWk = CallWk + "HP:";
					CallWk = CallWk + (("    " + SubNowHPWk).Substring(wkLen01 - 4, 4) + " → ");		//　ＨＰ前
					CallWk = CallWk + (("    " + CDB.CDB01PC.NowHP[EntryIxWk[i]]).Substring(wkLen02 - 4, 4) + "/");	//　現在ＨＰ
					CallWk = CallWk + (("    " + CDB.CDB01PC.MaxHP[EntryIxWk[i]]).Substring(wkLen03 - 4, 4) + (char)10);	//　最大ＨＰ
			}

		  // The break line goes after the member lines; the header is prepended only afterwards,
		  // so it ends up on top.
		  if (SpHson >= CRan.CreRan(1, 100)) {
				CallWk = CallWk + (char)10	+ SPHenString(Sub03SpItemName + "は壊れました");
				CDBSort.CDB02Garakuta(SpSjPosIx);			//　ＳＰ品使用効果でガラクタになった場合
				CDBSort.CDB02SortKojin(SpUsePcID);
		  }

			CallWk = Sub02EntryHPMPWk + (char)10 + CallWk + (char)10;
		}

		if ((SpSw >= 10) && (SpSw <= 20)) {		//　パラメータ上昇
			// The break roll is made before the effect here, unlike the other branches, which roll
			// at the check.
			short DiceHson = CRan.CreRan(1, 100);	//　破損率
			short DicePow = CRan.CreRan(1, 6);		//　上昇値

			short gapSts = 0;						//　増減した数
			short temSts = 0;						//　上昇後の数値
			short befSts = 0;						//　上昇前の数値
			short relSts = 0;			//　上限値

			short kpIx = CDB.CDB01PC.SzkCD[SpUsePcIx];			//　種族のＣＤ
			// The race row supplies the per-race maximum added to the character's base value to
			// form the cap.
			short kdIx = (short)System.Array.IndexOf(UDB.UDB01Szk.ID, kpIx);		//　種族の登録場所

			if (SpSw == 10) {
				// New value = min(current + d6, base + race maximum). Example: Pow 14, DePow 8,
				// PowMax 10 gives cap 18; a roll of 6 gives 20, so Pow becomes 18 and the message
				// reports a gain of 4. If the current value is already above the cap, it is
				// lowered to the cap and the reported gap is negative.
				temSts = (short)(CDB.CDB01PC.Pow[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DePow[SpUsePcIx] + UDB.UDB01Szk.PowMax[kdIx]);
				befSts = CDB.CDB01PC.Pow[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Pow[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Pow[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Pow[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊筋力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 11) {
				temSts = (short)(CDB.CDB01PC.Dex[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeDex[SpUsePcIx] + UDB.UDB01Szk.DexMax[kdIx]);
				befSts = CDB.CDB01PC.Dex[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Dex[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Dex[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Dex[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊器用さが" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 12) {
				temSts = (short)(CDB.CDB01PC.Qui[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeQui[SpUsePcIx] + UDB.UDB01Szk.QuiMax[kdIx]);
				befSts = CDB.CDB01PC.Qui[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Qui[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Qui[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Qui[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊素早さが" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 13) {
				temSts = (short)(CDB.CDB01PC.Dur[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeDur[SpUsePcIx] + UDB.UDB01Szk.DurMax[kdIx]);
				befSts = CDB.CDB01PC.Dur[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Dur[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Dur[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Dur[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊耐久力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 14) {
				temSts = (short)(CDB.CDB01PC.Vit[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeVit[SpUsePcIx] + UDB.UDB01Szk.VitMax[kdIx]);
				befSts = CDB.CDB01PC.Vit[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Vit[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Vit[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Vit[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊生命力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 15) {
				temSts = (short)(CDB.CDB01PC.Int[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeInt[SpUsePcIx] + UDB.UDB01Szk.IntMax[kdIx]);
				befSts = CDB.CDB01PC.Int[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Int[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Int[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Int[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊知力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 16) {
				temSts = (short)(CDB.CDB01PC.Map[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeMap[SpUsePcIx] + UDB.UDB01Szk.MapMax[kdIx]);
				befSts = CDB.CDB01PC.Map[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Map[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Map[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Map[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊魔力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 17) {
				temSts = (short)(CDB.CDB01PC.Fai[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeFai[SpUsePcIx] + UDB.UDB01Szk.FaiMax[kdIx]);
				befSts = CDB.CDB01PC.Fai[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Fai[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Fai[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Fai[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊信仰心が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 18) {
				temSts = (short)(CDB.CDB01PC.Spp[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeSpp[SpUsePcIx] + UDB.UDB01Szk.SppMax[kdIx]);
				befSts = CDB.CDB01PC.Spp[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Spp[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Spp[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Spp[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊精霊力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 19) {
				temSts = (short)(CDB.CDB01PC.Men[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeMen[SpUsePcIx] + UDB.UDB01Szk.MenMax[kdIx]);
				befSts = CDB.CDB01PC.Men[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Men[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Men[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Men[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊精神力が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}
			if (SpSw == 20) {
				temSts = (short)(CDB.CDB01PC.Luc[SpUsePcIx] + DicePow);
				relSts = (short)(CDB.CDB01PC.DeLuc[SpUsePcIx] + UDB.UDB01Szk.LucMax[kdIx]);
				befSts = CDB.CDB01PC.Luc[SpUsePcIx];
				if (relSts <= temSts) { CDB.CDB01PC.Luc[SpUsePcIx] = relSts; }
				if (relSts >  temSts) { CDB.CDB01PC.Luc[SpUsePcIx] = temSts; }
				gapSts = (short)(CDB.CDB01PC.Luc[SpUsePcIx] - befSts);
				CallWk = CMoji.HenMoji("＊幸運が" + gapSts + "上がりました＊");
				CallWk = SPHenString(CallWk) +(char)10;
			}

			// The break uses the DiceHson rolled at the start of this branch.
			if (SpHson >= DiceHson) {
				CallWk = CallWk + (char)10
						+ SPHenString(Sub03SpItemName + "は壊れました");
				CDBSort.CDB02Garakuta(SpSjPosIx);			//　ＳＰ品使用効果でガラクタになった場合
				CDBSort.CDB02SortKojin(SpUsePcID);
			}

		}

	  	// CallWk stays empty when SpSw matches no branch, which clears the notice text.
	  	GameObject.Find("ErrText").GetComponent<GUIText>().text = CallWk;

	}

	/// <summary>
	/// Centres a line by padding both sides to a width of 19 full-width characters: each side gets
	/// (19 − length) / 2 full-width spaces, and an odd difference adds one half-width space per
	/// side. Example: length 13 gets three full-width spaces per side; length 8 gets five plus a
	/// half-width space. Lengths below 7 or above 19 are returned unchanged.
	/// </summary>
	string SPHenString(string wkStr) {
		short numWk = (short)wkStr.Length;		//　ＳＰメッセージウィンド表示行調整
		if (numWk == 7) {wkStr = "　　　　　　"	+ wkStr	+ "　　　　　　";}
		if (numWk == 8) {wkStr = "　　　　　 "	+ wkStr + " 　　　　　";}
		if (numWk == 9) {wkStr = "　　　　　"	+ wkStr	+ "　　　　　";}
		if (numWk == 10) {wkStr = "　　　　 "	+ wkStr + " 　　　　";}
		if (numWk == 11) {wkStr = "　　　　"		+ wkStr	+ "　　　　";}
		if (numWk == 12) {wkStr = "　　　 "	+ wkStr + " 　　　";}
		if (numWk == 13) {wkStr = "　　　"		+ wkStr	+ "　　　";}
		if (numWk == 14) {wkStr = "　　 "		+ wkStr + " 　　";}
		if (numWk == 15) {wkStr = "　　"			+ wkStr	+ "　　";}
		if (numWk == 16) {wkStr = "　 "			+ wkStr + " 　";}
		if (numWk == 17) {wkStr = "　"			+ wkStr	+ "　";}
		if (numWk == 18) {wkStr = " "			+ wkStr + " ";}
		if (numWk == 19) {wkStr = ""				+ wkStr	+ "";}

		return wkStr;
	}

}
