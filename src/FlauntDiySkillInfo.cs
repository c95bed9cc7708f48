/*
 * Pairs a custom skill, written as a nested bean with its presence flag, with a list of icon ids;
 * an empty icon list goes out as the empty marker.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class FlauntDiySkillInfo : sbean
	{
		public DBDiySkill diyskill = new DBDiySkill();

		public List<int> icons = new List<int>();

		public override void decode(istream Is)
		{
			this.diyskill = (Is.pop(this.diyskill) as DBDiySkill);
			this.icons = Is.popList_<int>((istream ist) => ist.popNumber());
		}

		public override void encode(ostream Os)
		{
			Os.push(this.diyskill);
			Os.pushList_<int>(this.icons, delegate (int l)
			{
				Os.pushNumber(l);
			});
		}
	}
}
