/*
 * Static dice helpers built on UnityEngine.Random: reseeding from the frame count, an inclusive
 * random range, plain dice sums, a dice sum that stretches all-max and all-min rolls, and a
 * success-chance estimate returned as a display string. The roll methods write their total into
 * the shared static RRan before returning it as a short.
 */
using UnityEngine;
using System;

public class CRan : MonoBehaviour
{

 	/// <summary>
 	/// Shared by every roll method and overwritten on each call.
 	/// </summary>
 	public static int RRan; //ランダムの戻り値

	//ランダムの切替式
	public static void SeedChange()
	{
		// Calls within the same frame get the same seed.
		UnityEngine.Random.InitState((int)Time.frameCount);
	}

	//ランダム
	public static short CreRan(short RMin, short RMax)
	{
		// Random.Range with ints excludes its maximum, so this makes RMax inclusive: CreRan(1,6)
		// calls Range(1,7) and yields 1 to 6.
		RMax++;
		RRan = UnityEngine.Random.Range((int)RMin, (int)RMax);
		return (short)RRan;
	}

	//通常ダイス
	public static short CreDice(short DiceSu, short DiceMen)
	{
		// With the exclusive maximum, 2d6 sums two values of 1 to 6, giving 2 to 12.
		DiceMen++;
		RRan = 0;
		for (short i = 1; i <= DiceSu; i++)
		{
			RRan += UnityEngine.Random.Range(1, DiceMen);
		}
		return (short)RRan;
	}

	//バランスダイス
	public static short CreDiceZoro(short DiceSu, short DiceMen)
	{
		RRan = 0;
		short UpDice = (short)(DiceMen + 1);
		short RRan2 = 0;
		short Mokuhyou = (short)(DiceSu * DiceMen);
		short MokuhyouN = DiceSu; //最低値
		for (short i = 1; i <= DiceSu; i++)
		{
			RRan += UnityEngine.Random.Range(1, UpDice);
		}

		//最大値はピッタリで出し辛いので若干数値を丸める。
		if (Mokuhyou == RRan)
		{
			RRan2 = (short)RRan;
			while (true)
			{
				short RanR = 0;
				for (short i = 1; i <= DiceSu; i++)
				{
					RanR = (short)(RanR + UnityEngine.Random.Range(1, UpDice));
				}

				RRan2 = (short)(RRan2 + RanR);
				if (Mokuhyou != RanR)
				{
					break;
				}
				else if (RRan2 >= 1000)
				{
					break;
				}
			}
			RRan = RRan2;
		}

		//最低値はピッタリで出し辛いので若干数値を丸める
		if (MokuhyouN == RRan)
		{
			RRan2 = 0;
			for (short i = 1; i <= DiceSu; i++)
			{
				RRan2 = (short)(RRan2 + UnityEngine.Random.Range(1, UpDice));
			}

			RRan = (short)(RRan - RRan2);
		}
		return (short)RRan;
	}

	//ダイスロール確率計算
	public static string RateComp(short DiceSu, short DiceMen, short MokuPoint)
	{
		short[] ckRare = new short[100];
		short[] RareCk = new short[100];
		short Souhou = 0;
		short MokuhyouN = DiceSu; //最低値
		short Mokuhyou = (short)(DiceSu * DiceMen); //最大値
		string RateMoji = string.Empty;

		if (MokuPoint < -20)
		{
			RateMoji = "　　 100％？";
			return RateMoji;
		}

		if (MokuPoint <= DiceSu)
		{
			RateMoji = "　　95％以上";
			return RateMoji;
		}

		if (MokuPoint >= Mokuhyou)
		{
			RateMoji = "　　 5％未満";
			return RateMoji;
		}

		//ダイス数によって総和を計算する
		for (short h = 1; h <= DiceSu; h++)
		{
			if (h == 1)
			{
				Souhou = DiceMen;
			}
			if (h != 1)
			{
				Souhou = (short)(Souhou * DiceMen);
			}
		}

		//還元させる配列を生成する
		for (short h = 0; h <= 99; h++)
		{
			ckRare[h] = (short)(MokuhyouN + h);
			if (ckRare[h] >= Mokuhyou)
			{
				break;
			}
		}

		//ダイスの確率の場所を調査する
		short ckKe = 0;
		short BBBB = 0;
		for (short ii = 1; ii <= DiceMen; ii++)
		{
			if (DiceSu == 1)
			{
				ckKe = ii;
				BBBB = (short)System.Array.IndexOf(ckRare, ckKe);
				RareCk[BBBB] = (short)(RareCk[BBBB] + 1);
			}

			if (DiceSu >= 2)
			{
				for (short jj = 1; jj <= DiceMen; jj++)
				{
					if (DiceSu == 2)
					{
						ckKe = (short)(ii + jj);
						BBBB = (short)System.Array.IndexOf(ckRare, ckKe);
						RareCk[BBBB] = (short)(RareCk[BBBB] + 1);
					}

					if (DiceSu >= 3)
					{
						for (short kk = 1; kk <= DiceMen; kk++)
						{
							ckKe = (short)(ii + jj + kk);
							BBBB = (short)System.Array.IndexOf(ckRare, ckKe);
							RareCk[BBBB] = (short)(RareCk[BBBB] + 1);
						}
					}

				}

			}

        }

		short gg = (short)System.Array.IndexOf(ckRare, MokuPoint);
		if (gg == -1)
		{
			RateMoji = "　　 5％未満";
			return RateMoji;
		}

		ckKe = 0;
		// Adds the counts from the target sum upward, stopping at the first unused slot, which
		// gives the number of outcomes that reach at least MokuPoint.
		for (short ff = gg; ff <= 99; ff++)
		{
			if (ckRare[ff] == 0)
			{
				break;
			}
			ckKe = (short)(ckKe + RareCk[ff]);
        }

		//パーセントを計算する
		ckKe = (short)(ckKe * 100 / Souhou);
		RateMoji = "　　 5％未満";
		//文字列を作る
		if (ckKe >= 10)
		{
			RateMoji = "　　10％？？";
		}
		if (ckKe >= 20)
		{
			RateMoji = "　　20％？？";
		}
		if (ckKe >= 30)
		{
			RateMoji = "　　30％？？";
		}
		if (ckKe >= 40)
		{
			RateMoji = "　　40％？？";
		}
		if (ckKe >= 50)
		{
			RateMoji = "　　50％？？";
		}
		if (ckKe >= 60)
		{
			RateMoji = "　　60％？？";
		}
		if (ckKe >= 70)
		{
			RateMoji = "　　70％？？";
		}
		if (ckKe >= 80)
		{
			RateMoji = "　　80％？？";
		}
		if (ckKe >= 90)
		{
			RateMoji = "　　90％？？";
		}
		if (ckKe >= 95)
		{
			RateMoji = "　　95％以上";
		}

		return RateMoji;
	}
}
