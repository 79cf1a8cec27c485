/*
 * A COM-visible asynchronous operation result whose completion and success flags are set by
 * whoever creates it. StatusCode is computed from the two flags: 0 while incomplete, 30 when
 * completed and succeeded, 31 when completed and not succeeded. Cancellation is never offered.
 */
using System;
using System.Runtime.InteropServices;

namespace IMClient
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interfaces to COM and no generated
    /// class interface.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CynorenOfficeAsyncOp : Microsoft.Office.Uc.AsynchronousOperation, Microsoft.Office.Uc.IAsynchronousOperation
    {
        bool mSucceeded = false;
        bool mCompleted = false;

        public object AsyncState
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public int DiagnosticCode
        {
            get
            {
                throw new System.NotImplementedException();
            }
        }

        public bool IsCancelable
        {
            get
            {
                return false;
            }
        }

        public bool IsCompleted
        {
            get
            {
                return mCompleted;
            }
            set
            {
                mCompleted = value;
            }
        }

        public void CancelOperation()
        {
            throw new System.NotImplementedException();
        }

        public bool IsSucceeded
        {
            get
            {
                return mSucceeded;
            }
            set
            {
                mSucceeded = value;
            }
        }

        /// <summary>
        /// IsSucceeded is ignored until IsCompleted is true; for example, Completed=true with
        /// Succeeded=false returns 31.
        /// </summary>
        public int StatusCode
        {
            get
            {
                if (!mCompleted)
                    return 0;
                else
                {
                    if (!mSucceeded)
                        return 31;
                    else
                        return 30;
                }
            }
        }
    }
}
