using System.Collections.Generic;

namespace Work_Game.Game
{
	/// <summary>
	/// Applications reply: result code, then one overview per applicant. An empty list writes the
	/// empty marker after the code.
	/// </summary>
	public class sect_applications_res : sbean
	{
		public string _pname_ = "sect_applications_res";

		public int ok;

		public List<RoleOverview> applications = new List<RoleOverview>();

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.ok = Is.popNumber();
			this.applications = Is.popList_<RoleOverview>(delegate (istream ist)
			{
				return ist.pop(new RoleOverview()) as RoleOverview;
			});
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.ok);
			Os.pushList_<RoleOverview>(this.applications, delegate (RoleOverview l)
			{
				Os.push(l);
			});
		}
	}
}
