public partial class CStatus : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Fills entries 0 to 3 of CllSLx and CllSLy from the KDB button layout. SW values pair up as
	/// 1/4, 2/5 and 3/6, and any other SW leaves those entries unchanged.
	/// </summary>
	private void ButtonSLDPosSet()
	{
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
		{
			// Entry 0 is the left button's [4] plus [6], and entry 2 is the distance from there to
			// the next button's [4]; with Manu[4]=10, Manu[6]=50 and Akey[4]=300 this gives 60 and
			// 240.
			this.CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			this.CllSLx[1] = 0f;
			this.CllSLx[2] = KDB.KDB02CtrlBtn.Akey[4] - this.CllSLx[0];
			this.CllSLx[3] = this.BLsb1L[5];
		}
		if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
		{
			this.CllSLx[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			this.CllSLx[1] = 0f;
			this.CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLx[0];
			this.CllSLx[3] = this.BLsb1L[5];
		}
		if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
		{
			this.CllSLx[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			this.CllSLx[1] = 0f;
			this.CllSLx[2] = KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLx[0];
			this.CllSLx[3] = this.BLsb1L[5];
		}
		if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
		{
			this.CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			this.CllSLy[1] = 0f;
			this.CllSLy[2] = KDB.KDB02CtrlBtn.Akey[4] - this.CllSLy[0];
			this.CllSLy[3] = this.BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
		{
			this.CllSLy[0] = KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6];
			this.CllSLy[1] = 0f;
			this.CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLy[0];
			this.CllSLy[3] = this.BLstRt[5];
		}
		if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
		{
			this.CllSLy[0] = KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6];
			this.CllSLy[1] = 0f;
			this.CllSLy[2] = KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLy[0];
			this.CllSLy[3] = this.BLstRt[5];
		}
		// At CtrlSW 32 or above, the y start moves to BLsb1L[5] and entry 3 shrinks by the same
		// amount, so start plus entry 3 stays the same.
		if ((int)this.CtrlSW >= 32)
		{
			this.CllSLy[1] = this.BLsb1L[5];
			this.CllSLy[3] -= this.CllSLy[1];
		}
		// Entries 4 to 7 copy entries 0 to 3 in both arrays.
		this.CllSLy[4] = this.CllSLy[0];
		this.CllSLx[4] = this.CllSLx[0];
		this.CllSLy[5] = this.CllSLy[1];
		this.CllSLx[5] = this.CllSLx[1];
		this.CllSLy[6] = this.CllSLy[2];
		this.CllSLx[6] = this.CllSLx[2];
		this.CllSLy[7] = this.CllSLy[3];
		this.CllSLx[7] = this.CllSLx[3];
	}

	/// <summary>
	/// Returns 8 for a short press on the Pkey area and 0 otherwise. A press held past one second
	/// opens TweetURL instead. TwTime holds the press deadline, and 0 means no press is pending.
	/// </summary>
	private short KeySetProc()
	{
		short result = 0;
		if (!this.mouseSW && UnityEngine.Input.touchCount > 0)
		{
			// This path runs only on frames with at least one touch, since GetTouch(0) needs one.
			UnityEngine.Vector2 touchPos = UnityEngine.Input.GetTouch(0).position;
			// Input positions count y from the screen bottom, so y is flipped before it is tested
			// against the Pkey rectangle, with [4] and [5] as origin and [6] and [7] as size.
			touchPos.y = (float)UnityEngine.Screen.height - touchPos.y;
			if ((float)KDB.KDB02CtrlBtn.Pkey[4] <= touchPos.x && (float)(KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= touchPos.x && (float)KDB.KDB02CtrlBtn.Pkey[5] <= touchPos.y && (float)(KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= touchPos.y)
			{
				if (UnityEngine.Input.touchCount > 0
						&& UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Began)
				{
					this.TwTime = UnityEngine.Time.time + 1f;
				}
				if (this.TwTime > 0f)
				{
					if (UnityEngine.Input.touchCount > 0
						&& UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Ended)
					{
						// A release at or before the deadline counts as a tap; a later release
						// does nothing.
						if (this.TwTime >= UnityEngine.Time.time)
						{
							CPositionSet.KeyImgDisp(8);
							this.TwTime = 0f;
							result = 8;
						}
					}
					else
					{
						// Still held after the deadline, so the URL opens once and TwTime is
						// cleared. The release that follows then gives no result.
						if (this.TwTime < UnityEngine.Time.time)
						{
							UnityEngine.Application.OpenURL(UDB.WebAccess.TweetURL);
							CPositionSet.KeyImgDisp(8);
							this.TwTime = 0f;
						}
					}
				}
			}
		}
		if (this.mouseSW)
		{
			UnityEngine.Vector2 mousePos = UnityEngine.Input.mousePosition;
			mousePos.y = (float)UnityEngine.Screen.height - mousePos.y;
			if ((float)KDB.KDB02CtrlBtn.Pkey[4] <= mousePos.x && (float)(KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= mousePos.x && (float)KDB.KDB02CtrlBtn.Pkey[5] <= mousePos.y && (float)(KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= mousePos.y)
			{
				if (UnityEngine.Input.GetMouseButtonDown(0))
				{
					this.TwTime = UnityEngine.Time.time + 1f;
				}
				if (this.TwTime > 0f)
				{
					if (UnityEngine.Input.GetMouseButtonUp(0))
					{
						if (this.TwTime >= UnityEngine.Time.time)
						{
							CPositionSet.KeyImgDisp(8);
							this.TwTime = 0f;
							result = 8;
						}
					}
					else if (this.TwTime < UnityEngine.Time.time)
					{
						UnityEngine.Application.OpenURL(UDB.WebAccess.TweetURL);
						CPositionSet.KeyImgDisp(8);
						this.TwTime = 0f;
					}
				}
			}
			// Releasing the mouse anywhere, even outside the area, cancels a pending press; the
			// touch path has no such reset.
			if (!UnityEngine.Input.GetMouseButton(0))
			{
				this.TwTime = 0f;
			}
		}
		return result;
	}

	/// <summary>
	/// Removes every line feed (code 10) from wkNameArea and sets wkNamePushE to 1 if one was
	/// found, so "ab", line feed, "cd" becomes "abcd". The flag is never cleared here.
	/// </summary>
	private void EnterHanbetu()
	{
		string text = string.Empty;
		int length = this.wkNameArea.Length;
		for (short i = 0; (int)i < length; i += 1)
		{
			string letter = this.wkNameArea.Substring((int)i, 1);
			char c = letter[0];
			int code = (int)c;
			if (code == 10)
			{
				this.wkNamePushE = 1;
			}
			if (code != 10)
			{
				text += letter;
			}
		}
		this.wkNameArea = text;
	}
}
