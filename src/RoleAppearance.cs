namespace Work_Game.Game
{
	/// <summary>
	/// Part of RoleDetail that nothing reads: only its presence marker travels.
	/// </summary>
	public class RoleAppearance : sbean
	{
		public override void decode(istream Is)
		{
		}

		public override void encode(ostream Os)
		{
		}
	}
}
