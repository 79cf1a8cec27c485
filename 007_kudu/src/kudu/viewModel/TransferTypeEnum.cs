/*
 * Names the two transfer kinds; Blind is zero and so the default.
 */
using System.Windows;

namespace kudu.viewModel
{
    public enum TransferTypeEnum
    {
        Blind,
        Attended
    }
}
