namespace kudu
{
    public partial class PresenceService
    {
        /// <summary>
        /// Tells of a contact entity's new presence, as the contact store reports it.
        /// </summary>
        internal void OnEntityPresenceUpdated(Client.contacts.Entity entity, Client.contacts.PresenceData.StatusEnum from, Client.contacts.PresenceData.StatusEnum to)
        {
            raise_EntityPresenceUpdated(null, entity, from, to, false);
        }
    }
}
