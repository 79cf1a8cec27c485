/*
 * Defines import and export option types plus Success and Failure events for contact import and
 * export. The private onSuccess and onFailure forward to raise_Success and raise_Failure, which
 * invoke the current subscribers if there are any. Disposal follows the standard pattern, but both
 * release steps are empty, so Dispose in effect only suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
namespace kudu
{
    public class ContactImporterExporter : IDisposable
    {
        public enum FormatEnum
        {
            CSV,        // CSV
            VCARD       // vCard
        }

        public class ImportOptions
        {
            public FormatEnum Format;
            public string FilePath;
            public string FileDelimeter;
            public bool ForcePresenceSubscription;
            public bool ForceNoPresenceSubscription;
            public bool EraseExistingContacts;

            public ImportOptions()
            {
                // Defaults are CSV format with a comma delimiter; FilePath stays null and all
                // three bool flags stay false until the caller sets them.
                Format = FormatEnum.CSV;  //set to default as CSV i.e. comma separated values
                FileDelimeter = ",";
            }
        }

        public class ExportOptions
        {
            public FormatEnum Format;
            public string FilePath;
        }
        public delegate void FailureDelegate();
        /// <summary>
        /// abortedCount is passed unchanged from onSuccess through raise_Success to every
        /// subscriber.
        /// </summary>
        public delegate void SuccessDelegate(int abortedCount);
        public event SuccessDelegate Success;
        public event FailureDelegate Failure;

        [SpecialName]
        protected void raise_Success(int abortedCount)
        {
            // Copying the event to a local before the null check stops a concurrent unsubscribe
            // from leaving a null delegate between the check and the call.
            SuccessDelegate handler = Success;
            if (handler != null)
            {
                handler(abortedCount);
            }
        }

        [SpecialName]
        protected void raise_Failure()
        {
            FailureDelegate handler = Failure;
            if (handler != null)
            {
                handler();
            }
        }
      
        /// <summary>
        /// Private entry point for success reports; it only forwards to raise_Success, so
        /// subscribers see the same count.
        /// </summary>
        private void onSuccess(int abortedCount)
        {
            raise_Success(abortedCount);
        }

        private void onFailure()
        {
            raise_Failure();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                DisposeManagedResources();
            }
            else
            {
                ReleaseNativeResources();
            }
        }

        public ContactImporterExporter()
        {      
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void DisposeManagedResources()
        {
            ReleaseNativeResources();
        }

        private void ReleaseNativeResources()
        {
        }


        private delegate void OnSuccessDelegate(int abortedCount);
        private delegate void OnFailureDelegate();
        private OnSuccessDelegate mOnSuccessDelegate;
        private OnFailureDelegate mOnFailureDelegate;
        
    }
}
