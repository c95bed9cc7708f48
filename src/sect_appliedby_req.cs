/*
 * Sect application answer packet: the packet name, then a roleId and an accept number, read back
 * in the same order.
 */
namespace Work_Game.Game
{
	public class sect_appliedby_req : sbean
	{
		public string _pname_ = "sect_appliedby_req";

		public int roleId;

		public int accept;

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.roleId = Is.popNumber();
			this.accept = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.roleId);
			Os.pushNumber(this.accept);
		}
	}
}
