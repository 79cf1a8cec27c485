namespace kudu.viewModel
{
    public partial class Loader
    {
        /// <remarks />
        private readonly kudu.viewModel.ApplicationModel applicationModel = new kudu.viewModel.ApplicationModel();

        /// <summary>
        /// The application as a whole; it lives as long as the Loader.
        /// </summary>
        public kudu.viewModel.ApplicationModel MyApplicationModel
        {
            get
            {
                return applicationModel;
            }
        }
    }
}
