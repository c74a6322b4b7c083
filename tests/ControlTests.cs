/*
 * Runs every job of FtpCientOCXControl through the FtpCientOCX interface. The FTP jobs run against
 * the FtpServer fixture, which xUnit starts once and shares among all tests of the class. xUnit
 * builds a new ControlTests for each test, so each test gets its own temporary folder, and Dispose
 * deletes that folder afterwards. Tests that need FTP open and close their own connection. The
 * local-file tests first call LCD so that their relative names resolve inside the temporary
 * folder.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Xunit;

namespace FtpCientOCXLib.Tests
{
	/// <summary>
	/// Each job called through the library's interface against a real FTP server. One class, so
	/// the tests that change the local current folder never run beside the others.
	/// </summary>
	public class ControlTests : IClassFixture<FtpServer>, IDisposable
	{
		private readonly FtpServer m_Server;
		private readonly string m_LocalDir = Directory.CreateTempSubdirectory().FullName;
		/// <summary>
		/// This is saved before any test calls LCD, because LCD changes the current directory of
		/// the whole process and Dispose has to put it back.
		/// </summary>
		private readonly string m_SavedDir = Directory.GetCurrentDirectory();

		public ControlTests(FtpServer server)
		{
			this.m_Server = server;
		}

		public void Dispose()
		{
			// The current directory is restored before the folder is deleted, so later tests don't
			// resolve relative names inside a removed folder.
			Directory.SetCurrentDirectory(this.m_SavedDir);
			Directory.Delete(this.m_LocalDir, true);
		}

		private FtpCientOCX OpenPassive()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			// The connection is asserted here, so a refused login fails the test at this point and
			// not at some later call.
			Assert.True(ftp.OpenPassive("127.0.0.1", FtpServer.User, FtpServer.Password, this.m_Server.Port));
			return ftp;
		}

		[Fact]
		public void ConnectsActiveOrPassiveAndRefusesAWrongPassword()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			Assert.True(ftp.Open("127.0.0.1", FtpServer.User, FtpServer.Password, this.m_Server.Port));
			Assert.True(ftp.Close());
			Assert.True(ftp.OpenPassive("127.0.0.1", FtpServer.User, FtpServer.Password, this.m_Server.Port));
			Assert.True(ftp.Close());
			// A refused login gives false rather than an exception, and it leaves the control
			// without a connection.
			Assert.False(ftp.Open("127.0.0.1", FtpServer.User, "wrong", this.m_Server.Port));
		}

		[Fact]
		public void UploadsAndDownloadsTheSameBytesOverActiveConnections()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			Assert.True(ftp.Open("127.0.0.1", FtpServer.User, FtpServer.Password, this.m_Server.Port));
			byte[] data = new byte[100000];
			// The fixed seed repeats the same 100000 bytes on every run, and comparing all of them
			// shows the active-mode transfer kept binary data unchanged.
			new Random(1).NextBytes(data);
			string strLocal = Path.Combine(this.m_LocalDir, "data.bin");
			File.WriteAllBytes(strLocal, data);

			Assert.True(ftp.UpLoad(strLocal, "data.bin"));
			Assert.True(ftp.DownLoad("data.bin", strLocal + ".back"));
			Assert.Equal(data, File.ReadAllBytes(strLocal + ".back"));
			// An upload of a missing local file gives false, and so does a download of a missing
			// remote file; the Ftp-prefixed methods only forward to UpLoad and DownLoad.
			Assert.False(ftp.FtpUpLoad(Path.Combine(this.m_LocalDir, "missing.bin"), "missing.bin"));
			Assert.False(ftp.FtpDownLoad("missing.bin", Path.Combine(this.m_LocalDir, "missing.bin")));
			ftp.Close();
		}

		[Fact]
		public void MakesChangesAndRemovesRemoteFolders()
		{
			FtpCientOCX ftp = this.OpenPassive();
			Assert.True(ftp.RMD("reports"));
			// RCD answers with the server's new working directory as an absolute path, so
			// "reports" under "/" gives "/reports".
			Assert.Equal("/reports", ftp.RCD("reports"));
			Assert.Equal("/reports", ftp.RPWD());
			// The failed change to "missing" leaves the directory at "/reports", which is why ".."
			// then gives "/".
			Assert.Equal("", ftp.RCD("missing"));
			Assert.Equal("/", ftp.RCD(".."));
			Assert.True(ftp.RRD("reports"));
			// The folder is gone after RRD, so changing into it now fails and gives "".
			Assert.Equal("", ftp.RCD("reports"));
			ftp.Close();
		}

		[Fact]
		public void ListsFindsMovesAndDeletesRemoteFiles()
		{
			FtpCientOCX ftp = this.OpenPassive();
			File.WriteAllText(Path.Combine(this.m_LocalDir, "list.txt"), "list");
			Assert.True(ftp.UpLoad(Path.Combine(this.m_LocalDir, "list.txt"), "list.txt"));
			// RemoteFileList joins the names with CRLF, so the list is split on that to find the
			// entry.
			Assert.Contains("list.txt", ftp.RemoteFileList().Split("\r\n"));
			Assert.True(ftp.RemoteFileFind("list.txt"));

			Assert.True(ftp.RemoteFileMove("list.txt", "moved.txt"));
			Assert.False(ftp.RemoteFileFind("list.txt"));
			Assert.True(ftp.RemoteDelete("moved.txt"));
			Assert.False(ftp.RemoteFileFind("moved.txt"));
			// Deleting a file that is already gone gives false.
			Assert.False(ftp.RemoteDelete("moved.txt"));
			ftp.Close();
		}

		[Fact]
		public void MakesChangesAndRemovesLocalFolders()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			// LCD returns the absolute current directory after the change, and names such as
			// "empty" below resolve inside it.
			Assert.Equal(this.m_LocalDir, ftp.LCD(this.m_LocalDir));
			Assert.True(ftp.LMD("empty"));
			Assert.True(Directory.Exists(Path.Combine(this.m_LocalDir, "empty")));
			Assert.True(ftp.LRD("empty"));
			Assert.False(ftp.LRD("empty"));

			Assert.True(ftp.LMD("full"));
			File.WriteAllText(Path.Combine(this.m_LocalDir, "full", "a.txt"), "a");
			// LRD refuses a folder that still holds a file; LocalFolderDelete removes the folder
			// together with its contents.
			Assert.False(ftp.LRD("full"));
			Assert.True(ftp.LocalFolderDelete("full"));
			Assert.False(Directory.Exists(Path.Combine(this.m_LocalDir, "full")));
			Assert.Equal("", ftp.LCD("full"));
		}

		[Fact]
		public void FindsMovesAndDeletesLocalFiles()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			ftp.LCD(this.m_LocalDir);
			// rec2 is written before rec1, so the test doesn't rely on creation order:
			// LocalFileFind sorts the matches ordinally and returns the first full path.
			File.WriteAllText("rec2.dat", "2");
			File.WriteAllText("rec1.dat", "1");
			Assert.Equal(Path.Combine(this.m_LocalDir, "rec1.dat"), ftp.LocalFileFind("rec*.dat"));
			Assert.Equal("", ftp.LocalFileFind("none*.dat"));

			Assert.True(ftp.LocalFileMove("rec1.dat", "moved.dat"));
			Assert.Equal("1", File.ReadAllText(Path.Combine(this.m_LocalDir, "moved.dat")));
			// The source was already moved away, so the second move gives false.
			Assert.False(ftp.LocalFileMove("rec1.dat", "again.dat"));
			Assert.True(ftp.LocalDelete("moved.dat"));
			Assert.False(ftp.LocalDelete("moved.dat"));
		}

		[Fact]
		public void LogsFtpCallsWhileOnAndDeletesOldLogs()
		{
			string strLogDir = Path.Combine(AppContext.BaseDirectory, "Log");
			string strToday = Path.Combine(strLogDir, DateTime.Now.ToString("yyyyMMdd") + ".log");
			Directory.CreateDirectory(strLogDir);
			// The Log folder under the base directory stays between runs, so today's log is
			// removed first and the line count covers only this test.
			File.Delete(strToday);
			FtpCientOCX ftp = new FtpCientOCXControl();
			Assert.True(ftp.SetCreateLog(1));
			this.LogInAndOut(ftp);
			string[] lines = File.ReadAllLines(strToday);
			// Only calls that have a name are logged, here OpenPassive and Close: one line each.
			Assert.Equal(2, lines.Length);
			Assert.Contains("OpenPassive(", lines[0]);
			Assert.Contains("Close(", lines[1]);
			ftp.SetCreateLog(0);
			this.LogInAndOut(ftp);
			// With logging off, the second login adds no lines.
			Assert.Equal(2, File.ReadAllLines(strToday).Length);

			string strOld = Path.Combine(strLogDir, "20000101.log");
			File.WriteAllText(strOld, "");
			// DeleteLogFile goes by last-write time, not by the file name, so the date is set on
			// the file itself. The limit is now minus 30 days, which removes this file and keeps
			// today's log.
			File.SetLastWriteTime(strOld, new DateTime(2000, 1, 1));
			Assert.Equal(1, ftp.DeleteLogFile(30));
			Assert.False(File.Exists(strOld));
			Assert.True(File.Exists(strToday));
		}

		private void LogInAndOut(FtpCientOCX ftp)
		{
			Assert.True(ftp.OpenPassive("127.0.0.1", FtpServer.User, FtpServer.Password, this.m_Server.Port));
			Assert.True(ftp.Close());
		}

		[Fact]
		public void KeepsRecordedFilesForTheirPeriod()
		{
			FtpCientOCX ftp = new FtpCientOCXControl();
			string strOld = Path.Combine(this.m_LocalDir, "rec", "2026", "old.avi");
			string strNew = Path.Combine(this.m_LocalDir, "rec", "new.avi");
			Directory.CreateDirectory(Path.GetDirectoryName(strOld));
			File.WriteAllText(strOld, "");
			File.WriteAllText(strNew, "");
			File.SetLastWriteTime(strOld, new DateTime(2026, 11, 30));
			File.SetLastWriteTime(strNew, new DateTime(2026, 12, 10));

			// Today 2026-12-13 minus 7 days gives a limit of 2026-12-06. old.avi (11-30) is before
			// the limit and is deleted; new.avi (12-10) is kept. old.avi sits in a subfolder,
			// which shows the search is recursive.
			Assert.Equal(1, ftp.RecFileSavePeriod("D", 7, "20261213", Path.Combine(this.m_LocalDir, "rec")));
			Assert.False(File.Exists(strOld));
			Assert.True(File.Exists(strNew));
			// 2027-01-10 minus one month gives 2026-12-10 00:00. new.avi has exactly that time,
			// and the comparison is strictly "before", so nothing is deleted. From 2027-01-11 the
			// limit moves past it and the file goes.
			Assert.Equal(0, ftp.RecFileSavePeriod("M", 1, "20270110", Path.Combine(this.m_LocalDir, "rec")));
			Assert.Equal(1, ftp.RecFileSavePeriod("M", 1, "20270111", Path.Combine(this.m_LocalDir, "rec")));
			// An unknown period letter, or a date not in yyyyMMdd form, gives -1 before any folder
			// is looked at.
			Assert.Equal(-1, ftp.RecFileSavePeriod("Y", 1, "20261213", this.m_LocalDir));
			Assert.Equal(-1, ftp.RecFileSavePeriod("D", 1, "2026-12-13", this.m_LocalDir));
		}

		[Fact]
		public void PostsUploadedFileInfoToAWebPage()
		{
			// The code-page provider makes euc-kr available to the listener's decoding below.
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			int nPort = FtpServer.FreePort();
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add($"http://127.0.0.1:{nPort}/");
			listener.Start();
			NameValueCollection form = null;
			Task server = Task.Run(() =>
			{
				// Exactly two requests are served, one for each post, and server.Wait lets form be
				// read only after both are done.
				for (int nRequest = 0; nRequest < 2; nRequest++)
				{
					HttpListenerContext context = listener.GetContext();
					if (context.Request.Url.AbsolutePath == "/upload.asp")
					{
						// The body is decoded with the same charset the control was given, so the
						// non-ASCII Location comes back intact.
						form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd(), Encoding.GetEncoding("euc-kr"));
					}
					else
					{
						// Any other path answers 404, and the control then reports false for that
						// post.
						context.Response.StatusCode = 404;
					}
					context.Response.Close();
				}
			});
			FtpCientOCX ftp = new FtpCientOCXControl();

			// The spaces in the names check that the fields are URL-encoded and decoded back.
			Assert.True(ftp.PutHttpUPFileInfo("a b.avi", $"127.0.0.1:{nPort}", "/upload.asp", "/rec/a b.avi", "euc-kr", "서울 1층"));
			Assert.False(ftp.PutHttpUPFileInfo("a b.avi", $"127.0.0.1:{nPort}", "/missing.asp", "/rec/a b.avi", "euc-kr", "서울"));
			server.Wait();
			listener.Stop();
			Assert.Equal("a b.avi", form["FileName"]);
			Assert.Equal("/rec/a b.avi", form["ServerFilePath"]);
			Assert.Equal("서울 1층", form["Location"]);
		}
	}
}
