/*
 * Carries a festival bless attachment: an id number followed by two strings, targetName then guid;
 * a null string writes the empty marker.
 */
namespace Work_Game.Game
{
	public class SendFestivalBless : sbean
	{
		public int id;

		public string targetName = "";

		public string guid = "";

		public override void decode(istream Is)
		{
			this.id = Is.popNumber();
			this.targetName = Is.popString();
			this.guid = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.id);
			Os.pushString(this.targetName);
			Os.pushString(this.guid);
		}
	}
}
