/*
 * Declares two things. The first is msclr._detail_class, a pair of static string markers. The
 * second is kudu.CommandHandle, which owns a native command shared pointer. _safe_true refers to
 * dummy_struct.dummy_string while _safe_false is null, so the two can be told apart by a null test
 * alone. CommandHandle releases its pointer through mFinalizeHelper and nulls it on dispose or
 * finalization. Its member-selection operator turns the handle into a native Command pointer via
 * Module1.cxqc, which WrapperCommand relies on.
 */
using System.Runtime.InteropServices;
using msclr;

namespace msclr
{
    internal struct _detail_class
    {
        /// <summary>
        /// Reading dummy_struct.dummy_string runs that type's initializer first, so this field is
        /// non-null once _detail_class is initialized.
        /// </summary>
        public static string _safe_true = dummy_struct.dummy_string;

        public static string _safe_false = null;

        public struct dummy_struct
        {
            #pragma warning disable 0414
            public static readonly string dummy_string = "";
            #pragma warning restore 0414
        };
    };
}

namespace kudu
{
    internal class CommandHandle : System.IDisposable
    {
        /// <summary>
        /// Owned native command shared pointer; null after OnFinalize.
        /// </summary>
        private unsafe std.CommandSharedPtr* mSharedPtr;
        private readonly FinalizeHelper mFinalizeHelper;

        private void OnDispose()
        {
            OnFinalize();
        }

        private unsafe void OnFinalize()
        {
            // Cleared right after hand-off, so a later operator call passes null.
            mFinalizeHelper.PostFinalize009(mSharedPtr);
            mSharedPtr = null;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe draretix.Command* op_MemberSelection(CommandHandle e)
        {
            // Reads e.mSharedPtr without a check, so e must be non-null. The pointer is viewed as
            // an ObjectBase before conversion.
            var _result = Module1.cxqc((std.ObjectBase*)e.mSharedPtr);
            return _result;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // mFinalizeHelper is disposed in finally after releasing the pointer; finalization
            // only releases it.
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    mFinalizeHelper.Dispose();
                }
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
