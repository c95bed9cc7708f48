namespace Work_Game.Game
{
	/// <summary>
	/// A packet or a nested object: decode reads its fields in the order encode writes them.
	/// </summary>
	public abstract class sbean
	{
		public abstract void decode(istream Is);

		public abstract void encode(ostream Os);
	}
}
