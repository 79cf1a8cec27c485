/*
 * Empty class with only a public parameterless constructor; it holds no state.
 */
namespace Client.contacts
{
    public class ManagedFromNative
    {
        public ManagedFromNative()
        {
        }
    }
}
