/*
 * Starts pyftpdlib as a child process with write access (-w), on a port that FreePort picks
 * beforehand. The constructor then waits until that port accepts a TCP connection. Dispose kills
 * the process, waits for it to exit and deletes the shared folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FtpCientOCXLib.Tests
{
	/// <summary>
	/// A real FTP server for the tests: Debian's pyftpdlib on a free port of 127.0.0.1, sharing a
	/// temporary folder with one user.
	/// </summary>
	public sealed class FtpServer : IDisposable
	{
		public const string User = "user";
		public const string Password = "secret";
		public readonly string Root = Directory.CreateTempSubdirectory().FullName;
		public readonly int Port = FreePort();
		private readonly Process m_Process;

		public FtpServer()
		{
			// Output and error are redirected and read in the background, so the server's logging
			// can't fill a pipe and stall it.
			ProcessStartInfo startInfo = new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {this.Port} -w -d {this.Root} -u {User} -P {Password}") { RedirectStandardOutput = true, RedirectStandardError = true };
			this.m_Process = Process.Start(startInfo);
			this.m_Process.BeginOutputReadLine();
			this.m_Process.BeginErrorReadLine();
			// Tries up to 100 times at 100 ms intervals. Once the filter turns false (tries used
			// up, or the process has exited), the SocketException escapes and fails the fixture.
			for (int nTry = 0; ; nTry++)
			{
				try
				{
					using (new TcpClient("127.0.0.1", this.Port))
					{
						return;
					}
				}
				catch (SocketException) when (nTry < 100 && !this.m_Process.HasExited)
				{
					Thread.Sleep(100);
				}
			}
		}

		public static int FreePort()
		{
			// Port 0 lets the system choose a free port. The listener is stopped before the number
			// is returned, so the port is only free at that moment.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return nPort;
		}

		public void Dispose()
		{
			this.m_Process.Kill();
			this.m_Process.WaitForExit();
			Directory.Delete(this.Root, true);
		}
	}
}
