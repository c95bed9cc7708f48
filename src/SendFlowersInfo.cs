/*
 * Carries a flower attachment: a roleId, the roleName string and a count, serialized in that
 * order.
 */
namespace Work_Game.Game
{
	public class SendFlowersInfo : sbean
	{
		public int roleId;

		public string roleName = "";

		public int count;

		public override void decode(istream Is)
		{
			this.roleId = Is.popNumber();
			this.roleName = Is.popString();
			this.count = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.roleId);
			Os.pushString(this.roleName);
			Os.pushNumber(this.count);
		}
	}
}
