// Stand-in for the host program's contract library ShareUse: the voice message the host sends as JSON.
namespace ShareUse
{
    public class VoiceJson
    {
        public string 文件名;
        public string 文件路径;
    }
}
