using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
namespace kudu.viewModel {
  /// <summary>
  /// Adds no members; all behaviour comes from WindowServiceAdvancedLogControlBase.
  /// </summary>
  public class WindowServiceAdvancedLogControlWindowModel : WindowServiceAdvancedLogControlBase {
  };
}
