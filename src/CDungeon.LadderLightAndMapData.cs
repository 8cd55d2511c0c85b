public partial class CDungeon : UnityEngine.MonoBehaviour {
	//ハシゴの表示
	private void DgnHashigoSet(short optSW) {
		string strGuit01 = string.Empty;

		//出口
		if (optSW == 0 && cPtFr == 1) {
			// Exit text is only built on floor 1 or floor 7. Each line ends in '\n', and the
			// question line is padded with full-width spaces.
			strGuit01 = strGuit01 + "「予見の塔」の出入口だ。" + '\n';
			strGuit01 = strGuit01 + "扉には多くの冒険者達の命を奪ったであろう" + '\n';
			strGuit01 = strGuit01 + "モンスターの爪跡が残っている。" + '\n';
			strGuit01 = strGuit01 + "この扉をくぐれば危険な塔からおさらばできる。" + '\n';
			strGuit01 = strGuit01 + "清々しい空気を吸える。美味い酒が待っている。" + '\n';
			strGuit01 = strGuit01 + "危険の少ない街へ戻れるだろう。" + '\n' + '\n';
			strGuit01 = strGuit01 + "　　　 ＊「予見の塔」から出ますか？＊ 　　　";
		}

		//昇りハシゴ
		if (optSW == 1 && cPtFr <= 6) {
			// The floor test is "<= 6", so floors 0 and below also get this text. The up and down
			// warnings swap at floor 7: here going up warns of tougher monsters, while from floor
			// 7 on going down does.
			strGuit01 = strGuit01 + "昇りのハシゴがある。" + '\n';
			strGuit01 = strGuit01 + "より凶悪なモンスターに遭遇するかもしれない。" + '\n' + '\n';
			strGuit01 = strGuit01 + "　　　　　＊ハシゴを使いますか？＊　　　　　";
		}

		//降りハシゴ
		if (optSW == 2 && cPtFr <= 6) {
			strGuit01 = strGuit01 + "降りるハシゴがある。" + '\n';
			strGuit01 = strGuit01 + "モンスターの攻撃も少しは弱くなるかもしれない" + '\n' + '\n';
			strGuit01 = strGuit01 + "　　　　　＊ハシゴを使いますか？＊　　　　　";
		}

		//出口
		if (optSW == 0 && cPtFr == 7) {
			// The second exit, for floor 7, has its own wording and question line.
			strGuit01 = strGuit01 + "「リル・マズアの遺跡」の出入口だ。" + '\n';
			strGuit01 = strGuit01 + "ここは人知を超えた化け物の巣食う神秘の遺跡。" + '\n';
			strGuit01 = strGuit01 + "この遺跡で冒険を繰り返す我らもまた「人」とし" + '\n';
			strGuit01 = strGuit01 + "ての限界を徐々に超えつつあるのか……" + '\n';
			strGuit01 = strGuit01 + "その先に何が見えるのかはわからない。" + '\n' + '\n';
			strGuit01 = strGuit01 + "　＊「リル・マズアの遺跡」から出ますか？＊　";
		}

		//昇りハシゴ
		if (optSW == 1 && cPtFr >= 7) {
			// This uses the same wording as the floor 1–6 down ladder, which keeps the warnings
			// swapped between the two groups of floors.
			strGuit01 = strGuit01 + "昇りのハシゴがある。" + '\n';
			strGuit01 = strGuit01 + "モンスターの攻撃も少しは弱くなるかもしれない" + '\n' + '\n';
			strGuit01 = strGuit01 + "　　　　　＊ハシゴを使いますか？＊　　　　　";
		}

		//降りハシゴ
		if (optSW == 2 && cPtFr >= 7) {
			strGuit01 = strGuit01 + "降りるハシゴがある。" + '\n';
			strGuit01 = strGuit01 + "より凶悪なモンスターに遭遇するかもしれない" + '\n' + '\n';
			strGuit01 = strGuit01 + "　　　　　＊ハシゴを使いますか？＊　　　　　";
		}

		//FIND
		UnityEngine.GameObject.Find("Guit001").GetComponent<UnityEngine.GUIText>().text = strGuit01;
		// Guit002 and Guit003 always get the yes and no labels, even when Guit001 ended up empty.
		UnityEngine.GameObject.Find("Guit002").GetComponent<UnityEngine.GUIText>().text = "はい";
		UnityEngine.GameObject.Find("Guit003").GetComponent<UnityEngine.GUIText>().text = "いいえ";

		//位置決め（出口）
		if (optSW == 0) {
			// The exit layout uses the EventWaku frame and the GDe*Ps positions, and puts the
			// cursor at y -20. It also moves GtInfo01–03 to layer 0, which only happens for exits.
			// DgnHashigoDel later puts them back on layer 13.
			UnityEngine.GameObject.Find("EventWaku").layer = 13;
			UnityEngine.GameObject.Find("EventWaku").transform.position = new UnityEngine.Vector3(0.0f, 100.0f, -100.0f);
			UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105.0f, -20.0f, -200.0f);
			UnityEngine.GameObject.Find("SelectLine").transform.position = new UnityEngine.Vector3(0.0f, 24.0f, -110.0f);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit001"), GDe1Ps);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit002"), GDe2Ps);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit003"), GDe3Ps);
			UnityEngine.GameObject.Find("GtInfo01").layer = 0;
			UnityEngine.GameObject.Find("GtInfo02").layer = 0;
			UnityEngine.GameObject.Find("GtInfo03").layer = 0;
		}

		//位置決め（ハシゴ）
		if (optSW >= 1 && optSW <= 2) {
			// The ladder layout uses the HashigoWaku frame and the GHa*Ps positions. The cursor
			// sits at y 20 and the select line at y 66, compared with -20 and 24 for exits.
			UnityEngine.GameObject.Find("HashigoWaku").layer = 13;
			UnityEngine.GameObject.Find("HashigoWaku").transform.position = new UnityEngine.Vector3(0.0f, 100.0f, -100.0f);
			UnityEngine.GameObject.Find("Cursor210").transform.position = new UnityEngine.Vector3(105.0f, 20.0f, -200.0f);
			UnityEngine.GameObject.Find("SelectLine").transform.position = new UnityEngine.Vector3(0.0f, 66.0f, -110.0f);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit001"), GHa1Ps);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit002"), GHa2Ps);
			CPositionSet.GUItextPositionSetTantai(UnityEngine.GameObject.Find("Guit003"), GHa3Ps);
		}

		//共通
		if (optSW <= 2) {
			// This shared block runs for every optSW of 2 or less, including negative values that
			// got no text or position. It puts the frame parts on layer 13 and GtMoon on 12.
			// DgnHashigoDel reverses each of these.
			UnityEngine.GameObject.Find("SelectLine").layer = 13;
			UnityEngine.GameObject.Find("Cursor210").layer = 13;
			UnityEngine.GameObject.Find("Guit001").layer = 13;
			UnityEngine.GameObject.Find("Guit002").layer = 13;
			UnityEngine.GameObject.Find("Guit003").layer = 13;
			UnityEngine.GameObject.Find("GtMoon").layer = 12;
		}

		//TALK等、消去
		for (short ix = 0; ix < 9; ix++) {
			// This checks the nine event objects, EvLight0–EvLight8 and EvCube0–EvCube8, so
			// cEventNm must hold at least 9 slots. DgnHashigoDel rebuilds it with 10.
			string strLight = "EvLight" + ix;
			string strObjct = "EvCube" + ix;

			//文字列配列の初期化
			cEventNm[ix] = string.Empty;

			//配列保持
			if (UnityEngine.GameObject.Find(strLight).GetComponent<UnityEngine.Light>().enabled || UnityEngine.GameObject.Find(strObjct).GetComponent<UnityEngine.Renderer>().enabled) {
				// If either the light or the renderer is on, both names are saved as
				// "EvLightN,EvCubeN". On restore both are switched on, even when only one of them
				// was on before.
				cEventNm[ix] = strLight + "," + strObjct;
			}

			//非表示にしておく
			UnityEngine.GameObject.Find(strLight).GetComponent<UnityEngine.Light>().enabled = false;
			UnityEngine.GameObject.Find(strObjct).GetComponent<UnityEngine.Renderer>().enabled = false;
		}
	}

	//ハシゴの非表示
	private void DgnHashigoDel() {
		//選択枠
		UnityEngine.GameObject.Find("SelectLine").layer = 0;
		// Both frames are reset, whichever of them DgnHashigoSet used, so this works after an exit
		// prompt or a ladder prompt.
		UnityEngine.GameObject.Find("EventWaku").layer = 0;
		UnityEngine.GameObject.Find("HashigoWaku").layer = 0;

		//カーソル
		UnityEngine.GameObject.Find("Cursor210").layer = 0;

		//GUI
		UnityEngine.GameObject.Find("Guit001").layer = 0;
		// Guit004 and Guit005 are also cleared here, even though DgnHashigoSet never sets them.
		UnityEngine.GameObject.Find("Guit002").layer = 0;
		UnityEngine.GameObject.Find("Guit003").layer = 0;
		UnityEngine.GameObject.Find("Guit004").layer = 0;
		UnityEngine.GameObject.Find("Guit005").layer = 0;

		//月明かり
		UnityEngine.GameObject.Find("GtMoon").layer = 13;

		// These undo the layer-0 change that the exit layout makes to GtInfo01–03.
		UnityEngine.GameObject.Find("GtInfo01").layer = 13;
		UnityEngine.GameObject.Find("GtInfo02").layer = 13;
		UnityEngine.GameObject.Find("GtInfo03").layer = 13;

		//文字の削除
		UnityEngine.GameObject.Find("Guit001").GetComponent<UnityEngine.GUIText>().text = string.Empty;
		UnityEngine.GameObject.Find("Guit002").GetComponent<UnityEngine.GUIText>().text = string.Empty;
		UnityEngine.GameObject.Find("Guit003").GetComponent<UnityEngine.GUIText>().text = string.Empty;
		UnityEngine.GameObject.Find("Guit004").GetComponent<UnityEngine.GUIText>().text = string.Empty;
		UnityEngine.GameObject.Find("Guit005").GetComponent<UnityEngine.GUIText>().text = string.Empty;

		//表示復元
		if (DgnOutSW <= 1) {
			// The event objects are only restored when DgnOutSW is 1 or less. Otherwise cEventNm
			// keeps its names and the objects stay hidden.
			for (short ix = 0; ix < 9; ix++) {
				// Slots can be null once cEventNm has been rebuilt as new string[10], and slot 9
				// is never filled. Both null and empty slots are skipped.
				if (cEventNm[ix] == null) {
					continue;
				}
				if (cEventNm[ix] == string.Empty) {
					continue;
				}

				//配列を元に表示オンにして行く
				string[] strKoumoku = cEventNm[ix].Split(',');
				// Splitting on the comma gives [0] the light name and [1] the cube name, in the
				// order they were joined in DgnHashigoSet.
				UnityEngine.GameObject.Find(strKoumoku[0]).GetComponent<UnityEngine.Light>().enabled = true;
				UnityEngine.GameObject.Find(strKoumoku[1]).GetComponent<UnityEngine.Renderer>().enabled = true;
			}

			//配列のクリア
			cEventNm = new string[10];
		}
	}

	//ダンジョン内ライト処理
	private void DgnLightPrc(short optSW) {
		// optSW 0 sets the light's range and cone from the party; optSW 1 moves its intensity by a
		// small random step. Other values do nothing.
		UnityEngine.Light lt = UnityEngine.GameObject.Find("DgnLight").GetComponent<UnityEngine.Light>();

		//明るさ・色・範囲の調整
		if (optSW == 0) {
			//主人公の持っている灯りアイテムの種類を取得する
			short jsID = CDB.CDB50ETC.SW[3];
			short jsIndexNum = (short)System.Array.IndexOf<short>(CDB.CDB05Syozoku.PTID, jsID);
			// A party has up to six member slots, PC01–PC06, found through the party ID held in
			// CDB50ETC.SW[3].
			short[] arrPtID = new short[6];
			short JidoValue = 0;
			arrPtID[0] = CDB.CDB05Syozoku.PC01[jsIndexNum];
			arrPtID[1] = CDB.CDB05Syozoku.PC02[jsIndexNum];
			arrPtID[2] = CDB.CDB05Syozoku.PC03[jsIndexNum];
			arrPtID[3] = CDB.CDB05Syozoku.PC04[jsIndexNum];
			arrPtID[4] = CDB.CDB05Syozoku.PC05[jsIndexNum];
			arrPtID[5] = CDB.CDB05Syozoku.PC06[jsIndexNum];

			//全員回して自動の値を取得する
			for (short ix = 0; ix < 6; ix++) {
				// The scan stops at the first empty slot (ID of 0 or less), so members after a gap
				// are not counted.
				if (arrPtID[ix] <= 0) {
					break;
				}

				//キャラクターID値に基づいて添え字を取得する
				short kixId = (short)System.Array.IndexOf<short>(CDB.CDB01PC.ID, arrPtID[ix]);
				// JidoValue ends up as the highest Jad01 in the party. It starts at 0, so if every
				// value is negative it stays 0.
				if (JidoValue < CDB.CDB01PC.Jad01[kixId]) {
					JidoValue = CDB.CDB01PC.Jad01[kixId];
				}
			}

			//調整
			if (JidoValue <= 0) {
				// This picks range and cone from JidoValue bands, for example 65 gives 320/170 and
				// 30 gives 280/130. A value above 9999 matches no band and leaves the light
				// unchanged.
				lt.range = 240f;
				lt.spotAngle = 90f;
			}
			if (JidoValue >= 80 && JidoValue <= 9999) {
				lt.range = 340f;
				lt.spotAngle = 179f;
			}
			if (JidoValue >= 60 && JidoValue <= 79) {
				lt.range = 320f;
				lt.spotAngle = 170f;
			}
			if (JidoValue >= 40 && JidoValue <= 59) {
				lt.range = 300f;
				lt.spotAngle = 150f;
			}
			if (JidoValue >= 15 && JidoValue <= 39) {
				lt.range = 280f;
				lt.spotAngle = 130f;
			}
			// This band overlaps 15–39, and it runs later, so it wins. For example, 20 first sets
			// 280/130 and then 260/110.
			if (JidoValue >= 1 && JidoValue <= 24) {
				lt.range = 260f;
				lt.spotAngle = 110f;
			}
		}

		//ゆらゆらさせる
		if (optSW == 1) {
			// cYrgSW is the direction: 0 means brighten and 1 means dim. Reaching 0.8 or 1.2 flips
			// it, so the intensity swings between roughly those bounds.
			float sd = UnityEngine.GameObject.Find("DgnLight").GetComponent<UnityEngine.Light>().intensity;
			if (sd <= 0.8f) {
				cYrgSW = 0;
			}
			if (sd >= 1.2f) {
				cYrgSW = 1;
			}
			// Because of &&, CreRan is only called when the direction matches. A roll of 1–9 moves
			// the intensity by 0.005; a roll of 10 does not.
			if (cYrgSW == 0 && CRan.CreRan(1, 10) <= 9) {
				sd = sd + 0.005f;
			}
			if (cYrgSW == 1 && CRan.CreRan(1, 10) <= 9) {
				sd = sd - 0.005f;
			}
			if (CRan.RRan == 10 && cYrgSW == 0) {
				cYrgSW = 1;
			}
			if (CRan.RRan == 10 && cYrgSW == 1) {
				cYrgSW = 0;
			}
			lt.intensity = sd;
		}
	}

	//足跡移動
	private void DgnMoveFootStamp() {
		// The camera stays on cNowViewX and cNowViewZ, while the light is set 50 units off along
		// one axis according to cPtMk. For example, cPtMk 2 gives X+50. Values outside 0–3 leave
		// the light right on the camera.
		short lightX = (short)cNowViewX;
		short lightZ = (short)cNowViewZ;

		//ライトをずらす
		if (cPtMk == 0) {
			lightZ = (short)(lightZ + 50);
		}
		if (cPtMk == 1) {
			lightZ = (short)(lightZ - 50);
		}
		if (cPtMk == 2) {
			lightX = (short)(lightX + 50);
		}
		if (cPtMk == 3) {
			lightX = (short)(lightX - 50);
		}

		//カメラ位置
		float cmY = UnityEngine.GameObject.Find("DgnCamera").transform.position.y;

		//足音種類
		if (cMvSp <= 5) {
			//上下に移動
			if (cRttn >= 1 && cRttn <= 13) {
				// When cMvSp is 5 or less, the camera bobs in bands of cRttn that each span 13
				// values: 1–13 up, 14–26 down, and so on. The last band, 92–100, spans only 9. For
				// example, cRttn 20 lowers the camera by 0.1. cRttn 0 or above 100 leaves the
				// height alone.
				cmY = cmY + 0.1f;
			}
			if (cRttn >= 14 && cRttn <= 26) {
				cmY = cmY - 0.1f;
			}
			if (cRttn >= 27 && cRttn <= 39) {
				cmY = cmY + 0.1f;
			}
			if (cRttn >= 40 && cRttn <= 52) {
				cmY = cmY - 0.1f;
			}
			if (cRttn >= 53 && cRttn <= 65) {
				cmY = cmY + 0.1f;
			}
			if (cRttn >= 66 && cRttn <= 78) {
				cmY = cmY - 0.1f;
			}
			if (cRttn >= 79 && cRttn <= 91) {
				cmY = cmY + 0.1f;
			}
			if (cRttn >= 92 && cRttn <= 100) {
				cmY = cmY - 0.1f;
			}

			//足音
			if (cRttn % 24 == 0 && cMvSp <= 4 || cRttn % 20 == 0 && cMvSp == 5) {
				// cFootStmp switches between the two step sounds on each hit. Any value other than
				// 0 or 1 plays nothing and is left as it is.
				switch (cFootStmp) {
				case 0:
					UnityEngine.GameObject.Find("SEPlayer").SendMessage("SEf2Play");
					cFootStmp = 1;
					break;
				case 1:
					UnityEngine.GameObject.Find("SEPlayer").SendMessage("SEf3Play");
					cFootStmp = 0;
					break;
				}
			}
		}

		//位置移動
		UnityEngine.GameObject.Find("DgnCamera").transform.position = new UnityEngine.Vector3(cNowViewX, cmY, cNowViewZ);
		// The camera's Y comes from its current height plus the bob offset, so the offsets build
		// up across calls. The light is always set at height 2.0.
		UnityEngine.GameObject.Find("DgnLight").transform.position = new UnityEngine.Vector3(lightX, 2.0f, lightZ);
	}

	//データの値を取得
	private string DgnYYDataGet(short FrIdx, short YYIdx) {
		// FrIdx must already be an array index, unlike DgnYYTouhGet, which turns a floor ID into
		// an index. A negative value for either argument returns an empty string.
		string strDat = string.Empty;

		//添え字取得出来ず
		if (FrIdx <= -1) {
			return strDat;
		}
		if (YYIdx <= -1) {
			return strDat;
		}

		// Each case n reads row Yn, zero-padded (9 reads Y09), so the order of the cases does not
		// matter. A YYIdx above 40 matches no case and returns an empty string.
		switch (YYIdx) {
		case 40:
			strDat = UDB.UDB30Map.Y40[FrIdx];
			break;
		case 39:
			strDat = UDB.UDB30Map.Y39[FrIdx];
			break;
		case 19:
			strDat = UDB.UDB30Map.Y19[FrIdx];
			break;
		case 38:
			strDat = UDB.UDB30Map.Y38[FrIdx];
			break;
		case 18:
			strDat = UDB.UDB30Map.Y18[FrIdx];
			break;
		case 37:
			strDat = UDB.UDB30Map.Y37[FrIdx];
			break;
		case 17:
			strDat = UDB.UDB30Map.Y17[FrIdx];
			break;
		case 36:
			strDat = UDB.UDB30Map.Y36[FrIdx];
			break;
		case 16:
			strDat = UDB.UDB30Map.Y16[FrIdx];
			break;
		case 35:
			strDat = UDB.UDB30Map.Y35[FrIdx];
			break;
		case 15:
			strDat = UDB.UDB30Map.Y15[FrIdx];
			break;
		case 34:
			strDat = UDB.UDB30Map.Y34[FrIdx];
			break;
		case 14:
			strDat = UDB.UDB30Map.Y14[FrIdx];
			break;
		case 33:
			strDat = UDB.UDB30Map.Y33[FrIdx];
			break;
		case 13:
			strDat = UDB.UDB30Map.Y13[FrIdx];
			break;
		case 32:
			strDat = UDB.UDB30Map.Y32[FrIdx];
			break;
		case 12:
			strDat = UDB.UDB30Map.Y12[FrIdx];
			break;
		case 31:
			strDat = UDB.UDB30Map.Y31[FrIdx];
			break;
		case 11:
			strDat = UDB.UDB30Map.Y11[FrIdx];
			break;
		case 30:
			strDat = UDB.UDB30Map.Y30[FrIdx];
			break;
		case 10:
			strDat = UDB.UDB30Map.Y10[FrIdx];
			break;
		case 29:
			strDat = UDB.UDB30Map.Y29[FrIdx];
			break;
		case 9:
			strDat = UDB.UDB30Map.Y09[FrIdx];
			break;
		case 28:
			strDat = UDB.UDB30Map.Y28[FrIdx];
			break;
		case 8:
			strDat = UDB.UDB30Map.Y08[FrIdx];
			break;
		case 27:
			strDat = UDB.UDB30Map.Y27[FrIdx];
			break;
		case 7:
			strDat = UDB.UDB30Map.Y07[FrIdx];
			break;
		case 26:
			strDat = UDB.UDB30Map.Y26[FrIdx];
			break;
		case 6:
			strDat = UDB.UDB30Map.Y06[FrIdx];
			break;
		case 25:
			strDat = UDB.UDB30Map.Y25[FrIdx];
			break;
		case 5:
			strDat = UDB.UDB30Map.Y05[FrIdx];
			break;
		case 24:
			strDat = UDB.UDB30Map.Y24[FrIdx];
			break;
		case 4:
			strDat = UDB.UDB30Map.Y04[FrIdx];
			break;
		case 23:
			strDat = UDB.UDB30Map.Y23[FrIdx];
			break;
		case 3:
			strDat = UDB.UDB30Map.Y03[FrIdx];
			break;
		case 22:
			strDat = UDB.UDB30Map.Y22[FrIdx];
			break;
		case 2:
			strDat = UDB.UDB30Map.Y02[FrIdx];
			break;
		case 21:
			strDat = UDB.UDB30Map.Y21[FrIdx];
			break;
		case 1:
			strDat = UDB.UDB30Map.Y01[FrIdx];
			break;
		case 20:
			strDat = UDB.UDB30Map.Y20[FrIdx];
			break;
		case 0:
			strDat = UDB.UDB30Map.Y00[FrIdx];
			break;
		}
		return strDat;
	}

	//当たり判定を取得
	private string DgnYYTouhGet(short FrId, short YYIdx) {
		// This returns row YYIdx of CDB20MapWrt for the floor whose FlrID equals FrId. An unknown
		// FrId gives IndexOf -1, which returns an empty string.
		string strDat = string.Empty;

		//添え字取得
		short cmIndex = (short)System.Array.IndexOf<short>(CDB.CDB20MapWrt.FlrID, FrId);

		//添え字取得出来ず
		if (cmIndex <= -1) {
			return strDat;
		}
		if (YYIdx <= -1) {
			return strDat;
		}

		// This uses the same 0–40 row mapping as DgnYYDataGet. Any other YYIdx returns an empty
		// string.
		switch (YYIdx) {
		case 40:
			strDat = CDB.CDB20MapWrt.Y40[cmIndex];
			break;
		case 39:
			strDat = CDB.CDB20MapWrt.Y39[cmIndex];
			break;
		case 19:
			strDat = CDB.CDB20MapWrt.Y19[cmIndex];
			break;
		case 38:
			strDat = CDB.CDB20MapWrt.Y38[cmIndex];
			break;
		case 18:
			strDat = CDB.CDB20MapWrt.Y18[cmIndex];
			break;
		case 37:
			strDat = CDB.CDB20MapWrt.Y37[cmIndex];
			break;
		case 17:
			strDat = CDB.CDB20MapWrt.Y17[cmIndex];
			break;
		case 36:
			strDat = CDB.CDB20MapWrt.Y36[cmIndex];
			break;
		case 16:
			strDat = CDB.CDB20MapWrt.Y16[cmIndex];
			break;
		case 35:
			strDat = CDB.CDB20MapWrt.Y35[cmIndex];
			break;
		case 15:
			strDat = CDB.CDB20MapWrt.Y15[cmIndex];
			break;
		case 34:
			strDat = CDB.CDB20MapWrt.Y34[cmIndex];
			break;
		case 14:
			strDat = CDB.CDB20MapWrt.Y14[cmIndex];
			break;
		case 33:
			strDat = CDB.CDB20MapWrt.Y33[cmIndex];
			break;
		case 13:
			strDat = CDB.CDB20MapWrt.Y13[cmIndex];
			break;
		case 32:
			strDat = CDB.CDB20MapWrt.Y32[cmIndex];
			break;
		case 12:
			strDat = CDB.CDB20MapWrt.Y12[cmIndex];
			break;
		case 31:
			strDat = CDB.CDB20MapWrt.Y31[cmIndex];
			break;
		case 11:
			strDat = CDB.CDB20MapWrt.Y11[cmIndex];
			break;
		case 30:
			strDat = CDB.CDB20MapWrt.Y30[cmIndex];
			break;
		case 10:
			strDat = CDB.CDB20MapWrt.Y10[cmIndex];
			break;
		case 29:
			strDat = CDB.CDB20MapWrt.Y29[cmIndex];
			break;
		case 9:
			strDat = CDB.CDB20MapWrt.Y09[cmIndex];
			break;
		case 28:
			strDat = CDB.CDB20MapWrt.Y28[cmIndex];
			break;
		case 8:
			strDat = CDB.CDB20MapWrt.Y08[cmIndex];
			break;
		case 27:
			strDat = CDB.CDB20MapWrt.Y27[cmIndex];
			break;
		case 7:
			strDat = CDB.CDB20MapWrt.Y07[cmIndex];
			break;
		case 26:
			strDat = CDB.CDB20MapWrt.Y26[cmIndex];
			break;
		case 6:
			strDat = CDB.CDB20MapWrt.Y06[cmIndex];
			break;
		case 25:
			strDat = CDB.CDB20MapWrt.Y25[cmIndex];
			break;
		case 5:
			strDat = CDB.CDB20MapWrt.Y05[cmIndex];
			break;
		case 24:
			strDat = CDB.CDB20MapWrt.Y24[cmIndex];
			break;
		case 4:
			strDat = CDB.CDB20MapWrt.Y04[cmIndex];
			break;
		case 23:
			strDat = CDB.CDB20MapWrt.Y23[cmIndex];
			break;
		case 3:
			strDat = CDB.CDB20MapWrt.Y03[cmIndex];
			break;
		case 22:
			strDat = CDB.CDB20MapWrt.Y22[cmIndex];
			break;
		case 2:
			strDat = CDB.CDB20MapWrt.Y02[cmIndex];
			break;
		case 21:
			strDat = CDB.CDB20MapWrt.Y21[cmIndex];
			break;
		case 1:
			strDat = CDB.CDB20MapWrt.Y01[cmIndex];
			break;
		case 20:
			strDat = CDB.CDB20MapWrt.Y20[cmIndex];
			break;
		case 0:
			strDat = CDB.CDB20MapWrt.Y00[cmIndex];
			break;
		}
		return strDat;
	}

	//マテリアル
	private short DgnMateIdxGet(short ixXX, short ixYY) {
		// It returns 0 when WireFrameSW is 1 or when cPtFr is 0 or less. Otherwise the floor picks
		// the value: 1–6 gives 1, 7–16 gives 3, 17–25 gives 4, and 26 or above gives 5.
		short paniMate = 0;

		//ワイヤーフレーム以外
		if (KDB.WireFrameSW != 1) {
			//マテリアル処理
			if (cPtFr >= 1 && cPtFr <= 6) {
				paniMate = 1;
			}
			if (cPtFr >= 7 && cPtFr <= 16) {
				paniMate = 3;
			}
			if (cPtFr >= 17 && cPtFr <= 25) {
				paniMate = 4;
			}
			if (cPtFr >= 26) {
				paniMate = 5;
			}

			//棺桶凝視
			if (cPtFr == 6 && ixXX >= 0 && ixXX <= 40 && ixYY >= 23 && ixYY <= 40) {
				// On floor 6, tiles with ixYY 23–40 (and ixXX 0–40) override the floor value with
				// 2. For example, (10, 30) gives 2 and (10, 22) gives 1.
				paniMate = 2;
			}
		}
		return paniMate;
	}

	//エレベーター等による移動
	private void DgnGenToubou() {
		// wkToub records whether any of the sixteen checks below matched. If none did, the reset
		// at the end clears EnterSW and GenToub.
		short wkToub = 0;

		//当たり判定 -x 1
		if (cPtXX == GenXX && cPtYY > GenYY && cPtMk == 0) {
			EnterSW = 102;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY < GenYY && cPtMk == 1) {
			EnterSW = 102;
			wkToub = 1;
		}
		if (cPtXX > GenXX && cPtYY == GenYY && cPtMk == 2) {
			EnterSW = 102;
			wkToub = 1;
		}
		if (cPtXX < GenXX && cPtYY == GenYY && cPtMk == 3) {
			EnterSW = 102;
			wkToub = 1;
		}
		//当たり判定 -y 2
		if (cPtXX == GenXX && cPtYY < GenYY && cPtMk == 0) {
			EnterSW = 101;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY > GenYY && cPtMk == 1) {
			EnterSW = 101;
			wkToub = 1;
		}
		if (cPtXX < GenXX && cPtYY == GenYY && cPtMk == 2) {
			EnterSW = 101;
			wkToub = 1;
		}
		if (cPtXX > GenXX && cPtYY == GenYY && cPtMk == 3) {
			EnterSW = 101;
			wkToub = 1;
		}
		//当たり判定 -x2 3
		if (cPtXX < GenXX && cPtYY == GenYY && cPtMk == 0) {
			EnterSW = 108;
			wkToub = 1;
		}
		if (cPtXX > GenXX && cPtYY == GenYY && cPtMk == 1) {
			EnterSW = 108;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY > GenYY && cPtMk == 2) {
			EnterSW = 108;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY < GenYY && cPtMk == 3) {
			EnterSW = 108;
			wkToub = 1;
		}
		//当たり判定 -y2 4
		if (cPtXX > GenXX && cPtYY == GenYY && cPtMk == 0) {
			EnterSW = 107;
			wkToub = 1;
		}
		if (cPtXX < GenXX && cPtYY == GenYY && cPtMk == 1) {
			EnterSW = 107;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY < GenYY && cPtMk == 2) {
			EnterSW = 107;
			wkToub = 1;
		}
		if (cPtXX == GenXX && cPtYY > GenYY && cPtMk == 3) {
			EnterSW = 107;
			wkToub = 1;
		}

		//リセット（プレイヤーが斜め向いてると起きてしまうのでここで全部リセットする）
		if (EnterSW == 801 || wkToub == 0) {
			EnterSW = 0;
			GenToub = 0;
		}
	}
	/// <summary>
	/// It returns 1 only when all three hold: trophy ID 5 is still locked (okSW 0), battle ID 582
	/// has a count of at least 1, and CKansu2.KoteiMonsChk(2) returns at least 1. Otherwise it
	/// returns 0.
	/// </summary>
	private short EndingChk() {
		short sikIdx = (short)System.Array.IndexOf<short>(CDB.CDB21Trophy.ID, 5);
		short retryEpEnding = 0;

		//enum値取得出来ない
		if (UDB.DebugSW && sikIdx <= -1) {
			// This message only prints when UDB.DebugSW is set, and only reports that the trophy
			// index was not found.
			UnityEngine.MonoBehaviour.print("実績解放:リル･マズア討伐のIndex取得できず");
		}

		//実績大エンディングのファンファーレ
		if (CDB.CDB21Trophy.okSW[sikIdx] == 0) {
			short wkBatID3 = 582;
			short witIdxa3 = (short)System.Array.IndexOf<short>(CDB.CDB11Toubatu.BatID, wkBatID3);
			short wirWaku1 = CKansu2.KoteiMonsChk(2);

			if (witIdxa3 >= 0 && CDB.CDB11Toubatu.BatSU[witIdxa3] >= 1 && wirWaku1 >= 1) {
				retryEpEnding = 1;
			}
		}
		return retryEpEnding;
	}

	//ボタンの位置指定
	private void ButtonPosSet() {
		// Every button area is passed to CPositionSet with 0 before the arrow areas are worked out
		// below. The arrow calculations read CllMap, CllCmp and the KDB button arrays.
		CPositionSet.GUIButtonPositionSetting(YukoB1, 0);
		CPositionSet.GUIButtonPositionSetting(YukoB2, 0);
		CPositionSet.GUIButtonPositionSetting(YukoB3, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg1, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg2, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg3, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg4, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg5, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg6, 0);
		CPositionSet.GUIButtonPositionSetting(YukoNg7, 0);
		CPositionSet.GUIButtonPositionSetting(BDe1Ps, 0);
		CPositionSet.GUIButtonPositionSetting(BDe2Ps, 0);
		CPositionSet.GUIButtonPositionSetting(BHa1Ps, 0);
		CPositionSet.GUIButtonPositionSetting(BHa2Ps, 0);
		CPositionSet.GUIButtonPositionSetting(KeyDrB1, 0);
		CPositionSet.GUIButtonPositionSetting(KeyDrB2, 0);
		CPositionSet.GUIButtonPositionSetting(KeyDrB3, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen01, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen02, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen03, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen04, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen05, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen06, 0);
		CPositionSet.GUIButtonPositionSetting(PtMen07, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn01, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn02, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn03, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn04, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn05, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn06, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn07, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn08, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn09, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn10, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn11, 0);
		CPositionSet.GUIButtonPositionSetting(EvBtn12, 0);
		CPositionSet.GUIButtonPositionSetting(EzySta, 0);
		CPositionSet.GUIButtonPositionSetting(CllCmp, 0);
		CPositionSet.GUIButtonPositionSetting(CllMap, 0);
		CPositionSet.GUIButtonPositionSetting(CllMp2, 0);

		//矢印計算
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
			// Layouts 1 and 4 base both arrow areas on Manu[4]+Manu[6]. CllMv2[2] is taken from
			// Akey[4] here, while layouts 3 and 6 take it from CllMap[4]+CllMap[6].
			CllMv1[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4] - CllMv1[0];
			CllMv1[3] = CllMap[5] + CllMap[7];
			CllMv2[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllMv2[1] = CllMap[5] + CllMap[7];
			CllMv2[2] = KDB.KDB02CtrlBtn.Akey[4] - CllMv2[0];
			CllMv2[3] = CllCmp[5] - CllMap[5] - CllMap[7];
		}
		if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
			// Layouts 2 and 5 match layouts 3 and 6, except that they start from Bkey[4]+Bkey[6].
			CllMv1[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4] - CllMv1[0];
			CllMv1[3] = CllMap[5] + CllMap[7];
			CllMv2[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			CllMv2[1] = CllMap[5] + CllMap[7];
			CllMv2[2] = CllMap[4] + CllMap[6] - CllMv2[0];
			CllMv2[3] = CllCmp[5] - CllMap[5] - CllMap[7];
		}
		if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
			// In all three layouts, CllMv2 starts at CllMap[5]+CllMap[7], where CllMv1 ends, and
			// runs up to CllCmp[5].
			CllMv1[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllMv1[1] = 0;
			CllMv1[2] = CllMap[4] - CllMv1[0];
			CllMv1[3] = CllMap[5] + CllMap[7];
			CllMv2[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			CllMv2[1] = CllMap[5] + CllMap[7];
			CllMv2[2] = CllMap[4] + CllMap[6] - CllMv2[0];
			CllMv2[3] = CllCmp[5] - CllMap[5] - CllMap[7];
		}

		//コピーを作る
		CllMv1[4] = CllMv1[0];
		CllMv2[4] = CllMv2[0];
		CllMv1[5] = CllMv1[1];
		CllMv2[5] = CllMv2[1];
		CllMv1[6] = CllMv1[2];
		CllMv2[6] = CllMv2[2];
		CllMv1[7] = CllMv1[3];
		CllMv2[7] = CllMv2[3];
	}
}
