/*
 * Carries a love item use: sender id and name, the beUsedR id and name, itemID, mapID, line, and a
 * Vector3 position.
 */
namespace Work_Game.Game
{
	public class SendShowLoveItemInfo : sbean
	{
		public int sendRoleId;

		public string sendRName = "";

		public int beUsedRId;

		public string beUsedRName = "";

		public int itemID;

		public int mapID;

		public int line;

		public Vector3 pos = new Vector3();

		public override void decode(istream Is)
		{
			this.sendRoleId = Is.popNumber();
			this.sendRName = Is.popString();
			this.beUsedRId = Is.popNumber();
			this.beUsedRName = Is.popString();
			this.itemID = Is.popNumber();
			this.mapID = Is.popNumber();
			this.line = Is.popNumber();
			this.pos = (Is.pop(this.pos) as Vector3);
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.sendRoleId);
			Os.pushString(this.sendRName);
			Os.pushNumber(this.beUsedRId);
			Os.pushString(this.beUsedRName);
			Os.pushNumber(this.itemID);
			Os.pushNumber(this.mapID);
			Os.pushNumber(this.line);
			// The position is pushed as a nested bean, so it gets a presence flag, or only the
			// empty marker when null; Vector3 must be an sbean for push to accept it.
			Os.push(this.pos);
		}
	}
}
