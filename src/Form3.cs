/*
 * Shows readme.txt from the program's folder, read-only; construction throws if the file is
 * missing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace mylist2flvs
{
	public partial class Form3 : System.Windows.Forms.Form
	{
		//使い方の画面。プログラムと同じフォルダのreadme.txtを表示する
		public Form3()
		{
			InitializeComponent();
			textBox1.Text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt"));
			// Leaves the caret at the start with nothing selected.
			textBox1.Select(0, 0);
			this.Show();
		}
	}
}
