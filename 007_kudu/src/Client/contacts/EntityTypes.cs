namespace Client.contacts
{
    /// <summary>
    /// The kinds of address a contact field can be, as the bits Field.type and Field.is_default are
    /// indexed by; one field may be of several kinds.
    /// </summary>
    public enum EntityTypes : int
    {
        PHONE = 1,
        IM = 2,
        PRESENCE = 4,
    }
}
