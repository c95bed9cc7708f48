/*
 * Holds odds and buffID as two numbers, odds first; DBDIYBUFF nests it as its first field.
 */
namespace Work_Game.Game
{
	public class SubStatus : sbean
	{
		public int odds;

		public int buffID;

		public override void decode(istream Is)
		{
			this.odds = Is.popNumber();
			this.buffID = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.odds);
			Os.pushNumber(this.buffID);
		}
	}
}
