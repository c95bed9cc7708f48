/*
 * Notice packet that carries nothing but its packet name, written and read as one string.
 */
namespace Work_Game.Game
{
	public class sect_notice_application : sbean
	{
		public string _pname_ = "sect_notice_application";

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
