/*
 * Shows a dialog after a call recording that lets the user either save the recorded file under a
 * new name or discard it. The constructor stores the folder, base name and extension, and seeds
 * the editable name with the recorded name, so saving without edits moves the file onto itself.
 * Save moves the file to the edited name and closes the window. Cancel, including cancellation
 * through the GlassWindow base, deletes the file and closes. Both properties raise PropertyChanged
 * so that XAML bindings track them.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Kudu.Strings;

namespace Kudu.Dialogs
{
    public partial class CallRecordingWindow : GlassWindow, INotifyPropertyChanged
    {
        private String mPath;
        private String mFile;
        private String mExt;
        private String mRenamedFile;
        /// <summary>
        /// recordedPath is joined to the names by plain concatenation, so it must end with a
        /// directory separator: "C:\Rec\" + "call1" + ".wav" gives "C:\Rec\call1.wav".
        /// </summary>
        public CallRecordingWindow(String recordedPath, String recordedFile, String fileExt)
        {
            InitializeComponent();
            mFile = recordedFile;
            mExt = fileExt;
            RecordedCallsLocation = recordedPath;
            RenamedFileName = mFile;
        }

        public String RecordedCallsLocation
        {
            get { return mPath; }
            private set { mPath = value; NotifyPropertyChanged("RecordedCallsLocation"); }
        }

        public String RenamedFileName
        {
            get { return mRenamedFile; }
            set { mRenamedFile = value; NotifyPropertyChanged("RenamedFileName"); }
        }

        // methods
        private void DragWindow(Object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        private void OnSaveButtonClick(object sender, RoutedEventArgs e)
        {
            RenameRecordedFile();
            Close();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            DoCancel(); 
        }

        public override void DoCancel()
        {
            // The base cancel logic runs first, then the recording is deleted, then the window
            // closes.
            base.DoCancel();
            DeleteRecordedFile();
            Close();
        }

        private void RenameRecordedFile()
        {
            try
            {
                // The folder and extension stay fixed and only RenamedFileName is swapped in, so
                // renaming call1 to meeting turns C:\Rec\call1.wav into C:\Rec\meeting.wav.
                System.IO.File.Move(RecordedCallsLocation + mFile + mExt, RecordedCallsLocation + RenamedFileName + mExt);
            }
            catch (Exception) { }
        }

        private void DeleteRecordedFile()
        {
            try
            {
                System.IO.File.Delete(RecordedCallsLocation + mFile + mExt);
            }
            catch (Exception) { }
        }

        //Notify
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        //propertychange event handler
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
