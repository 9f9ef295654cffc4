/*
 * Sends Unity Analytics custom events and discards an UnauthorizedAccessException, so a refused
 * send never reaches callers.
 */
using System;
using UnityEngine;
using PlayerIOClient;

using UnityEngine.Analytics;
using System.Collections.Generic;

public static class KAnalytics {
    private static bool ACCESS = true;

    public static void Init() {
	}

	public static void CustomEvent(string name, Dictionary<string, object> dic) {
		if (ACCESS) {
			try {
				Analytics.CustomEvent(name, dic);
			} catch (UnauthorizedAccessException) {}
		}
	}
}
