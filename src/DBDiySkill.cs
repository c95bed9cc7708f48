/*
 * Wraps a custom skill's id, name and iconId around its DBDIYSkillData, which is written last with
 * push so it gets its own presence flag.
 */
namespace Work_Game.Game
{
	public class DBDiySkill : sbean
	{
		public int id;

		public string name = "";

		public int iconId;

		public DBDIYSkillData diySkillData = new DBDIYSkillData();

		public override void decode(istream Is)
		{
			this.id = Is.popNumber();
			this.name = Is.popString();
			this.iconId = Is.popNumber();
			this.diySkillData = (Is.pop(this.diySkillData) as DBDIYSkillData);
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.id);
			Os.pushString(this.name);
			Os.pushNumber(this.iconId);
			Os.push(this.diySkillData);
		}
	}
}
