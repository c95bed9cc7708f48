using System;
using System.Collections.Generic;

namespace Work_Game.Game
{
	/// <summary>
	/// Reads back the text of ostream.toString(), field by field.
	/// </summary>
	public class istream
	{
		private string[] _vector;

		private int _pos;

		public istream(string s)
		{
			this._vector = s.Split('\u0001');
		}

		private string next()
		{
			return this._vector[this._pos++];
		}

		public int popNumber()
		{
			return int.Parse(this.next());
		}

		public string popString()
		{
			string s = this.next();
			return s == "\u0002" ? null : s;
		}

		public sbean pop(sbean sbean)
		{
			if (this.next() == "\u0002")
			{
				return null;
			}
			sbean.decode(this);
			return sbean;
		}

		public List<T> popList_<T>(Func<istream, T> func)
		{
			List<T> ts = new List<T>();
			// Running out of fields before the count gives an empty list, whereas the two map
			// readers throw.
			if (this._pos == this._vector.Length)
			{
				return ts;
			}
			string s = this.next();
			if (s == "\u0002")
			{
				return ts;
			}
			int n = int.Parse(s);
			for (int i = 0; i < n; i++)
			{
				ts.Add(func(this));
			}
			return ts;
		}

		public Dictionary<int, int> popNumberNumberMap()
		{
			Dictionary<int, int> map = new Dictionary<int, int>();
			int n = this.popNumber();
			for (int i = 0; i < n; i++)
			{
				int k = this.popNumber();
				// A later duplicate key overwrites the earlier one.
				map[k] = this.popNumber();
			}
			return map;
		}

		public Dictionary<int, T> popNumberMap<T>(Func<istream, T> func)
		{
			Dictionary<int, T> map = new Dictionary<int, T>();
			int n = this.popNumber();
			for (int i = 0; i < n; i++)
			{
				int k = this.popNumber();
				map[k] = func(this);
			}
			return map;
		}

		public Dictionary<int, bool> popNumberSet()
		{
			Dictionary<int, bool> set = new Dictionary<int, bool>();
			string s = this.next();
			if (s == "\u0002")
			{
				return set;
			}
			int n = int.Parse(s);
			for (int i = 0; i < n; i++)
			{
				set[this.popNumber()] = true;
			}
			return set;
		}
	}
}
