using System;
using System.Threading.Tasks;

/// <summary>
/// Sends exceptions nothing caught (on any thread, and from tasks nobody waited on) to the server's
/// error log, once a client is logged in.
/// </summary>
public static class ErrorLogging {
	public static void Init() {
		AppDomain.CurrentDomain.UnhandledException += (sender, e) => Write(e.ExceptionObject.ToString());
		TaskScheduler.UnobservedTaskException += (sender, e) => Write(e.Exception.ToString());
	}

	static void Write(string error) {
		if (PIO.client != null) PIO.client.ErrorLog.WriteError(error);
	}
}
