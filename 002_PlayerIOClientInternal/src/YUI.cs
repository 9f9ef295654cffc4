// The browser bridge that opens the payment and relations dialogs: declared for Internal.Yahoo; the
// next issue replaces it with a stand-in.
using System;
using System.Collections.Generic;

namespace PlayerIOClient.Internal
{
	internal static class YUI
	{
		internal static void ShowDialog(string dialog, Dictionary<string, string> arguments, string playerToken, Callback<Dictionary<string, string>> callback) { throw new NotImplementedException(); }
	}
}
