/*
 * Carries a diary share attachment: rid, then rname and serverName as strings, each read back in
 * the order written.
 */
namespace Work_Game.Game
{
	public class SendMoodDiaryShare : sbean
	{
		public int rid;

		public string rname = "";

		public string serverName = "";

		public override void decode(istream Is)
		{
			this.rid = Is.popNumber();
			this.rname = Is.popString();
			this.serverName = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.rid);
			Os.pushString(this.rname);
			Os.pushString(this.serverName);
		}
	}
}
