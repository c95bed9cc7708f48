/*
 * Sect members request packet with no fields beyond its packet name string.
 */
namespace Work_Game.Game
{
	public class sect_members_req : sbean
	{
		public string _pname_ = "sect_members_req";

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
		}
	}
}
