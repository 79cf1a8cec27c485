/*
 * Turns auto-update service events into one auto-update dialog at a time, owned by the main
 * window. Each event except DownloadingUpdates maps to a dialog type; ShowAutoUpdateDialog reuses
 * an open dialog when it can, and only a mandatory install opens a modal one. mShowingDialog and
 * mShowingModal track what is open: the Closed handler clears the first for non-modal dialogs,
 * while the modal path sets and clears both around ShowDialog.
 */
using System;
using kudu;

namespace Kudu
{
	class AutoUpdate
	{
		bool mShowingDialog;
		bool mShowingModal;
		Dialogs.AutoUpdateDialog mDialog;
		
		public AutoUpdate()
		{
			StartupService.Instance.MyPhoneService.MyAutoUpdateService.UpdatesAvailableToDownload += new AutoUpdateService.UpdatesAvailableToDownloadDelegate(UpdatesAvailableToDownload);
			StartupService.Instance.MyPhoneService.MyAutoUpdateService.MandatoryUpdatesDownloaded += new AutoUpdateService.MandatoryUpdatesDownloadedDelegate(MandatoryUpdatesDownloaded);
			StartupService.Instance.MyPhoneService.MyAutoUpdateService.UpdatesDownloaded += new AutoUpdateService.UpdatesDownloadedDelegate(UpdatesDownloaded);
			StartupService.Instance.MyPhoneService.MyAutoUpdateService.DownloadingUpdates += new AutoUpdateService.DownloadingUpdatesDelegate(DownloadingUpdates);
			StartupService.Instance.MyPhoneService.MyAutoUpdateService.NoUpdates += new AutoUpdateService.NoUpdatesDelegate(NoUpdates);
		}
		
		void UpdatesAvailableToDownload(string displayVersion)
		{
			ShowAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type.ToDownload, false);
		}
		
		void UpdatesDownloaded(string updates)
		{
			ShowAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type.Install, false);
		}
		
		void MandatoryUpdatesDownloaded(string updates)
		{
			ShowAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type.MandatoryInstall, true);
		}
		
		void DownloadingUpdates()
		{
		}
		
		void NoUpdates()
		{
			ShowAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type.UpToDate, false);
		}
		
		/// <summary>
		/// While a dialog is open, its type is changed in place instead of opening a second one.
		/// A modal request replaces an open non-modal dialog; otherwise the modal flag has no effect.
		/// </summary>
		void ShowAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type t, bool modal)
		{
			// Example: with a non-modal Install dialog open, NoUpdates changes it to UpToDate in
			// place, while MandatoryUpdatesDownloaded closes it and opens a modal one.
			if (mShowingDialog && (mShowingModal || !modal))
			{
				UpdateAutoUpdateDialog(t);
			}
			else
			{
				if (mShowingDialog)
				{
					// Unhooking first means closing the replaced dialog does not run
					// OnAutoUpdateDialogClosed.
					mDialog.Closed -= OnAutoUpdateDialogClosed;
					mDialog.Close();
				}
				CreateAutoUpdateDialog(t, modal);
			}
		}
		
		void CreateAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type t, bool modal)
		{
			mDialog = new Dialogs.AutoUpdateDialog(t);
			mDialog.Owner = MainWindow.Self;
            mDialog.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
			
			if (modal)
			{
				mShowingDialog = true;
				mShowingModal = true;
				// ShowDialog blocks until the dialog closes; however it is closed, the updates are
				// then installed and the application exits.
				Utils.Windows.ShowDialog(mDialog);
				mShowingModal = false;
				mShowingDialog = false;
				
				StartupService.Instance.MyPhoneService.MyAutoUpdateService.InstallUpdatesCommand.Execute();
				
				MainWindow.Self.ExitApplication();
			}
			else
			{
				mShowingDialog = true;
				mDialog.Closed += OnAutoUpdateDialogClosed;
				mDialog.Show();
			}			
		}
		
		void UpdateAutoUpdateDialog(Dialogs.AutoUpdateDialog.Type t)
		{
			mDialog.Update(t);
		}
		
		void OnAutoUpdateDialogClosed(object sender, EventArgs e)
		{
			mDialog.Closed -= OnAutoUpdateDialogClosed;
			mShowingDialog = false;
		}
	}
}
