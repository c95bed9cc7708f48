namespace albefen
{
    /// <summary>
    /// Chat channel of msg_send_req.
    /// </summary>
    public enum MSG_TGT
    {
        WORLD = 2,
        GUILD = 3,
    }
}
