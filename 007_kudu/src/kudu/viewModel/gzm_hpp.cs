/*
 * Declares two empty descriptor classes in kudu.viewModel; neither holds members or state.
 */
using System.Windows.Forms;
using Client.contacts;
using kudu.viewModel;

namespace kudu.viewModel
    {
    public class LicenseKeyModelDescriptor
    {
    }

    public class LicenseModelDescriptor
    {
    }
    }
