/*
 * Carries a diary popularity attachment: sender id and name, receiver id and name, then itemId and
 * itemCnt. Ids and names alternate between number and string, so a swap on either side shifts
 * every later field.
 */
namespace Work_Game.Game
{
	public class SendMoodDiarySendPopularity : sbean
	{
		public int sendSid;

		public string sendRname = "";

		public int receiveSid;

		public string receiveRname = "";

		public int itemId;

		public int itemCnt;

		public override void decode(istream Is)
		{
			this.sendSid = Is.popNumber();
			this.sendRname = Is.popString();
			this.receiveSid = Is.popNumber();
			this.receiveRname = Is.popString();
			this.itemId = Is.popNumber();
			this.itemCnt = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.sendSid);
			Os.pushString(this.sendRname);
			Os.pushNumber(this.receiveSid);
			Os.pushString(this.receiveRname);
			Os.pushNumber(this.itemId);
			Os.pushNumber(this.itemCnt);
		}
	}
}
