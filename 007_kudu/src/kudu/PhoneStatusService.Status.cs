namespace kudu
{
    public partial class PhoneStatusService
    {
        /// <summary>
        /// The phone's status as the native service holds it; a status notification tells the
        /// views to read it again.
        /// </summary>
        public unsafe StatusEnum Status
        {
            get
            {
                return (StatusEnum)Module1.GetPhoneStatus(this.nativeService.Native);
            }
        }
    }
}
