/*
 * Uses the same rank layout as SectMemberInfo, except that members is a list of full SectMember
 * beans rather than an id set, written as a count plus beans or as the empty marker.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class SectMembers : sbean
	{
		public int chief;

		public Dictionary<int, bool> deputy = new Dictionary<int, bool>();

		public Dictionary<int, bool> elder = new Dictionary<int, bool>();

		public Dictionary<int, bool> elite = new Dictionary<int, bool>();

		public List<SectMember> members = new List<SectMember>();

		public override void decode(istream Is)
		{
			this.chief = Is.popNumber();
			// pushNumberSet writes only the keys, so bool values stored in these sets do not
			// survive encoding.
			this.deputy = Is.popNumberSet();
			this.elder = Is.popNumberSet();
			this.elite = Is.popNumberSet();
			this.members = Is.popList_<SectMember>(delegate (istream ist)
			{
				return ist.pop(new SectMember()) as SectMember;
			});
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.chief);
			Os.pushNumberSet(this.deputy);
			Os.pushNumberSet(this.elder);
			Os.pushNumberSet(this.elite);
			Os.pushList_<SectMember>(this.members, delegate (SectMember l)
			{
				Os.push(l);
			});
		}
	}
}
