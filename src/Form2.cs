/*
 * Shows a user settings dialog that loads the saved address and password into its boxes and
 * appears as soon as it is constructed; OK writes both back and persists them, Cancel closes
 * without saving.
 */
using System;
using System.Windows.Forms;

namespace mylist2flvs
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		//ユーザー設定の画面。作るとすぐに表示する
		public Form2()
		{
			InitializeComponent();
			textBox1.Text = mylist2flvs.Properties.Settings.Default.user_address;
			textBox2.Text = mylist2flvs.Properties.Settings.Default.user_passwd;
			// Callers only construct the form; nothing else is needed to display it.
			this.Show();
		}

		//OK: 入力した値を保存して閉じる
		private void button1_Click(object sender, EventArgs e)
		{
			mylist2flvs.Properties.Settings.Default.user_address = textBox1.Text;
			mylist2flvs.Properties.Settings.Default.user_passwd = textBox2.Text;
			mylist2flvs.Properties.Settings.Default.Save();
			this.Close();
		}

		//キャンセル: 保存せずに閉じる
		private void button2_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
