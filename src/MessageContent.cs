/*
 * Holds the body of a chat message: a type, the text, and one nested bean for each of nine
 * attachment kinds (equipment, custom skill, flowers, love item, trip photo, diary share, diary
 * popularity, festival bless, constellation test). Encode writes all nine slots in a fixed order
 * whatever type is set, and decode reads them back in that same order.
 */
namespace Work_Game.Game
{
	public class MessageContent : sbean
	{
		public int type;

		public string msg = "";

		public DBEquip refEquip = new DBEquip();

		public FlauntDiySkillInfo refFlauntDiySkill = new FlauntDiySkillInfo();

		public SendFlowersInfo refSendFlowers = new SendFlowersInfo();

		public SendShowLoveItemInfo refShowLoveItem = new SendShowLoveItemInfo();

		public SendWizardTripPhotoInfo refWizardTripPhoto = new SendWizardTripPhotoInfo();

		public SendMoodDiaryShare refMoodDiaryShare = new SendMoodDiaryShare();

		public SendMoodDiarySendPopularity refMoodDiarySendPopularity = new SendMoodDiarySendPopularity();

		public SendFestivalBless refFestivalBless = new SendFestivalBless();

		public SendConstellationTest refConstellationTest = new SendConstellationTest();

		public override void decode(istream Is)
		{
			this.type = Is.popNumber();
			this.msg = Is.popString();
			// Each attachment is decoded into the instance already held, in the order encode
			// pushes them; reordering either side shifts every later field.
			this.refEquip = (Is.pop(this.refEquip) as DBEquip);
			this.refFlauntDiySkill = (Is.pop(this.refFlauntDiySkill) as FlauntDiySkillInfo);
			this.refSendFlowers = (Is.pop(this.refSendFlowers) as SendFlowersInfo);
			this.refShowLoveItem = (Is.pop(this.refShowLoveItem) as SendShowLoveItemInfo);
			this.refWizardTripPhoto = (Is.pop(this.refWizardTripPhoto) as SendWizardTripPhotoInfo);
			this.refMoodDiaryShare = (Is.pop(this.refMoodDiaryShare) as SendMoodDiaryShare);
			this.refMoodDiarySendPopularity = (Is.pop(this.refMoodDiarySendPopularity) as SendMoodDiarySendPopularity);
			this.refFestivalBless = (Is.pop(this.refFestivalBless) as SendFestivalBless);
			this.refConstellationTest = (Is.pop(this.refConstellationTest) as SendConstellationTest);
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.type);
			Os.pushString(this.msg);
			// A null attachment writes only the empty marker, with no presence flag and no fields.
			Os.push(this.refEquip);
			Os.push(this.refFlauntDiySkill);
			Os.push(this.refSendFlowers);
			Os.push(this.refShowLoveItem);
			Os.push(this.refWizardTripPhoto);
			Os.push(this.refMoodDiaryShare);
			Os.push(this.refMoodDiarySendPopularity);
			Os.push(this.refFestivalBless);
			Os.push(this.refConstellationTest);
		}
	}
}
