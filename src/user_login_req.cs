/*
 * The login packet: its fields go out as strings in declaration order, led by the packet name that
 * LogicNet's reader and GameServer use to choose a decoder.
 */
namespace Work_Game.Game
{
	/// <summary>
	/// Login to the game server with the session the login server issued.
	/// </summary>
	public class user_login_req : sbean
	{
		public string _pname_ = "user_login_req";

		public string userId = "";

		public string sessionid = "";

		public string gsid = "";

		public string channel = "";

		public string gsName = "";

		public override void decode(istream Is)
		{
			// decode reads the name back as well, so it must mirror encode field for field.
			this._pname_ = Is.popString();
			this.userId = Is.popString();
			this.sessionid = Is.popString();
			this.gsid = Is.popString();
			this.channel = Is.popString();
			this.gsName = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushString(this.userId);
			Os.pushString(this.sessionid);
			Os.pushString(this.gsid);
			Os.pushString(this.channel);
			Os.pushString(this.gsName);
		}
	}
}
