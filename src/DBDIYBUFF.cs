/*
 * Carries one buff entry of a custom skill: a nested SubStatus first, then loopTime and
 * affectValue as numbers, decoded in the order they are encoded.
 */
namespace Work_Game.Game
{
	public class DBDIYBUFF : sbean
	{
		public SubStatus status = new SubStatus();

		public int loopTime;

		public int affectValue;

		public override void decode(istream Is)
		{
			this.status = (Is.pop(this.status) as SubStatus);
			this.loopTime = Is.popNumber();
			this.affectValue = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.push(this.status);
			Os.pushNumber(this.loopTime);
			Os.pushNumber(this.affectValue);
		}
	}
}
