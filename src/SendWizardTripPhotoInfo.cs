/*
 * Carries a trip photo share: sender id and name followed by a list of photo ids, which writes its
 * count and ids, or the empty marker when the list is empty.
 */
using System.Collections.Generic;

namespace Work_Game.Game
{
	public class SendWizardTripPhotoInfo : sbean
	{
		public int sendRoleId;

		public string sendRoleName = "";

		public List<int> photoID = new List<int>();

		public override void decode(istream Is)
		{
			this.sendRoleId = Is.popNumber();
			this.sendRoleName = Is.popString();
			this.photoID = Is.popList_<int>((istream ist) => ist.popNumber());
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.sendRoleId);
			Os.pushString(this.sendRoleName);
			Os.pushList_<int>(this.photoID, delegate (int l)
			{
				Os.pushNumber(l);
			});
		}
	}
}
