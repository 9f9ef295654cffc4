/*
 * When the profanity setting is on, listed words are masked with asterisks. Each wildcard entry
 * becomes a word-bounded regex and is replaced case-insensitively, one entry after another.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class Profanity
{
	/// <summary>
	/// Entries use * for any run of characters and ? for a single character.
	/// </summary>
	public static List<string> CensoredWords;

	static Profanity()
	{
		List<string> words = new List<string>();
		words.Add("ass*");
		words.Add("bastard*");
		words.Add("bitch*");
		words.Add("boob*");
		words.Add("boner*");
		words.Add("tit*");
		words.Add("cock*");
		words.Add("clit*");
		words.Add("cunt*");
		words.Add("damn*");
		words.Add("dick*");
		words.Add("douche*");
		words.Add("dildo*");
		words.Add("fuck*");
        words.Add("fag*");
        words.Add("nigga*");
        words.Add("nigger*");
		words.Add("piss*");
		words.Add("prick*");
		words.Add("pussy*");
		words.Add("sex*");
		words.Add("shit*");
        words.Add("shat*");
		words.Add("twat*");
		words.Add("wank*");
		words.Add("whore*");
		words.Add("penis*");
		words.Add("vagina*");
		words.Add("orgasm*");
		words.Add("queef*");
		Profanity.CensoredWords = words;
	}

	public Profanity()
	{
	}

	public static string Filter(string text)
	{
		// Null becomes an empty string even when filtering is off.
		if (text == null)
		{
			return string.Empty;
		}
		if (!Settings.profanityFilter)
		{
			return text;
		}
		string filtered = text;
		foreach (string current in Profanity.CensoredWords)
		{
			string pattern = Profanity.ToRegexPattern(current);
			filtered = Regex.Replace(filtered, pattern, new MatchEvaluator(Profanity.StarCensoredMatch), RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
		}
		return filtered;
	}

	private static string StarCensoredMatch(Match m)
	{
		string value = m.Groups[0].Captures[0].Value;
		// Each match becomes the same number of asterisks, so the text length is unchanged.
		return new string('*', value.Length);
	}

	/// <summary>
	/// An entry ending in * becomes \b, the escaped stem, a lazy .*? and \b. The stem must start a
	/// word and the tail stops at the first word boundary after it. A leading * is swapped for an
	/// optional start anchor.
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
