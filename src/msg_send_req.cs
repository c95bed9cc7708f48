/*
 * Chat send request packet: the packet name goes first, then type, id, the msg text and gsName.
 * Decode overwrites _pname_ with whatever name the stream carries.
 */
namespace Work_Game.Game
{
	public class msg_send_req : sbean
	{
		public string _pname_ = "msg_send_req";

		public int type;

		public int id;

		public string msg = "";

		public string gsName = "";

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.type = Is.popNumber();
			this.id = Is.popNumber();
			this.msg = Is.popString();
			this.gsName = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.pushNumber(this.type);
			Os.pushNumber(this.id);
			Os.pushString(this.msg);
			Os.pushString(this.gsName);
		}
	}
}
