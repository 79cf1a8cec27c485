using System.Windows.Forms;

namespace kudu.viewModel
{
    /// <summary>
    /// Adds nothing to WindowServiceWindowModel; the constructor only forwards to the base.
    /// </summary>
    public class WindowServiceCynorenXImportWindowModel : WindowServiceWindowModel
    {
        public WindowServiceCynorenXImportWindowModel()
            : base()
        {
        }
    }
}
