/*
 * Serializes the tunable data of a custom skill: grade, damage factors, two decreases, action id,
 * hit count, cooldown, SP gain, scope ids and a list of DBDIYBUFF entries. The stream carries no
 * field names, so decode must read fields in exactly the order encode writes them, and the two
 * methods must change together.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class DBDIYSkillData : sbean
	{
		public int gradeId;

		public List<float> damageArgs = new List<float>();

		public float atrDecrease;

		public float acrDecrease;

		public int skillActionID;

		public byte damageTimes;

		public int cd;

		public int addSP;

		public List<int> scope = new List<int>();

		public List<DBDIYBUFF> buffs = new List<DBDIYBUFF>();

		public override void decode(istream Is)
		{
			this.gradeId = Is.popNumber();
			this.damageArgs = Is.popList_<float>((istream ist) => ist.popNumber());
			this.atrDecrease = Is.popNumber();
			this.acrDecrease = Is.popNumber();
			this.skillActionID = Is.popNumber();
			// Narrowed to byte, so only values 0 to 255 survive a round trip.
			this.damageTimes = (byte)Is.popNumber();
			this.cd = Is.popNumber();
			this.addSP = Is.popNumber();
			this.scope = Is.popList_<int>((istream ist) => ist.popNumber());
			this.buffs = Is.popList_<DBDIYBUFF>(delegate (istream ist)
			{
				return ist.pop(new DBDIYBUFF()) as DBDIYBUFF;
			});
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.gradeId);
			Os.pushList_<float>(this.damageArgs, delegate (float l)
			{
				// Each float is cast to int before writing, which drops the fraction, so 2.7 goes
				// out as 2; atrDecrease and acrDecrease below are written the same way.
				Os.pushNumber((int)l);
			});
			Os.pushNumber((int)this.atrDecrease);
			Os.pushNumber((int)this.acrDecrease);
			Os.pushNumber(this.skillActionID);
			Os.pushNumber(this.damageTimes);
			Os.pushNumber(this.cd);
			Os.pushNumber(this.addSP);
			Os.pushList_<int>(this.scope, delegate (int l)
			{
				Os.pushNumber(l);
			});
			Os.pushList_<DBDIYBUFF>(this.buffs, delegate (DBDIYBUFF l)
			{
				Os.push(l);
			});
		}
	}
}
