// Stand-in for the CodeBase database library: fields (Field4, Field4memo) reading and writing the current
// record of a Data4, and tags (Tag4) naming an index order for Data4.select.
using System.Globalization;

namespace CodeBase
{
	public class Field4
	{
		Data4 d;
		int i;
		string nm;

		public Field4(Data4 data, string name)
		{
			d = data;
			nm = name;
			i = data.FieldOf(name);
		}

		public int assign(string v) { d.Set(i, v); return 0; }
		public int assignUnicode(string v) { return assign(v); }
		public int assignInt(int v) { return assign(v.ToString(CultureInfo.InvariantCulture)); }
		public int assignDouble(double v) { return assign(d.Dbl(i, v)); }
		public string str() { return d.Get(i); }
		public int getInt() { return Data4.ToInt(str()); }
		public string name() { return i < 0 ? nm.ToUpperInvariant() : d.flds[i].name; }
	}

	public class Field4memo : Field4
	{
		public Field4memo(Data4 data, string name) : base(data, name) { }
	}

	public class Tag4
	{
		internal string name;
		public Tag4(Data4 data, string tagName) { name = tagName; }
	}
}
