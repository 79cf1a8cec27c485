namespace kudu
{
    public partial class Preferences
    {
        /// <summary>
        /// The root of the preferences' settings tree, made when first asked for.
        /// </summary>
        public SettingBlock Settings
        {
            get
            {
                if (this.settings == null)
                {
                    this.settings = new SettingBlock();
                }
                return this.settings;
            }
        }
    }
}
