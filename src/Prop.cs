/*
 * Serializes an id, value pair, id first; DBEquip uses it for refine and smelting props.
 */
namespace Work_Game.Game
{
	public class Prop : sbean
	{
		public int id;

		public int value;

		public override void decode(istream Is)
		{
			this.id = Is.popNumber();
			this.value = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.id);
			Os.pushNumber(this.value);
		}
	}
}
