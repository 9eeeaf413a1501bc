/*
 * Static dice helpers that share one Random; each returns 1 to n, since Next(n) yields 0 to n-1.
 */
using System.Collections.Generic;

namespace ObmeRa.Shared;

public class Dices
{
	static System.Random rnd = new System.Random();

	public static int RollDX(int x)
	{
		return rnd.Next(x) + 1;
	}

	public static int rollD6()
	{
		return rnd.Next(6) + 1;
	}

	public static int rollD100()
	{
		return rnd.Next(100) + 1;
	}

	/// <summary>
	/// isAlphaAutoOne forces the first die to 1, which needs N of at least 1. is3to1 turns each 3
	/// into -1, so 3,5,3 becomes -1,5,-1.
	/// </summary>
	public static List<int> rollD6(int N, bool isAlphaAutoOne = false, bool is3to1 = false)
	{
		List<int> results = new List<int>();
		for (int i = 0; i < N; i++)
		{
			results.Add(rollD6());
		}

		if (isAlphaAutoOne)
		{
			results[0] = 1;
		}

		if (is3to1)
		{
			for (int i = 0; i < N; i++)
			{
				if (results[i] == 3)
					results[i] = -1;
			}
		}
		return results;
	}
}
