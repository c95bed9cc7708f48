/*
 * Bundles one role's RoleDetail with a map of further RoleDetail entries keyed by number; the map
 * is written as a count, then each key followed by its pushed bean.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class RoleQueryDetail : sbean
	{
		public RoleDetail detail = new RoleDetail();

		public Dictionary<int, RoleDetail> members = new Dictionary<int, RoleDetail>();

		public override void decode(istream Is)
		{
			this.detail = (Is.pop(this.detail) as RoleDetail);
			this.members = Is.popNumberMap<RoleDetail>(delegate (istream ist)
			{
				return ist.pop(new RoleDetail()) as RoleDetail;
			});
		}

		public override void encode(ostream Os)
		{
			Os.push(this.detail);
			Os.pushNumberMap<RoleDetail>(this.members, delegate (RoleDetail d)
			{
				Os.push(d);
			});
		}
	}
}
