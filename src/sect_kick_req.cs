/*
 * Sect kick request packet: the packet name followed by the roleId number, decoded in the same
 * order.
 */
namespace Work_Game.Game
{
	public class sect_kick_req : sbean
	{
		public string _pname_ = "sect_kick_req";

		public int roleId;

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.roleId = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.roleId);
		}
	}
}
