/*
 * Sync packet: the packet name followed by a SectMemberInfo bean, whose rank sets are sent as key
 * lists only.
 */
namespace Work_Game.Game
{
	public class sync_sect_members_info : sbean
	{
		public string _pname_ = "sync_sect_members_info";

		public SectMemberInfo info = new SectMemberInfo();

		public override void decode(istream Is)
		{
			this._pname_ = Is.popString();
			this.info = (Is.pop(this.info) as SectMemberInfo);
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this._pname_);
			Os.push(this.info);
		}
	}
}
