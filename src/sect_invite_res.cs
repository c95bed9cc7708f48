/*
 * Sect invite reply packet: the packet name followed by a single ok number, read back in that
 * order.
 */
namespace Work_Game.Game
{
	public class sect_invite_res : sbean
	{
		public string _pname_ = "sect_invite_res";

		public int ok;

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.ok = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.ok);
		}
	}
}
