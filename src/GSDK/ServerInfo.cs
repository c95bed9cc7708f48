namespace GSDK
{
    /// <summary>
    /// One game server of the login server's list.
    /// </summary>
    public class ServerInfo
    {
        public string name;
        public string gsid;
        public string ip;
        public string port;
    }
}
