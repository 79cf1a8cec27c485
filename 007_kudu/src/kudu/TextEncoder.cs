/*
 * Empty class with a public parameterless constructor and no members.
 */
namespace kudu
{
    public class TextEncoder
    {
        public TextEncoder()
        {
        }
    }
}
