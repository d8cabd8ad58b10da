using System;
using System.Runtime.InteropServices;

namespace m
{
	// The program's globals.
	public static class Module1
	{
		// 1 while the puzzle being made can be used, 2 when another must be made
		public static int hantei;

		// the problem: the given digits, 0 for an empty cell
		public static int[,] mondai = new int[9, 9];

		// the C runtime's srand, rand and time
		[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
		public static extern void srand(uint seed);

		[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
		public static extern int rand();

		[DllImport("msvcrt", CallingConvention = CallingConvention.Cdecl)]
		public static extern long time(long t);

		// resets the globals
		public static void syokika()
		{
			hantei = 0;
			Array.Clear(mondai, 0, mondai.Length);
		}

		// true when digit d is free for cell (r, c): not in its row, column or box
		public static bool aki(int[,] b, int r, int c, int d)
		{
			for (int i = 0; i < 9; i++)
			{
				if (b[r, i] == d || b[i, c] == d || b[r / 3 * 3 + i / 3, c / 3 * 3 + i % 3] == d)
				{
					return false;
				}
			}
			return true;
		}

		// true when problem p has exactly one solution
		public static bool yuiitsu(int[,] p)
		{
			return kazoe(p) == 1;
		}

		// counts p's solutions, stopping at two; p is left as it was
		private static int kazoe(int[,] p)
		{
			int br = -1, bc = -1, bn = 10;
			for (int r = 0; r < 9; r++)
			{
				for (int c = 0; c < 9; c++)
				{
					if (p[r, c] != 0)
					{
						continue;
					}
					int n = 0;
					for (int d = 1; d <= 9; d++)
					{
						if (aki(p, r, c, d))
						{
							n++;
						}
					}
					if (n < bn)
					{
						bn = n;
						br = r;
						bc = c;
					}
				}
			}
			if (br < 0)
			{
				return 1;
			}
			int k = 0;
			for (int d = 1; d <= 9 && k < 2; d++)
			{
				if (aki(p, br, bc, d))
				{
					p[br, bc] = d;
					k += kazoe(p);
					p[br, bc] = 0;
				}
			}
			return k;
		}
	}
}
