// Stand-in for the CodeBase database library: Relate4set, a filtered and sorted cursor over one Data4.
// querySet takes dBASE conditions (F=V, >, <, <=, >=, <>, #, .AND., .OR., UPPER(F), quoted strings);
// numeric fields compare as numbers, character fields as text without trailing blanks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CodeBase
{
	public class Relate4set
	{
		Data4 d;
		string query, sort;
		List<int> set;
		int pos;

		public Relate4set(Data4 data) { d = data; }

		public int querySet(string expr) { query = expr; set = null; return 0; }
		public int sortSet(string expr) { sort = expr; set = null; return 0; }
		public int top() { Build(); pos = 0; return Go(); }
		public int bottom() { Build(); pos = Math.Max(set.Count - 1, 0); return Go(); }

		public int skip(long n = 1)
		{
			if (set == null) Build();
			pos += (int)n;
			if (pos >= 0) return Go();
			pos = 0; Go();
			return 4;
		}

		public int eof() { return set == null || pos >= set.Count ? 1 : 0; }
		public int count() { if (set == null) Build(); return set.Count; }
		public int free() { set = null; return 0; }

		int Go()
		{
			if (pos < set.Count) return d.go(set[pos]);
			pos = set.Count;
			if (d.isValid() != 0) d.At(int.MaxValue);
			return 3;
		}

		void Build()
		{
			set = new List<int>();
			if (!d.Prep()) return;
			List<List<Func<string[], bool>>> conds = string.IsNullOrEmpty(query) ? null : Regex.Split(query, @"\.OR\.", RegexOptions.IgnoreCase)
				.Select(g => Regex.Split(g, @"\.AND\.", RegexOptions.IgnoreCase).Select(Cond).ToList()).ToList();
			IEnumerable<int> ids = Enumerable.Range(1, d.rows.Count).Where(r => conds == null || conds.Any(g => g.All(c => c(d.rows[r - 1].v))));
			if (!string.IsNullOrEmpty(sort))
			{
				bool up;
				// Only one field, or UPPER of one field, can sort, and always ascending; any other
				// sort expression, which CodeBase would evaluate, leaves record-number order.
				int fi = Operand(sort, out up);
				if (fi >= 0) ids = ids.OrderBy(r => Val(d.rows[r - 1].v, fi, up), Comparer<string>.Create((a, b) => Data4.Cmp(d.flds[fi], a, b)));
			}
			set = ids.ToList();
		}

		int Operand(string s, out bool up)
		{
			s = s.Trim();
			up = s.StartsWith("UPPER(", StringComparison.OrdinalIgnoreCase);
			return d.Field(up ? s.Substring(6).TrimEnd(')', ' ') : s);
		}

		static string Val(string[] v, int fi, bool up) { return up ? v[fi].ToUpperInvariant() : v[fi]; }

		Func<string[], bool> Cond(string c)
		{
			int i = c.IndexOfAny("=<>#".ToCharArray());
			// A condition with no operator, or one naming an unknown field, matches no record
			// rather than being reported as an invalid expression as in CodeBase.
			if (i < 0) return v => false;
			string op = i + 1 < c.Length && c[i] != '=' && "=>".IndexOf(c[i + 1]) >= 0 ? c.Substring(i, 2) : c.Substring(i, 1);
			bool up;
			int fi = Operand(c.Substring(0, i), out up);
			string right = c.Substring(i + op.Length).Trim();
			if (right.Length >= 2 && (right[0] == '\'' || right[0] == '"')) right = right.Substring(1, right.Length - 2);
			if (fi < 0) return v => false;
			Fld f = d.flds[fi];
			return v =>
			{
				int r = Data4.Cmp(f, Val(v, fi, up), right);
				switch (op)
				{
					case "=": return r == 0;
					case "<": return r < 0;
					case ">": return r > 0;
					case "<=": return r <= 0;
					case ">=": return r >= 0;
					default: return r != 0;
				}
			};
		}
	}
}
