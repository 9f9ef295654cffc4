using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Profanity
{
	public static List<string> CensoredWords;

	static Profanity()
	{
		List<string> list = new List<string>();
		list.Add("ass*");
		list.Add("bastard*");
		list.Add("bitch*");
		list.Add("boob*");
		list.Add("boner*");
		list.Add("tit*");
		list.Add("cock*");
		list.Add("clit*");
		list.Add("cunt*");
		list.Add("damn*");
		list.Add("dick*");
		list.Add("douche*");
		list.Add("dildo*");
		list.Add("fuck*");
        list.Add("fag*");
        list.Add("nigga*");
        list.Add("nigger*");
		list.Add("piss*");
		list.Add("prick*");
		list.Add("pussy*");
		list.Add("sex*");
		list.Add("shit*");
        list.Add("shat*");
		list.Add("twat*");
		list.Add("wank*");
		list.Add("whore*");
		list.Add("penis*");
		list.Add("vagina*");
		list.Add("orgasm*");
		list.Add("queef*");
		Profanity.CensoredWords = list;
	}

	public Profanity()
	{
	}

	public static string Filter(string text)
	{
		// Null gives an empty string. With the filter off, text comes back unchanged.
		if (text == null)
		{
			return string.Empty;
		}
		if (!Settings.profanityFilter)
		{
			return text;
		}
		string text2 = text;
		// Each pattern runs on the output of the one before it.
		foreach (string current in Profanity.CensoredWords)
		{
			string pattern = Profanity.ToRegexPattern(current);
			text2 = Regex.Replace(text2, pattern, new MatchEvaluator(Profanity.StarCensoredMatch), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		}
		return text2;
	}

	private static string StarCensoredMatch(Match m)
	{
		string value = m.Groups[0].Captures[0].Value;
		// Stars match the matched length, so the message keeps its length.
		return new string('*', value.Length);
	}

	/// <summary>
	/// "*" becomes lazy ".*?" and "?" becomes one character, wrapped in \b. "ass*" gives
	/// \bass.*?\b, which stars "assert" but not "class".
	/// </summary>
	private static string ToRegexPattern(string wildcardSearch)
	{
		string text = Regex.Escape(wildcardSearch);
		text = text.Replace("\\*", ".*?");
		text = text.Replace("\\?", ".");
		if (text.StartsWith(".*?"))
		{
			text = text.Substring(3);
			text = "(^\\b)*?" + text;
		}
		return "\\b" + text + "\\b";
	}
}
