/*
 * Sect invite request packet: the packet name, then roleId and inviteType as numbers; decode reads
 * them in this order and overwrites _pname_.
 */
namespace Work_Game.Game
{
	public class sect_invite_req : sbean
	{
		public string _pname_ = "sect_invite_req";

		public int roleId;

		public int inviteType;

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.roleId = Is.popNumber();
			this.inviteType = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.roleId);
			Os.pushNumber(this.inviteType);
		}
	}
}
