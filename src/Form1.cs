/*
 * Logs into a video site with stored credentials, reads a mylist RSS feed and saves each listed
 * video as an .flv file in a chosen folder, waiting a set number of seconds between downloads.
 * button1_Click checks the inputs, saves settings and starts bg1, whose DoWork handler runs cmain
 * on a worker thread. cmain calls login, fetches the feed, then calls flvd for each item; flvd
 * uses gethtml for the video info and getbin for the bytes. The worker reports to the UI through
 * the rest family: each stores text in status or statusb, starts a short thread that Invokes a UI
 * method, and joins it, so the worker waits until the UI has applied the change. Stopping uses the
 * shared cancel_ flag, set by the stop handler and checked between steps and between reads in
 * getbin.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Text;
using System.Xml;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mylist2flvs
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// button1_Click adds bg1_DoWork as a handler on each start; DoWork receives the Hashtable
		/// passed to RunWorkerAsync.
		/// </summary>
		public BackgroundWorker bg1 = new BackgroundWorker();
		public static Point pog = new Point();

		public Form1()
		{
			InitializeComponent();
		}
		/// <summary>
		/// The number of seconds flvd sleeps after each finished download. It is read from settings
		/// here and changed by the scroll bar. The bar's Maximum is 10 and its LargeChange is 1, so
		/// values run from 0 to 10.
		/// </summary>
		public int time = mylist2flvs.Properties.Settings.Default.wait_time;
		/// <summary>
		/// Set true by button1_Click just before the worker starts and cleared when cmain returns.
		/// DoWork does nothing while it is false.
		/// </summary>
		public bool fix_loop = false;
		public int ep = 0;
		public DoWorkEventHandler t;
		public string status = "";
		public string statusb = "";
		/// <summary>
		/// 1 means a stop was asked for. It is reset to 0 on each start and polled by cmain, flvd
		/// and getbin between steps.
		/// </summary>
		public int cancel_ = 0;
		/// <summary>
		/// These static fields hold the request, stream, file and arguments of the download that
		/// getbin is running.
		/// </summary>
		public static System.IO.FileStream fst;
		public static System.IO.Stream stre;
		public static HttpWebRequest req;
		public static CookieContainer cook_;
		public static string veurl_;
		public static string fpath_;

		/// <summary>
		/// Runs on the BackgroundWorker thread. It unpacks the four keys that button1_Click put in
		/// the Hashtable.
		/// </summary>
		public void bg1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			if (fix_loop)
			{
				Hashtable ht = e.Argument as Hashtable;
				string mail = (string)ht["mail"];
				string pass = (string)ht["pass"];
				string mylist = (string)ht["mylist"];
				string dirpath = (string)ht["dirpath"];
				cmain(mail, pass, mylist, dirpath);
				Console.WriteLine("おわり");
				fix_loop = false;
			}
			else
			{
				Console.WriteLine("loopしてます。");
			}
		}

		public void do_work_ref()
		{
			rest("停止しました。");
		}

		/// <summary>
		/// Restores the saved wait time, folder, mylist URL and topmost choice into the controls.
		/// FormClosing is hooked here so that closing the form saves the folder and URL.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			hScrollBar1.Value = mylist2flvs.Properties.Settings.Default.wait_time;
			textBox4.Text = mylist2flvs.Properties.Settings.Default.wait_time.ToString();
			FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
			textBox2.Text = mylist2flvs.Properties.Settings.Default.user_dir;
			textBox1.Text = mylist2flvs.Properties.Settings.Default.user_mylist;
			if (mylist2flvs.Properties.Settings.Default.always_ontop == true)
			{
				this.TopMost = true;
				常にToolStripMenuItem.Checked = true;
			}
			else
			{
				this.TopMost = false;
				常にToolStripMenuItem.Checked = false;
			}
			this.Refresh();
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
	            mylist2flvs.Properties.Settings.Default.user_dir = textBox2.Text;
	            mylist2flvs.Properties.Settings.Default.user_mylist = textBox1.Text;
	            mylist2flvs.Properties.Settings.Default.Save();
		}

		//新しく行を追加する
		public void restnew(string text)
		{
			// Prepends a line so the newest message is on top. It touches textBox3 directly, so it
			// must be called on the UI thread.
			textBox3.Text = text + "\r\n" + textBox3.Text;
		}

		/// <summary>
		/// Starts a run. Button1's Click handler is swapped to button1_Click_, so the next press,
		/// or Enter since button1 is the AcceptButton, stops the run instead. Removing both
		/// handlers before adding one keeps exactly one attached, because removing a handler that
		/// is not attached does nothing.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			if (!bg1.IsBusy)
			{
				fix_loop = true;
				cancel_ = 0;
				string mail = mylist2flvs.Properties.Settings.Default.user_address;
				string pass = mylist2flvs.Properties.Settings.Default.user_passwd;
				string mylist = textBox1.Text;
				string dirpath = textBox2.Text;
				mylist2flvs.Properties.Settings.Default.user_dir = textBox2.Text;
				mylist2flvs.Properties.Settings.Default.user_mylist = textBox1.Text;
				mylist2flvs.Properties.Settings.Default.Save();
				Hashtable ht = new Hashtable();
				ht["mail"] = mail;
				ht["pass"] = pass;
				ht["mylist"] = mylist;
				ht["dirpath"] = dirpath;
				t = new DoWorkEventHandler(bg1_DoWork);
				bg1.DoWork += t;
				//イベントハンドラを追加
				bg1.WorkerSupportsCancellation = true;
				button1.Text = "中止（Enterキーで中止）";
				button1.Click -= new System.EventHandler(this.button1_Click_);
				button1.Click -= new System.EventHandler(this.button1_Click);
				button1.Click += new System.EventHandler(this.button1_Click_);
				button1.Refresh();
				
				// Every empty field is checked before returning, so all missing values are
				// reported together.
				int missing = 0;
				if (mail == "")
				{
					restnew("メールアドレス（ユーザー設定）の値が空です。");
					missing = 1;
				}
				if (pass == "")
				{
					restnew("パスワード（ユーザー設定）の値が空です。");
					missing = 1;
				}
				if (mylist == "")
				{
					restnew("マイリストのURLが指定されていません。");
					missing = 1;
				}
				if (dirpath == "")
				{
					restnew("ファイルの保存先が指定されていません。");
					missing = 1;
				}
				if (missing == 1)
				{
					// On a failed check the button goes back to its start state and handler, and
					// the worker is never started.
					cancel_ = 1;
					button1.Text = "ダウンロード（Enterキーで開始）";
					button1.Click -= new System.EventHandler(this.button1_Click_);
					button1.Click -= new System.EventHandler(this.button1_Click);
					button1.Click += new System.EventHandler(this.button1_Click);
					button1.Refresh();
					restnew("中止しました。");
					return;
				}
				try
				{
					if (!bg1.IsBusy)
					{
						bg1.RunWorkerAsync(ht);
					}
				}
				catch (Exception e1)
				{
					
				}
			}
		}

		/// <summary>
		/// Only sets cancel_ and resets the button. The worker keeps going until its next check of
		/// the flag, so bg1 can stay busy for a while after the button already says "start".
		/// </summary>
		public void button1_Click_(object sender, EventArgs e)
		{
			if (bg1.IsBusy)
			{
				cancel_ = 1;
				textBox3.Text = "停止しています。\r\n" + textBox3.Text;
				button1.Text = "ダウンロード（Enterキーで開始）";
				button1.Click -= new System.EventHandler(this.button1_Click_);
				button1.Click -= new System.EventHandler(this.button1_Click);
				button1.Click += new System.EventHandler(this.button1_Click);
				button1.Refresh();
				
			}
		}

		public void cancel()
		{
			
		}


		private void label1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// SelectedPath is empty on the first open, so the dialog starts at the saved folder. On
		/// later opens it starts at the text box's value.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.SelectedPath == "") //例外が起こる場合があるのでこのif文でディレクトリが指定されていなかったらチェック
			{
				folderBrowserDialog1.SelectedPath = mylist2flvs.Properties.Settings.Default.user_dir; //設定から保存先を読み込む
			}
			else
			{
				folderBrowserDialog1.SelectedPath = textBox2.Text; //読み込んだディレクトリをセット
			}
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK) //もしもディレクトリを選択したら
			{
				textBox2.Text = folderBrowserDialog1.SelectedPath; //textBox2にディレクトリを入れて表示する
			}

		}

		private void ユーザー設定ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pog.X = this.Location.X + 15; //使用せず
			pog.Y = this.Location.Y + 40;
			new Form2();
		}

		/// <summary>
		/// Posts the credentials as a form body and returns the container that collects the cookies
		/// the server sets. The body is built from a Hashtable, whose order is not fixed, and keeps
		/// a trailing '&amp;'. For example, mail "u" and password "p y" give something like
		/// "mail=u&amp;password=p+y&amp;next_url=%2f&amp;".
		/// </summary>
		public CookieContainer login(string mail, string pass)
		{
			rest("ログインを開始します。\r\nメールアドレス: " + mylist2flvs.Properties.Settings.Default.user_address + "\r\nパスワード: ******");
			/// ログインして、クッキーを取得する。
			/// 
			//POSTするパラメータの生成
			Hashtable postparams = new Hashtable();
			postparams.Add("mail", mail);
			postparams.Add("password", pass);
			postparams["next_url"] = "/";
			System.Collections.IDictionaryEnumerator param = postparams.GetEnumerator();
			string postdata = "";
			while (param.MoveNext())
			{
				postdata += String.Format("{0}={1}&", param.Key, HttpUtility.UrlEncode(Convert.ToString(param.Value)));
			}

			// ASCII is enough because UrlEncode leaves only ASCII characters.
			byte[] postbyte = System.Text.Encoding.ASCII.GetBytes(postdata);

			//HttpWebRequestの作成 
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(
			   "https://secure.nicovideo.jp/secure/login?site=niconico");

			//クッキーコンテナを作成する 
			CookieContainer cookie = new CookieContainer();
			req.CookieContainer = cookie;

			//メソッドにPOSTを指定する 
			req.Method = "POST";
			//ContentTypeを"application/x-www-form-urlencoded"にする 
			req.ContentType = "application/x-www-form-urlencoded";
			//POST送信するデータの長さを指定する 
			req.ContentLength = postbyte.Length;

			//データをPOST送信するためのStreamを取得する 
			Stream reqStream = req.GetRequestStream();
			//送信するデータを書き込む 
			reqStream.Write(postbyte, 0, postbyte.Length);
			//閉じる 
			reqStream.Close();

			//サーバーからの応答を受信するためのWebResponseを取得 
			WebResponse res = req.GetResponse();
			//応答データを受信するためのStreamを取得 
			Stream resStream = res.GetResponseStream();
			//受信して表示 
			StreamReader sr = new StreamReader(resStream);
			// The response body is read and dropped; only the cookies matter to the caller.
			sr.ReadToEnd();
			// Closing gives the connection back; Mono holds it after the last read of a short body.
			sr.Close();
			return cookie;
		}

		/// <summary>
		/// Sends a GET with the cookies and a Referer and returns the body text. On a WebException
		/// or a malformed URL, it reports the problem, restores button1's start handler through
		/// rest_ce and returns "". cmain treats "" as failure. In flvd, a "" reply makes
		/// keyvalue[1] throw, which cmain reports as a failed download.
		/// </summary>
		public string gethtml(CookieContainer cook, string url, string veurl)
		{
			try
			{
				//HttpWebRequestの作成 
				req =
					(HttpWebRequest)WebRequest.Create(url);

				//クッキー付加
				req.CookieContainer = cook;
				req.Referer = veurl;
				try
				{
					//サーバーからの応答を受信するためのWebResponseを取得 
					WebResponse res = req.GetResponse();
					//応答データを受信するためのStreamを取得 
					Stream resStream = res.GetResponseStream();
					//受信して表示 
					StreamReader sr =
					   new StreamReader(resStream);
					string str = sr.ReadToEnd();
					// Closing gives the connection back; Mono holds it after the last read of a short body.
					sr.Close();
					return str;
				}
				catch (System.Net.WebException ex)
				{
					rest("Web例外: " + ex.Status);
					rest_ce("");
					return "";
				}

			}
			catch (System.UriFormatException ex)
			{
				rest(ex.Message);
				rest_ce("");
				return "";
			}
		}
		/// <summary>
		/// Requests the watch page first, using the same cookie container, so any cookies it sets
		/// go along with the video request. The video request then carries the watch page as its
		/// Referer. The body is streamed into a new file.
		/// </summary>
		public void getbin(CookieContainer cook, string url, string veurl, string fpath)
		{
			if(cancel_ == 1)
			{
				return;
			}
			//どっかから持ってきたやつ
			HttpWebRequest wreqV = (HttpWebRequest)WebRequest.Create(veurl);
			cook_ = cook;
			veurl_ = veurl;
			fpath_ = fpath;
			wreqV.CookieContainer = cook;
			WebResponse wresV = wreqV.GetResponse();
			wresV.Close(); //閉じる

			req = (HttpWebRequest)WebRequest.Create(url);
			//クッキー付加
			req.CookieContainer = cook_;
			req.Referer = veurl_;
			WebResponse res = req.GetResponse();
			stre = res.GetResponseStream();
			// CreateNew throws if the file exists. flvd checks for the file before calling, and an
			// incomplete file is deleted below.
			fst = new System.IO.FileStream(
			fpath_,
			System.IO.FileMode.CreateNew,
			System.IO.FileAccess.Write);
			// Each Read fills at most this many bytes; the loop stops when Read returns 0.
			byte[] bytes = new byte[200000000];
			int bytesread;
			int allread = 0;
			int n = 0;
			bool complete = false;
			try
			{
				while ((bytesread = stre.Read(bytes, 0, bytes.Length)) > 0)
				{
					fst.Write(bytes, 0, bytesread);
					allread += bytesread;
					n++;
					// Progress is shown every 50 reads. For example, allread = 52428800 bytes
					// shows "50 MB".
					if (n == 50)
					{
						rest_("受信合計: " + ((float)allread / 1024 / 1024).ToString() + " MB");
						n = 0;
					}
					// Returning here still runs the finally block, which closes both streams.
					// Because complete is false, it also deletes the partial file.
					if (cancel_ == 1)
					{
						return;
					}
				}
				// Mono ends a body that the server cut short as if it were complete.
				if (allread < res.ContentLength)
				{
					// When the server sends no length, ContentLength is -1, so this check never
					// fires.
					throw new IOException("受信が途中で終わりました。");
				}
				complete = true;
			}
			finally
			{
				// Resetting to 0 makes the next download's first progress line a new line instead
				// of replacing the top one.
				invoke_check = 0;
				fst.Close();
				stre.Close();
				// A cancel, a dropped connection or a failed read leaves a partial file. It is deleted,
				// or the next run would find it and skip it as already downloaded; flvd's caller
				// reports a failure.
				if (!complete)
				{
					File.Delete(fpath_);
				}
			}
		}

		//flv取得
		public CookieContainer flvd(CookieContainer cook, string dpath, string title, string smid)
		{
			// Returns the cookie container it was given. An existing file is skipped without
			// waiting; the sleep runs only after a finished download.
			if (cancel_ == 1)
			{
				return cook;
			}
			if (!Directory.Exists(dpath))
			{
				rest("ディレクトリを作成しました: " + dpath);
				Directory.CreateDirectory(dpath);
			}
			// Titles of 55 or more characters are cut to their first 54. For example, a
			// 60-character title keeps 54.
			if (title.Length >= 55)
			{
				title = title.Remove(54);
			}
			// dpath already ends in "/" from modifypath. The nine characters removed are those
			// Windows forbids in file names.
			string filename = dpath + title.Replace("*", "").Replace(":", "").Replace("?", "").Replace("/", "").Replace("\\", "").Replace("<", "").Replace(">", "").Replace("|", "").Replace("\"", "") + ".flv";
			if (File.Exists(filename))
			{
				rest("ファイルが存在します: " + filename);
			}
			else
			{
				rest("ダウンロード開始: " + title);
				string veurl = "http://www.nicovideo.jp/watch/" + smid;
				string url = "http://www.nicovideo.jp/api/getflv/" + smid;
				string html = gethtml(cook, url, veurl);
				char[] amp = "&".ToCharArray();
				// The getflv reply is parsed as "key=value&key=value". Hashtable.Add throws on a
				// repeated key, and a pair without '=' makes keyvalue[1] throw. Only the url value
				// is URL-decoded.
				string[] pairs = html.Split(amp);
				System.Collections.IEnumerator pair = pairs.GetEnumerator();
				char[] equal = "=".ToCharArray();
				Hashtable flvinfo = new Hashtable();
				while (pair.MoveNext())
				{
					string[] keyvalue = pair.Current.ToString().Split(equal);
					flvinfo.Add(keyvalue[0], keyvalue[1]);
				}
				string flvurl = HttpUtility.UrlDecode(flvinfo["url"].ToString());
				getbin(cook, flvurl, veurl, filename);
				if (cancel_ == 1)
				{
					return cook;
				}
				rest("ダウンロードが完了しました。");
				rest(time.ToString() + "秒間待ちます。");
				Thread.Sleep(time * 1000);
			}
			return cook;
		}
		/// <summary>
		/// 文字列の末尾にスラッシュをつける
		/// </summary>
		/// <param name="str">文字列</param>
		/// <returns></returns>
		public static string modifypath(string str)
		{
			str = str.Insert(str.Length, "\\");
			str = str.Replace("\\", "/");
			char[] slash = "/".ToCharArray();
			if (str[str.Length - 1] != slash[0])
			{
				str = str.Insert(str.Length, "/");
			}
			return str;
		}

		//新しいスレッドで実行される処理 
		public void worker()
		{
			try
			{
				this.Invoke(new MethodInvoker(this.invoke));
			}
			catch (Exception ex)
			{

			}
		}
		public void invoke()
		{
			if (textBox3.Text != "")
			{
				textBox3.Text = status + "\r\n" + textBox3.Text;
			}
			else
			{
				textBox3.Text = status;
			}
		}
		//メインスレッドを制御する命令 
		private void rest(string str)
		{
			status = str;
			Thread th = new Thread(new ThreadStart(worker));
			th.Start();
			th.Join();
		}

		//スレッドの分離 
		public void worker_t()
		{
			try
			{
				this.Invoke(new MethodInvoker(this.invoke_t));
			}
			catch (Exception ex)
			{

			}
		}
		//invokeメソッド拡張
		public void invoke_t()
		{
			// Shows status as button1's text.
			button1.Text = status;
		}
		//メインスレッドを制御する命令 
		private void rest_t(string str)
		{
			status = str;
			Thread th = new Thread(new ThreadStart(this.worker_t));
			th.Start();
			th.Join();
		}
		//スレッドの分離 
		public void worker_ce()
		{
			try
			{
				this.Invoke(new MethodInvoker(this.invoke_ce));
			}
			catch (Exception ex)
			{

			}
		}
		//invokeメソッド拡張
		public void invoke_ce()
		{
			// Restores the start handler. The string passed to rest_ce is not used.
			button1.Click -= new System.EventHandler(this.button1_Click_);
			button1.Click -= new System.EventHandler(this.button1_Click);
			button1.Click += new System.EventHandler(this.button1_Click);
			button1.Refresh();
		}
		//メインスレッドを制御する命令 
		private void rest_ce(string str)
		{
			status = str;
			Thread th = new Thread(new ThreadStart(this.worker_ce));
			th.Start();
			th.Join();
		}

		//スレッドの分離 
		public void worker_()
		{
			try
			{
				this.Invoke(new MethodInvoker(this.invoke_));
			}
			catch (Exception ex)
			{

			}
		}
		//invokeメソッド拡張
		public int invoke_check = 0;
		/// <summary>
		/// Writes a progress line on top of the log. While invoke_check is 0, every piece split on
		/// '\r' is kept, and the flag becomes 1. While it is 1, piece 0, the previous progress
		/// line, is dropped, so "2 MB" on top is replaced by "4 MB" rather than stacked.
		/// </summary>
		public void invoke_()
		{
			char[] cr = "\r".ToCharArray();
			string[] lines = textBox3.Text.Split(cr);
			int index = 0;
			string kept = "";
			foreach(string line in lines)
			{
				if (invoke_check == 1) //改行をしたら
				{
					if(index != 0)
					{
						kept = kept + line + "\r"; //最初の\rを消して出力
					}
				}
				else if(invoke_check == 0) //改行してないなら
				{
					kept = kept + line + "\r"; //そのまま出力
					invoke_check = 1; //以降から消すためにtrueを代入
				}
				index++;
			}
			textBox3.Text = statusb + "\r\n" + kept;
		}
		//メインスレッドを制御する命令 
		private void rest_(string str_)
		{
			statusb = str_;
			Thread th = new Thread(new ThreadStart(this.worker_));
			th.Start();
			th.Join();
		}
		/// <summary>
		/// Appends "?rss=2.0" only when the URL has no '?'. For example, ".../mylist/123" becomes
		/// ".../mylist/123?rss=2.0", while a URL that already has a query is left as it is. A login
		/// WebException ends the run. gethtml checks that the URL answers, and XmlTextReader then
		/// fetches the feed itself without the cookie container.
		/// </summary>
		public void cmain(string mail, string pass, string mylist, string dirpath)
		{
			Console.WriteLine("coll");
			if (cancel_ == 1)
			{
				rest_t("ダウンロード（Enterキーで開始）");
				rest_ce("");
				return;
			}
			rest("スレッドを開始します。");
			//マイリストURL?の後に(クエリストリング) rss=2.0がついてるか確認して、なければつけて、URLを元に戻す。
			char[] hatena = "?".ToCharArray();
			string[] hatenalist = mylist.Split(hatena);
			if (hatenalist.Length == 1) //rss=2.0以降が存在しない場合
			{
				mylist = mylist + "?rss=2.0"; //rss=2.0を追加
			}


			//ファイルの保存先を修正
			dirpath = modifypath(dirpath);

			//クッキーコンテナ
			CookieContainer cookie;
			try
			{
				cookie = login(mail, pass);
			}
			catch (System.Net.WebException ex)
			{
				rest("Web例外: " + ex.Status);
				rest("スレッドが終了しました。");
				rest_t("ダウンロード（Enterキーで開始）");
				rest_ce("");
				return;
			}

			string html = gethtml(cookie, mylist, "");
			if (html == "")
			{
				rest("スレッドが終了しました。");
				rest_t("ダウンロード（Enterキーで開始）");
				return;
			}
			Hashtable ht = new Hashtable();
			XmlTextReader reader = new XmlTextReader(mylist);
			reader.XmlResolver = null;
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(reader); //読み込む
			}
			catch (XmlException ex)
			{
				// The URL answered with a page that is not a feed.
				rest(ex.Message);
				rest("スレッドが終了しました。");
				rest_t("ダウンロード（Enterキーで開始）");
				rest_ce("");
				return;
			}
			finally
			{
				// Closing gives the connection back; an open one holds one of the two per server.
				reader.Close();
			}
			XmlNodeList nodes = doc.GetElementsByTagName("item"); //itemタグを取得
			int itemNum = 0;
			int itemNumtx = 0;
			//まずループして
			char[] slash = "/".ToCharArray();
			try
			{
				// When itemNum passes the last item, nodes[itemNum] is null and this line throws.
				// The outer catch then reports the end of the thread, so this is also how a normal
				// run ends. An item with empty text ends the loop as well.
				while (nodes[itemNum].InnerText != "")
				{
					Hashtable tags = new Hashtable();
					while (itemNumtx < nodes[itemNum].ChildNodes.Count)
					{
						// Maps each child element's name to its text. A repeated child name makes
						// Add throw, which ends the run through the outer catch.
						tags.Add(nodes[itemNum].ChildNodes.Item(itemNumtx).Name, nodes[itemNum].ChildNodes.Item(itemNumtx).InnerText);
						itemNumtx++;
					}
					// The video id is the last '/' segment of the link. For example,
					// ".../watch/sm9" gives "sm9".
					string[] linkparts = tags["link"].ToString().Split(slash);
					try
					{
						// Any failure in one item stops the whole run; the later items are not
						// tried.
						cookie = flvd(cookie, dirpath, tags["title"].ToString(), linkparts[linkparts.Length - 1]);
					}
					catch (Exception ex)
					{
						rest("ダウンロードに失敗しました。");
						rest("ログインに失敗している可能性があります。");
						rest("ユーザー設定を見直してください。");
						rest_t("ダウンロード（Enterキーで開始）");
						rest_ce("");
						return;
					}
					if (cancel_ == 1)
					{
						rest_t("ダウンロード（Enterキーで開始）");
						rest_ce("");
						return;
					}
					tags.Clear();
					itemNumtx = 0;
					itemNum++;
				}
			}
			catch (System.Exception ex)
			{
				// ep becomes 1 whenever the loop ends through an exception, which includes running
				// past the last item.
				ep = 1;
				rest("スレッドが終了しました。\r\n");
				rest_t("ダウンロード（Enterキーで開始）");
				rest_ce("");
				return;
			}
		}

		private void textBox2_TextChanged(object sender, EventArgs e)
		{

		}

		private void 使い方ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			pog.X = this.Location.X + 15; //使用しない
			pog.Y = this.Location.Y + 40;
			new Form3();
		}

		private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
		{
			textBox3.Text = "Version: mylist2flvs 1.0.4\r\n" + textBox3.Text;
		}

		private void 終了EToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void heToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Mono's Process.Start refuses a folder, so there the folder goes to xdg-open, the
			// desktop's own opener.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				System.Diagnostics.Process.Start("xdg-open", "\"" + textBox2.Text + "\"");
				return;
			}
			System.Diagnostics.Process.Start(textBox2.Text);
		}

		private void button4_Click(object sender, EventArgs e)
		{
			textBox1.Text = "";
		}

		private void 再起動ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//起動確認
			try
			{
				System.Diagnostics.Process process = System.Diagnostics.Process.Start(Application.ExecutablePath);

				//起動したアプリケーションの入力を受け付ける状態になるまで待機
				// 信号が非シグナル状態の場合、これを使用するスレッドはブロックされます 
				//シグナル状態・・・はあらかじめ設定された条件が満たされた状態。Set()で信号を送った状態
				//非シグナル状態はその反対。リセットした状態など。
				// Mono always answers false here, so the answer is not waited on: a failed start has
				// already thrown from Process.Start.
				process.WaitForInputIdle();
				//起動成功ならこちら終了
				//システムに終了要求を送信
				this.Close();
				Application.Exit();
				}
				catch (Exception ex)
				{
					// This runs on the UI thread, where rest would wait on itself.
					restnew("再起動できませんでした。");
				}
		}

		private void toolStripTextBox1_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Flips the topmost state and saves it at once, so it is restored on the next start.
		/// </summary>
		private void 常にToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (常にToolStripMenuItem.Checked == true)
			{
				mylist2flvs.Properties.Settings.Default.always_ontop = false;
				mylist2flvs.Properties.Settings.Default.Save();
				常にToolStripMenuItem.Checked = false;
				this.TopMost = false;
			}
			else
			{
				mylist2flvs.Properties.Settings.Default.always_ontop = true;
				mylist2flvs.Properties.Settings.Default.Save();
				常にToolStripMenuItem.Checked = true;
				this.TopMost = true;
			}
		}

		/// <summary>
		/// Updates the text box, time and the saved setting on each scroll event. flvd reads time
		/// at each wait, so a change during a run applies to the next wait.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			textBox4.Text = e.NewValue.ToString();
			time = e.NewValue;
			mylist2flvs.Properties.Settings.Default.wait_time = e.NewValue;
			mylist2flvs.Properties.Settings.Default.Save();
		}
	}
}
