// Stands in for the Gma.UserActivityMonitor library: HookManager, whose events report mouse and
// keyboard input anywhere on the desktop through global (system-wide) hooks. No global hook can
// be installed here, so the events keep their handlers and never fire. Only the members the
// program calls are here.
using System.Windows.Forms;

namespace Gma.UserActivityMonitor
{
    public static class HookManager
    {
        public static event MouseEventHandler MouseMove;

        public static event MouseEventHandler MouseClick;

        public static event MouseEventHandler MouseWheel;

        public static event KeyEventHandler KeyDown;
    }
}
