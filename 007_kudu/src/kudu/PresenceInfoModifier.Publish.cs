namespace kudu
{
    public partial class PresenceInfoModifier
    {
        /// <summary>
        /// The user's own presence, published for the presence service given.
        /// </summary>
        internal unsafe PresenceInfoModifier(void* presenceService)
        {
            this.nativeModifier = NativeObjectHolder.Hold<PresenceInfoModifierNativeHolder>(Module1.CreatePresenceModifier(presenceService));
        }

        /// <summary>
        /// Publishes the status and message as they are now set.
        /// </summary>
        public unsafe void Publish()
        {
            Module1.PublishSelfPresence(this.nativeModifier.Native, (int)this.Status, this.Message);
        }
    }
}
