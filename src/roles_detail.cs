/*
 * Role details reply packet: the packet name, then a list of RoleQueryDetail beans, each built
 * fresh on decode.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class roles_detail : sbean
	{
		public string _pname_ = "roles_detail";

		public List<RoleQueryDetail> roledetails = new List<RoleQueryDetail>();

		public override void decode(istream Is)
		{
			// The packet name is read and discarded, so _pname_ keeps its default after decode.
			Is.popString();
			this.roledetails = Is.popList_<RoleQueryDetail>(delegate (istream ist)
			{
				return ist.pop(new RoleQueryDetail()) as RoleQueryDetail;
			});
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushList_<RoleQueryDetail>(this.roledetails, delegate (RoleQueryDetail roledetail)
			{
				Os.push(roledetail);
			});
		}
	}
}
