// Stand-in for the CodeBase database library: a table (Data4) kept in one text file (field list, tag list,
// then one line per record with a deletion mark), re-read when another writer changed it and written
// through on every change, with record navigation, tag order, seek and unique tags.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CodeBase
{
	public class Data4
	{
		internal class Row { public bool del; public string[] v; }

		static Dictionary<string, int> gens = new Dictionary<string, int>();
		Code4 cb;
		string file;
		internal List<Fld> flds;
		internal List<Row> rows;
		List<TagDef> tags;
		TagDef sel;
		List<int> ord;
		string[] buf;
		int rec, handle, gen;
		bool eofF, bofF, delF, dirty, appending;
		DateTime stamp;
		long size;

		public Data4() { }
		public Data4(int d) { handle = d; }
		public Data4(Code4 cb, string name) { open(ref cb, name); }

		public int open(ref Code4 code, string name)
		{
			close();
			cb = code;
			file = Code4.FileOf(name);
			try { Load(); }
			catch (Exception) { file = null; return cb.errorCode = -60; }
			return Opened();
		}

		public int create(ref Code4 code, string name, ref Field4info f) { Tag4info t = null; return create(ref code, name, ref f, ref t); }

		public int create(ref Code4 code, string name, ref Field4info f, ref Tag4info t)
		{
			close();
			cb = code;
			file = Code4.FileOf(name);
			flds = f.list.ToList();
			tags = t == null ? new List<TagDef>() : t.list.ToList();
			rows = new List<Row>();
			try { Directory.CreateDirectory(Path.GetDirectoryName(file)); Save(); }
			catch (Exception) { file = null; return cb.errorCode = -20; }
			return Opened();
		}

		int Opened()
		{
			cb.opened.Add(this);
			rec = 0; sel = null; eofF = bofF = dirty = appending = false;
			LoadBuf();
			return 0;
		}

		public int close()
		{
			if (file != null) { Flush(); cb.opened.Remove(this); }
			file = null;
			return 0;
		}

		public int isValid() { return file != null ? 1 : 0; }
		public int dat() { return file != null ? GetHashCode() | 1 : handle; }
		public int getErrorCode() { return cb == null ? 0 : cb.errorCode; }
		/// <summary>
		/// lockAll and lockAppend take no lock and always return 0, unlike CodeBase, which locks
		/// the whole table or the append position; here each change in Write holds a lock file only
		/// while it runs.
		/// </summary>
		public int lockAll() { return 0; }
		public int lockAppend() { return 0; }
		public int unlock() { if (file != null) Flush(); return 0; }

		public int top() { if (!Prep()) return -1; return At(0); }
		public int bottom() { if (!Prep()) return -1; int n = Order().Count; return At(n == 0 ? 0 : n - 1); }

		public int skip(long n = 1)
		{
			if (!Prep()) return -1;
			int p = (eofF ? Order().Count : sel == null ? rec - 1 : Order().IndexOf(rec)) + (int)n;
			if (p >= 0) return At(p);
			At(0); bofF = true;
			return 4;
		}

		public int go(int n)
		{
			if (!Prep()) return -1;
			if (n < 1 || n > rows.Count) return 5;
			rec = n; eofF = bofF = false;
			LoadBuf();
			return 0;
		}

		public int eof() { return eofF || file == null ? 1 : 0; }
		public int bof() { return bofF ? 1 : 0; }
		public int deleted() { return delF ? 1 : 0; }
		public int recNo() { return rec; }
		public int recCount() { if (file == null) return 0; Sync(); return rows.Count; }

		public int appendStart(int useMemoEntries = 0) { if (file == null) return -1; Flush(); appending = true; return 0; }

		public int blank()
		{
			if (file == null) return -1;
			buf = new string[flds.Count].Select(x => "").ToArray();
			dirty = !appending;
			return 0;
		}

		public int append()
		{
			if (file == null) return -1;
			bool dup = false;
			Write(() =>
			{
				foreach (TagDef t in tags)
				{
					int fi = Field(t.expr);
					// Any nonzero unique value refuses the duplicate with 20, unlike CodeBase,
					// where the unique setting chooses between refusing the record, raising an
					// error, or appending it without adding its key.
					dup |= t.unique != 0 && fi >= 0 && rows.Any(r => Cmp(flds[fi], r.v[fi], buf[fi]) == 0);
				}
				if (!dup) rows.Add(new Row { v = (string[])buf.Clone() });
				return !dup;
			});
			appending = dirty = false;
			if (dup) { LoadBuf(); return 20; }
			rec = rows.Count; eofF = bofF = delF = false;
			return 0;
		}

		public int deleteRec()
		{
			if (file == null || rec < 1 || rec > rows.Count) return -1;
			Flush();
			Write(() => rec <= rows.Count && (rows[rec - 1].del = delF = true));
			return 0;
		}

		public int pack() { return Remove(r => r.del); }
		public int zap(long start = 1, long end = 1000000000) { int i = 0; return Remove(r => ++i >= start && i <= end); }

		int Remove(Predicate<Row> which)
		{
			if (file == null) return -1;
			Flush();
			Write(() => rows.RemoveAll(which) >= 0);
			rec = 0; eofF = bofF = false;
			LoadBuf();
			return 0;
		}

		public int select() { sel = null; ord = null; return 0; }
		public int select(Tag4 tag) { return tag == null ? select() : select(tag.name); }

		public int select(string tagName)
		{
			if (file == null) return -1;
			sel = tags.Find(t => t.name == tagName.ToUpperInvariant());
			ord = null;
			return sel == null ? -1 : 0;
		}

		public int seek(string key) { return Seek(key, false); }
		public int seek(int key) { return Seek(key.ToString(CultureInfo.InvariantCulture), false); }
		public int seek(double key) { return Seek(key.ToString("R", CultureInfo.InvariantCulture), false); }
		public int seekNext(string key) { return Seek(key, true); }
		public int seekNext(int key) { return Seek(key.ToString(CultureInfo.InvariantCulture), true); }
		public int seekNext(double key) { return Seek(key.ToString("R", CultureInfo.InvariantCulture), true); }

		// seekNext continues after the current record when it holds the key, otherwise it seeks.
		// Returns 0 found, 2 (r4after) positioned on the next greater key, 3 (r4eof).
		int Seek(string key, bool next)
		{
			if (!Prep()) return -1;
			if (sel == null && tags.Count > 0) { sel = tags[0]; ord = null; }
			int fi = sel == null ? -1 : Field(sel.expr);
			if (fi < 0) return -1;
			List<int> o = Order();
			int p = 0;
			if (next && !eofF && rec >= 1 && rec <= rows.Count && Cmp(flds[fi], rows[rec - 1].v[fi], key) == 0) p = o.IndexOf(rec) + 1;
			for (; p < o.Count; p++)
			{
				// A key matches only when it equals the whole field value without trailing blanks,
				// so a shorter key that begins the value gives 2, unlike CodeBase, where a shorter
				// character key matches by its leading characters.
				int c = Cmp(flds[fi], rows[o[p] - 1].v[fi], key);
				if (c >= 0) { At(p); return c == 0 ? 0 : 2; }
			}
			return At(p);
		}

		internal bool Prep()
		{
			if (file == null) return false;
			Flush();
			Sync();
			return true;
		}

		internal int At(int p)
		{
			List<int> o = Order();
			eofF = p >= o.Count;
			bofF = eofF && o.Count == 0;
			rec = eofF ? rows.Count + 1 : o[p];
			LoadBuf();
			return eofF ? 3 : 0;
		}

		List<int> Order()
		{
			if (ord != null) return ord;
			// Only a tag whose expression is one field name orders the records; any other
			// expression leaves record-number order, unlike CodeBase, which evaluates full dBASE
			// key expressions.
			int fi = sel == null ? -1 : Field(sel.expr);
			IEnumerable<int> all = Enumerable.Range(1, rows.Count);
			return ord = fi < 0 ? all.ToList() : all.OrderBy(r => rows[r - 1].v[fi], Comparer<string>.Create((a, b) => Cmp(flds[fi], a, b))).ToList();
		}

		void LoadBuf()
		{
			bool on = rec >= 1 && rec <= rows.Count;
			buf = on ? (string[])rows[rec - 1].v.Clone() : new string[flds.Count].Select(x => "").ToArray();
			delF = on && rows[rec - 1].del;
		}

		void Flush()
		{
			if (!dirty) return;
			dirty = false;
			Write(() => rec >= 1 && rec <= rows.Count && (rows[rec - 1].v = (string[])buf.Clone()) != null);
		}

		// Re-read, change and save under a lock file, so writers in other processes do not overwrite each other.
		void Write(Func<bool> change)
		{
			string lck = file + ".lck";
			FileStream l = null;
			for (int i = 0; l == null && i < 100; i++)
				try { l = new FileStream(lck, FileMode.CreateNew); }
				catch (IOException) { System.Threading.Thread.Sleep(20); }
			try
			{
				if (Stale()) Load();
				if (change()) Save();
			}
			finally
			{
				if (l != null) l.Dispose();
				File.Delete(lck);
			}
		}

		void Sync()
		{
			if (!Stale()) return;
			Load();
			if (!dirty && !appending) LoadBuf();
		}

		bool Stale()
		{
			FileInfo fi = new FileInfo(file);
			lock (gens) return fi.Exists && (fi.LastWriteTimeUtc != stamp || fi.Length != size || Gen() != gen);
		}

		int Gen() { int g; lock (gens) return gens.TryGetValue(file, out g) ? g : 0; }

		void Load()
		{
			string[] lines = File.ReadAllText(file).Split('\n');
			flds = lines[0].Split('\t').Select(x => x.Split(':')).Select(a => new Fld { name = a[0], type = a[1][0], len = int.Parse(a[2]), dec = int.Parse(a[3]) }).ToList();
			tags = lines[1].Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(':')).Select(a => new TagDef { name = a[0], expr = a[1], unique = int.Parse(a[2]) }).ToList();
			rows = lines.Skip(2).Where(l => l.Length > 0).Select(l => new Row { del = l[0] == '*', v = l.Substring(1).Split('\t').Select(Unesc).ToArray() }).ToList();
			Stamp();
		}

		void Save()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(string.Join("\t", flds.Select(f => f.name + ":" + f.type + ":" + f.len + ":" + f.dec))).Append('\n');
			sb.Append(string.Join("\t", tags.Select(t => t.name + ":" + t.expr + ":" + t.unique))).Append('\n');
			foreach (Row r in rows) sb.Append(r.del ? '*' : ' ').Append(string.Join("\t", r.v.Select(Esc))).Append('\n');
			string tmp = file + "." + System.Diagnostics.Process.GetCurrentProcess().Id + ".tmp";
			File.WriteAllText(tmp, sb.ToString());
			if (File.Exists(file)) File.Replace(tmp, file, null); else File.Move(tmp, file);
			lock (gens) gens[file] = Gen() + 1;
			Stamp();
		}

		void Stamp()
		{
			FileInfo fi = new FileInfo(file);
			stamp = fi.LastWriteTimeUtc; size = fi.Length; gen = Gen(); ord = null;
		}

		static string Esc(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

		static string Unesc(string s)
		{
			if (s.IndexOf('\\') < 0) return s;
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) { c = s[++i]; c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c; }
				sb.Append(c);
			}
			return sb.ToString();
		}

		internal int Field(string name)
		{
			return flds == null ? -1 : flds.FindIndex(f => f.name == name.Trim().ToUpperInvariant());
		}

		internal int FieldOf(string name)
		{
			int i = Field(name);
			if (i < 0 && file != null) cb.errorCode = -210;
			return i;
		}

		internal string Get(int i) { return i < 0 || buf == null || i >= buf.Length ? "" : buf[i]; }

		// Trailing NULs are cut; character fields keep at most their length, memo fields any length.
		internal void Set(int i, string v)
		{
			// Values are stored exactly as cut here, with no padding, so str later returns them
			// unpadded, unlike CodeBase, which blank-pads a character field to its length and
			// right-aligns a number in its width.
			if (file == null || i < 0 || i >= buf.Length) return;
			Fld f = flds[i];
			v = (v ?? "").TrimEnd('\0');
			if (f.num) v = v.Trim();
			else if (f.type != 'M' && v.Length > f.len) v = v.Substring(0, f.len);
			buf[i] = v;
			dirty = !appending;
		}

		internal string Dbl(int i, double v)
		{
			return v.ToString(i >= 0 && flds[i].num ? "F" + flds[i].dec : "R", CultureInfo.InvariantCulture);
		}

		internal static double Num(string s)
		{
			double d;
			return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
		}

		internal static int ToInt(string s)
		{
			int i;
			if (int.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
			return (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, Num(s)));
		}

		internal static int Cmp(Fld f, string a, string b)
		{
			return f.num ? Num(a).CompareTo(Num(b)) : string.CompareOrdinal(a.TrimEnd(), b.TrimEnd());
		}
	}
}
