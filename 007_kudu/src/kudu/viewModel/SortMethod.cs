/*
 * Chooses between default ordering and ordering by line status; Default is zero.
 */
using System.Windows;

namespace kudu.viewModel
{
    public enum SortMethod
    {
        Default,
        ByLineStatus
    }
    
}
