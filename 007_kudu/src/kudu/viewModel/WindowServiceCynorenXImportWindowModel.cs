using System.Windows.Forms;

namespace kudu.viewModel
{
    /// <summary>
    /// Adds nothing to WindowServiceCynorenXImportBase; the constructor only forwards to the base.
    /// </summary>
    public class WindowServiceCynorenXImportWindowModel : WindowServiceCynorenXImportBase
    {
        public WindowServiceCynorenXImportWindowModel()
            : base()
        {
        }
    }
}
