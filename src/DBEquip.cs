/*
 * Serializes one equipment item: guid, id, addValues, durability, refine and smelting props,
 * legends, a number-to-number hammerSkill map and a trailing padding1 number. The stream carries
 * no field names, so the field order in decode and encode must stay identical.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class DBEquip : sbean
	{
		public string guid = "";

		public int id;

		public List<int> addValues = new List<int>();

		public int durability;

		public List<Prop> refine = new List<Prop>();

		public List<int> legends = new List<int>();

		public List<Prop> smeltingProps = new List<Prop>();

		public Dictionary<int, int> hammerSkill = new Dictionary<int, int>();

		public int padding1;

		public override void decode(istream Is)
		{
			this.guid = Is.popString();
			this.id = Is.popNumber();
			this.addValues = Is.popList_<int>((istream ist) => ist.popNumber());
			this.durability = Is.popNumber();
			this.refine = Is.popList_<Prop>(delegate (istream ist)
			{
				return ist.pop(new Prop()) as Prop;
			});
			this.legends = Is.popList_<int>((istream ist) => ist.popNumber());
			this.smeltingProps = Is.popList_<Prop>(delegate (istream ist)
			{
				return ist.pop(new Prop()) as Prop;
			});
			this.hammerSkill = Is.popNumberNumberMap();
			this.padding1 = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushString(this.guid);
			Os.pushNumber(this.id);
			Os.pushList_<int>(this.addValues, delegate (int l)
			{
				Os.pushNumber(l);
			});
			Os.pushNumber(this.durability);
			Os.pushList_<Prop>(this.refine, delegate (Prop l)
			{
				Os.push(l);
			});
			Os.pushList_<int>(this.legends, delegate (int l)
			{
				Os.pushNumber(l);
			});
			Os.pushList_<Prop>(this.smeltingProps, delegate (Prop l)
			{
				Os.push(l);
			});
			// Written as a count followed by key, value pairs, so {5:2} becomes "1","5","2"; an
			// empty map writes count 0 rather than the empty marker that the lists above use.
			Os.pushNumberNumberMap(this.hammerSkill);
			Os.pushNumber(this.padding1);
		}
	}
}
