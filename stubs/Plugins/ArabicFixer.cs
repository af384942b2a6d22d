// Stands in for ArabicSupport's ArabicFixer (third-party Arabic text reshaper). A small
// re-implementation written from the game's callers and the Unicode tables: letters take their
// joined forms (Arabic Presentation Forms-B, U+FE70-U+FEFF, with the lam-alef ligatures), the line
// is put in right-to-left visual order with Latin words and numbers kept left-to-right, harakat
// (U+064B-U+0652) are dropped unless asked for, and 0-9 may become Arabic-Indic digits.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// Joining class of U+0621..U+064A: n joins no side (hamza), r joins only the letter before it,
		// d joins both sides, T tatweel, - no letter. In this order the letters' forms follow one
		// another from U+FE80: isolated, final, then initial and medial for d.
		const string Classes = "nrrrrdrdrdddddrrrrdddddddd-----Tdddddddrrd";
		const string Alefs = "\u0622\u0623\u0625\u0627";	// lam + these: U+FEF5, FEF7, FEF9, FEFB
		const string Mirror = "()[]{}<>";
		static Dictionary<char, int> isolated = new Dictionary<char, int>();

		static ArabicFixer()
		{
			int code = 0xFE80;
			for (int i = 0; i < Classes.Length; i++)
			{
				char k = Classes[i];
				if (k == '-' || k == 'T')
					continue;
				isolated[(char)(0x621 + i)] = code;
				code += k == 'n' ? 1 : k == 'r' ? 2 : 4;
			}
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(str))
				return str;
			bool arabic = false;
			foreach (char c in str)
				arabic |= isolated.ContainsKey(c);
			if (!arabic)
				return str;
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = Line(lines[i], showTashkeel, useHinduNumbers);
			return string.Join("\n", lines);
		}

		static char Kind(char c)
		{
			return c >= '\u0621' && c <= '\u064A' ? Classes[c - 0x621] : '-';
		}

		static bool IsMark(char c)
		{
			return c >= '\u064B' && c <= '\u0652';
		}

		static bool IsRtl(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF' && !(c >= '\u0660' && c <= '\u0669')) || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
		}

		static bool IsLtr(char c)
		{
			return char.IsLetterOrDigit(c) && !IsRtl(c);
		}

		// Index of the nearest character in direction dir that is not a mark, or -1.
		static int Near(string s, int i, int dir)
		{
			int j = i + dir;
			while (j >= 0 && j < s.Length && IsMark(s[j]))
				j += dir;
			return j >= 0 && j < s.Length ? j : -1;
		}

		static string Line(string line, bool tashkeel, bool hindu)
		{
			StringBuilder b = new StringBuilder();
			foreach (char c in line)
				if (tashkeel || !IsMark(c))
					b.Append(hindu && c >= '0' && c <= '9' ? (char)(c - '0' + 0x660) : c);
			string s = b.ToString();

			// Shape, in logical order.
			b.Length = 0;
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i], k = Kind(c);
				if (!isolated.ContainsKey(c))
				{
					b.Append(c);
					continue;
				}
				int p = Near(s, i, -1), n = Near(s, i, 1);
				bool before = k != 'n' && p >= 0 && (Kind(s[p]) == 'd' || Kind(s[p]) == 'T');
				if (c == '\u0644' && n >= 0 && Alefs.IndexOf(s[n]) >= 0)
				{
					b.Append((char)(0xFEF5 + 2 * Alefs.IndexOf(s[n]) + (before ? 1 : 0))).Append(s, i + 1, n - i - 1);
					i = n;
					continue;
				}
				bool after = k == 'd' && n >= 0 && "rdT".IndexOf(Kind(s[n])) >= 0;
				b.Append((char)(isolated[c] + (before ? 1 : 0) + (after ? 2 : 0)));
			}
			s = b.ToString();

			// Visual order: runs are laid out right to left; Latin/number runs (with the spaces and
			// signs between their parts) keep their order, the rest is reversed.
			List<string> runs = new List<string>();
			for (int a = 0; a < s.Length; )
			{
				int e = a + 1;
				if (IsLtr(s[a]))
					for (int q = e; q < s.Length; q++)
					{
						if (IsLtr(s[q]))
							e = q + 1;
						else if (IsRtl(s[q]))
							break;
					}
				else
					while (e < s.Length && !IsLtr(s[e]))
						e++;
				runs.Add(IsLtr(s[a]) ? s.Substring(a, e - a) : Reverse(s.Substring(a, e - a)));
				a = e;
			}
			runs.Reverse();
			return string.Concat(runs);
		}

		// Reverses a right-to-left run, keeping each mark after its letter and mirroring brackets.
		static string Reverse(string x)
		{
			StringBuilder r = new StringBuilder();
			for (int i = x.Length; i > 0; )
			{
				int j = i - 1;
				while (j > 0 && IsMark(x[j]))
					j--;
				int m = Mirror.IndexOf(x[j]);
				r.Append(m >= 0 ? Mirror[m ^ 1] : x[j]).Append(x, j + 1, i - j - 1);
				i = j;
			}
			return r.ToString();
		}
	}
}
