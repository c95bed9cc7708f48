/*
 * Reads and writes a role as a number, then a string; both methods must keep that order.
 */
namespace Work_Game.Game
{
	/// <summary>
	/// A role's id and name.
	/// </summary>
	public class RoleOverview : sbean
	{
		public int id;

		/// <summary>
		/// Starts as an empty string, not null, until decode replaces it.
		/// </summary>
		public string name = "";

		public override void decode(istream Is)
		{
			this.id = Is.popNumber();
			this.name = Is.popString();
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.id);
			Os.pushString(this.name);
		}
	}
}
