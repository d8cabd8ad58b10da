/*
 * Tests that running Form2 writes kotae.txt and mondai.txt in the current directory, and checks
 * Module1's uniqueness test. The first test works in a fresh temporary directory. It checks that
 * the saved answer is a valid grid, that the puzzle agrees with it, and that the puzzle's empty
 * cells are symmetric. It also checks that the puzzle matches Module1.mondai and has exactly one
 * solution. The second test feeds yuiitsu grids with one, two and no solutions.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace m
{
	public class Tests
	{
		private static int[,] ban(string s)
		{
			int[,] b = new int[9, 9];
			for (int i = 0; i < 81; i++)
			{
				// Reads row by row, so index 10 becomes cell (1, 1).
				b[i / 9, i % 9] = s[i] == '.' ? 0 : s[i] - '0';
			}
			return b;
		}

		// Form2 run as Program does makes and saves a puzzle whose only solution is kotae.txt
		[Fact]
		public void sakusei()
		{
			string mae = Directory.GetCurrentDirectory();
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// Sets the directory so the relative file names land in the temporary one.
			Directory.SetCurrentDirectory(dir);
			try
			{
				Application.Run(new Form2());
				string[] kotae = File.ReadAllLines("kotae.txt");
				string[] mondai = File.ReadAllLines("mondai.txt");
				Assert.Equal(9, kotae.Length);
				Assert.Equal(9, mondai.Length);
				int[,] k = ban(string.Concat(kotae));
				for (int i = 0; i < 9; i++)
				{
					Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(j => k[i, j]).OrderBy(d => d)));
					Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(j => k[j, i]).OrderBy(d => d)));
					// Box i takes rows from i / 3 * 3 and columns from i % 3 * 3, so i = 5 covers
					// rows 3–5 and columns 6–8.
					Assert.Equal("123456789", string.Concat(Enumerable.Range(0, 9).Select(j => k[i / 3 * 3 + j / 3, i % 3 * 3 + j % 3]).OrderBy(d => d)));
				}
				int[,] p = ban(string.Concat(mondai));
				for (int r = 0; r < 9; r++)
				{
					for (int c = 0; c < 9; c++)
					{
						Assert.True(p[r, c] == 0 || p[r, c] == k[r, c]);
						// A cell and its mirror through the centre are either both empty or both
						// given.
						Assert.Equal(p[r, c] == 0, p[8 - r, 8 - c] == 0);
						Assert.Equal(p[r, c], Module1.mondai[r, c]);
					}
				}
				Assert.True(Module1.yuiitsu(Module1.mondai));
			}
			finally
			{
				Directory.SetCurrentDirectory(mae);
				Directory.Delete(dir, true);
			}
		}

		// yuiitsu: true only for exactly one solution
		[Fact]
		public void yuiitsu()
		{
			string hitotsu = "53..7....6..195....98....6.8...6...34..8.3..17...2...6.6....28....419..5....8..79";
			// a rectangle whose two digits can be swapped
			string futatsu = "534..8912672195348198342567859..1423426853791713924856961537284287419635345286179";
			// cell (0, 8) has no digit left free
			string nai = "12345678.........9" + new string('.', 63);
			Assert.True(Module1.yuiitsu(ban(hitotsu)));
			Assert.False(Module1.yuiitsu(ban(futatsu)));
			// Here kazoe picks (0, 8), which has zero candidates, so it returns 0.
			Assert.False(Module1.yuiitsu(ban(nai)));
			int[,] p = ban(hitotsu);
			Module1.yuiitsu(p);
			// kazoe resets each trial cell to 0, so the grid is unchanged.
			Assert.Equal(ban(hitotsu), p);
		}
	}
}
