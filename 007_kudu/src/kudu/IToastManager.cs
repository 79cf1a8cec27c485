/*
 * Declares a single parameterless Cleanup method and nothing else.
 */
using System.Windows;

namespace kudu
{
    public interface IToastManager
    {
        void Cleanup();
    }
}
