/*
 * Sect applications request packet carrying only its packet name string.
 */
namespace Work_Game.Game
{
	public class sect_applications_req : sbean
	{
		public string _pname_ = "sect_applications_req";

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
