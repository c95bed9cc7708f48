using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Work_Game.Game
{
	public class ostream
	{
		private List<object> _vector = new List<object>();

		public ostream pushString(string s)
		{
			if (s == null)
			{
				this._vector.Add("\u0002");
			}
			else
			{
				this._vector.Add(s);
			}
			return this;
		}

		public ostream pushBool(bool b)
		{
			this._vector.Add(b);
			return this;
		}

		public ostream pushNumber(int n)
		{
			this._vector.Add(n.ToString());
			return this;
		}

		public ostream pushSizeT(int n)
		{
			return this.pushNumber(n);
		}

		public ostream pushByteBuffer(byte[] bb)
		{
			this._vector.Add(Encoding.UTF8.GetString(bb));
			return this;
		}

		public ostream pushNumberSet(Dictionary<int, bool> set)
		{
			if (set == null || set.Count == 0)
			{
				this._vector.Add("\u0002");
				return this;
			}

			this.pushSizeT(set.Count);
			// Only keys are written; the bool values are dropped.
			foreach (KeyValuePair<int, bool> d in set)
			{
				this.pushNumber(d.Key);
			}
			return this;
		}

		public ostream pushNumberNumberMap(Dictionary<int, int> map)
		{
			// Unlike pushNumberSet, an empty map writes count 0, not the marker.
			this.pushSizeT(map.Count);
			foreach (KeyValuePair<int, int> d in map)
			{
				this.pushNumber(d.Key);
				this.pushNumber(d.Value);
			}
			return this;
		}

		public ostream pushNumberMap<T>(Dictionary<int, T> map, Action<T> action)
		{
			this.pushSizeT(map.Count);
			foreach (KeyValuePair<int, T> k in map)
			{
				this.pushNumber(k.Key);
				action(k.Value);
			}
			return this;
		}

		/// <summary>
		/// A null or empty list writes the empty marker, as pushNumberSet does.
		/// </summary>
		public ostream pushList_<T>(List<T> ts, Action<T> action)
		{
			if (ts != null && ts.Count > 0)
			{
				this.pushSizeT(ts.Count);
				for (int i = 0; i < ts.Count; i++)
				{
					action(ts[i]);
				}
			}
			else
			{
				this._vector.Add("\u0002");
			}
			return this;
		}

		public ostream push(sbean sbean)
		{
			if (sbean == null)
			{
				this._vector.Add("\u0002");
				return this;
			}
			this.pushString("1");
			sbean.encode(this);
			return this;
		}

		public string toString()
		{
			string str = "";
			for (int i = 0; i < this._vector.Count; i++)
			{
				str = str + this._vector[i].ToString() + "\u0001";
			}
			return str.Substring(0, str.Length - 1);
		}
	}
}
