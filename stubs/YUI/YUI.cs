// Stands in for the browser bridge (YUI) that opens the payment and relations dialogs: no browser
// runs here, so each dialog closes at once, and a payment dialog closes unpaid.
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal static class YUI
	{
		internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, string playerToken, Callback<Dictionary<string, string>> callback)
		{
			var result = new Dictionary<string, string>();
			if (dialog == "buy")
				result["error"] = "Nothing was paid: the payment dialog can't open here";
			callback(result);
		}
	}
}
