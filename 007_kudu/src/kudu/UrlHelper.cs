/*
 * Declares UrlHelper, a public class with no members at all.
 */
namespace kudu
{
    public class UrlHelper
    {
    }
}
