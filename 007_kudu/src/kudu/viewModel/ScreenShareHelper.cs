/*
 * Declares ScreenShareHelper, a public class with no members at all.
 */
namespace kudu.viewModel
{
    public class ScreenShareHelper
    {
    }
}
