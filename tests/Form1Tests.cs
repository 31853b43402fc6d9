/*
 * Drives Form1 and its dialogs on the test thread and checks settings, dialogs and log output. Ui
 * opens and shows a form, finds controls and menu items by name, clicks them, and after each
 * action processes pending window messages so handlers run before the test reads results. Pump
 * repeats that processing until a condition holds or time runs out. Save persists settings before
 * a form is opened, and tests call Settings.Default.Reload to prove values reached storage rather
 * than only memory. TearDown disposes every open form, including dialogs the tests opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using mylist2flvs.Properties;

namespace mylist2flvs.Tests
{
	/// <summary>Drives Form1 the way the program does: shown, controls clicked, menu items performed.</summary>
	public static class Ui
	{
		/// <summary>
		/// The start button's idle text; tests compare against it to see the form is ready for
		/// another run.
		/// </summary>
		public const string Ready = "ダウンロード（Enterキーで開始）";

		public static Form1 Open()
		{
			Form1 form = new Form1();
			form.Show();
			// Processes messages queued by showing the form before the test touches its controls.
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(Form form, string name) where T : Control
		{
			// Searches all nested controls; Single throws if the name is missing or used twice.
			return (T)form.Controls.Find(name, true).Single();
		}

		public static ToolStripMenuItem Item(Form1 form, string name)
		{
			// Looks only one level down, in the drop-down items of each top-level menu.
			return form.MainMenuStrip.Items.Cast<ToolStripMenuItem>()
				.SelectMany(top => top.DropDownItems.OfType<ToolStripMenuItem>()).Single(item => item.Name == name);
		}

		public static void Menu(Form1 form, string name)
		{
			Item(form, name).PerformClick();
			Application.DoEvents();
		}

		public static void Click(Form form, string name)
		{
			Get<Button>(form, name).PerformClick();
			Application.DoEvents();
		}

		public static bool Pump(Func<bool> done, int seconds)
		{
			// Polls every 10 ms until the condition holds or the deadline passes.
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// Checked once more so a condition met just at the deadline still counts; false means
			// timeout.
			return done();
		}

		public static void Save(string mail, string pass, int wait, bool ontop)
		{
			Settings.Default.user_address = mail;
			Settings.Default.user_passwd = pass;
			Settings.Default.wait_time = wait;
			Settings.Default.always_ontop = ontop;
			Settings.Default.Save();
		}
	}

	[TestFixture]
	public class Form1Tests
	{
		Form1 form;

		[TearDown]
		public void Close()
		{
			// Copied to an array first, since disposing a form removes it from OpenForms during
			// the loop.
			foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
			{
				open.Dispose();
			}
		}

		[Test]
		public void StartShowsTheSavedSettings()
		{
			// Interval 7 must show up in the scroll bar, the interval box and the form's time
			// field.
			Ui.Save("", "", 7, false);
			Settings.Default.user_dir = "/tmp/saved";
			Settings.Default.user_mylist = "http://www.nicovideo.jp/mylist/9";
			Settings.Default.Save();
			form = Ui.Open();
			Assert.AreEqual("/tmp/saved", Ui.Get<TextBox>(form, "textBox2").Text);
			Assert.AreEqual("http://www.nicovideo.jp/mylist/9", Ui.Get<TextBox>(form, "textBox1").Text);
			Assert.AreEqual(7, Ui.Get<HScrollBar>(form, "hScrollBar1").Value);
			Assert.AreEqual("7", Ui.Get<TextBox>(form, "textBox4").Text);
			Assert.AreEqual(7, form.time);
			Assert.IsFalse(form.TopMost);
			Assert.IsFalse(Ui.Item(form, "常にToolStripMenuItem").Checked);
		}

		[Test]
		public void UserSettingsSaveOnOkAndNotOnCancel()
		{
			Ui.Save("old@example.jp", "oldpass", 0, false);
			form = Ui.Open();
			Ui.Menu(form, "ユーザー設定ToolStripMenuItem");
			// The menu item opens Form2, which shows itself on construction and so is listed in
			// OpenForms.
			Form2 settings = Application.OpenForms.OfType<Form2>().Single();
			Assert.AreEqual("old@example.jp", Ui.Get<TextBox>(settings, "textBox1").Text);
			Assert.AreEqual('*', Ui.Get<TextBox>(settings, "textBox2").PasswordChar);
			Ui.Get<TextBox>(settings, "textBox1").Text = "new@example.jp";
			Ui.Get<TextBox>(settings, "textBox2").Text = "newpass";
			Ui.Click(settings, "button1");
			// Reloading proves OK wrote the values to storage.
			Settings.Default.Reload();
			Assert.AreEqual("new@example.jp", Settings.Default.user_address);
			Assert.AreEqual("newpass", Settings.Default.user_passwd);
			Assert.IsEmpty(Application.OpenForms.OfType<Form2>().ToArray());

			Ui.Menu(form, "ユーザー設定ToolStripMenuItem");
			settings = Application.OpenForms.OfType<Form2>().Single();
			Ui.Get<TextBox>(settings, "textBox1").Text = "typed@example.jp";
			// Cancel must drop the typed address, so the reload still finds the one saved before.
			Ui.Click(settings, "button2");
			Settings.Default.Reload();
			Assert.AreEqual("new@example.jp", Settings.Default.user_address);
			Assert.IsEmpty(Application.OpenForms.OfType<Form2>().ToArray());
		}

		[Test]
		public void UsageShowsReadme()
		{
			form = Ui.Open();
			Ui.Menu(form, "使い方ToolStripMenuItem");
			Form3 usage = Application.OpenForms.OfType<Form3>().Single();
			string readme = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "readme.txt"));
			// Makes sure the readme holds real usage text before comparing it with the box.
			StringAssert.Contains("ユーザー設定", readme);
			Assert.AreEqual(readme, Ui.Get<TextBox>(usage, "textBox1").Text);
		}

		[Test]
		public void ClearEmptiesTheMylistUrl()
		{
			form = Ui.Open();
			Ui.Get<TextBox>(form, "textBox1").Text = "http://www.nicovideo.jp/mylist/1";
			Ui.Click(form, "button4");
			Assert.AreEqual("", Ui.Get<TextBox>(form, "textBox1").Text);
		}

		[Test]
		public void IntervalFromTheScrollBarIsShownUsedAndSaved()
		{
			Ui.Save("", "", 0, false);
			form = Ui.Open();
			HScrollBar bar = Ui.Get<HScrollBar>(form, "hScrollBar1");
			// Calls the protected OnScroll with ThumbPosition 4 as a user drag would, because
			// setting Value alone does not raise Scroll.
			typeof(ScrollBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, 4) });
			Assert.AreEqual("4", Ui.Get<TextBox>(form, "textBox4").Text);
			Assert.AreEqual(4, form.time);
			Settings.Default.Reload();
			Assert.AreEqual(4, Settings.Default.wait_time);
		}

		[Test]
		public void AlwaysOnTopToggles()
		{
			Ui.Save("", "", 0, true);
			form = Ui.Open();
			Assert.IsTrue(form.TopMost);
			Ui.Menu(form, "常にToolStripMenuItem");
			Assert.IsFalse(form.TopMost);
			Settings.Default.Reload();
			Assert.IsFalse(Settings.Default.always_ontop);
			Ui.Menu(form, "常にToolStripMenuItem");
			Assert.IsTrue(form.TopMost);
			Settings.Default.Reload();
			Assert.IsTrue(Settings.Default.always_ontop);
		}

		[Test]
		public void VersionIsTheLogsFirstLine()
		{
			form = Ui.Open();
			form.textBox3.Text = "older line";
			Ui.Menu(form, "バージョンToolStripMenuItem");
			// The version line is put before the earlier log text with CRLF between them.
			Assert.AreEqual("Version: mylist2flvs 1.0.4\r\nolder line", form.textBox3.Text);
		}

		[Test]
		public void ClosingSavesTheFolderAndUrl()
		{
			form = Ui.Open();
			Ui.Get<TextBox>(form, "textBox2").Text = "/tmp/closing";
			Ui.Get<TextBox>(form, "textBox1").Text = "http://www.nicovideo.jp/mylist/5";
			// Closing alone must persist the folder and URL, with no explicit save.
			form.Close();
			Settings.Default.Reload();
			Assert.AreEqual("/tmp/closing", Settings.Default.user_dir);
			Assert.AreEqual("http://www.nicovideo.jp/mylist/5", Settings.Default.user_mylist);
		}

		[Test]
		public void EachEmptyFieldPrintsItsLineAndStops()
		{
			string[] messages = {
				"メールアドレス（ユーザー設定）の値が空です。",
				"パスワード（ユーザー設定）の値が空です。",
				"マイリストのURLが指定されていません。",
				"ファイルの保存先が指定されていません。" };
			// Each pass leaves exactly one field empty; for example empty 2 clears the URL and
			// expects only the third message after the aborted line, both ending in CRLF.
			for (int empty = 0; empty < 4; empty++)
			{
				Ui.Save(empty == 0 ? "" : "user@example.jp", empty == 1 ? "" : "secret", 0, false);
				form = Ui.Open();
				Ui.Get<TextBox>(form, "textBox1").Text = empty == 2 ? "" : "http://www.nicovideo.jp/mylist/1";
				Ui.Get<TextBox>(form, "textBox2").Text = empty == 3 ? "" : Path.GetTempPath();
				Ui.Click(form, "button1");
				// No download starts: the log holds only the aborted line and one message.
				Assert.AreEqual("中止しました。\r\n" + messages[empty] + "\r\n", form.textBox3.Text);
				Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text);
				Assert.IsFalse(form.bg1.IsBusy);
				// Each pass disposes its own form so the next pass opens a fresh one.
				form.Dispose();
			}
		}
	}
}
