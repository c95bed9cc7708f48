/*
 * New-message packet: the packet name, then a MessageInfo pushed as a nested bean with its
 * presence flag.
 */
namespace Work_Game.Game
{
	public class role_new_msg : sbean
	{
		public string _pname_ = "role_new_msg";

		public MessageInfo msg = new MessageInfo();

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.msg = (Is.pop(this.msg) as MessageInfo);
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.push(this.msg);
		}
	}
}
