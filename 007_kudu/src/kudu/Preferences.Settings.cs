namespace kudu
{
    public partial class Preferences
    {
        /// <summary>
        /// The root of the preferences' settings tree.
        /// </summary>
        public SettingBlock Settings
        {
            get
            {
                return this.settings;
            }
        }
    }
}
