namespace kudu
{
    /// <summary>
    /// Names of the contact fields that the bridge and its callers look up on an entity.
    /// </summary>
    public static class ContactFieldNames
    {
        public const string DisplayName = "DisplayName";
        public const string FirstName = "FirstName";
        public const string LastName = "LastName";
        public const string EmailAddr = "EmailAddr";
        public const string WorkNum = "WorkNum";
        public const string HomeNum = "HomeNum";
        public const string MobileNum = "MobileNum";
        public const string Softphone = "Softphone";
        public const string BlockState = "BlockState";
        public const string AlertEnabled = "AlertEnabled";
        public const string AlertIsPersistent = "AlertIsPersistent";
    }
}
