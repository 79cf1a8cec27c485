namespace kudu
{
    public partial class PresenceInfoModifier
    {
        /// <summary>
        /// Publishes the status and message as they are now set.
        /// </summary>
        public unsafe void Publish()
        {
            Module1.PublishPresence(this.nativeModifier.Native, (int)this.Status, this.Message);
        }
    }
}
