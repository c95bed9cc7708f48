/*
 * Sect members reply packet: the packet name, an ok number, a nested SectMembers bean, then a
 * number-to-number title exp map.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class sect_members_res : sbean
	{
		public string _pname_ = "sect_members_res";

		public int ok;

		public SectMembers members = new SectMembers();

		public Dictionary<int, int> membersTitleExp = new Dictionary<int, int>();

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.ok = Is.popNumber();
			this.members = (Is.pop(this.members) as SectMembers);
			this.membersTitleExp = Is.popNumberNumberMap();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.ok);
			Os.push(this.members);
			// Written as a count then key, value pairs; an empty map still writes count 0 rather
			// than the empty marker.
			Os.pushNumberNumberMap(this.membersTitleExp);
		}
	}
}
