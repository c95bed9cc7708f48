/*
 * Serializes a propId and quality pair as two numbers, propId first, with decode mirroring encode.
 */
namespace Work_Game.Game
{
	public class PropStone : sbean
	{
		public int propId;

		public int quality;

		public override void decode(istream Is)
		{
			this.propId = Is.popNumber();
			this.quality = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.propId);
			Os.pushNumber(this.quality);
		}
	}
}
