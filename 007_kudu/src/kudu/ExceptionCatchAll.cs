/*
 * Process-wide singleton holding one optional callback, which OnUnhandledNativeException runs when
 * it is set and skips when it is null.
 */
namespace kudu
{
    public class ExceptionCatchAll
    {
        public delegate void UnhandledNativeExceptionDelegate();
        public static ExceptionCatchAll GetInstance()
        {
            return s_managedInstance;
        }
        public UnhandledNativeExceptionDelegate Handler
        {
            get
            {
                return _Handler;
            }
            set
            {
                // Assignment replaces any earlier callback rather than combining with it.
                _Handler = value;
            }
        }
        public void OnUnhandledNativeException()
        {
            if (Handler != null)
            {
                Handler();
            }
        }
        private UnhandledNativeExceptionDelegate _Handler;
        /// <summary>
        /// Built once by the static initializer; the private constructor prevents any other
        /// instance.
        /// </summary>
        static private readonly ExceptionCatchAll s_managedInstance = new ExceptionCatchAll();
        private ExceptionCatchAll()
        {
        }
    }
}
