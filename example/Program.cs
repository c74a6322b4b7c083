using System;
using System.IO;
using FtpCientOCXLib;

// Usage: dotnet run --project example -- <host> <port> <user> <password> <local file>
string strHost = args[0];
int nPort = int.Parse(args[1]);
string strLocalFile = Path.GetFullPath(args[4]);
string strRemoteFile = Path.GetFileName(strLocalFile);
string strCopy = Path.Combine(Path.GetDirectoryName(strLocalFile), "downloaded-" + strRemoteFile);

// On Windows, "new FtpCientOCX()" creates the registered control instead of the stand-in.
FtpCientOCX ftp = new FtpCientOCXControl();
Console.WriteLine("OpenPassive: " + ftp.OpenPassive(strHost, args[2], args[3], nPort));
Console.WriteLine("UpLoad: " + ftp.UpLoad(strLocalFile, strRemoteFile));
Console.WriteLine("RemoteFileList:\n" + ftp.RemoteFileList());
Console.WriteLine("DownLoad: " + ftp.DownLoad(strRemoteFile, strCopy) + " (" + strCopy + ")");
Console.WriteLine("Close: " + ftp.Close());
