// Stand-in for the FtpCientOCX ActiveX control, which can't run here: there is no COM on Linux
// and no such control. It implements the interop library's interfaces and does the real work,
// FTP through FluentFTP and the rest through the framework.
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web;
using FluentFTP;

namespace FtpCientOCXLib
{
	public class FtpCientOCXControl : FtpCientOCX, _DFtpCientOCXDispatch
	{
		// Fields
		private static readonly string s_strLogDir = Path.Combine(AppContext.BaseDirectory, "Log");
		private FtpClient m_FtpClient;
		private bool m_bCreateLog;

		// Methods
		public bool Open(string strAddress, string strName, string strPassword, int nPort)
		{
			return this.Connect(strAddress, strName, strPassword, nPort, FtpDataConnectionType.PORT, "Open");
		}

		public bool OpenPassive(string strAddress, string strName, string strPassword, int nPort)
		{
			return this.Connect(strAddress, strName, strPassword, nPort, FtpDataConnectionType.PASV, "OpenPassive");
		}

		private bool Connect(string strAddress, string strName, string strPassword, int nPort, FtpDataConnectionType dataType, string strCall)
		{
			this.Close();
			this.m_FtpClient = new FtpClient(strAddress, strName, strPassword, nPort);
			this.m_FtpClient.Config.DataConnectionType = dataType;
			// Paths such as ".." pass to the server as the control sends them; the server keeps its own root.
			this.m_FtpClient.Config.SanitizeTraversal = false;
			bool bResult = this.Ftp(strCall, strAddress + ":" + nPort + " " + strName, () => { this.m_FtpClient.Connect(); return true; });
			if (!bResult)
			{
				this.m_FtpClient.Dispose();
				this.m_FtpClient = null;
			}
			return bResult;
		}

		public bool Close()
		{
			if (this.m_FtpClient == null)
			{
				return false;
			}
			bool bResult = this.Ftp("Close", "", () => { this.m_FtpClient.Disconnect(); return true; });
			this.m_FtpClient.Dispose();
			this.m_FtpClient = null;
			return bResult;
		}

		public bool UpLoad(string LocalFile, string RemoteFile)
		{
			return this.Ftp("UpLoad", LocalFile + " -> " + RemoteFile, () => this.m_FtpClient.UploadFile(LocalFile, RemoteFile) == FtpStatus.Success);
		}

		public bool DownLoad(string RemoteFile, string LocalFile)
		{
			return this.Ftp("DownLoad", RemoteFile + " -> " + LocalFile, () => this.m_FtpClient.DownloadFile(LocalFile, RemoteFile) == FtpStatus.Success);
		}

		public bool FtpUpLoad(string sLocalFile, string sRemoteFile)
		{
			return this.UpLoad(sLocalFile, sRemoteFile);
		}

		public bool FtpDownLoad(string sRemoteFile, string sLocalFile)
		{
			return this.DownLoad(sRemoteFile, sLocalFile);
		}

		public bool RMD(string RemoteDir)
		{
			return this.Ftp("RMD", RemoteDir, () => this.m_FtpClient.CreateDirectory(RemoteDir));
		}

		public bool RRD(string RemoteDir)
		{
			return this.Ftp("RRD", RemoteDir, () => this.m_FtpClient.Execute("RMD " + RemoteDir).Success);
		}

		public string RCD(string RemoteDir)
		{
			string strDir = "";
			this.Ftp("RCD", RemoteDir, () => { this.m_FtpClient.SetWorkingDirectory(RemoteDir); strDir = this.m_FtpClient.GetWorkingDirectory(); return true; });
			return strDir;
		}

		public string RPWD()
		{
			string strDir = "";
			this.Ftp(null, null, () => { strDir = this.m_FtpClient.GetWorkingDirectory(); return true; });
			return strDir;
		}

		public string RemoteFileList()
		{
			string strList = "";
			this.Ftp(null, null, () => { strList = string.Join("\r\n", this.m_FtpClient.GetNameListing().Select(Path.GetFileName)); return true; });
			return strList;
		}

		public bool RemoteFileFind(string strRemoteFilePath)
		{
			return this.Ftp(null, null, () => this.m_FtpClient.FileExists(strRemoteFilePath));
		}

		public bool RemoteFileMove(string srcFileName, string destFileName)
		{
			return this.Ftp("RemoteFileMove", srcFileName + " -> " + destFileName, () => this.m_FtpClient.MoveFile(srcFileName, destFileName));
		}

		public bool RemoteDelete(string RemoteFile)
		{
			return this.Ftp("RemoteDelete", RemoteFile, () => { this.m_FtpClient.DeleteFile(RemoteFile); return true; });
		}

		/// <summary>
		/// Runs an FTP call; false when there is no connection or the call fails. A call with a
		/// name is logged while logging is on.
		/// </summary>
		private bool Ftp(string strCall, string strArgs, Func<bool> call)
		{
			bool bResult = this.m_FtpClient != null && Local(call);
			if (this.m_bCreateLog && strCall != null)
			{
				DateTime now = DateTime.Now;
				Directory.CreateDirectory(s_strLogDir);
				File.AppendAllText(Path.Combine(s_strLogDir, now.ToString("yyyyMMdd") + ".log"), now.ToString("HH:mm:ss") + " " + strCall + "(" + strArgs + ") " + bResult + Environment.NewLine);
			}
			return bResult;
		}

		public bool LMD(string LocalDir)
		{
			return Local(() => Directory.CreateDirectory(LocalDir).Exists);
		}

		public bool LRD(string LocalDir)
		{
			return Local(() => { Directory.Delete(LocalDir); return true; });
		}

		public bool LocalFolderDelete(string LocalFolder)
		{
			return Local(() => { Directory.Delete(LocalFolder, true); return true; });
		}

		public string LCD(string LocalDir)
		{
			if (!Directory.Exists(LocalDir))
			{
				return "";
			}
			Directory.SetCurrentDirectory(LocalDir);
			return Directory.GetCurrentDirectory();
		}

		public string LocalFileFind(string LocalFile)
		{
			string strPath = Path.GetFullPath(LocalFile);
			string strDir = Path.GetDirectoryName(strPath);
			if (!Directory.Exists(strDir))
			{
				return "";
			}
			string[] files = Directory.GetFiles(strDir, Path.GetFileName(strPath));
			Array.Sort(files, StringComparer.Ordinal);
			return files.FirstOrDefault() ?? "";
		}

		public bool LocalFileMove(string srcFileName, string destFileName)
		{
			return Local(() => { File.Move(srcFileName, destFileName); return true; });
		}

		public bool LocalDelete(string LocalFile)
		{
			return Local(() => { if (!File.Exists(LocalFile)) { return false; } File.Delete(LocalFile); return true; });
		}

		/// <summary>
		/// Runs a call; false when it throws.
		/// </summary>
		private static bool Local(Func<bool> call)
		{
			try
			{
				return call();
			}
			catch (Exception)
			{
				return false;
			}
		}

		public bool SetCreateLog(int bLogflag)
		{
			this.m_bCreateLog = bLogflag != 0;
			return true;
		}

		public short DeleteLogFile(short nDayRange)
		{
			if (!Directory.Exists(s_strLogDir))
			{
				return 0;
			}
			return (short)DeleteFilesBefore(Directory.GetFiles(s_strLogDir, "*.log"), DateTime.Now.AddDays(-nDayRange));
		}

		public int RecFileSavePeriod(string szMonthOrDay, int delPeriod, string szDateToday, string szRootDir)
		{
			DateTime today;
			if (!DateTime.TryParseExact(szDateToday, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out today))
			{
				return -1;
			}
			DateTime limit;
			if (szMonthOrDay == "M")
			{
				limit = today.AddMonths(-delPeriod);
			}
			else if (szMonthOrDay == "D")
			{
				limit = today.AddDays(-delPeriod);
			}
			else
			{
				return -1;
			}
			if (!Directory.Exists(szRootDir))
			{
				return 0;
			}
			return DeleteFilesBefore(Directory.GetFiles(szRootDir, "*", SearchOption.AllDirectories), limit);
		}

		private static int DeleteFilesBefore(string[] files, DateTime limit)
		{
			int nDeleted = 0;
			foreach (string file in files)
			{
				if (File.GetLastWriteTime(file) < limit)
				{
					File.Delete(file);
					nDeleted++;
				}
			}
			return nDeleted;
		}

		public string GetSystemDrive()
		{
			string strDrive = Path.GetPathRoot(Environment.SystemDirectory);
			return string.IsNullOrEmpty(strDrive) ? Path.GetPathRoot(AppContext.BaseDirectory) : strDrive.TrimEnd('\\');
		}

		public bool PutHttpUPFileInfo(string strFileName, string strServerIPAddress, string strPageUrl, string strServerFilPath, string strCharSet, string strLocation)
		{
			return PostFileInfo("http://", strFileName, strServerIPAddress, strPageUrl, strServerFilPath, strCharSet, strLocation);
		}

		public bool PutHttpsUPFileInfo(string strFileName, string strServerIPAddress, string strPageUrl, string strServerFilPath, string strCharSet, string strLocation)
		{
			return PostFileInfo("https://", strFileName, strServerIPAddress, strPageUrl, strServerFilPath, strCharSet, strLocation);
		}

		private static bool PostFileInfo(string strScheme, string strFileName, string strServerIPAddress, string strPageUrl, string strServerFilPath, string strCharSet, string strLocation)
		{
			return Local(() =>
			{
				Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
				Encoding encoding = Encoding.GetEncoding(strCharSet);
				string strForm = "FileName=" + HttpUtility.UrlEncode(strFileName, encoding) + "&ServerFilePath=" + HttpUtility.UrlEncode(strServerFilPath, encoding) + "&Location=" + HttpUtility.UrlEncode(strLocation, encoding);
				using (HttpClient client = new HttpClient())
				{
					StringContent content = new StringContent(strForm, Encoding.ASCII, "application/x-www-form-urlencoded");
					content.Headers.ContentType.CharSet = strCharSet;
					return client.Send(new HttpRequestMessage(HttpMethod.Post, strScheme + strServerIPAddress + strPageUrl) { Content = content }).IsSuccessStatusCode;
				}
			});
		}
	}
}
