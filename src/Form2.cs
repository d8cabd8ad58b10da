/*
 * Builds a sudoku when the form loads: picks given cells symmetric about the centre, fills a full
 * answer by backtracking from random first digits, keeps the answer's digits at those cells as the
 * problem, then writes and shows it. The steps share kotae, kotei and bangou and must run in the
 * loop's order, and the form closes once Module1.yuiitsu accepts a problem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace m
{
	public partial class Form2 : Form
	{
		public Form2()
		{
			InitializeComponent();
		}

		private void haki()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		/// <summary>
		/// base.Dispose sits in finally so the form is still released if disposing the components
		/// throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					haki();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
			this.dataGridView1 = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.Column8 = new DataGridViewTextBoxColumn();
			this.Column9 = new DataGridViewTextBoxColumn();
			this.Column10 = new DataGridViewTextBoxColumn();
			this.Column11 = new DataGridViewTextBoxColumn();
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new DataGridViewColumn[]
			{
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column4,
				this.Column5,
				this.Column6,
				this.Column7,
				this.Column8,
				this.Column9,
				this.Column10,
				this.Column11
			});
			this.dataGridView1.Location = new Point(0, 0);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 21;
			this.dataGridView1.Size = new Size(333, 994);
			this.dataGridView1.TabIndex = 0;
			// 
			// Column1
			// 
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column1.DefaultCellStyle = dataGridViewCellStyle1;
			this.Column1.HeaderText = "A";
			this.Column1.Name = "Column1";
			this.Column1.Width = 25;
			// 
			// Column2
			// 
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column2.DefaultCellStyle = dataGridViewCellStyle2;
			this.Column2.HeaderText = "B";
			this.Column2.Name = "Column2";
			this.Column2.Width = 25;
			// 
			// Column3
			// 
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column3.DefaultCellStyle = dataGridViewCellStyle3;
			this.Column3.HeaderText = "C";
			this.Column3.Name = "Column3";
			this.Column3.Width = 25;
			// 
			// Column4
			// 
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column4.DefaultCellStyle = dataGridViewCellStyle4;
			this.Column4.HeaderText = "D";
			this.Column4.Name = "Column4";
			this.Column4.Width = 25;
			// 
			// Column5
			// 
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle5.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column5.DefaultCellStyle = dataGridViewCellStyle5;
			this.Column5.HeaderText = "E";
			this.Column5.Name = "Column5";
			this.Column5.Width = 25;
			// 
			// Column6
			// 
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column6.DefaultCellStyle = dataGridViewCellStyle6;
			this.Column6.HeaderText = "F";
			this.Column6.Name = "Column6";
			this.Column6.Width = 25;
			// 
			// Column7
			// 
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle7.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column7.DefaultCellStyle = dataGridViewCellStyle7;
			this.Column7.HeaderText = "G";
			this.Column7.Name = "Column7";
			this.Column7.Width = 25;
			// 
			// Column8
			// 
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle8.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column8.DefaultCellStyle = dataGridViewCellStyle8;
			this.Column8.HeaderText = "H";
			this.Column8.Name = "Column8";
			this.Column8.Width = 25;
			// 
			// Column9
			// 
			dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle9.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column9.DefaultCellStyle = dataGridViewCellStyle9;
			this.Column9.HeaderText = "I";
			this.Column9.Name = "Column9";
			this.Column9.Width = 25;
			// 
			// Column10
			// 
			dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle10.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column10.DefaultCellStyle = dataGridViewCellStyle10;
			this.Column10.HeaderText = "J";
			this.Column10.Name = "Column10";
			this.Column10.Width = 25;
			// 
			// Column11
			// 
			dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle11.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.Column11.DefaultCellStyle = dataGridViewCellStyle11;
			this.Column11.HeaderText = "K";
			this.Column11.Name = "Column11";
			this.Column11.Width = 25;
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new Size(334, 998);
			this.Controls.Add(this.dataGridView1);
			this.Location = new Point(611, 10);
			this.Name = "Form2";
			this.StartPosition = FormStartPosition.Manual;
			this.Tag = "";
			this.Text = "Form2";
			this.Load += new EventHandler(this.Form2_Load);
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.ResumeLayout(false);
		}

		private void Form2_Load(object sender, EventArgs e)
		{
			Module1.srand((uint)Module1.time(0));
			Module1.rand();
			Module1.syokika();
			bool tsuzuku = true;
			while (tsuzuku)
			{
				syokika();
				totalkaiseki1();
				bangousakusei(0);
				sakusei(0);
				hozon();
				bangouhenkan();
				mondaisakusei();
				if (Module1.hantei == 1)
				{
					// The loop ends only when hantei is 1 and yuiitsu(mondai) returns true; any other
					// hantei value keeps generating puzzles.
					if (Module1.yuiitsu(Module1.mondai))
					{
						tsuzuku = false;
					}
				}
				if (Module1.hantei == 2)
				{
					tsuzuku = true;
				}
			}
			base.Close();
		}

		// the answer being made
		private int[,] kotae = new int[9, 9];

		// the cells that the problem gives
		private bool[,] kotei = new bool[9, 9];

		// the digit each cell tries first
		private int[] bangou = new int[81];

		// clears the answer and the grid
		private void syokika()
		{
			Array.Clear(kotae, 0, kotae.Length);
			Module1.hantei = 1;
			dataGridView1.Rows.Clear();
			dataGridView1.Rows.Add(11);
		}

		// lays out the given cells, symmetric about the centre
		private void totalkaiseki1()
		{
			for (int i = 0; i <= 40; i++)
			{
				// i runs 0 to 40 and the mirror writes 80 - i, so all 81 cells are set; i = 10
				// sets [1,1] and [7,7], and i = 40 is the centre itself. Each pair is given with
				// chance 2 in 5.
				kotei[i / 9, i % 9] = Module1.rand() % 5 < 2;
				kotei[8 - i / 9, 8 - i % 9] = kotei[i / 9, i % 9];
			}
		}

		// draws the digit each cell from n on tries first
		private void bangousakusei(int n)
		{
			for (int i = n; i < 81; i++)
			{
				bangou[i] = Module1.rand() % 9;
			}
		}

		// fills the answer from cell n on; false when it can't
		private bool sakusei(int n)
		{
			if (n == 81)
			{
				return true;
			}
			int r = n / 9;
			int c = n % 9;
			for (int i = 0; i < 9; i++)
			{
				// Digits are tried in a rotated order starting at bangou[n] + 1; bangou[n] = 6
				// tries 7, 8, 9, 1, … 6.
				int d = (bangou[n] + i) % 9 + 1;
				if (Module1.aki(kotae, r, c, d))
				{
					kotae[r, c] = d;
					if (sakusei(n + 1))
					{
						return true;
					}
				}
			}
			// Clearing the cell keeps a stale digit out of kotae while the caller tries its next
			// digit.
			kotae[r, c] = 0;
			return false;
		}

		// saves the answer
		private void hozon()
		{
			kaku("kotae.txt", kotae);
		}

		// keeps the given cells' digits as the problem
		private void bangouhenkan()
		{
			for (int r = 0; r < 9; r++)
			{
				for (int c = 0; c < 9; c++)
				{
					Module1.mondai[r, c] = kotei[r, c] ? kotae[r, c] : 0;
				}
			}
		}

		// saves and shows the problem; too few digits make another
		private void mondaisakusei()
		{
			kaku("mondai.txt", Module1.mondai);
			int n = 0;
			for (int r = 0; r < 9; r++)
			{
				for (int c = 0; c < 9; c++)
				{
					int d = Module1.mondai[r, c];
					// c + c / 3 skips a column after each box, so c = 5 lands in column 6 and
					// columns 3 and 7 stay empty; rows work the same way, hence the 11 rows.
					dataGridView1[c + c / 3, r + r / 3].Value = d == 0 ? "" : d.ToString();
					if (d != 0)
					{
						n++;
					}
				}
			}
			// no sudoku with fewer than 17 digits has one solution
			if (n < 17)
			{
				Module1.hantei = 2;
			}
		}

		// writes b to a file: 9 lines of 9, '.' for 0
		private static void kaku(string name, int[,] b)
		{
			string[] gyou = new string[9];
			for (int r = 0; r < 9; r++)
			{
				for (int c = 0; c < 9; c++)
				{
					// gyou[r] starts null, and += treats it as empty.
					gyou[r] += b[r, c] == 0 ? "." : b[r, c].ToString();
				}
			}
			File.WriteAllLines(name, gyou);
		}
	}
}
