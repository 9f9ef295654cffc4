using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Players this user has reported, kept in PlayerPrefs ("reportlist", ids joined by commas), and
/// the time of the last report (the room allows one every two hours). A report is sent on the game
/// connection as "ReportPlayer" (cuid:string); the server only records it.
/// </summary>
public static class ReportList {
	public static DateTime lastReport = DateTime.MinValue;
	static List<string> reported;

	static List<string> List() {
		if (reported == null) reported = new List<string>(PlayerPrefs.GetString("reportlist", string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
		return reported;
	}

	public static bool isReported(string cuid) {
		return List().Contains(cuid);
	}

	public static void SendReport(string cuid) {
		List().Add(cuid);
		PlayerPrefs.SetString("reportlist", string.Join(",", reported.ToArray()));
		lastReport = DateTime.Now;
		PIO.gameConn.Send("ReportPlayer", cuid);
	}
}
