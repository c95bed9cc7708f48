/*
 * Holds sect ranks by id: one chief id plus deputy, elder, elite and members sets. Each set is a
 * Dictionary<int, bool> whose keys alone are written, so the bool values never reach the stream;
 * an empty set writes the empty marker.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class SectMemberInfo : sbean
	{
		public int chief;

		public Dictionary<int, bool> deputy = new Dictionary<int, bool>();

		public Dictionary<int, bool> elder = new Dictionary<int, bool>();

		public Dictionary<int, bool> elite = new Dictionary<int, bool>();

		public Dictionary<int, bool> members = new Dictionary<int, bool>();

		public override void decode(istream Is)
		{
			this.chief = Is.popNumber();
			this.deputy = Is.popNumberSet();
			this.elder = Is.popNumberSet();
			this.elite = Is.popNumberSet();
			this.members = Is.popNumberSet();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.chief);
			Os.pushNumberSet(this.deputy);
			Os.pushNumberSet(this.elder);
			Os.pushNumberSet(this.elite);
			Os.pushNumberSet(this.members);
		}
	}
}
