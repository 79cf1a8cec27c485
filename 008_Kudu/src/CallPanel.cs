using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using kudu;

namespace Kudu
{
    /// <summary>
    /// The dial box of the main window with its Call button: the number or item to call is
    /// entered or dropped here, and Dial calls it.
    /// </summary>
    public class CallPanel : UserControl
    {
        private readonly RedialTextBox mDialNumber = new RedialTextBox();

        public CallPanel()
        {
            Button call = new Button();
            call.Name = "CallButton";
            call.Content = Strings.Strings.btn_call;
            call.MinWidth = 60;
            call.Margin = new Thickness(4, 0, 0, 0);
            call.Click += (sender, e) => Dial();

            DockPanel content = new DockPanel();
            DockPanel.SetDock(call, Dock.Right);
            content.Children.Add(call);
            content.Children.Add(mDialNumber);
            Content = content;
        }

        public bool IsDialNumberTextBoxFocused
        {
            get { return mDialNumber.IsDialNumberTextBoxFocused; }
        }

        public void PlaceCall(string address, string addressToDisplay, object callEntryItem)
        {
            mDialNumber.PlaceCall(address, addressToDisplay, callEntryItem);
        }

        public void AppendToDialNumber(char c)
        {
            mDialNumber.AppendToDialNumber(c);
        }

        public void FocusDialNumber()
        {
            mDialNumber.FocusDialNumber();
        }

        public void ClearDialNumber()
        {
            mDialNumber.ClearDialNumber();
        }

        public bool IsDialNumberEmpty()
        {
            return mDialNumber.GetDialNumber().Length == 0;
        }

        /// <summary>
        /// Fills the dial box with the last number called, without calling it.
        /// </summary>
        public void PopulateDialNumber()
        {
            ReadOnlyObservableCollection<CallHistoryItem> redialList = StartupService.Instance.MyPhoneService.MyCallHistoryService.RedialList;
            if (redialList.Count > 0)
            {
                mDialNumber.SetCallEntryItem(redialList[0]);
            }
        }

        /// <summary>
        /// Calls what the dial box holds and empties it; an empty box calls nothing.
        /// </summary>
        public void Dial()
        {
            string number = mDialNumber.GetDialNumber();
            if (number.Length == 0)
            {
                return;
            }
            ClearDialNumber();
            StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(number);
        }
    }
}
