/*
 * Checks the version lookup against a local HTTP server and with nothing listening, through the
 * version label and the log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

public class VersionTests : SceneTest
{
	[Fact]
	public void ShowsTheServedVersionAndOpensItsDownloadAddress ()
	{
		// Binding port 0 lets the system pick a free port, which is then released so the server
		// can take it.
		TcpListener free = new TcpListener (IPAddress.Loopback, 0);
		free.Start ();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop ();
		string served = Path.GetFullPath (Path.Combine (AppContext.BaseDirectory, "../../../../stubs/server"));
		using (Process server = Process.Start (new ProcessStartInfo ("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + served) { RedirectStandardError = true })) {
			// Waits up to 100 tries of 50 ms each for the server to accept connections.
			for (int i = 0; i < 100 && !Listening (port); i++)
				Thread.Sleep (50);
			Host.Build (port);
			Do ("run 1", "tap SwitchVesion");
			server.Kill ();
		}
		Assert.Equal ("(1.2.0)", Label ("Label_Version"));
		Assert.Equal (1, Logged ("OpenURL http://127.0.0.1:8080/download/moto.apk"));
	}

	static bool Listening (int port)
	{
		try {
			new TcpClient ("127.0.0.1", port).Dispose ();
			return true;
		} catch (SocketException) {
			return false;
		}
	}

	[Fact]
	public void ServerDownLogsErrorAndLeavesTheLabel ()
	{
		Do ("run 1");
		// The default build's lookup fails, so one log line is exactly "error" and the label stays
		// empty.
		Assert.Contains ("error", log.ToString ().Split ('\n'));
		Assert.Equal ("", Label ("Label_Version"));
	}
}
