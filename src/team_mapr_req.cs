/*
 * Team lookup request packet carrying only its packet name string.
 */
namespace Work_Game.Game
{
	public class team_mapr_req : sbean
	{
		public string _pname_ = "team_mapr_req";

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
