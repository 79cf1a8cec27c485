/*
 * Empty class with only a parameterless constructor; it holds no state.
 */
namespace kudu {
    public class ContactFactoryUtils {
        public ContactFactoryUtils() {
        }
    }
}
