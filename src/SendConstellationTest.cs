/*
 * Carries a constellation test share: gender, groupID and testScore, three numbers written and
 * read in the same fixed order.
 */
namespace Work_Game.Game
{
	public class SendConstellationTest : sbean
	{
		public int gender;

		public int groupID;

		public int testScore;

		public override void decode(istream Is)
		{
			this.gender = Is.popNumber();
			this.groupID = Is.popNumber();
			this.testScore = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.gender);
			Os.pushNumber(this.groupID);
			Os.pushNumber(this.testScore);
		}
	}
}
