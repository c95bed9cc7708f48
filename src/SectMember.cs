/*
 * Describes one sect member: a RoleOverview and a RoleSectStats pushed as nested beans, then join
 * and last logout times as numbers; decode must read them back in this order.
 */
namespace Work_Game.Game
{
	public class SectMember : sbean
	{
		public RoleOverview role = new RoleOverview();

		public RoleSectStats stats = new RoleSectStats();

		public int joinTime;

		public int lastLogoutTime;

		public override void decode(istream Is)
		{
			this.role = (Is.pop(this.role) as RoleOverview);
			this.stats = (Is.pop(this.stats) as RoleSectStats);
			this.joinTime = Is.popNumber();
			this.lastLogoutTime = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.push(this.role);
			Os.push(this.stats);
			Os.pushNumber(this.joinTime);
			Os.pushNumber(this.lastLogoutTime);
		}
	}
}
