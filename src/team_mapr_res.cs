using System.Collections.Generic;

namespace Work_Game.Game
{
	/// <summary>
	/// Team lookup reply: a list of role overviews. With no roles, the empty marker follows the
	/// packet name.
	/// </summary>
	public class team_mapr_res : sbean
	{
		public string _pname_ = "team_mapr_res";

		public List<RoleOverview> roles = new List<RoleOverview>();

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.roles = Is.popList_<RoleOverview>(delegate (istream ist)
			{
				return ist.pop(new RoleOverview()) as RoleOverview;
			});
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushList_<RoleOverview>(this.roles, delegate (RoleOverview l)
			{
				Os.push(l);
			});
		}
	}
}
