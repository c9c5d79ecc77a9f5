using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Masks listed words with '*', whole words only and ignoring case. A '*' in a list entry stands
/// for any letters, so "bitch***" also catches "bitches".
/// </summary>
public class Censor
{
	private readonly List<Regex> patterns = new List<Regex>();

	public Censor(IList<string> words)
	{
		foreach (string word in words)
		{
			string pattern = Regex.Replace(Regex.Escape(word), @"(\\\*)+", @"\p{L}*");
			patterns.Add(new Regex(@"\b" + pattern + @"\b", RegexOptions.IgnoreCase));
		}
	}

	public string CensorText(string text)
	{
		foreach (Regex pattern in patterns)
		{
			text = pattern.Replace(text, match => new string('*', match.Length));
		}
		return text;
	}
}
