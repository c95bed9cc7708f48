namespace albefen
{
    /// <summary>
    /// Invite type of sect_invite_req.
    /// </summary>
    public enum Sect_invite_op
    {
        URGE = 1,
    }
}
