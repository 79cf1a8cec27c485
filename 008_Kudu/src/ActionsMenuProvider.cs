using System.Collections.Generic;
using System.Windows.Controls;

namespace Kudu
{
    /// <summary>
    /// A panel that fills the toolbar's Actions menu with the items for its current selection.
    /// </summary>
    public interface ActionsMenuProvider
    {
        List<Control> GetActionsMenuItems();
    }
}
