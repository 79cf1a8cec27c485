namespace Kudu.Preferences
{
    /// <summary>
    /// A page of the preferences window.
    /// </summary>
    public interface IPreferencePage
    {
        /// <summary>
        /// Called on each page after the window has closed.
        /// </summary>
        void DoClose();

        bool ValidationOk();

        /// <summary>
        /// Pushes what the page holds outside of bindings into the settings before they are
        /// committed.
        /// </summary>
        void UpdateSettings();

        void ResetToDefault();
    }
}
