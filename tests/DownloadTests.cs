/*
 * Runs Form1 end to end against a local web server reached through the default proxy. Each test
 * writes video bytes and a mylist file into the server's data folder, saves settings, opens the
 * form, types the mylist URL and a fresh output folder, clicks the start button, and pumps the
 * message loop until the background worker is idle. Assertions then compare the saved files with
 * the written bytes and read the form's log. SetUp makes the folder name, and TearDown restores
 * the proxy, disposes the form and deletes the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace mylist2flvs.Tests
{
	/// <summary>
	/// Downloads through the video site's stand-in (stubs/nicosite.py), which tests/run starts and
	/// points http_proxy at. Each test writes its own mylist into the stand-in's data folder.
	/// </summary>
	[TestFixture]
	public class DownloadTests
	{
		/// <summary>
		/// Set by the test runner: the server's data root and the login it accepts.
		/// </summary>
		static readonly string data = Environment.GetEnvironmentVariable("STUB_DATA");
		static readonly string mail = Environment.GetEnvironmentVariable("STUB_MAIL");
		static readonly string pass = Environment.GetEnvironmentVariable("STUB_PASSWORD");
		/// <summary>
		/// Captured once at class load so tests that replace the proxy can be undone in TearDown
		/// and so FileHostAt can forward to it.
		/// </summary>
		static readonly IWebProxy site = WebRequest.DefaultWebProxy;
		Form1 form;
		string folder;

		[SetUp]
		public void Folder()
		{
			// Only the name is made here; TearDown deletes the folder only if it exists.
			folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
		}

		[TearDown]
		public void Close()
		{
			WebRequest.DefaultWebProxy = site;
			form.Dispose();
			if (Directory.Exists(folder))
			{
				Directory.Delete(folder, true);
			}
		}

		static byte[] Video(string id, int size)
		{
			byte[] bytes = new byte[size];
			// Seeding from the id gives each id repeatable content; the returned array is what the
			// downloaded file must equal.
			new Random(id.GetHashCode()).NextBytes(bytes);
			Directory.CreateDirectory(Path.Combine(data, "video"));
			File.WriteAllBytes(Path.Combine(data, "video", id), bytes);
			return bytes;
		}

		static void Mylist(string number, params string[] lines)
		{
			Directory.CreateDirectory(Path.Combine(data, "mylist"));
			// One line per video in the form "id title", each ending in a newline.
			File.WriteAllText(Path.Combine(data, "mylist", number), string.Join("\n", lines) + "\n");
		}

		void Start(string url, string password, int wait)
		{
			// Settings are saved before the form opens because the form shows saved values when it
			// starts.
			Ui.Save(mail, password, wait, false);
			form = Ui.Open();
			Ui.Get<TextBox>(form, "textBox1").Text = url;
			Ui.Get<TextBox>(form, "textBox2").Text = folder;
			// Starts the run; the work continues on the form's background worker after this
			// returns.
			Ui.Click(form, "button1");
		}

		void Download(string url, string password, int wait)
		{
			Start(url, password, wait);
			// Waits up to 60 seconds; on timeout the log is shown as the failure message.
			Assert.IsTrue(Ui.Pump(() => !form.bg1.IsBusy, 60), form.textBox3.Text);
		}

		[Test]
		public void DownloadsEveryVideoWithCleanedNamesThenSkipsThem()
		{
			byte[] first = Video("sm101", 300000);
			byte[] second = Video("sm102", 1000);
			// Six kana plus 54 x characters make 60; the expected file name keeps the first 54,
			// the kana and 48 x.
			string longTitle = "長いタイトル" + new string('x', 54);
			// The first title mixes a to j with the characters invalid in file names, so the
			// expected name abcdefghij.flv shows all of them removed.
			Mylist("101", "sm101 a*b:c?d/e\\f<g>h|i\"j", "sm102 " + longTitle);
			Download("http://www.nicovideo.jp/mylist/101", pass, 0);
			Assert.AreEqual(first, File.ReadAllBytes(Path.Combine(folder, "abcdefghij.flv")), form.textBox3.Text);
			Assert.AreEqual(second, File.ReadAllBytes(Path.Combine(folder, longTitle.Substring(0, 54) + ".flv")));
			// Exactly two files: no leftovers beside the two videos.
			Assert.AreEqual(2, Directory.GetFiles(folder).Length);
			Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text);

			// A second run over the same folder must log an existing-file line for each video
			// instead of downloading it again.
			Ui.Click(form, "button1");
			Assert.IsTrue(Ui.Pump(() => !form.bg1.IsBusy, 60));
			StringAssert.Contains("ファイルが存在します: " + folder + "/abcdefghij.flv", form.textBox3.Text);
			StringAssert.Contains("ファイルが存在します: " + folder + "/" + longTitle.Substring(0, 54) + ".flv", form.textBox3.Text);
		}

		[Test]
		public void WrongPasswordFailsWithoutAFile()
		{
			Video("sm111", 1000);
			Mylist("111", "sm111 one");
			Download("http://www.nicovideo.jp/mylist/111", pass + "x", 0);
			// Takes the text after the first failure message and requires it to begin with the
			// start line for the video titled one.
			StringAssert.StartsWith("ダウンロード開始: one", form.textBox3.Text.Split(new[] { "ダウンロードに失敗しました。" }, StringSplitOptions.None)[1].Trim());
			StringAssert.Contains("ログインに失敗している可能性があります。", form.textBox3.Text);
			Assert.IsFalse(File.Exists(Path.Combine(folder, "one.flv")));
			Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text);
		}

		[Test]
		public void StopEndsTheRunBeforeTheNextVideoAndLeavesNoPartialFile()
		{
			// A 30,000,000 byte video with a two-second interval keeps the run busy long enough to
			// stop it.
			byte[] first = Video("sm121", 30000000);
			Video("sm122", 1000);
			Mylist("121", "sm121 big", "sm122 next");
			Start("http://www.nicovideo.jp/mylist/121", pass, 2);
			// The file appearing shows the first download has begun.
			Assert.IsTrue(Ui.Pump(() => File.Exists(Path.Combine(folder, "big.flv")), 60), form.textBox3.Text);
			// A second click while running stops the run, and the button text returns to the idle
			// text at once.
			Ui.Click(form, "button1");
			Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text);
			Assert.IsTrue(Ui.Pump(() => !form.bg1.IsBusy, 60));
			Assert.IsFalse(File.Exists(Path.Combine(folder, "next.flv")));
			// The large file may be absent or complete, but never cut short.
			if (File.Exists(Path.Combine(folder, "big.flv")))
			{
				Assert.AreEqual(first.Length, new FileInfo(Path.Combine(folder, "big.flv")).Length);
			}
		}

		[Test]
		public void AMylistUrlWithAQueryIsFetchedUnchanged()
		{
			byte[] video = Video("sm131", 1000);
			Mylist("131", "sm131 query");
			// The query part must be kept when the mylist is requested.
			Download("http://www.nicovideo.jp/mylist/131?rss=2.0", pass, 0);
			Assert.AreEqual(video, File.ReadAllBytes(Path.Combine(folder, "query.flv")), form.textBox3.Text);
		}

		[Test]
		public void ALoginThatCannotConnectGivesTheButtonBackForTheNextRun()
		{
			byte[] video = Video("sm141", 1000);
			Mylist("141", "sm141 again");
			// A proxy on loopback port 1 makes the login's connection fail.
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
			Start("http://www.nicovideo.jp/mylist/141", pass, 0);
			Assert.IsTrue(Ui.Pump(() => !form.bg1.IsBusy, 30));
			Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text, form.textBox3.Text);
			// With the working proxy back, the same form must run again and save the video.
			WebRequest.DefaultWebProxy = site;
			Ui.Click(form, "button1");
			Assert.IsTrue(Ui.Pump(() => !form.bg1.IsBusy, 60));
			Assert.AreEqual(video, File.ReadAllBytes(Path.Combine(folder, "again.flv")), form.textBox3.Text);
		}

		[Test]
		public void AConnectionCutDuringAVideoLeavesNoFileToSkip()
		{
			Video("sm151", 2000);
			Mylist("151", "sm151 cut");
			// Port 0 lets the system pick a free port, read back through LocalEndpoint.
			TcpListener fileHost = new TcpListener(IPAddress.Loopback, 0);
			fileHost.Start();
			// The file host answers with half of the bytes it announces, then closes the connection.
			new Thread(() =>
			{
				using (Socket client = fileHost.AcceptSocket())
				{
					byte[] request = new byte[4096];
					string head = "";
					// Reads until the blank line that ends the request headers.
					while (!head.Contains("\r\n\r\n"))
					{
						head += Encoding.ASCII.GetString(request, 0, client.Receive(request));
					}
					// Announces 2000 bytes, sends 1000, and leaving the using block closes the
					// socket.
					client.Send(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2000\r\n\r\n" + new string('x', 1000)));
				}
			}) { IsBackground = true }.Start();
			WebRequest.DefaultWebProxy = new FileHostAt(fileHost.LocalEndpoint);
			Download("http://www.nicovideo.jp/mylist/151", pass, 0);
			fileHost.Stop();
			StringAssert.Contains("ダウンロードに失敗しました。", form.textBox3.Text);
			Assert.IsFalse(File.Exists(Path.Combine(folder, "cut.flv")));
			Assert.AreEqual(Ui.Ready, Ui.Get<Button>(form, "button1").Text);
		}

		/// <summary>Sends the file host's requests to a server of the test's own and the rest to the stand-in.</summary>
		class FileHostAt : IWebProxy
		{
			readonly Uri fileHost;

			public FileHostAt(EndPoint end)
			{
				// The endpoint's text, address and port, forms the proxy URI.
				fileHost = new Uri("http://" + end);
			}

			public Uri GetProxy(Uri uri)
			{
				// Only requests to the file host's name go to the test's listener; all others use
				// the proxy saved at class load.
				return uri.Host == "smile.nicovideo.jp" ? fileHost : site.GetProxy(uri);
			}

			public bool IsBypassed(Uri uri)
			{
				// No request bypasses the proxy, so every one passes through GetProxy.
				return false;
			}

			public ICredentials Credentials { get; set; }
		}
	}
}
