/*
 * Shows one file transfer request in a window and lets the user accept, decline, cancel, open or
 * close it. The constructor makes the request the data context, subscribes to its progress and
 * state events, and runs the state handler once so the prompt matches the current state at once.
 * Each state change picks a localized prompt by state and direction. Each progress update raises a
 * property change so the bound ProgressWidth is recomputed. Accept asks for a destination folder,
 * warns about files with the same names, and hands the folder to the request. The close button,
 * DoCancel and auto-close on finish all go through DoClose, which unsubscribes, ends any pending
 * session and closes the window.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Kudu;
using Kudu.Dialogs;
using Kudu.Utils;
using kudu;
using System.ComponentModel;
using System.IO;
using System.Windows.Media.Animation;

namespace Kudu.FileTransfer
{
    /// <summary>
    /// Interaction logic for FileTransferWindow.xaml
    /// </summary>
    public partial class FileTransferWindow : GlassWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Set in the constructor; the null check in ProgressWidth covers reads that happen before
        /// it is assigned.
        /// </summary>
        private kudu.FileTransferRequest mRequest;
        /// <summary>
        /// Holds the folder chosen on accept so the Open button can launch it; it stays empty until
        /// an accept succeeds.
        /// </summary>
        private string mFolder = "";

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Does nothing when no listener is attached.
        /// </summary>
        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Pixel width of the filled part of the bar, read as TotalProgress percent of the
        /// ProgressBar's ActualWidth. For example, progress 40 on a 250-wide bar gives 0.4 × 250 =
        /// 100. It is only re-read when a progress update raises the change, not when the bar is
        /// resized.
        /// </summary>
        public double ProgressWidth
        {
            get
            {
                if (mRequest == null) return 0;
                double width = mRequest.TotalProgress / 100.0 * this.ProgressBar.ActualWidth;
                return (width);
            }
        }

        public FileTransferWindow(kudu.FileTransferRequest request)
        {
            // The data context is set before InitializeComponent, so the XAML bindings resolve
            // against the request as they are created.
            this.DataContext = request;
            InitializeComponent();

            mRequest = request;
            mRequest.TotalProgressUpdated += new FileTransferRequest.TotalProgressUpdatedDelegate(Request_TotalProgressUpdated);
            mRequest.StateChanged += new FileTransferRequest.StateChangedDelegate(Request_StateChanged);
            // A state reached before subscribing raised no event, so the handler runs once by
            // hand. This must come after InitializeComponent because the handler writes Prompt and
            // may read CloseWhenDone.
            Request_StateChanged(mRequest.State);
            // Both caption formats are filled with the remote party's display name; only the
            // direction picks between them.
            if (mRequest.IsIncoming)
            {
                this.Title = String.Format(Kudu.Strings.Strings.filetransfer_caption_incoming, mRequest.RemotePartyDisplayName);
            }
            else
            {
                this.Title = String.Format(Kudu.Strings.Strings.filetransfer_caption_outgoing, mRequest.RemotePartyDisplayName);
            }
        }


        /// <summary>
        /// Builds the prompt from the state and direction. None, incoming Negotiating, outgoing
        /// Accepting and any unlisted state leave it empty, so the prompt is cleared.
        /// </summary>
        private void Request_StateChanged(kudu.FileTransferRequest.StateEnum state)
        {
            string prompt = "";

            if (state.Equals(FileTransferRequest.StateEnum.None))
            {
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Negotiating))
            {
                if (mRequest.IsIncoming)
                {
                }
                else
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_waiting, mRequest.RemotePartyDisplayName);
                }
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Accepting))
            {
                if (mRequest.IsIncoming)
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_accept, mRequest.RemotePartyDisplayName);
                }
                else
                {
                }
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Streaming))
            {
                if (mRequest.IsIncoming)
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_receiving, mRequest.RemotePartyDisplayName);
                }
                else
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_sending, mRequest.RemotePartyDisplayName);
                }
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Finished))
            {
                if (mRequest.IsIncoming)
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_finishedincoming, mRequest.RemotePartyDisplayName);
                }
                else
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_finished, mRequest.RemotePartyDisplayName);
                }

                // With the close-when-done box checked, DoClose runs from inside this handler,
                // unsubscribing and closing the window; the prompt is still assigned afterwards.
                if (CloseWhenDone.IsChecked.Value)
                {
                    DoClose();
                }
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Cancelled))
            {
                // Cancelled uses the same message for both directions.
                if (mRequest.IsIncoming)
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_canceled, mRequest.RemotePartyDisplayName);
                }
                else
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_canceled, mRequest.RemotePartyDisplayName);
                }
            }
            else if (state.Equals(FileTransferRequest.StateEnum.Failed))
            {
                if (mRequest.IsIncoming)
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_failedIncoming, mRequest.RemotePartyDisplayName);
                }
                else
                {
                    prompt = String.Format(Kudu.Strings.Strings.filetransfer_status_failed, mRequest.RemotePartyDisplayName);
                }
            }
            else
            {
            }

            this.Prompt.Text = prompt;
        }

        /// <summary>
        /// The progress argument is not used; the ProgressWidth getter reads TotalProgress from the
        /// request itself.
        /// </summary>
        private void Request_TotalProgressUpdated(uint progress)
        {
            this.NotifyPropertyChanged("ProgressWidth");
        }

        /// <summary>
        /// Runs the base cancel behaviour, then DoClose, so cancelling the window also cancels or
        /// declines a session still in progress.
        /// </summary>
        public override void DoCancel()
        {
            base.DoCancel();
            DoClose();
        }

        public void DragWindow(object sender, MouseButtonEventArgs args)
        {
        }

        /// <summary>
        /// Unsubscribes first, so state changes raised by the cancel or decline below do not
        /// re-enter this window's handlers.
        /// </summary>
        private void DoClose()
        {
            mRequest.TotalProgressUpdated -= new FileTransferRequest.TotalProgressUpdatedDelegate(Request_TotalProgressUpdated);
            mRequest.StateChanged -= new FileTransferRequest.StateChangedDelegate(Request_StateChanged);

            //User may have closed window before ending the session
            if (mRequest.CancelCommand.CanExecute())
            {
                mRequest.CancelCommand.Execute();
            }

            // Cancel and decline are each run only when their CanExecute allows it, in that order.
            if (mRequest.DeclineCommand.CanExecute())
            {
                mRequest.DeclineCommand.Execute();
            }

            this.Close();
        }

        /// <summary>
        /// Loops on the folder browser. Cancelling it or getting an empty path ends without
        /// accepting. A folder with no name clashes is accepted at once. With clashes, the user is
        /// asked; a yes accepts and a no shows the browser again.
        /// </summary>
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        {
            // This is where we should check for any files that exist in the receiving folder with the same name.
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            // The browser opens at the user's Personal folder.
            dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // This breaks from the loop when selecting no for overwriting existing files.
            bool tryToFindFolder = true;

            while (tryToFindFolder)
            {
                if (Kudu.Utils.Windows.ShowDialog(dlg) == System.Windows.Forms.DialogResult.OK && !dlg.SelectedPath.Equals(""))
                {
                    // Set up for the file overwrite dialog
                    string overwriteDlgText = Strings.Strings.fileTransfer_query_overwriteExistingFile;
                    string fileNames = "";
                    bool doFilesExist = false;
                    bool doOverwrite = true;

                    // Check to see if any of the files exist in the receiving folder.
                    foreach (FileTransferItem file in mRequest.FileTransferItems)
                    {
                        // Checks only the chosen folder, by joining its path with each transfer
                        // item's name.
                        if (System.IO.File.Exists(System.IO.Path.Combine(dlg.SelectedPath, file.Name)))
                        {
                            // Builds a list with a newline before each name; a.txt and b.txt give
                            // a newline, a.txt, a newline, then b.txt.
                            fileNames = fileNames + Environment.NewLine + file.Name;
                            doFilesExist = true;
                        }

                    }

                    if (doFilesExist)
                    {
                        // Adds a leading newline and two trailing newlines before the list goes
                        // into the query format string.
                        fileNames = Environment.NewLine + fileNames + Environment.NewLine + Environment.NewLine;
                        ConfirmDialogWindow overwriteDlg = new ConfirmDialogWindow(Strings.Strings.generic_main_window_caption, String.Format(overwriteDlgText, fileNames), ConfirmDialogWindow.Type.QUESTION);
                        overwriteDlg.Owner = Kudu.Utils.Windows.GetParentWindow(this);

                        // The transfer window is hidden while the overwrite question is shown, and
                        // shown again after it closes; the question is owned by this window's
                        // parent.
                        this.Hide();

                        Kudu.Utils.Windows.ShowDialog(overwriteDlg);

                        this.Show();

                        // A no answer leaves doOverwrite false, so the loop runs again and the
                        // folder browser reopens.
                        doOverwrite = overwriteDlg.Result;
                    }
                    if (doOverwrite)
                    {
                        // The folder is stored before accepting so OpenButton_Click launches the
                        // folder the files go to.
                        mFolder = dlg.SelectedPath;
                        mRequest.AcceptCommand.Execute(dlg.SelectedPath);
                        tryToFindFolder = false;
                    }
                }
                else
                {
                    tryToFindFolder = false;
                }
            }
        }

        private void DeclineButton_Click(object sender, RoutedEventArgs e)
        {
            // Runs decline directly; the window stays open and shows the result through the
            // state-change prompt.
            mRequest.DeclineCommand.Execute();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            mRequest.CancelCommand.Execute();
        }

        private void OpenButton_Click(object sender, RoutedEventArgs e)
        {
            // Launches mFolder, which is still empty unless an accept was made in this window.
            Kudu.Utils.Application.LaunchFolder(mFolder);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.DoClose();
        }

        private void FileName_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The clicked TextBlock's data context is read as a FileTransferItem and its FilePath
            // is launched.
            FileTransferItem file = (sender as TextBlock).DataContext as FileTransferItem;
            Kudu.Utils.Application.LaunchFile(file.FilePath);
        }
    }
}
