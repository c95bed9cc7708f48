/*
 * Wraps a chat message with its sender metadata (time, type, srcId, srcName, srcSectId, headIcon,
 * headBorder, bwType, vipLevel, gsName, chatBox, sectTitleExp) and the MessageContent body, which
 * is pushed last as a nested bean.
 */
namespace Work_Game.Game
{
	public class MessageInfo : sbean
	{
		public int time;

		public int type;

		public int srcId;

		public string srcName = "";

		public int srcSectId;

		public short headIcon;

		public short headBorder;

		public int bwType;

		public int vipLevel;

		public string gsName = "";

		public int chatBox;

		public int sectTitleExp;

		public MessageContent content = new MessageContent();

		public override void decode(istream Is)
		{
			this.time = Is.popNumber();
			this.type = Is.popNumber();
			this.srcId = Is.popNumber();
			this.srcName = Is.popString();
			this.srcSectId = Is.popNumber();
			// headIcon and headBorder are cast to short on decode, so values outside -32768 to
			// 32767 do not round-trip.
			this.headIcon = (short)Is.popNumber();
			this.headBorder = (short)Is.popNumber();
			this.bwType = Is.popNumber();
			this.vipLevel = Is.popNumber();
			this.gsName = Is.popString();
			this.chatBox = Is.popNumber();
			this.sectTitleExp = Is.popNumber();
			this.content = (Is.pop(this.content) as MessageContent);
		}

		public override void encode(ostream Os)
		{
			Os.pushNumber(this.time);
			Os.pushNumber(this.type);
			Os.pushNumber(this.srcId);
			Os.pushString(this.srcName);
			Os.pushNumber(this.srcSectId);
			Os.pushNumber(this.headIcon);
			Os.pushNumber(this.headBorder);
			Os.pushNumber(this.bwType);
			Os.pushNumber(this.vipLevel);
			Os.pushString(this.gsName);
			Os.pushNumber(this.chatBox);
			Os.pushNumber(this.sectTitleExp);
			Os.push(this.content);
		}
	}
}
