namespace Work_Game.Game
{
	/// <summary>
	/// A position: x, y, then z.
	/// </summary>
	public class Vector3 : sbean
	{
		public int x;

		public int y;

		public int z;

		public override void decode(istream Is)
		{
			this.x = Is.popNumber();
			this.y = Is.popNumber();
			this.z = Is.popNumber();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.x);
			Os.pushNumber(this.y);
			Os.pushNumber(this.z);
		}
	}
}
