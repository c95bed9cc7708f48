/*
 * Carries four sect counters for a role (contributionTotal, dayVitality, weekVitality and
 * weekSectMapTime) as plain numbers, written and read in that order.
 */
namespace Work_Game.Game
{
	public class RoleSectStats : sbean
	{
		public int contributionTotal;

		public int dayVitality;

		public int weekVitality;

		public int weekSectMapTime;

		public override void decode(istream Is)
		{
			this.contributionTotal = Is.popNumber();
			this.dayVitality = Is.popNumber();
			this.weekVitality = Is.popNumber();
			this.weekSectMapTime = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.contributionTotal);
			Os.pushNumber(this.dayVitality);
			Os.pushNumber(this.weekVitality);
			Os.pushNumber(this.weekSectMapTime);
		}
	}
}
