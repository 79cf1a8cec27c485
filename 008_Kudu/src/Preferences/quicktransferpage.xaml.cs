using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Kudu.Validation;
using System;

namespace kudu
{
    public class QuickTransferEntryList : ObservableCollection<QuickTransferEntry> 
    {
        public QuickTransferEntryList() : base()
        {
        }

        /// <summary>
        /// The entries the Quick Transfer page keeps in the settings, the default one first, as a
        /// call's transfer offers them.
        /// </summary>
        public static QuickTransferEntryList TransferTargets(SettingBlock settings)
        {
            SettingBlock quickTransfer = settings["preferences"]["quickTransfer"];
            ObservableCollection<string> names = quickTransfer["quickTransferNames"].StringListSetting;
            ObservableCollection<string> addresses = quickTransfer["quickTransferAddresses"].StringListSetting;
            ObservableCollection<bool> defaults = quickTransfer["quickTransferAsDefault"].BoolListSetting;
            QuickTransferEntryList targets = new QuickTransferEntryList();
            for (int i = 0; i < names.Count; i++)
            {
                targets.Insert(defaults[i] ? 0 : targets.Count, new QuickTransferEntry(names[i], addresses[i], defaults[i]));
            }
            return targets;
        }
    }
}

namespace Kudu.Preferences
{
	/// <summary>
	/// Interaction logic for QuickTransferPage.xaml
	/// </summary>

	public partial class QuickTransferPage : UserControl, IPreferencePage
	{
        /// <summary>
        /// This one instance stays the list's DataContext for the page's lifetime; setup() refills
        /// it instead of replacing it.
        /// </summary>
        kudu.QuickTransferEntryList EntryList = new kudu.QuickTransferEntryList();
        private kudu.SettingBlock settings;

		public QuickTransferPage()
		{
			this.InitializeComponent();
	
			setup();
		}

		// IPreferencePage members
        public void DoClose()
        {
        }

        /// <summary>
        /// Entries are checked only by the edit dialog, so there is nothing to validate here.
        /// </summary>
        public bool ValidationOk()
        {
            return true;
        }

        /// <summary>
        /// Called again after a rollback, so it must fully rebuild EntryList from the settings.
        /// </summary>
        private void setup()
        {
            kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            settings = preferences.Settings;
            //  get the transfer entry list from the settings
            System.Collections.ObjectModel.ObservableCollection<string> iNames = settings["preferences"]["quickTransfer"]["quickTransferNames"].StringListSetting;
            System.Collections.ObjectModel.ObservableCollection<string> iNumbers = settings["preferences"]["quickTransfer"]["quickTransferAddresses"].StringListSetting;
            System.Collections.ObjectModel.ObservableCollection<bool> iDefaults = settings["preferences"]["quickTransfer"]["quickTransferAsDefault"].BoolListSetting;

            // prepare the data object this list uses for binding to the UI elements
            EntryList.Clear();
            // Names drive the count. The address and default lists must be at least as long, or
            // indexing throws ArgumentOutOfRangeException. An empty names list gives an empty
            // page.
            for (int i = 0; i < iNames.Count; i++)
            {
                kudu.QuickTransferEntry j = new kudu.QuickTransferEntry(iNames[i] , iNumbers[i], iDefaults[i]);
                EntryList.Add(j);
            }

            quickTransferList.DataContext = EntryList;
        }

        // Buttons
        private void OnAddButtonClick(object sender, RoutedEventArgs e)
        {
            QuickTransferWindow transferWindow = new QuickTransferWindow();
            // Starts blank and enters EntryList only if the dialog returns true, so Cancel leaves
            // the list unchanged.
            kudu.QuickTransferEntry newentry = new kudu.QuickTransferEntry("", "", false);
            transferWindow.DataContext = newentry;
            Utils.Windows.ShowDialog(transferWindow);
            if ((transferWindow.DialogResult.HasValue) && (transferWindow.DialogResult.Value == true))
            {
                // add the new entry to the list, and (possibly) make it the new default
                EntryList.Add(newentry);
                kudu.QuickTransferEntry iNewDefault = null;
                // A new entry marked as default is passed on, so every other entry loses its flag
                // and it stays the only default.
                if( newentry.Default )
                {
                    iNewDefault = newentry;
                }
                UpdateTransferList(iNewDefault);
            }
        }

        private void OnEditButtonClick(object sender, RoutedEventArgs e)
        {
            // With nothing selected, the cast gives null and the click does nothing.
            kudu.QuickTransferEntry iCurrent = this.quickTransferList.SelectedItem as kudu.QuickTransferEntry;
          
			if (iCurrent != null)
			{
				QuickTransferWindow transferWindow = new QuickTransferWindow();
				// The dialog binds straight to the listed entry, not a copy, so edits it pushes
				// land in the list itself.
				transferWindow.DataContext = iCurrent;
				Utils.Windows.ShowDialog(transferWindow);
				if ((transferWindow.DialogResult.HasValue) && (transferWindow.DialogResult.Value == true))
				{
					// for the new default, use current
					kudu.QuickTransferEntry iNewDefault = null;
					if( iCurrent.Default )
					{
						iNewDefault = iCurrent;
					}
					UpdateTransferList(iNewDefault);
				}
			}
        }
        
        private void OnListDoubleClick(Object sender, MouseButtonEventArgs e)
        {
            // A double-click behaves exactly like Edit, including doing nothing when no row is
            // selected.
            this.OnEditButtonClick(sender, new RoutedEventArgs());
        }

        private void OnRemoveButtonClick(object sender, RoutedEventArgs e)
        {
            kudu.QuickTransferEntry removeEntry = this.quickTransferList.SelectedItem as kudu.QuickTransferEntry;
			// With no selection, removeEntry is null and Remove just returns false, but the
			// settings are still rewritten.
			EntryList.Remove(removeEntry);

            // if the current default entry gets deleted, no entries will be blue
            UpdateTransferList(null);
        }
		

        /// <summary>
        /// update the settings based on our current entry list
        /// </summary>
        /// <param name="defaultEntry">
        /// null: unknown which is new default, so clear default for everyone
        /// not null: pointer to entry which is new default -- only clear old if there is one
        /// </param>
        
        private void UpdateTransferList(kudu.QuickTransferEntry defaultEntry)
        {
            // create the lists needed to store into the Settings Block
            System.Collections.ObjectModel.ObservableCollection<string> iNames = new System.Collections.ObjectModel.ObservableCollection<string>();
            System.Collections.ObjectModel.ObservableCollection<string> iNumbers = new System.Collections.ObjectModel.ObservableCollection<string>();
            System.Collections.ObjectModel.ObservableCollection<bool> iDefaults = new System.Collections.ObjectModel.ObservableCollection<bool>();
            

            // All three lists are built in one pass over EntryList, so index i in each refers to
            // the same entry. setup() relies on that.
            foreach (kudu.QuickTransferEntry j in EntryList)
            {
                iNames.Add(j.Name);
                iNumbers.Add(j.Number);
                
                // RULE: default = exactly one member
                // if there is a pointer to a default entry, the flag each entry based on identical pointers
                // if no pointer to the default, just preserve all defaults in the list

                if (defaultEntry != null)
                {
                    if (j.Equals(defaultEntry))
                    {
                        iDefaults.Add(j.Default);
                    }
                    else
                    {
                        // The flag is cleared on the entry itself too, so later saves and the blue
                        // highlight see only one default.
                        j.Default = false;
                        iDefaults.Add(j.Default);
                    }
                }
                else
                {
                    iDefaults.Add(j.Default);
                }

            }

            // store it in the settings block
            this.settings["preferences"]["quickTransfer"]["quickTransferNames"].StringListSetting = iNames;
            this.settings["preferences"]["quickTransfer"]["quickTransferAddresses"].StringListSetting = iNumbers;
            this.settings["preferences"]["quickTransfer"]["quickTransferAsDefault"].BoolListSetting = iDefaults;
        }

        /// <summary>
        /// Undo all user changes.
        /// </summary>
        public void ResetToDefault()
        {
            kudu.Preferences preferences = kudu.StartupService.Instance.MyPhoneService.MyPreferences;
            kudu.SettingBlock settings = preferences.Settings;
            // This will put the default (well, it better be the default)
            // values in the settings block
            settings["preferences"]["quickTransfer"].RollbackCommand.Execute(true);

            // Now, update the listview 
            setup();
        }


        public void UpdateSettings()
		{
		}
	}
}
