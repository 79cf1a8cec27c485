namespace kudu
{
    public partial class PhoneService
    {
        private readonly BIEventsService biEventsService = new BIEventsService();
        private readonly ApiService apiService = new ApiService();
        private readonly AccountHelper accountHelper = new AccountHelper();

        /// <summary>
        /// Posts the program's usage events.
        /// </summary>
        public BIEventsService MyBIEventsService
        {
            get
            {
                return this.biEventsService;
            }
        }

        /// <summary>
        /// Hands out the integrations through which other programs drive the phone.
        /// </summary>
        public ApiService MyApiService
        {
            get
            {
                return this.apiService;
            }
        }

        /// <summary>
        /// Answers which kinds of enabled accounts the phone has.
        /// </summary>
        public AccountHelper MyAccountHelper
        {
            get
            {
                return this.accountHelper;
            }
        }
    }
}
