/*
 * Coordinates the contact, call history and directory panels, which sit as tabs in the main window
 * and can each be popped out into their own window. Initialize must run first; it finds the
 * embedded panels and the tab host, then restores the saved tab, popout and expanded state. The
 * private panel properties return whichever copy is live, popout or embedded, so the public
 * actions reach the visible one. Directory visibility follows a feature flag and the LDAP or
 * Active Directory preferences, which are read once startup has finished. Most layout changes are
 * written back to the application settings.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using kudu;
using System.Windows.Threading;
using System.ComponentModel;
using Kudu.Properties;
using Kudu.Dialogs;

namespace Kudu
{
	public class PanelManager
	{
		/// <summary>
		/// Static popout references; null means that panel is shown embedded in the tabs. They are
		/// shared by every PanelManager instance.
		/// </summary>
		private static ContactPopoutWindow mContactPopoutWindow = null;
		private static CallHistoryPopoutWindow mCallHistoryPopoutWindow = null;
		private static DirectoryPopoutWindow mDirectoryPopoutWindow = null;

		private static ContactPanel mContactPanel;
		private static CallHistoryPanel mCallHistoryPanel;
		private static DirectoryPanel mDirectoryPanel;

		private static ContentControl mPanelTabs;

		public bool IsContactPanelNull { get { return ContactPanel == null; } }
		public bool IsCallHistoryPanelNull { get { return CallHistoryPanel == null; } }
		public bool IsDirectoryPanelNull { get { return DirectoryPanel == null; } }

		/// <summary>
		/// Kept so the PropertyChanged subscriptions made at startup stay tied to these setting
		/// objects.
		/// </summary>
		SettingBlock mLdapEnabledSetting = null;
		SettingBlock mAdsiEnabledSetting = null;
		/// <summary>
		/// True only when the directory feature is enabled and LDAP or Active Directory is turned
		/// on; false until startup completes.
		/// </summary>
		bool mShowDirectory = false;

		/// <summary>
		/// Enabled state last requested through SetPanelEnabledState(bool); it is applied again
		/// after each popout toggle so a new panel instance matches.
		/// </summary>
		bool mOrigEnabledState = false;

		/// <summary>
		/// While true, the PanelTabsExpanded setter does nothing. Initialize uses this so the
		/// Activate calls during restore cannot force the tabs open.
		/// </summary>
		private static bool mPanelTabsExpandedSetDisabled = false;

		public PanelManager() { }

		/// <summary>
		/// Panels and the tab host are found by name in the ModuleTab template, so they are null if
		/// the template is not applied yet. Order matters: expanded state is set first, then locked
		/// while the saved panel and popouts are restored, and then unlocked and applied again.
		/// That last step shows or hides the popouts created here, which were shown only if the
		/// tabs were already visible.
		/// </summary>
		public void Initialize()
		{
			System.Windows.Controls.ContentPresenter contactContentPresenter = MainWindow.FindVisualChild<ContentPresenter>(MainWindow.Self.ModuleTab);
			DataTemplate contactDataTemplate = contactContentPresenter.ContentTemplate;
			mContactPanel = contactDataTemplate.FindName("ContactPanel", contactContentPresenter) as ContactPanel;
			mCallHistoryPanel = contactDataTemplate.FindName("CallHistoryPanel", contactContentPresenter) as CallHistoryPanel;
			mDirectoryPanel = contactDataTemplate.FindName("DirectoryPanel", contactContentPresenter) as DirectoryPanel;

			mPanelTabs = MainWindow.Self.ModuleTab;

			SetPanelEnabledState();

			bool panelTabsEnabled = Settings.Default.PanelTabsExpanded;
			PanelTabsExpanded = panelTabsEnabled;
			mPanelTabsExpandedSetDisabled = true;
			if (Settings.Default.ContactPanelShown)
			{
				ActivateContactPanel();
			}
			else if (Settings.Default.HistoryPanelShown)
			{
				ActivateHistoryPanel();
			}

			// Attached after the saved panel is activated, so restoring it does not rewrite the
			// shown-panel settings.
			mContactPanel.IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(ContactPanel_IsVisibleChanged);
			mCallHistoryPanel.IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(CallHistoryPanel_IsVisibleChanged);
			mDirectoryPanel.IsVisibleChanged += new System.Windows.DependencyPropertyChangedEventHandler(DirectoryPanel_IsVisibleChanged);

			if (Settings.Default.ContactPanelPoppedOut == true)
			{
				ToggleContactPanelPopout();
			}

			if (Settings.Default.HistoryPanelPoppedOut == true)
			{
				ToggleCallHistoryPanelPopout();
			}

			mPanelTabsExpandedSetDisabled = false;
			PanelTabsExpanded = panelTabsEnabled;

			// Handles both cases: startup already done, or finishing later.
			if (StartupService.Instance.State == StartupService.StateEnum.Started)
			{
				Instance_StartupServiceStarted();
			}
			else
			{
				StartupService.Instance.StartupServiceStarted += new StartupServiceStartedDelegate(Instance_StartupServiceStarted);
			}
		}

		/// <summary>
		/// Closes all popouts and clears their references; unlike a toggle, this does not change
		/// the saved popped-out settings or re-embed the panels.
		/// </summary>
		public void DoClose()
		{
			if (mContactPopoutWindow != null)
			{
				mContactPopoutWindow.Close();
				mContactPopoutWindow = null;
			}
			if (mCallHistoryPopoutWindow != null)
			{
				mCallHistoryPopoutWindow.Close();
				mCallHistoryPopoutWindow = null;
			}
			if (mDirectoryPopoutWindow != null)
			{
				mDirectoryPopoutWindow.Close();
				mDirectoryPopoutWindow = null;
			}
		}

		/// <summary>
		/// Re-applies directory visibility and hides the tab buttons of panels that are popped out.
		/// </summary>
		public void Reload()
		{
			ShowOrHideDirectory();

			if (mContactPopoutWindow != null)
			{
				RadioButton contactButton = GetRadioButton("ContactButton");
				contactButton.Visibility = Visibility.Collapsed;
				contactButton.IsChecked = false;
			}
			if (mCallHistoryPopoutWindow != null)
			{
				RadioButton historyButton = GetRadioButton("HistoryButton");
				historyButton.Visibility = Visibility.Collapsed;
				historyButton.IsChecked = false;
			}
		}

		void Instance_StartupServiceStarted()
		{
			kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
			SettingBlock ldapSetting = preferences.Settings["preferences"]["LDAP"];
			SettingBlock adsiSetting = preferences.Settings["preferences"]["activeDirectory"];

			// For example, directoryEnabled true, enableLdap false and enableAdsi true gives true.
			mShowDirectory = FeaturesLock.features.directoryEnabled && (ldapSetting["enableLdap"].BoolSetting || adsiSetting["enableAdsi"].BoolSetting);

			ShowOrHideDirectory();

			mLdapEnabledSetting = preferences.Settings["preferences"]["LDAP"]["enableLdap"];
			mAdsiEnabledSetting = preferences.Settings["preferences"]["activeDirectory"]["enableAdsi"];
			mLdapEnabledSetting.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
			mAdsiEnabledSetting.PropertyChanged += new PropertyChangedEventHandler(Settings_PropertyChanged);
		}

		/// <summary>
		/// A null argument or a change to BoolSetting recomputes directory visibility; other
		/// property names are ignored.
		/// </summary>
		void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e == null || e.PropertyName == "BoolSetting")
			{
				kudu.Preferences preferences = StartupService.Instance.MyPhoneService.MyPreferences;
				SettingBlock ldapSetting = preferences.Settings["preferences"]["LDAP"];
				SettingBlock adsiSetting = preferences.Settings["preferences"]["activeDirectory"];

				mShowDirectory = FeaturesLock.features.directoryEnabled && (ldapSetting["enableLdap"].BoolSetting || adsiSetting["enableAdsi"].BoolSetting);

				ShowOrHideDirectory();
			}
		}

		/// <summary>
		/// When the directory is allowed, it restores the saved tab or popout. When it is not, it
		/// moves selection off the directory tab, hides the button, and closes any directory
		/// popout.
		/// </summary>
		void ShowOrHideDirectory()
		{
			RadioButton directoryButton = GetRadioButton("DirectoryButton");

			if (mShowDirectory == true)
			{
				if (PanelTabsExpanded && Settings.Default.DirectoryPanelShown)
				{
					ActivateDirectoryPanel();
				}

				if (Settings.Default.DirectoryPanelPoppedOut == true)
				{
					if (mDirectoryPopoutWindow == null)
					{
						ToggleDirectoryPanelPopout();
					}
				}
				else
				{
					directoryButton.Visibility = Visibility.Visible;
				}
			}
			else
			{
				if (directoryButton.IsChecked == true)
				{
					ShowNextPanel(directoryButton);
				}
				directoryButton.Visibility = Visibility.Collapsed;
				directoryButton.IsChecked = false;

				if (mDirectoryPopoutWindow != null)
				{
					// The field is cleared before Close. The popout's Closed handler only toggles
					// when the field still equals the sender, so this close does not dock the
					// panel back or clear the saved DirectoryPanelPoppedOut flag.
					DirectoryPopoutWindow directoryPopoutWindow = mDirectoryPopoutWindow;
					mDirectoryPopoutWindow = null;
					directoryPopoutWindow.Close();
				}
			}
		}

		/// <summary>
		/// Toggles based on whether a popout exists. Popping out copies the embedded panel's state
		/// into a new window, moves the tab selection elsewhere, and hides the tab button. Popping
		/// back in copies the state back, closes the window and reselects the tab.
		/// </summary>
		public void ToggleContactPanelPopout()
		{
			bool isPopOut = mContactPopoutWindow == null;
			RadioButton contactButton = GetRadioButton("ContactButton");

			if (isPopOut)
			{
				mContactPopoutWindow = new ContactPopoutWindow();
				mContactPopoutWindow.ContactPanel.CloneState(mContactPanel);

				// When SelfCloseFlag is false, closing the popout window docks the panel back
				// through a second toggle.
				mContactPopoutWindow.Closed += delegate(object o, EventArgs e)
				{
					if (MainWindow.Self.SelfCloseFlag == false)
					{
						//If it is not a self close, it must be a real close from click on x.
						ToggleContactPanelPopout();
						mContactPopoutWindow = null;
					}
				};

				// ShowNextPanel runs after the field is set, so it skips this panel and picks
				// another one that is not popped out.
				ShowNextPanel(contactButton);
				contactButton.Visibility = Visibility.Collapsed;
				// With the tabs collapsed, the window stays hidden until the PanelTabsExpanded
				// setter shows it.
				if (PanelTabsExpanded)
				{
					mContactPopoutWindow.Show();
				}
			}
			else
			{
				mContactPanel.CloneState(mContactPopoutWindow.ContactPanel);
				mContactPopoutWindow.Close();
				mContactPopoutWindow = null;
				ActivateContactPanel();
				contactButton.Visibility = Visibility.Visible;
			}

			// Settings are saved only when the value actually changes.
			if (Settings.Default.ContactPanelPoppedOut != isPopOut)
			{
				Settings.Default.ContactPanelPoppedOut = isPopOut;
				Settings.Default.Save();
			}

			// Re-applied because the ContactPanel property now returns a different panel instance.
			SetPanelEnabledState();
		}

		public void ToggleCallHistoryPanelPopout()
		{
			bool isPopOut = mCallHistoryPopoutWindow == null;
			RadioButton historyButton = GetRadioButton("HistoryButton");

			if (isPopOut)
			{
				mCallHistoryPopoutWindow = new CallHistoryPopoutWindow();
				mCallHistoryPopoutWindow.Closed += delegate(object o, EventArgs e)
				{
					if (MainWindow.Self.SelfCloseFlag == false)
					{
						//If it is not a self close, it must be a real close from click on x.
						ToggleCallHistoryPanelPopout();
						mCallHistoryPopoutWindow = null;
					}
				};

				ShowNextPanel(historyButton);
				historyButton.Visibility = Visibility.Collapsed;
				if (PanelTabsExpanded)
				{
					mCallHistoryPopoutWindow.Show();
				}

				// Here state is copied after the window is shown.
				mCallHistoryPopoutWindow.CallHistoryPanel.CloneState(mCallHistoryPanel);
			}
			else
			{
				mCallHistoryPanel.CloneState(mCallHistoryPopoutWindow.CallHistoryPanel);
				mCallHistoryPopoutWindow.Close();
				mCallHistoryPopoutWindow = null;
				ActivateHistoryPanel();
				historyButton.Visibility = Visibility.Visible;
			}

			if (Settings.Default.HistoryPanelPoppedOut != isPopOut)
			{
				Settings.Default.HistoryPanelPoppedOut = isPopOut;
				Settings.Default.Save();
			}

			SetPanelEnabledState();
		}

		public void ToggleDirectoryPanelPopout()
		{
			bool isPopOut = mDirectoryPopoutWindow == null;
			RadioButton directoryButton = GetRadioButton("DirectoryButton");

			if (isPopOut)
			{
				mDirectoryPopoutWindow = new DirectoryPopoutWindow();
				mDirectoryPopoutWindow.Closed += delegate(object o, EventArgs e)
				{
					// The sender check lets ShowOrHideDirectory close a window whose reference it
					// has already cleared without triggering a toggle.
					if (MainWindow.Self.SelfCloseFlag == false && mDirectoryPopoutWindow == o)
					{
						//If it is not a self close, it must be a real close from click on x.
						ToggleDirectoryPanelPopout();
						mDirectoryPopoutWindow = null;
					}
				};

				ShowNextPanel(directoryButton);
				directoryButton.Visibility = Visibility.Collapsed;
				if (PanelTabsExpanded)
				{
					mDirectoryPopoutWindow.Show();
				}

				mDirectoryPopoutWindow.DirectoryPanel.CloneState(mDirectoryPanel);
			}
			else
			{
				mDirectoryPanel.CloneState(mDirectoryPopoutWindow.DirectoryPanel);
				mDirectoryPopoutWindow.Close();
				mDirectoryPopoutWindow = null;
				ActivateDirectoryPanel();
				directoryButton.Visibility = Visibility.Visible;
			}

			if (Settings.Default.DirectoryPanelPoppedOut != isPopOut)
			{
				Settings.Default.DirectoryPanelPoppedOut = isPopOut;
				Settings.Default.Save();
			}

			SetPanelEnabledState();
		}

		public void ToggleFavoritesPanelPopout()
		{

		}

		/// <summary>
		/// Applies the filter to the live history panel, selects all calls, and brings the history
		/// panel forward.
		/// </summary>
		public void SetCallHistory(string filterText)
		{
			CallHistoryPanel.FilterText.Text = filterText;

			CallHistoryPanel.AllCalls.IsSelected = true;
			ActivateHistoryPanel();
		}

		/// <summary>
		/// Shows history filtered to missed calls, clears any filter text, and then clears the
		/// missed-call state.
		/// </summary>
		public void DisplayMissedCalls()
		{
			ActivateHistoryPanel();
			CallHistoryPanel.ClearFilterText();
			CallHistoryPanel.MissedCalls.IsSelected = true;
			CallHistoryPanel.ClearMissedCalls();
		}

		public void DisplayContacts()
		{
			ActivateContactPanel();
		}

		/// <summary>
		/// Forwards drag adorner updates to the live instance of each panel.
		/// </summary>
		public void DragUpdate()
		{
			ContactPanel.ContactPanelView.UpdateDragAdornerLocation();
			CallHistoryPanel.HistoryDataGrid.UpdateDragAdornerLocation();
			DirectoryPanel.DirectoryDataGrid.UpdateDragAdornerLocation();
		}

		/// <summary>
		/// Starts from the height of the first visible view (contacts, then history, then
		/// directory) and adds the change. It then sets all three views to that height so switching
		/// tabs keeps the size, for example 300 plus -50 gives 250. If no view is visible, the
		/// start is 0, so only a positive change applies.
		/// </summary>
		public void ResizePanels(double heightChange)
		{
			double origHeight = 0;
			if (mContactPanel.ContactPanelView.IsVisible)
			{
				origHeight = mContactPanel.ContactPanelView.ActualHeight;
			}
			else if (mCallHistoryPanel.HistoryDataGrid.IsVisible)
			{
				origHeight = mCallHistoryPanel.HistoryDataGrid.ActualHeight;
			}
			else if (mDirectoryPanel.DirectoryDataGrid.IsVisible)
			{
				origHeight = mDirectoryPanel.DirectoryDataGrid.ActualHeight;
			}

			double newHeight = origHeight + heightChange;

			//Do not shrink to zero or below, and do not resize if the container is not visible.
			if (newHeight > 0d && mPanelTabs.Visibility.Equals(Visibility.Visible))
			{
				mContactPanel.ContactPanelView.Height = newHeight;
				mCallHistoryPanel.HistoryDataGrid.Height = newHeight;
				mDirectoryPanel.DirectoryDataGrid.Height = newHeight;
			}
		}

		public void SavePopoutWindowLocations()
		{
			if (mContactPopoutWindow != null) mContactPopoutWindow.SavePosition();
			if (mCallHistoryPopoutWindow != null) mCallHistoryPopoutWindow.SavePosition();
			if (mDirectoryPopoutWindow != null) mDirectoryPopoutWindow.SavePosition();
		}

		/// <summary>
		/// Before Initialize the tab host is null, so the value is only stored; Initialize applies
		/// it later.
		/// </summary>
		public void SetPanelEnabledState(bool enabled)
		{
			mOrigEnabledState = enabled;
			if (mPanelTabs != null)
			{
				SetPanelEnabledState();
			}
		}

		/// <summary>
		/// Needs mPanelTabs set; it is called only after Initialize has assigned it.
		/// </summary>
		private void SetPanelEnabledState()
		{
			bool enabled = mOrigEnabledState;
			mPanelTabs.IsEnabled = enabled;
			if (IsContactPanelNull == false)
			{
				ContactPanel.IsEnabled = enabled;
			}
			if (IsCallHistoryPanelNull == false)
			{
				CallHistoryPanel.IsEnabled = enabled;
			}
			if (IsDirectoryPanelNull == false)
			{
				DirectoryPanel.IsEnabled = enabled;
			}
		}

		public void NewGroup()
		{
			ContactPanel.NewGroupClick(null, null);
		}

		public void AddContact()
		{
			ContactPanel.AddContactClick(null, null);
		}

		/// <summary>
		/// These three handlers keep the Shown settings exclusive, so the panel that last became
		/// visible is the one restored on the next start.
		/// </summary>
		private void ContactPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (ContactPanel.IsVisible)
			{
				Settings.Default.ContactPanelShown = true;
				Settings.Default.HistoryPanelShown = false;
				Settings.Default.DirectoryPanelShown = false;
				Settings.Default.Save();
			}
		}

		private void CallHistoryPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (CallHistoryPanel.IsVisible)
			{
				Settings.Default.HistoryPanelShown = true;
				Settings.Default.ContactPanelShown = false;
				Settings.Default.DirectoryPanelShown = false;
				Settings.Default.Save();
			}
		}

		private void DirectoryPanel_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			if (DirectoryPanel.IsVisible)
			{
				Settings.Default.DirectoryPanelShown = true;
				Settings.Default.HistoryPanelShown = false;
				Settings.Default.ContactPanelShown = false;
				Settings.Default.Save();
			}
		}

		public bool PanelTabsExpanded
		{
			// Reports expanded before Initialize, when there is no tab host yet.
			get { if (mPanelTabs == null)return true; return mPanelTabs.Visibility.Equals(Visibility.Visible); }
			set
			{
				if (mPanelTabsExpandedSetDisabled) return;

				// Expanding also shows and activates every popout, and collapsing hides them, so
				// popouts follow the main panel area.
				if (value == true)
				{
					mPanelTabs.Visibility = Visibility.Visible;
					if (mContactPopoutWindow != null)
					{
						mContactPopoutWindow.Show();
						mContactPopoutWindow.Activate();
					}
					if (mCallHistoryPopoutWindow != null)
					{
						mCallHistoryPopoutWindow.Show();
						mCallHistoryPopoutWindow.Activate();
					}
					if (mDirectoryPopoutWindow != null)
					{
						mDirectoryPopoutWindow.Show();
						mDirectoryPopoutWindow.Activate();
					}
				}
				else
				{
					mPanelTabs.Visibility = Visibility.Collapsed;
					if (mContactPopoutWindow != null)
					{ 
						mContactPopoutWindow.Hide(); 
					}
					if (mCallHistoryPopoutWindow != null)
					{
						mCallHistoryPopoutWindow.Hide();
					}
					if (mDirectoryPopoutWindow != null)
					{
						mDirectoryPopoutWindow.Hide();
					}
				}
				Settings.Default.PanelTabsExpanded = value;
				Settings.Default.Save();
			}
		}

		/// <summary>
		/// Returns the popout's panel when one exists, otherwise the embedded one.
		/// </summary>
		private ContactPanel ContactPanel
		{
			get 
			{
				if (mContactPopoutWindow != null)
				{
					return mContactPopoutWindow.ContactPanel;
				}
				else
				{
					return mContactPanel;
				}
			}
		}

		private CallHistoryPanel CallHistoryPanel
		{
			get
			{
				if (mCallHistoryPopoutWindow != null)
				{
					return mCallHistoryPopoutWindow.CallHistoryPanel;
				}
				else
				{
					return mCallHistoryPanel;
				}
			}
		}

		private DirectoryPanel DirectoryPanel
		{
			get
			{
				if (mDirectoryPopoutWindow != null)
				{
					return mDirectoryPopoutWindow.DirectoryPanel;
				}
				else
				{
					return mDirectoryPanel;
				}
			}
		}
		/// <summary>
		/// Each Activate method expands the tabs first. It then checks the tab's radio button, or,
		/// when the panel is popped out, shows and focuses its window.
		/// </summary>
		private void ActivateHistoryPanel()
		{
			PanelTabsExpanded = true;

			if (mCallHistoryPopoutWindow == null)
			{
				RadioButton historyButton = GetRadioButton("HistoryButton");
				historyButton.IsChecked = true;
			}
			else
			{
				mCallHistoryPopoutWindow.Show();
				mCallHistoryPopoutWindow.Activate();
			}
		}

		private void ActivateContactPanel()
		{
			PanelTabsExpanded = true;

			if (mContactPopoutWindow == null)
			{ 
				RadioButton contactButton = GetRadioButton("ContactButton");
				contactButton.IsChecked = true;
			}
			else
			{
				mContactPopoutWindow.Show();
				mContactPopoutWindow.Activate();
			}
		}

		private void ActivateDirectoryPanel()
		{
			PanelTabsExpanded = true;

			if (mDirectoryPopoutWindow == null)
			{
				RadioButton directoryButton = GetRadioButton("DirectoryButton");
				directoryButton.IsChecked = true;
			}
			else
			{
				mDirectoryPopoutWindow.Show();
				mDirectoryPopoutWindow.Activate();
			}

			// If the tab host is enabled but the directory panel is not, the directory panel is
			// enabled to match.
			if (mPanelTabs.IsEnabled && DirectoryPanel.IsEnabled == false)
			{
				DirectoryPanel.IsEnabled = true;
			}
		}

		private void ShowFavoritesPanel()
		{

		}

		/// <summary>
		/// Picks the first panel still embedded, in the order contacts, history, directory; the
		/// directory counts only when it is allowed. If none qualify, it just unchecks the given
		/// button.
		/// </summary>
		private void ShowNextPanel(RadioButton selectPanelButton)
		{
			if (mContactPopoutWindow == null)
			{
				ActivateContactPanel();
			}
			else if (mCallHistoryPopoutWindow == null)
			{
				ActivateHistoryPanel();
			}
			else if (mDirectoryPopoutWindow == null && mShowDirectory == true)
			{
				ActivateDirectoryPanel();
			}
			else
			{
				selectPanelButton.IsChecked = false;
			}
		}

		/// <summary>
		/// Looks the button up by name in the tab host's content template; the cast yields null
		/// when no RadioButton has that name.
		/// </summary>
		private RadioButton GetRadioButton(string buttonName)
		{
			System.Windows.Controls.ContentPresenter tabContentPresenter = MainWindow.FindVisualChild<ContentPresenter>(mPanelTabs);
			DataTemplate tabDataTemplate = tabContentPresenter.ContentTemplate;
			RadioButton button = tabDataTemplate.FindName(buttonName, tabContentPresenter) as System.Windows.Controls.RadioButton;

			return button;
		}
	}
}
