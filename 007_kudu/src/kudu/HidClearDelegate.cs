/*
 * Declares one callback type that takes no arguments and returns nothing.
 */
using System.Windows.Forms;

namespace kudu
{
    public delegate void HidClearDelegate();
}
