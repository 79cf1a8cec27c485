/*
 * Opens a FileTransferWindow for every incoming or outgoing transfer that the phone service's file
 * transfer service reports, and keeps a list of those windows until each one closes. The
 * constructor subscribes to both service events, so the startup service's phone service must exist
 * when a manager is created. SendFiles is the entry for starting an outgoing transfer, and
 * NumActiveFileTransfers reads the state of each open window's request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Kudu.FileTransfer
{
	public class FileTransferManager
	{
		private List<FileTransferWindow> mFileTransferWindows = new List<FileTransferWindow>();

		public FileTransferManager()
		{
			kudu.StartupService.Instance.MyPhoneService.MyFileTransferService.IncomingFileTransfer += new kudu.FileTransferService.FileTransferDelegate(MyFileTransferService_IncomingFileTransfer);
			kudu.StartupService.Instance.MyPhoneService.MyFileTransferService.OutgoingFileTransfer += new kudu.FileTransferService.FileTransferDelegate(MyFileTransferService_OutgoingFileTransfer);
		}

		/// <summary>
		/// An empty files collection opens a file picker, and its choices are appended to the
		/// caller's collection. If more than MaxSimultaneousFiles are chosen, for example 7 with a
		/// limit of 5, a stop dialog is shown and the collection is cleared, so nothing is sent. A
		/// cancelled picker adds nothing. A non-empty collection that is passed in is sent without
		/// the count check.
		/// </summary>
		public void SendFiles(string targetAddress, Collection<string> files)
		{
			if (files.Count == 0)
			{
				// Show File Dialog for files
				Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
				dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				// Stops files that does not exist from being selected
				dlg.CheckFileExists = true;
				// Next comes the multiselect
				dlg.Multiselect = true;

				dlg.ShowDialog();

				foreach (string file in dlg.FileNames)
				{
					files.Add(file);
				}

				uint maxNrFiles =
					kudu.StartupService.Instance.MyPhoneService.MyFileTransferService.MaxSimultaneousFiles;

				if (files.Count > maxNrFiles)
				{
					new Kudu.Dialogs.ConfirmDialogWindow(Properties.Resources_branded.ProgramName,
								string.Format(Kudu.Strings.Strings.filetransfer_caption_youCanOnlySendMaxNFiles,
                                    maxNrFiles),
								Dialogs.ConfirmDialogWindow.Type.STOP)
					{
						Owner = MainWindow.Self,
						Yes = { Visibility = System.Windows.Visibility.Collapsed },
						No = {
							Content = Kudu.Strings.Strings.btn_ok,
							IsDefault = true
						}
					}.ShowDialog();

					files.Clear();
				}
			}

			if (files.Count > 0)
			{
				kudu.StartupService.Instance.MyPhoneService.MyFileTransferService.NewOutgoingFileTransferCommand.Execute(new kudu.FileTransferCommandArg(targetAddress, "", "", files));
			}
		}

		public int NumActiveFileTransfers()
		{
			int activeFileTransfers = 0;

			// Counts finished transfers (Finished) as active along with pending and
			// running ones, as long as their window stays open. A window whose DataContext is not
			// a FileTransferRequest throws NullReferenceException.
			foreach (FileTransferWindow window in mFileTransferWindows)
			{
				switch ((window.DataContext as kudu.FileTransferRequest).State)
				{
					case kudu.FileTransferRequest.StateEnum.Accepting:
					case kudu.FileTransferRequest.StateEnum.Streaming:
					case kudu.FileTransferRequest.StateEnum.Finished:
						activeFileTransfers++;
						break;
					default:
						break;
				}
			}

			return activeFileTransfers;
		}

		private void MyFileTransferService_OutgoingFileTransfer(kudu.FileTransferRequest request)
		{
			FileTransferWindow newWindow = new FileTransferWindow(request);

			newWindow.Show();

			newWindow.Closed += FileTransferWindow_Closed;

			mFileTransferWindows.Add(newWindow);
		}

		private void MyFileTransferService_IncomingFileTransfer(kudu.FileTransferRequest request)
		{
			FileTransferWindow newWindow = new FileTransferWindow(request);

			newWindow.Show();

			newWindow.Closed += FileTransferWindow_Closed;

			mFileTransferWindows.Add( newWindow );
		}

		/// <summary>
		/// Removing closed windows keeps the list to open windows only, which are all that
		/// NumActiveFileTransfers counts.
		/// </summary>
		private void FileTransferWindow_Closed(object sender, EventArgs e)
		{
			mFileTransferWindows.Remove(sender as FileTransferWindow);
		}
	}
}
