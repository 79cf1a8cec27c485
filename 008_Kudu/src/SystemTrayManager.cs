/*
 * Runs the program's Windows Forms tray icon and its context menu, and keeps both in step with the
 * phone service. The constructor builds the icons and menu first, then subscribes to presence,
 * mute and conversation events. Presence changes set the check marks in the availability submenu
 * and pick the icon. Mute changes show one of the mute or unmute items. Conversation changes
 * rebuild the list of end-call items. The rebuilt items sit between the fixed entries and Exit,
 * which is always moved back to the bottom.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Text;
using System.Windows.Documents;
using System.Drawing;
 using System.Windows.Forms;
using System.Collections.ObjectModel;
using Gma.UserActivityMonitor;
using kudu;

namespace Kudu
{
    /// <summary>
    /// Holds the tray icon, the menu items it updates later, and the loaded icons, all set up once
    /// in the constructor.
    /// </summary>
    public class SystemTrayManager 
    {
    	/// <summary>
    	/// Presence entries in the availability submenu; UpdateSysTrayPresence checks at most one
    	/// of them at a time.
    	/// </summary>
    	private MenuItem mSysTrayAvailable;
		private MenuItem mSysTrayBusy;
		private MenuItem mSysTrayAway;
		private MenuItem mSysTrayOnThePhone;
		/// <summary>
		/// These two stay null when their feature flag is off, so every use of them is
		/// null-guarded.
		/// </summary>
		private MenuItem mSysTrayNotAvailableForCalls;
		private MenuItem mSysTrayDoNotDisturb;
		private MenuItem mSysTrayOffline;
		private MenuItem mSysTrayCustom;

		/// <summary>
		/// At most one of these is visible, and only while at least one end-call item exists;
		/// Visible copies Enabled, which tracks the mute state.
		/// </summary>
		private MenuItem mMutePhone, mUnmutePhone;

		/// <summary>
		/// The end-call items currently in the menu, one per conversation, so the next rebuild can
		/// remove exactly these.
		/// </summary>
		private List<MenuItem> mEndCallOptionsList = new List<MenuItem>();
		/// <summary>
		/// Separator between the end-call items and Exit; a new one is created on each rebuild that
		/// has any calls.
		/// </summary>
		private MenuItem mEndCallSep;
		/// <summary>
		/// Kept so UpdateSysTrayCallOptions can remove and re-add it, which keeps Exit as the last
		/// entry.
		/// </summary>
		private MenuItem mExit;

    	/// <summary>
    	/// The default icon shows until the first presence or mute event picks a status icon.
    	/// </summary>
    	private NotifyIcon mSysTrayIcon = new NotifyIcon();
		private Icon mIconDefault;
		private Icon mIconAvailable;
		private Icon mIconAway;
		private Icon mIconBusy;
		private Icon mIconCallsNotTaken;
		private Icon mIconDisconnected;
		private Icon mIconDoNotDisturb;
		private Icon mIconIdle;
		private Icon mIconOffline;
		private Icon mIconOnThePhone;
		private Icon mIconMuted;

		public SystemTrayManager()
		{
			// Runs before the subscriptions because the handlers use the menu items and icons
			// created here.
			CreateSystemTray();

			StartupService.Instance.MyPhoneService.MyPresenceService.PropertyChanged += MyPresenceService_PropertyChanged;
			StartupService.Instance.MyPhoneService.PropertyChanged += MyPhoneService_PropertyChanged;

			StartupService.Instance.MyPhoneService.MyConversationService.NewConversation += MyConversationService_NewConversation;
			StartupService.Instance.MyPhoneService.MyConversationService.RemovedConversation += MyConversationService_RemovedConversation;

		}

		/// <summary>
		/// Only the top-level entries are touched; the status items inside the availability submenu
		/// keep their own Enabled state.
		/// </summary>
		public void DisableSysTrayContextMenuItems()
		{
			MenuItem.MenuItemCollection items = mSysTrayIcon.ContextMenu.MenuItems;
			foreach (MenuItem m in items)
				m.Enabled = false;
		}

		public void EnableSysTrayContextMenuItems()
		{
			MenuItem.MenuItemCollection items = mSysTrayIcon.ContextMenu.MenuItems;
			foreach (MenuItem m in items)
				m.Enabled = true;
		}

		public void Remove()
		{
			// Only hides the icon; the event subscriptions made in the constructor remain.
			mSysTrayIcon.Visible = false;
		}
		
		private void MyConversationService_RemovedConversation(Conversation conv)
		{
			UpdateSysTrayCallOptions();
		}

		private void MyConversationService_NewConversation(Conversation conv, bool incoming)
		{
			// Listens to each new conversation so that a change to IsConference can relabel its
			// end-call item.
			conv.PropertyChanged += Conversation_PropertyChanged;
			UpdateSysTrayCallOptions();
		}

		private void Conversation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Rebuilding the items refreshes the label, which is chosen by the participant count.
			if (e.PropertyName.Equals("IsConference"))
				UpdateSysTrayCallOptions();
		}
		
		private void MyPresenceService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("SelfPresence"))
            {
				// The message is translated before it reaches UpdateSysTrayPresence, which
				// compares it with the status's own string to decide between the named status and
				// Custom.
				PresenceInfo.StatusEnum status 				= StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Status;
				string message 								= StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Message;
				PresenceStatusMessageTranslationConverter p = new PresenceStatusMessageTranslationConverter();
				string translatedStatus 					= p.Convert(message, null, null, null) as string;
    			UpdateSysTrayPresence(status, translatedStatus);
				// Runs after the check marks so the icon reflects the new status, unless the
				// microphone is muted.
				UpdateSysTrayIcon();

            }
        }
		
		private void MyPhoneService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName.Equals("IsMicMuted"))
			{
				// Exactly one of mute or unmute is enabled, matching the opposite of the current
				// state.
				if (StartupService.Instance.MyPhoneService.IsMicMuted)
				{
					mMutePhone.Enabled = false;
					mUnmutePhone.Enabled = true;
				}
				else
				{
					mMutePhone.Enabled = true;
					mUnmutePhone.Enabled = false;
				}

				// A non-empty end-call list means a call is active, so the enabled item also
				// becomes visible.
				if (mEndCallOptionsList.Count > 0)
				{
					mMutePhone.Visible = mMutePhone.Enabled;
					mUnmutePhone.Visible = mUnmutePhone.Enabled;
				}
				else
				{
					mMutePhone.Visible = false;
					mUnmutePhone.Visible = false;
				}
				UpdateSysTrayIcon();
			}
		}

		private void UpdateSysTrayIcon()
        {
			// Mute wins over presence, so while muted the icon never shows status. Unmuting falls
			// through to the status branch below.
			if (StartupService.Instance.MyPhoneService.IsMicMuted)
			{
				mSysTrayIcon.Icon = mIconMuted;
			}
			else
			{
				PresenceInfo.StatusEnum presenceType = StartupService.Instance.MyPhoneService.MyPresenceService.SelfPresence.Status;
				if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE))
				{
					mSysTrayIcon.Icon = mIconAvailable;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY))
				{
					mSysTrayIcon.Icon = mIconBusy;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY))
				{
					mSysTrayIcon.Icon = mIconAway;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE))
				{
					mSysTrayIcon.Icon = mIconOnThePhone;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE))
				{
					mSysTrayIcon.Icon = mIconCallsNotTaken;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND))
				{
					mSysTrayIcon.Icon = mIconDoNotDisturb;
				}
				else if (presenceType.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE))
				{
					mSysTrayIcon.Icon = mIconOffline;
				}
				else
				{
					// keep the current icon
				}
			}
        }

		private void UpdateSysTrayCallOptions()
		{
			// The menu is null until CreateSysTrayContextMenu has run, and then there is nothing
			// to rebuild.
			ContextMenu menu = mSysTrayIcon.ContextMenu;

			if (menu == null) return;

			// Removes the previous items before clearing the list, so no item is left behind in
			// the menu.
			foreach (MenuItem m in mEndCallOptionsList)
				menu.MenuItems.Remove(m);
			
			// The separator exists only when the last rebuild had items, so it is removed only in
			// that case.
			if (mEndCallOptionsList.Count > 0)
			{
				menu.MenuItems.Remove(mEndCallSep);
				mEndCallOptionsList.Clear();
			}

			ReadOnlyObservableCollection<Conversation> convs = StartupService.Instance.MyPhoneService.MyConversationService.AllConversations;
			foreach (Conversation convo in convs)
			{
				MenuItem mi = new MenuItem();

				ReadOnlyCollection<Participant> partList = convo.AllParticipants;
				// More than one participant gives the end-conference label. A single participant
				// gives the hang-up label followed by " - ", the display name, then " [", the
				// converted address type, ": ", the address and "]".
				if (partList.Count > 1)
				{
					mi.Text = Strings.Strings.menucontext_confcall_endconference;
				}
				else if (partList.Count == 1)
				{
					mi.Text = Strings.Strings.menucontext_call_hangup;

					Participant p = partList[0];
					mi.Text += " - ";
					mi.Text += p.Addr.DisplayName;
					mi.Text += " [";
					mi.Text += new AddressTypeToStringConverter().Convert(p.MyCallInfo.AddressType, null, null, null);
					mi.Text += ": ";
					mi.Text += p.MyCallInfo.AddressToDisplay;
					mi.Text += "]";
				}
				else
				{
					// should never get in here....
				}

				// The Tag carries the conversation, so the click handler can end the right call
				// from the sender alone.
				mi.Tag = convo;
				mi.Click += delegate(object sender, EventArgs args)
				{
					((sender as MenuItem).Tag as Conversation).EndCommand.Execute();
				};
				menu.MenuItems.Add(mi);
				mEndCallOptionsList.Add(mi);
			}
			// Items are appended after Exit here; Exit is moved back to the end below.
			if (mEndCallOptionsList.Count > 0)
			{
				mEndCallSep = new MenuItem("-");
				menu.MenuItems.Add(mEndCallSep);

				// Keeps the mute items consistent with the call count when the first call starts
				// or the last one ends.
				mMutePhone.Visible = mMutePhone.Enabled;
				mUnmutePhone.Visible = mUnmutePhone.Enabled;
			}
			else
			{
				mMutePhone.Visible = false;
				mUnmutePhone.Visible = false;
			}
			
			// Removing and re-adding Exit puts it after any newly added end-call items and the
			// separator.
			menu.MenuItems.Remove(mExit);
			menu.MenuItems.Add(mExit);
		}

        /// <summary>
        /// Clears every check first, so at most one item ends up checked. A status item is checked
        /// only when the message equals that status's default string. For example, Away with Away's
        /// string checks Away, while Away with any other text checks Custom.
        /// </summary>
        public void UpdateSysTrayPresence(PresenceInfo.StatusEnum status, string message)
        {
            mSysTrayAvailable.Checked = false;
			mSysTrayBusy.Checked = false;
			mSysTrayAway.Checked = false;
			mSysTrayOnThePhone.Checked = false;
			if (null != mSysTrayNotAvailableForCalls)
				mSysTrayNotAvailableForCalls.Checked = false;
			if (null != mSysTrayDoNotDisturb)
				mSysTrayDoNotDisturb.Checked = false;
			mSysTrayOffline.Checked = false;
			mSysTrayCustom.Checked = false;
			
			PresenceStatusToStringConverter p = new PresenceStatusToStringConverter();
			// The default string for the status, from the same converter that labels the menu
			// items.
			string command = (string) p.Convert(status, null, null, null);
			if  (message.Equals(command))
	        {
	            if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE))
				{
					mSysTrayAvailable.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY))
				{
					mSysTrayBusy.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY))
				{
					mSysTrayAway.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE))
				{
					mSysTrayOnThePhone.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE))
				{
					if (null != mSysTrayNotAvailableForCalls)
						mSysTrayNotAvailableForCalls.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_DND))
				{
					if (null != mSysTrayDoNotDisturb)
						mSysTrayDoNotDisturb.Checked = true;
				}
				else if (status.Equals(PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE))
				{
					mSysTrayOffline.Checked = true;
				}
				else
				{
					// A status with no item here, but with a matching message, also falls back to
					// Custom.
					mSysTrayCustom.Checked = true;
				}
	        }
	        else
	        {
	            mSysTrayCustom.Checked = true;
	        }
        }

		private void CreateSystemTray()
		{
			// Each icon is loaded from the Images folder under the executable's directory, so
			// these files must be shipped beside it.
			String AppDirectory = System.Windows.Forms.Application.StartupPath;

			mIconDefault = new Icon(AppDirectory + "\\Images\\app.ico");
			mSysTrayIcon.Text = Kudu.Properties.Resources_branded.ProgramName;
			
			mIconAvailable = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\available.ico");
			mIconAway = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\away.ico");
			mIconBusy = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\busy.ico");
			mIconCallsNotTaken = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\callsNotTaken.ico");
			mIconDisconnected = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\disconnected.ico");
			mIconDoNotDisturb = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\doNotDisturb.ico");
			mIconIdle = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\idle.ico");
			mIconOffline = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\offline.ico");
			mIconOnThePhone = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\onThePhone.ico");
			mIconMuted = new Icon(AppDirectory + "\\Images\\SysTrayIcons\\mute.ico");

			mSysTrayIcon.Icon = mIconDefault;
			mSysTrayIcon.Visible = true;
			// Double-clicking the icon restores the main window, as the "show the phone" menu item
			// does.
			mSysTrayIcon.DoubleClick += delegate(object sender, EventArgs args)
			{
				MainWindow.Self.RestoreFromSysTray();
			};

			CreateSysTrayContextMenu();
		}

        /// <summary>
        /// Builds the menu once in this order: availability submenu, show, mute, unmute, separator,
        /// Exit. The status items are stored in fields so later events can check them.
        /// </summary>
        private void CreateSysTrayContextMenu()
        {
            // Create the context menu
            ContextMenu menu = new ContextMenu();

            // Add the Presence Menu
            MenuItem mPresence = new MenuItem();
            mPresence.Text = Kudu.Strings.Strings.menucontext_presence_myavailability;
            menu.MenuItems.Add(mPresence);

            // Add the Presence Options
            mSysTrayAvailable = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_AVAILABLE, "");
            mSysTrayBusy = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_BUSY, "");
            mSysTrayAway = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_AWAY, "");
            mSysTrayOnThePhone = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_ON_THE_PHONE, "");
            // Feature flags decide whether these two statuses appear; when off, their fields stay
            // null.
            if (FeaturesLock.features.notAvailableForCallsPresenceEnabled)
            {
				mSysTrayNotAvailableForCalls = createFormsPresenceMenuItem
                    (mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_NOT_AVAILABLE, "");
            }
            if (FeaturesLock.features.doNotDisturbPresenceEnabled)
            {
                mSysTrayDoNotDisturb = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_DND, "");
            }
            mSysTrayOffline = createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_HOST_OFFLINE, "");
            // A "-" text makes this entry a separator line before the custom item, so the returned
            // item is not kept.
            createFormsPresenceMenuItem(mPresence, PresenceInfo.StatusEnum.STATUS_PRESENCE_OFFLINE, "-");
            
            mSysTrayCustom = new MenuItem();
            mSysTrayCustom.Text = Kudu.Strings.Strings.presence_local_customStatusSelection;
            // Custom status is handled by the main window's presence selection, not by a fixed
            // status change.
            mSysTrayCustom.Click += delegate(object sender, EventArgs args)
			{
				MainWindow.Self.PresenceSelection.HandleCustomStatusSelect();
			};
			mPresence.MenuItems.Add(mSysTrayCustom);

            // Add button menu item
			MenuItem mShowThePhone = new MenuItem();
			mShowThePhone.Text = Kudu.Strings.Strings.menucontext_app_showthephone;
            mShowThePhone.Click += delegate(object sender, EventArgs args)
			{
				MainWindow.Self.RestoreFromSysTray();
			};
			menu.MenuItems.Add(mShowThePhone);

			mMutePhone = new MenuItem();
			mMutePhone.Text = Kudu.Strings.Strings.menucontext_call_mute;
			mMutePhone.Click += delegate(object sender, EventArgs args)
			{
				StartupService.Instance.MyPhoneService.MuteMicCommand.Execute(true);
			};
			// Both start hidden; they appear only once a call exists, in UpdateSysTrayCallOptions
			// or on a mute change.
			mMutePhone.Visible = false;
			menu.MenuItems.Add(mMutePhone);

			mUnmutePhone = new MenuItem();
			mUnmutePhone.Text = Kudu.Strings.Strings.menucontext_call_unmute;
			mUnmutePhone.Click += delegate(object sender, EventArgs args)
			{
				StartupService.Instance.MyPhoneService.MuteMicCommand.Execute(false);
			};
			mUnmutePhone.Visible = false;
			menu.MenuItems.Add(mUnmutePhone);

			// Add separator
			menu.MenuItems.Add("-");

			// Add exit button
			mExit = new MenuItem();
			mExit.Text = Kudu.Strings.Strings.menucontext_app_exit;
			mExit.Click += delegate(object sender, EventArgs args)
			{
				MainWindow.Self.ExitApplication();
			};
			menu.MenuItems.Add(mExit);

            // Set the context menu
            mSysTrayIcon.ContextMenu = menu;
        }

		/// <summary>
		/// An empty text is replaced by the converter's string for the status. The click closure
		/// captures that final text, so the displayed label is passed as the status message.
		/// </summary>
		private MenuItem createFormsPresenceMenuItem(MenuItem presenceMenu, PresenceInfo.StatusEnum type, String text)
		{
			MenuItem retVal;
			
			if (text.Equals(""))
			{
				text = convertPresenceStatus(type);
			}
			retVal = new MenuItem();
			retVal.Text = text;
			retVal.Click += delegate(object sender, EventArgs args)
			{
				MainWindow.Self.PresenceSelection.ChangePresenceStatus(type, text, true, true);
			};
			presenceMenu.MenuItems.Add(retVal);
			return retVal;
		}

		/// <summary>
		/// The reverse of the converter below: it maps a status string back to its enum value.
		/// </summary>
		PresenceInfo.StatusEnum convertPresenceStatus(string status)
		{
			PresenceStatusToStringConverter p = new PresenceStatusToStringConverter();
			return (PresenceInfo.StatusEnum) p.ConvertBack(status, null, null, null);
		}
		
		string convertPresenceStatus(PresenceInfo.StatusEnum status)
		{
			PresenceStatusToStringConverter p = new PresenceStatusToStringConverter();
			return (string) p.Convert(status, null, null, null);
		}
	}
}
