using System.Windows;

namespace kudu.viewModel
{
}
