/*
 * Shows one call, held in DataContext as a conversation, and drives that call's control buttons.
 * Setting the DataContext subscribes the panel to the conversation, its participants and the
 * conversation service. After that, events from those sources recompute the status text,
 * background glow, duration clock and more-options flag, which are published through
 * PropertyChanged for binding. Button layouts change by raising Click on named elements of the
 * CallControlButtonsHorizontal template, whose storyboards react. DispatcherTimers delay status
 * refreshes or hang up failed legs a few seconds after a failure; each tick handler stops its
 * timer and detaches itself, so one start gives one tick.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using System.Runtime.CompilerServices;
using System.ComponentModel;
using kudu;

namespace Kudu
{
    public partial class ConversationPanel : UserControl, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The get-only bound properties below have private setters that do not notify, so every
        /// assignment to them is followed by a call to this with the property's name; IsRecording
        /// is the one setter that notifies itself.
        /// </summary>
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// The base handler runs and focus moves to the call buttons only when the conversation is
        /// not on local hold, or is the only conversation there is. With several calls, clicking a
        /// held panel does neither. Focus matters because HoldCanExecute enables Ctrl+H only while
        /// keyboard focus is inside the panel.
        /// </summary>
        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            if ((!(this.DataContext as kudu.Conversation).IsHoldingLocally) ||
                (StartupService.Instance.MyPhoneService.MyConversationService.AllConversations.Count == 1))
            {
                base.OnMouseDown(e);
                this.CallButtons.Focus();

            } 
        }

        public ConversationPanel()
        {
            InitializeComponent();
            DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);

            // The one-second clock timer refreshes ConversationDuration; nothing starts it until
            // InitStartTime sees CONNECTED.
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 1);
            timer.Tick += OnTimerTick;

            // Field initializers run before this constructor body, so these intervals come out as
            // 3, 2 and 3 seconds. Their Tick handlers are attached only at the moment each timer
            // is started.
            mDelayUpdateStatusForTransferTimer = new DispatcherTimer();
            mDelayUpdateStatusForTransferTimer.Interval = new TimeSpan(0, 0, mDelayUpdateStatusForTransferTimerDuration);

            mConferenceStatusUpdateTimer = new DispatcherTimer();
            mConferenceStatusUpdateTimer.Interval = new TimeSpan(0, 0, mConferenceStatusUpdateTimerDuration);

            mRelatedConvEndFailedCallTimer = new DispatcherTimer();
            mRelatedConvEndFailedCallTimer.Interval = new TimeSpan(0, 0, mRelatedConvEndFailedCallTimerDuration);
                       
            // Hold and Transfer are static commands shared by every panel; binding them on each
            // instance lets Ctrl+H and Ctrl+T act on the panel whose element tree gets the key.
            CommandBinding hold = new CommandBinding(Hold, HoldExecuted, HoldCanExecute);
            this.CommandBindings.Add(hold);
            KeyGesture kg = new KeyGesture(Key.H, ModifierKeys.Control);
            InputBinding ib = new InputBinding(Hold, kg);
            this.InputBindings.Add(ib);

            CommandBinding transfer = new CommandBinding(Transfer, TransferExecuted, TransferCanExecute);
            this.CommandBindings.Add(transfer);
            KeyGesture kg2 = new KeyGesture(Key.T, ModifierKeys.Control);
            InputBinding ib2 = new InputBinding(Transfer, kg2);
            this.InputBindings.Add(ib2);

            // The named parts of the call-button template exist only once the template has been
            // applied, so they are looked up on Loaded rather than here.
            Loaded += ConversationPanel_Loaded;

            // Preview events let a drop anywhere on the panel, including over child controls, be
            // taken as a call item.
            PreviewDragOver += new DragEventHandler(ConversationPanel_PreviewDragOver);
            PreviewDrop += new DragEventHandler(ConversationPanel_PreviewDrop);
        }

        /// <summary>
        /// Parts are found by name inside the data template of the first ContentPresenter under
        /// CallButtons. Loaded can fire again when the panel is put back into the tree, so each
        /// handler is removed before it is added, which keeps one copy attached.
        /// </summary>
        void ConversationPanel_Loaded(object sender, RoutedEventArgs e)
        {
            ContentPresenter myContentPresenter = MainWindow.FindVisualChild<ContentPresenter>(CallButtons);
            DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

            mDialAddress = myDataTemplate.FindName("DialAddress", myContentPresenter) as RedialTextBox;
            // The transfer and invite parts act on the address in the box; a quick-transfer entry
            // chosen goes into it.
            mQuickTransferTargets = myDataTemplate.FindName("QuickTransferTargets", myContentPresenter) as ComboBox;
            mQuickTransferTargets.SelectionChanged -= OnQuickTransferTargetSelected;
            mQuickTransferTargets.SelectionChanged += OnQuickTransferTargetSelected;
            Button transferConfirm = myDataTemplate.FindName("TransferConfirm", myContentPresenter) as Button;
            transferConfirm.Click -= OnTransferConfirmClicked;
            transferConfirm.Click += OnTransferConfirmClicked;
            Button inviteConfirm = myDataTemplate.FindName("InviteConfirm", myContentPresenter) as Button;
            inviteConfirm.Click -= OnInviteConfirmClicked;
            inviteConfirm.Click += OnInviteConfirmClicked;
            // With the parts wired, a panel created for conferencing whose first participant is
            // still calling switches at once to the conference layout.
            UpdatePanelButtonsStartedForConferencing();
        }

        /// <summary>
        /// Drops with no data formats are ignored. Otherwise only the first format offered is read.
        /// </summary>
        void ConversationPanel_PreviewDrop(object sender, DragEventArgs e)
        {
            String[] formats = e.Data.GetFormats();
            if (formats.Length == 0)
                return;

            object data = e.Data.GetData(formats[0]);
            String startAddress;
            String myIM;
            object myObject;
            // The helper splits the dropped item into a start address, an IM value and an object.
            // A call goes out through the dial box only when an object comes back.
            Utils.UI.ProcessDragDroppedCallItem(data, out startAddress, out myIM, out myObject);

            if (myObject != null)
            {
                mDialAddress.PlaceCall(startAddress, myIM, myObject);
            }
        }

        /// <summary>
        /// The drop is accepted as a copy only while the dial box is laid out with non-zero width;
        /// a collapsed box gives zero width and the drop is refused.
        /// </summary>
        void ConversationPanel_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (mDialAddress.ActualWidth > 0)
            {
                e.Effects = DragDropEffects.Copy;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            // The panel manager hears about every drag-over, whether accepted or not. Marking the
            // event handled keeps other drag-over handlers from changing Effects afterwards.
            MainWindow.Self.PanelManager.DragUpdate();
            e.Handled = true;
        }

        /// <summary>
        /// With several panels open, only the one holding keyboard focus enables Hold, so Ctrl+H
        /// reaches just that call. Handled stops the query from bubbling further.
        /// </summary>
        public void HoldCanExecute(object sender,
                                   CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            if (IsKeyboardFocusWithin)
            {
                e.CanExecute = true;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Toggles hold. A locally held conversation is resumed, and a CONNECTED one is put on
        /// hold. Any other status, including VIDEO_CONNECTED, is left unchanged.
        /// </summary>
        public void HoldExecuted(object sender,
                                 ExecutedRoutedEventArgs e)
        {
            if (DataContext is kudu.Conversation)
            {
                if (((DataContext as kudu.Conversation).IsHoldingLocally))
                {
                    (this.DataContext as kudu.Conversation).ResumeCommand.Execute();
                }
                else if((this.DataContext as kudu.Conversation).ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.CONNECTED))
                {
                    (this.DataContext as kudu.Conversation).HoldCommand.Execute();
                }
            }
        }

        /// <summary>
        /// Transfer is enabled only when the conversation is not a conference and the transfers
        /// feature flag is on; both other cases leave it disabled.
        /// </summary>
        public void TransferCanExecute(object sender,
                                       CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            if (!(this.DataContext as kudu.Conversation).IsConference)
            {
                if (FeaturesLock.features.transfersEnabled)
                {
                    e.CanExecute = true;
                } 
                else
                    e.CanExecute = false;
            }            
            e.Handled = true;
        }

        /// <summary>
        /// The transfer UI is driven by raising a Click on the template's TransferButton, which
        /// triggers the storyboards bound in the template. It offers the quick-transfer entries as
        /// they stand now, the default one first and chosen.
        /// </summary>
        private void TransferExecuted(object sender,
                                      ExecutedRoutedEventArgs e)
        {
            // The target list is rebuilt from the current settings each time, so edits to the
            // quick-transfer entries show up on the next transfer.
            kudu.QuickTransferEntryList targets = kudu.QuickTransferEntryList.TransferTargets(StartupService.Instance.MyPhoneService.MyPreferences.Settings);
            mQuickTransferTargets.ItemsSource = targets;
            // Index 0 is chosen only when the first entry is the default. An empty list, or a
            // first entry without Default, gives -1 and leaves the box unselected. Choosing index
            // 0 raises SelectionChanged, which fills the dial box with that entry's number.
            mQuickTransferTargets.SelectedIndex = targets.Count > 0 && targets[0].Default ? 0 : -1;
            ManualStartAnimation("CallControlButtonsHorizontal", "TransferButton", new RoutedEventArgs(Button.ClickEvent));            
        }

        /// <summary>
        /// Also runs when TransferExecuted preselects the default entry. A cleared selection gives
        /// a null entry and leaves the dial box as it is.
        /// </summary>
        private void OnQuickTransferTargetSelected(object sender, SelectionChangedEventArgs e)
        {
            kudu.QuickTransferEntry entry = mQuickTransferTargets.SelectedItem as kudu.QuickTransferEntry;
            if (entry != null)
            {
                // The box is cleared through its own method before Text is set, so the entry's
                // number replaces any partly typed address.
                mDialAddress.ClearDialNumber();
                mDialAddress.Text = entry.Number;
            }
        }

        /// <summary>
        /// Transfers the call to the address in the box.
        /// </summary>
        private void OnTransferConfirmClicked(object sender, RoutedEventArgs e)
        {
            (this.DataContext as kudu.Conversation).TransferCommand.Execute(mDialAddress.GetDialNumber());
        }

        /// <summary>
        /// Calls the address in the box to add its party to the call.
        /// </summary>
        private void OnInviteConfirmClicked(object sender, RoutedEventArgs e)
        {
            (this.DataContext as kudu.Conversation).CallAndAddParticipantCommand.Execute(mDialAddress.GetDialNumber());
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its descendants, so the first
        /// match in visual order wins. Returns null when no element of type T exists under the
        /// parent.
        /// </summary>
        private T GetObjectOfTypeInVisualTree<T>(DependencyObject parent) where T : DependencyObject
        {
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < childrenCount; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                    return child as T;

                T descendant = GetObjectOfTypeInVisualTree<T>(child);
                if (descendant != null)
                    return descendant;
            }

            return default(T);
        }    
        
        /// <summary>
        /// Raises the given routed event on a named element of the template, so the template's
        /// triggers and storyboards react as if the element had been clicked. A missing presenter
        /// or element makes the call do nothing.
        /// </summary>
        private void ManualStartAnimation(string templateName, string elementName, RoutedEventArgs eventArgs)
        {
            // FindResource throws when the key is absent, so the template key has to exist in the
            // resources reachable from this control.
            DataTemplate myDataTemplate = (DataTemplate)FindResource(templateName);

            if (myDataTemplate != null)
            {
                ContentPresenter myContentPresenter = GetObjectOfTypeInVisualTree<ContentPresenter>(CallButtons);
                if (myContentPresenter != null)
                {
                    UIElement contentElement = (UIElement)myDataTemplate.FindName(elementName, myContentPresenter);
                    if (contentElement != null)
                    {
                        contentElement.RaiseEvent(eventArgs);
                    }
                }
            }
        }
        
        /// <summary>
        /// Shared across all panels; the constructor binds them per instance to Ctrl+H and Ctrl+T.
        /// </summary>
        public static RoutedCommand Hold = new RoutedCommand();
        public static RoutedCommand Transfer = new RoutedCommand();
        
        /// <summary>
        /// Seconds between a non-conference call's participant failing to connect and the hangup of
        /// that participant.
        /// </summary>
        private const int mFailedToConnectTimerDuration = 3;
        /// <summary>
        /// Seconds that a failed conference invite stays shown before the failed invitee is hung
        /// up.
        /// </summary>
        private int mConferenceStatusUpdateTimerDuration = 2;
        /// <summary>
        /// Seconds that the transfer result text stays on screen. While this timer runs,
        /// UpdateConversationStatus changes nothing.
        /// </summary>
        private int mDelayUpdateStatusForTransferTimerDuration = 3;
        /// <summary>
        /// Seconds between a related conversation's participant failing to connect and the end of
        /// that related conversation.
        /// </summary>
        private int mRelatedConvEndFailedCallTimerDuration = 3;


        /// <summary>
        /// Status line text. UpdateConversationStatus writes it normally, and UpdateTransferStatus
        /// writes it during a transfer.
        /// </summary>
        public string ConversationConnectionStatus { get; private set; }

        public string RelatedParticipantConnectionStatus { get; private set; }

        /// <summary>
        /// Elapsed time as hours:minutes:seconds. It stays empty until the call connects and is
        /// cleared again when the DataContext changes.
        /// </summary>
        public string ConversationDuration { get; private set; }

        public bool MoreOptionsAvailable  { get; private set; }

        /// <summary>
        /// True only when the related conversation's first participant is CONNECTED. A null related
        /// conversation, or one with no participants, leaves the previous value.
        /// </summary>
        public bool RelatedMoreOptionsAvailable { get; private set; }

        /// <summary>
        /// Set by the conversation's recording events. The setter notifies, so bindings follow
        /// every change.
        /// </summary>
        public bool IsRecording
        {
            get
            {
                return mIsRecording;
            }
            private set
            {
                mIsRecording = value;
                NotifyPropertyChanged("IsRecording");
            }
        }

        /// <summary>
        /// TransferStatus sets this when it sees TRANSFER_FAILED, and the next transfer delay tick
        /// reads it and clears it.
        /// </summary>
        private bool mTransferFailed = false;
        private bool mIsRecording = false;
        /// <summary>
        /// Null until the first failed call is seen. StartTimerIfFailedToConnect then creates a new
        /// timer for each failure.
        /// </summary>
        private DispatcherTimer mEndFailedToConnectCallTimer;
        private DispatcherTimer mConferenceStatusUpdateTimer;
        private DispatcherTimer mDelayUpdateStatusForTransferTimer;
        private DispatcherTimer mRelatedConvEndFailedCallTimer;
        /// <summary>
        /// The conference invitee currently shown as failed and due to be hung up when the
        /// conference timer ticks. If a different failure turns up first, the old invitee is hung
        /// up at once and this is replaced.
        /// </summary>
        private Participant mFailedToConnectParticipantInConference;
                
        /// <summary>
        /// Does nothing until InitStartTime has set callStartTime and raised the flag.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            if (callTimerStarted)
            {
                TimeSpan startTime = DateTime.Now.Subtract(callStartTime);
                
                // Whole days are folded into the hours so the clock never wraps. For example, 1
                // day 2 h 3 min 4 s shows as 26:03:04, and past 99 hours the hour part simply
                // grows to three digits.
                ConversationDuration = (((startTime.Days * 24 + startTime.Hours).ToString("00"))) + ":"
                    + (startTime.Minutes.ToString("00")) + ":"
                    + (startTime.Seconds.ToString("00"));
                NotifyPropertyChanged("ConversationDuration");
            }
        }
        
        private DispatcherTimer timer;
        /// <summary>
        /// Set when the clock starts on CONNECTED. It keeps later status changes from resetting the
        /// start time, and is cleared when the call ends or the DataContext changes.
        /// </summary>
        private bool callTimerStarted = false;
        private DateTime callStartTime;

        /// <summary>
        /// Lets Prompt_LayoutUpdated compute the related status just once per related conversation;
        /// OnRelatedConversationRemoved clears it for the next one.
        /// </summary>
        private bool relatedParticipantStatusUpdated = false;

        private RedialTextBox mDialAddress;
        private ComboBox mQuickTransferTargets;

        /// <summary>
        /// Detaches every handler from the previous conversation before attaching them to the new
        /// one. Without that step, events from the old call would keep rewriting this panel's
        /// status, clock and buttons.
        /// </summary>
        private void OnDataContextChanged(object sender,
                                          DependencyPropertyChangedEventArgs e)
        {
            // The one-second timer is not stopped. With the flag cleared its ticks change nothing
            // until InitStartTime sees CONNECTED and sets a new start time.
            callTimerStarted = false;
            this.ConversationDuration = "";
            NotifyPropertyChanged("ConversationDuration");

            if (e.OldValue is kudu.Conversation)
            {
                kudu.Conversation conv = e.OldValue as kudu.Conversation;
                
                if (conv != null)
                {
                    conv.PropertyChanged -= OnConversationPropertyChanged;
                    
                    conv.ConvConnStatusChange -= OnConnectionStatusChange;

                    conv.ParticipantAdded -= OnParticipantAdded;
                    conv.ParticipantRemoved -= OnParticipantRemoved;

                    conv.RelatedConversationCreated -= OnRelatedConversationCreated;
                    conv.RelatedConversationRemoved -= OnRelatedConversationRemoved;

                    conv.RecordingStarted -= OnRecordingStarted;
                    conv.StartRecordingFailed -= OnStartRecordingFailed;
                    conv.RecordingStopped -= OnRecordingStopped;

                    conv.JoinConversationCreated -= onJoinConversationCreated;
                    conv.JoinConversationRemoved -= onJoinConversationRemoved;

                    // The service event is shared by all conversations, so each panel removes
                    // exactly the handler it added.
                    StartupService.Instance.MyPhoneService.MyConversationService.NewConversationAllowedUpdate -= OnNewConversationAllowedUpdate;

                    // Removes the per-participant handlers from everyone still in the old
                    // conversation; participants that have already left were handled in
                    // OnParticipantRemoved.
                    UnsubscribeToParticipants(conv);

                }
            }
            
            if (this.DataContext is kudu.Conversation)
            {
                kudu.Conversation conv = this.DataContext as kudu.Conversation;
                conv.PropertyChanged += OnConversationPropertyChanged;
                conv.ConvConnStatusChange += OnConnectionStatusChange;
                conv.ParticipantAdded += OnParticipantAdded;
                conv.ParticipantRemoved += OnParticipantRemoved;
                conv.RelatedConversationCreated += OnRelatedConversationCreated;
                conv.RelatedConversationRemoved += OnRelatedConversationRemoved;
                conv.RecordingStarted += OnRecordingStarted;
                conv.StartRecordingFailed += OnStartRecordingFailed;
                conv.RecordingStopped += OnRecordingStopped;

                // JoinConversationCreated and JoinConversationRemoved are subscribed here and are
                // removed in the old-value branch above.
                conv.JoinConversationCreated += onJoinConversationCreated;
                conv.JoinConversationRemoved += onJoinConversationRemoved;
                 
                StartupService.Instance.MyPhoneService.MyConversationService.NewConversationAllowedUpdate += OnNewConversationAllowedUpdate;
                
                // Participants already present when the conversation arrives are subscribed here;
                // those who join later are subscribed in OnParticipantAdded.
                SubscribeToParticipants(conv);
                
                // Computes the status text, the glow and the failed-call timer. InitStartTime then
                // starts the clock for a CONNECTED call or runs Cleanup for an ENDED one.
                UpdateConversationStatus(conv);
                InitStartTime(conv);
                UpdateGlow(conv);
            }
        }

        /// <summary>
        /// Only IsConference and IsHoldingLocally change what this panel shows. A change of
        /// IsConference also swaps the button layout.
        /// </summary>
        private void OnConversationPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.DataContext is kudu.Conversation)
            {
                if (e.PropertyName == "IsConference")
                {
                    UpdateConversationStatus(this.DataContext as kudu.Conversation);
                    UpdateMoreOptions();
                    UpdatePanelButtonsIsConference();
                }
                else if (e.PropertyName == "IsHoldingLocally")
                {
                    UpdateConversationStatus(this.DataContext as kudu.Conversation);
                    UpdateMoreOptions();
                }
            }
        }

        /// <summary>
        /// Every status change goes to InitStartTime first, which starts the clock on CONNECTED and
        /// runs Cleanup on ENDED. Leaving a ringing state hides the matching answer buttons.
        /// </summary>
        private void OnConnectionStatusChange(kudu.Conversation.ConnectionStatusEnum from,
                                              kudu.Conversation.ConnectionStatusEnum to)
        {
            InitStartTime(this.DataContext as kudu.Conversation);

            // Keyed on the state being left, not the one entered. The helpers check the current
            // status again before hiding anything.
            if (from.Equals(kudu.Conversation.ConnectionStatusEnum.INCOMING_RINGING))
            {
                UpdatePanelButtonsIncomingRinging();
            }
            else if (from.Equals(kudu.Conversation.ConnectionStatusEnum.VIDEO_INCOMING_RINGING))
            {
                UpdatePanelButtonsVideoIncomingRinging();
            }
        }

        /// <summary>
        /// Uses the first case that matches, in this order: incoming ringing, local hold, connected
        /// or video connected, ON_HOLD. Local hold is tested before connection status, so a held
        /// call that is still CONNECTED gets the hold color. Other statuses, such as ENDED, keep
        /// the current color.
        /// </summary>
        private void UpdateGlow(kudu.Conversation conversation)
        {
            LinearGradientBrush myLGB = new LinearGradientBrush();

            if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.INCOMING_RINGING))
            {
                myLGB = (LinearGradientBrush)FindResource("CallPanelIncomingCall_BGFill");
                animateCallPanelBG(myLGB);
            }
            else if (conversation.IsHoldingLocally)
            {
                myLGB = (LinearGradientBrush)FindResource("CallPanelOnHold_BGFill");
                animateCallPanelBG(myLGB);
            }
            else if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.CONNECTED) || conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.VIDEO_CONNECTED))
            {
                myLGB = (LinearGradientBrush)FindResource("CallPanelActive_BGFill");
                animateCallPanelBG(myLGB);
            }
            else if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.ON_HOLD))
            {
                myLGB = (LinearGradientBrush)FindResource("CallPanelOnHold_BGFill");
                animateCallPanelBG(myLGB);

            }
        }

        /// <summary>
        /// Animates only the panel's third gradient stop, named stop3, to the color of stop index 2
        /// of the chosen resource brush over half a second; every brush passed in therefore needs
        /// at least three stops.
        /// </summary>
        private void animateCallPanelBG(LinearGradientBrush lgb)
        {
            var a = new ColorAnimation();
            // Reading stop3.Color returns the current animated value, so a new glow starts from
            // whatever color is on screen rather than jumping back first.
            a.From = stop3.Color;
            a.To = lgb.GradientStops[2].Color;
            a.Duration = TimeSpan.FromSeconds(.5);
            a.AccelerationRatio = 0.2;
            a.DecelerationRatio = 0.5;

            Storyboard.SetTargetName(a, "stop3");
            Storyboard.SetTargetProperty(a, new PropertyPath(GradientStop.ColorProperty));

            var storyboard = new Storyboard();
            storyboard.Children.Add(a);
            // Begin(this) resolves the target name "stop3" in this control's name scope.
            storyboard.Begin(this);
        }        

        /// <summary>
        /// Returns the first participant whose status is FAILED_TO_CONNECT, or null when there is
        /// none.
        /// </summary>
        private Participant FailedToConnect(kudu.Conversation conversation)
        {
            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            while (itr.MoveNext())
            {
                if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT))
                {
                    return itr.Current;
                }
            }
            return null;
        }
              
        /// <summary>
        /// Returns the first participant still CALLING, or null. ConferenceStatus asks this only
        /// after CallingParticipantsInConference has ruled out two or more.
        /// </summary>
        private Participant CallingOneParticipantInConference(kudu.Conversation conv)
        {
            IEnumerator<Participant> itr = conv.AllParticipants.GetEnumerator();
            
            itr.Reset();
            while (itr.MoveNext())
            {
                if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.CALLING))
                {
                    return itr.Current;
                }
            }
            return null;
        }

        /// <summary>
        /// True only for two or more calling participants. For example, a single caller gives
        /// false, and ConferenceStatus names that caller instead.
        /// </summary>
        private bool CallingParticipantsInConference(kudu.Conversation conv)
        {
            int callingParticipants = 0;
            IEnumerator<Participant> itr = conv.AllParticipants.GetEnumerator();
            
            itr.Reset();
            while (itr.MoveNext())
            {
                if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.CALLING))
                {
                    callingParticipants++;
                }
            }
            return callingParticipants > 1;
        }

        /// <summary>
        /// Start and Stop attach and detach the tick handler together. ConferenceStatus stops a
        /// running timer before restarting it, so only one handler is ever attached.
        /// </summary>
        private void StartConfStatusUpdateTimer()
        {         
            mConferenceStatusUpdateTimer.Tick += ConferenceStatusUpdateTimerTick;
            mConferenceStatusUpdateTimer.Start();        
        }

        private void StopConfStatusUpdateTimer()
        {
            mConferenceStatusUpdateTimer.Tick -= ConferenceStatusUpdateTimerTick;
            mConferenceStatusUpdateTimer.Stop();
        }

        /// <summary>
        /// Fires at most once per start because it stops and detaches itself first.
        /// </summary>
        private void ConferenceStatusUpdateTimerTick(Object Sender,
                                                     EventArgs e)
        {
            StopConfStatusUpdateTimer();

            if (mFailedToConnectParticipantInConference != null)
            {
                mFailedToConnectParticipantInConference.HangupCommand.Execute();
                mFailedToConnectParticipantInConference = null;
            }

            // ConversationStatus runs again here. In a conference, ConferenceStatus records any
            // further failed participant and starts this timer again.
            ConversationStatus(this.DataContext as kudu.Conversation);
        }

        /// <summary>
        /// Builds the conference status line from the first matching case, in this order: a failed
        /// invitee, several invitees calling, one invitee calling, local hold, and otherwise a
        /// participant count.
        /// </summary>
        private string ConferenceStatus(kudu.Conversation conversation)
        {
            Participant failedToConnectParticipant = FailedToConnect(conversation);
            
            if (failedToConnectParticipant != null)
            {
                // The first failure starts the 2-second timer. A later refresh that finds the same
                // failed participant neither restarts the timer nor delays the hangup.
                if (mFailedToConnectParticipantInConference == null)
                {
                    mFailedToConnectParticipantInConference = failedToConnectParticipant;
                    
                    StartConfStatusUpdateTimer();
                }
                else
                {
                    // A different failed participant makes the old one hang up at once. The timer
                    // restarts, so the new failure is shown for the full 2 seconds.
                    if (failedToConnectParticipant != mFailedToConnectParticipantInConference)
                    {
                        mFailedToConnectParticipantInConference.HangupCommand.Execute();

                        mFailedToConnectParticipantInConference = failedToConnectParticipant;

                        if (mConferenceStatusUpdateTimer.IsEnabled)
                        {
                            StopConfStatusUpdateTimer();
                        }

                        StartConfStatusUpdateTimer();
                    }
                }
                // The failure text is returned on every refresh while that participant stays
                // failed, whether or not the timer was just started.
                return Strings.Strings.phonecall_confcall_inviteFailed + " " + failedToConnectParticipant.MyCallInfo.AddressToDisplay;
            }

            if (CallingParticipantsInConference(conversation))
            {
                return Strings.Strings.phonecall_confcall_invitingMoreParticipants;
            }

            Participant callingParticipant = CallingOneParticipantInConference(conversation);

            if (callingParticipant != null)
            {
                return Strings.Strings.phonecall_confcall_inviting + " " + callingParticipant.MyCallInfo.AddressToDisplay;
            }

            if (conversation.IsHoldingLocally)
            {
                return Strings.Strings.conferencecall_conferenceOnHold;
            }

            String status = Strings.Strings.conferencecall_conferenceparticipantsprefix;
            // The count shown is the participant list size plus one. For example, two entries in
            // AllParticipants show as 3.
            int participants = conversation.AllParticipants.Count + 1;
            status += " ";
            status += participants;
            status += " ";
            status += Strings.Strings.conferencecall_conferenceParticipantsPostfix;

            return status;
        }

        /// <summary>
        /// Runs the XAML status converter directly, outside any binding, to turn the participant's
        /// ConnectionStatus into display text.
        /// </summary>
        private string ParticipantStatus(Participant participant)
        {
            ParticipantConnectionStatusEnumToStringConverter converter = new ParticipantConnectionStatusEnumToStringConverter();

            return converter.Convert(participant.ConnectionStatus, null, null, null) as string;
        }      

        /// <summary>
        /// Does nothing while the transfer delay timer runs, so the transfer result stays visible;
        /// the delay tick calls this again afterwards. Each refresh also updates the glow and may
        /// arm the failed-call timer.
        /// </summary>
        private void UpdateConversationStatus(kudu.Conversation conversation)
        {
            if (! mDelayUpdateStatusForTransferTimer.IsEnabled)
            {
                ConversationConnectionStatus = ConversationStatus(conversation);
                NotifyPropertyChanged("ConversationConnectionStatus");
                UpdateGlow(conversation);

                StartTimerIfFailedToConnect(conversation); 
            }
        }

        /// <summary>
        /// Looks only at the first participant of the related conversation.
        /// </summary>
        private void UpdateRelatedMoreOptions(kudu.RelatedConversation conv)
        {
            if (conv == null)
            {
                return;
            }

            IEnumerator<Participant> itr = conv.AllParticipants.GetEnumerator();
            
            itr.Reset();
            if (itr.MoveNext())
            {
                if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.CONNECTED))
                {
                    RelatedMoreOptionsAvailable = true;
                    NotifyPropertyChanged("RelatedMoreOptionsAvailable");
                }
                else
                {
                    RelatedMoreOptionsAvailable = false;
                    NotifyPropertyChanged("RelatedMoreOptionsAvailable");
                }
            }
        }

        /// <summary>
        /// The callPanelDropDown feature flag being off forces false, and so does a conference.
        /// Otherwise the button is offered when at least one of the four menu actions can run at
        /// this moment.
        /// </summary>
        private void UpdateMoreOptions()
        {                       
            if (! FeaturesLock.features.callPanelDropDown)
            {
                MoreOptionsAvailable = false;
                NotifyPropertyChanged("MoreOptionsAvailable");
                return;
            }

            kudu.Conversation conv = this.DataContext as kudu.Conversation;

            if (conv.IsConference)
            {
                MoreOptionsAvailable = false;
                NotifyPropertyChanged("MoreOptionsAvailable");
            }
            else
            {
                // The same four checks decide, at click time, which items OnMoreOptionsClicked
                // puts in the menu.
                MoreOptionsAvailable = IMAllowed() || 
                                       MergeAllowed() || 
                                       InviteAllowed() ||
                                       CallRecordingAllowed() ;

                NotifyPropertyChanged("MoreOptionsAvailable");
            }
        }

        /// <summary>
        /// Only a conversation created for conferencing that has not yet become one qualifies, and
        /// only its first participant is checked for CALLING.
        /// </summary>
        private void UpdatePanelButtonsStartedForConferencing()
        {
            kudu.Conversation conv = this.DataContext as kudu.Conversation;

            if (conv.CreatedForConferencing && !conv.IsConference)
            {
                IEnumerator<Participant> itr = (this.DataContext as kudu.Conversation).AllParticipants.GetEnumerator();

                itr.Reset();
                if (itr.MoveNext())
                {
                    if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.CALLING))
                    {
                        ManualStartAnimation("CallControlButtonsHorizontal", "IsConferenceButton", new RoutedEventArgs(Button.ClickEvent));
                    }
                }
            }
        }

        /// <summary>
        /// Switches between the conference and non-conference layouts each time IsConference
        /// changes.
        /// </summary>
        private void UpdatePanelButtonsIsConference()
        {
            if ((this.DataContext as kudu.Conversation).IsConference)
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "IsConferenceButton", new RoutedEventArgs(Button.ClickEvent));
            }
            else
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "NotConferenceButton", new RoutedEventArgs(Button.ClickEvent));
            }
        }

        /// <summary>
        /// The ringing buttons are hidden only if the conversation is no longer INCOMING_RINGING.
        /// The video helper below does the same check against VIDEO_INCOMING_RINGING.
        /// </summary>
        private void UpdatePanelButtonsIncomingRinging()
        {
            if (!(this.DataContext as kudu.Conversation).ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.INCOMING_RINGING))
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "HideIncomingRingingButton", new RoutedEventArgs(Button.ClickEvent));
            }            
        }

        private void UpdatePanelButtonsVideoIncomingRinging()
        {
            if (!(this.DataContext as kudu.Conversation).ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.VIDEO_INCOMING_RINGING))
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "HideVideoIncomingRingingButton", new RoutedEventArgs(Button.ClickEvent));
            }
        }

        /// <summary>
        /// Each of these four checks asks the conversation's command whether it can run now;
        /// nothing is cached.
        /// </summary>
        private bool MergeAllowed()
        {            
            return (this.DataContext as kudu.Conversation).MergeCommand.CanExecute();
        }

        private bool IMAllowed()
        {
            return (this.DataContext as kudu.Conversation).ImCommand.CanExecute();
        }

        /// <summary>
        /// Asked with an empty string as the argument. The invite is later executed with the
        /// address taken from the dial box.
        /// </summary>
        private bool InviteAllowed()
        {
            return (this.DataContext as kudu.Conversation).CallAndAddParticipantCommand.CanExecute("");
        }

        /// <summary>
        /// True when recording can be either started or stopped. The menu then uses the start check
        /// to pick the item's label and action.
        /// </summary>
        private bool CallRecordingAllowed()
        {
            return (this.DataContext as kudu.Conversation).StartRecordingCommand.CanExecute("")||
                   (this.DataContext as kudu.Conversation).StopRecordingCommand.CanExecute();
        }

        /// <summary>
        /// Conferences are skipped because ConferenceStatus handles their failures on its own
        /// timer.
        /// </summary>
        private void StartTimerIfFailedToConnect(kudu.Conversation conversation)
        {
            if (conversation.IsConference)
            {
                return;
            }

            // While a countdown runs, further refreshes do not restart it, so the hangup comes 3
            // seconds after the first failure was seen.
            if (mEndFailedToConnectCallTimer != null && mEndFailedToConnectCallTimer.IsEnabled)
            {
                return;
            }

            if (FailedToConnect(conversation) != null)
            {
                // A new timer is made for each failure. The previous one has by then stopped and
                // detached its handler in its own tick.
                mEndFailedToConnectCallTimer = new DispatcherTimer();
                mEndFailedToConnectCallTimer.Interval = new TimeSpan(0, 0, mFailedToConnectTimerDuration);
                mEndFailedToConnectCallTimer.Start();
                mEndFailedToConnectCallTimer.Tick += EndFailedToConnectCallTimerTick;
            }
        }

        /// <summary>
        /// Fires once, then hangs up the first participant only if it is still FAILED_TO_CONNECT. A
        /// participant that recovered or left within the 3 seconds is not touched.
        /// </summary>
        private void EndFailedToConnectCallTimerTick(Object sender,
                                                     EventArgs e)
        {
            mEndFailedToConnectCallTimer.Stop();
            mEndFailedToConnectCallTimer.Tick -= EndFailedToConnectCallTimerTick;

            if (this.DataContext is kudu.Conversation)
            {
                IEnumerator<Participant> itr = (this.DataContext as kudu.Conversation).AllParticipants.GetEnumerator();

            itr.Reset();
            if (itr.MoveNext())
            {
                if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT))
                {
                    itr.Current.HangupCommand.Execute();
                }
                }
            
            }
        }

        /// <summary>
        /// Gives the status line for a conversation. Conferences go to ConferenceStatus. Otherwise
        /// the cases are checked in this order: ended, local hold, first participant on remote
        /// hold, first participant's converted status. An empty participant list gives an empty
        /// string.
        /// </summary>
        private string ConversationStatus(kudu.Conversation conversation)
        {
            if (conversation.IsConference)
            {
                return ConferenceStatus(conversation);
            }

            if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.ENDED))
            {
                return Strings.Strings.phonecall_callEnded;
            }            

            if (conversation.IsHoldingLocally)
            {
                return Strings.Strings.phonecall_localHold;
            }            

            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();
            
            itr.Reset();
            if (itr.MoveNext())
            {
                if (itr.Current.HoldingRemotely)
                {
                    return Strings.Strings.phonecall_remoteHold;
                }
                return ParticipantStatus(itr.Current);
            }            
            
            return "";                           
        }

        /// <summary>
        /// Only CONNECTED starts the clock, and only once while the flag stays set. ENDED clears
        /// the flag and calls Cleanup, while other statuses leave the clock as it is.
        /// </summary>
        private void InitStartTime(kudu.Conversation conversation)
        {
            if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.CONNECTED) && !callTimerStarted)
            {
                timer.Start();
                callStartTime = DateTime.Now;
                callTimerStarted = true;
            }
            else if (conversation.ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.ENDED))
            {
                callTimerStarted = false;
                Cleanup();
            }
        }

        /// <summary>
        /// Detaches the DataContextChanged handler and the clock tick, and cleans up the input mic
        /// level. After this, a new DataContext is no longer wired up by this panel.
        /// </summary>
        private void Cleanup()
        {
            DataContextChanged -= OnDataContextChanged;
            timer.Tick -= OnTimerTick;
            InputMicLevel.Cleanup();
        }
              
        /// <summary>
        /// Late joiners get the PropertyChanged and AddToContactsReq handlers. The status is then
        /// refreshed and the dial number cleared in the RedialTextBox found under this panel.
        /// </summary>
        private void OnParticipantAdded(kudu.Participant part)
        {
            if (this.DataContext is kudu.Conversation)
            {
                part.PropertyChanged += OnParticipantPropertyChanged;

                part.Addr.AddToContactsReq += OnAddToContactsReq;

                UpdateConversationStatus(this.DataContext as kudu.Conversation);

                RedialTextBox chatBox = MainWindow.FindVisualChild<RedialTextBox>(this);
                chatBox.ClearDialNumber();
            }   
        }

        /// <summary>
        /// Mirrors OnParticipantAdded by removing the same two handlers and then refreshing the
        /// status.
        /// </summary>
        private void OnParticipantRemoved(kudu.Participant part)
        {
            if (this.DataContext is kudu.Conversation)
            {
                part.PropertyChanged -= OnParticipantPropertyChanged;

                part.Addr.AddToContactsReq -= OnAddToContactsReq;

                UpdateConversationStatus(this.DataContext as kudu.Conversation);
            }
        }

        void OnRecordingStarted()
        {
            this.IsRecording = true;
        }

        /// <summary>
        /// Clears the recording flag and opens a window with the recording's path, file name and
        /// extension.
        /// </summary>
        void OnRecordingStopped(String path,
                                String recordedFile,
                                String fileExt,
                                Boolean isScreenshareMedia)
        {
            this.IsRecording = false;

            Kudu.Dialogs.CallRecordingWindow myCallRecordingWindow = new Kudu.Dialogs.CallRecordingWindow(path, recordedFile, fileExt);
            myCallRecordingWindow.Show();
        }

        void OnStartRecordingFailed()
        {
        }

        /// <summary>
        /// A change in any subscribed participant's contact state recomputes the more-options flag.
        /// </summary>
        void OnIsContactUpdate(Boolean isContact)
        {
            UpdateMoreOptions();
        }

        /// <summary>
        /// The conversation service reports a change in whether new conversations are allowed, and
        /// the more-options flag is recomputed.
        /// </summary>
        private void OnNewConversationAllowedUpdate(Boolean allow)
        {
            UpdateMoreOptions();
        }

        /// <summary>
        /// Two paths: with Outlook contacts, a new Outlook contact is created from the address, and
        /// nothing else happens. Otherwise a contact is prepared with the address as its single URI
        /// address and opened in the contact editor.
        /// </summary>
        private void OnAddToContactsReq(string addr)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                Kudu.Utils.Outlook.NewContact(addr, "", addr, new List<String>());
                return;
            }

            ContactModifier modifyingContact = StartupService.Instance.MyPhoneService.MyContactService.NewContact;
            ObservableCollection<ContactAddress> contactAddress = new ObservableCollection<ContactAddress>();
            ContactAddress newContactAddress = new ContactAddress(AddressTypeEnum.UriAddress, addr);

            contactAddress.Add(newContactAddress);
            // The address list is wrapped read-only before it is handed to the contact modifier.
            modifyingContact.Addresses = new ReadOnlyObservableCollection<ContactAddress>(contactAddress);

            ReadOnlyObservableCollection<String> groups = StartupService.Instance.MyPhoneService.MyContactService.Groups;
            // The contact goes into the first existing group only when at least one group exists;
            // with none, Groups is not set here.
            if (groups.Count > 0)
            {
                ObservableCollection<string> contactGroups = new ObservableCollection<String>();
                contactGroups.Add(groups[0]);
                modifyingContact.Groups = new ReadOnlyObservableCollection<string>(contactGroups);
            }
            ContactEditor myContactEditor = ContactEditor.Create(modifyingContact);
            myContactEditor.Show();            
        }

        /// <summary>
        /// ConnectionStatus and HoldingRemotely changes refresh the normal status. TransferStatus
        /// changes take the transfer path, which holds the status line for a while.
        /// </summary>
        private void OnParticipantPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.DataContext is kudu.Conversation)
            { 
                if (e.PropertyName == "ConnectionStatus")
                {
                    UpdateConversationStatus(this.DataContext as kudu.Conversation);
                }
                else if (e.PropertyName == "TransferStatus")
                {
                    UpdateTransferStatus(this.DataContext as kudu.Conversation);
                }
                else if (e.PropertyName == "HoldingRemotely")
                {
                    UpdateConversationStatus(this.DataContext as kudu.Conversation);
                }
            }
        }

        /// <summary>
        /// Armed once. Calls made while it is running are ignored, so the result shows for 3
        /// seconds counted from the first time the transfer was seen to have stopped.
        /// </summary>
        private void DelayUpdateConversationStatusForTransfer()
        {
            if (!mDelayUpdateStatusForTransferTimer.IsEnabled)
            {
                mDelayUpdateStatusForTransferTimer.Start();
                mDelayUpdateStatusForTransferTimer.Tick += DelayUpdateStatusForTransferTimerTick;
            }
        }    
        
        /// <summary>
        /// Stops after one tick. A failed transfer hangs up the first participant if that
        /// participant failed to connect, and otherwise the normal status comes back. A transfer
        /// that did not fail always restores the normal status.
        /// </summary>
        private void DelayUpdateStatusForTransferTimerTick(Object Sender,
                                                           EventArgs e)
        {
            mDelayUpdateStatusForTransferTimer.Tick -= DelayUpdateStatusForTransferTimerTick;
            mDelayUpdateStatusForTransferTimer.Stop();

            // The flag is cleared before acting, so a later transfer starts fresh.
            if (mTransferFailed)
            {
                mTransferFailed = false;

                if (FailedToConnect(this.DataContext as kudu.Conversation) != null)
                {
                    IEnumerator<Participant> itr = (this.DataContext as kudu.Conversation).AllParticipants.GetEnumerator();

                    itr.Reset();
                    if (itr.MoveNext())
                    {
                        if (itr.Current.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT))
                        {
                            itr.Current.HangupCommand.Execute();
                        }
                    }
                }
                else
                {
                    UpdateConversationStatus(this.DataContext as kudu.Conversation);
                }
            }
            else
            {
                UpdateConversationStatus(this.DataContext as kudu.Conversation);
            }
        }
      
        /// <summary>
        /// Writes the status directly, bypassing the delay check in UpdateConversationStatus. Once
        /// the conversation stops transferring, the delay is armed and normal status returns 3
        /// seconds later.
        /// </summary>
        private void UpdateTransferStatus(kudu.Conversation conversation)
        {
            ConversationConnectionStatus = TransferStatus(conversation);
            NotifyPropertyChanged("ConversationConnectionStatus");

            if (!IsTransferring())
            {
                DelayUpdateConversationStatusForTransfer();
            }
        }       

        private bool IsTransferring()
        {
            return (this.DataContext as kudu.Conversation).IsTransferring;
        }

        /// <summary>
        /// Reads the first participant's TransferStatus for a non-conference call. Conferences, and
        /// states not listed below, give an empty string.
        /// </summary>
        private string TransferStatus(kudu.Conversation conversation)
        {
            if (!conversation.IsConference)
            {
                IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

                itr.Reset();
                itr.MoveNext();

                if (itr.Current.TransferStatus.Equals(Participant.TransferStatusEnum.TRANSFER_SUCCEEDED))
                {
                    return Strings.Strings.calltransfer_transferSucceeded;
                }

                if(itr.Current.TransferStatus.Equals(Participant.TransferStatusEnum.TRANSFER_FAILED))
                {
                    // Records the failure as a side effect, for the delay tick to act on.
                    mTransferFailed = true;
                    return Strings.Strings.calltransfer_transferFailed;
                }

                if (itr.Current.TransferStatus.Equals(Participant.TransferStatusEnum.TRANSFER_REQUESTED))
                {
                    return Strings.Strings.calltransfer_transferCalling + " " + itr.Current.TransferTarget;
                }

                if (itr.Current.TransferStatus.Equals(Participant.TransferStatusEnum.BEING_TRANSFERRED))
                {
                    return Strings.Strings.calltransfer_beingTransferred;
                }

                return "";
            }
            return "";
        }

        /// <summary>
        /// Attaches the three per-participant handlers to everyone currently in the conversation.
        /// UnsubscribeToParticipants below removes the same three.
        /// </summary>
        private void SubscribeToParticipants(kudu.Conversation conversation)
        {
            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            while (itr.MoveNext())
            {
                itr.Current.PropertyChanged += OnParticipantPropertyChanged;

                itr.Current.Addr.AddToContactsReq += OnAddToContactsReq;

                itr.Current.Addr.IsContactUpdate += OnIsContactUpdate;
            }
        }

        private void UnsubscribeToParticipants(kudu.Conversation conversation)
        {
            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            while (itr.MoveNext())
            {
                itr.Current.PropertyChanged -= OnParticipantPropertyChanged;

                itr.Current.Addr.AddToContactsReq -= OnAddToContactsReq;

                itr.Current.Addr.IsContactUpdate -= OnIsContactUpdate;
            }
        }

        /// <summary>
        /// A join conversation hides this panel's buttons. A conference first drops back to the
        /// non-conference layout so the hide starts from that layout.
        /// </summary>
        private void onJoinConversationCreated(kudu.JoinConversation join)
        {
            if ((this.DataContext as kudu.Conversation).IsConference)
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "NotConferenceButton", new RoutedEventArgs(Button.ClickEvent));
            }

            ManualStartAnimation("CallControlButtonsHorizontal", "HideConversationButtons", new RoutedEventArgs(Button.ClickEvent));
        }
        
        /// <summary>
        /// Restores the conference layout or brings the normal buttons back, depending on the
        /// conversation's state at the time.
        /// </summary>
        private void onJoinConversationRemoved(kudu.JoinConversation join)
        {
            if ((this.DataContext as kudu.Conversation).IsConference)
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "IsConferenceButton", new RoutedEventArgs(Button.ClickEvent));
            }
            else
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "BringBackConversationButtons", new RoutedEventArgs(Button.ClickEvent));
            }
        }

        /// <summary>
        /// Subscribes to the related conversation and its current participants and clears the dial
        /// box. The first related status text comes from Prompt_LayoutUpdated.
        /// </summary>
        private void OnRelatedConversationCreated(kudu.RelatedConversation related)
        {
            related.PropertyChanged += OnRelatedConversationPropertyChanged;

            SubscribeToRelatedParticipants(related);

            RedialTextBox chatBox = MainWindow.FindVisualChild<RedialTextBox>(this);
            chatBox.ClearDialNumber();            
        }       

        /// <summary>
        /// Brings the normal buttons back for non-conference calls and resets the one-time flag so
        /// the next related conversation gets its own initial update.
        /// </summary>
        private void OnRelatedConversationRemoved(kudu.RelatedConversation related)
        {

            if (!(this.DataContext as kudu.Conversation).IsConference)
            {
                ManualStartAnimation("CallControlButtonsHorizontal", "BringBackConversationButtons", new RoutedEventArgs(Button.ClickEvent));
            }

            relatedParticipantStatusUpdated = false;

            related.PropertyChanged -= OnRelatedConversationPropertyChanged;
            
            UnsubscribeToRelatedParticipants(related);
        }

        /// <summary>
        /// For the related conversation, only a change of its local hold state updates the related
        /// status text.
        /// </summary>
        private void OnRelatedConversationPropertyChanged(object sender,
                                                          PropertyChangedEventArgs e)
        {
            if (this.DataContext is kudu.Conversation)
            {
                if (e.PropertyName == "IsHoldingLocally")
                {
                    UpdateRelatedParticipantStatus((this.DataContext as kudu.Conversation).MyRelatedConversation);
                }
            }
        }
                              
        /// <summary>
        /// A participant's connection change updates both the related status and its more-options
        /// flag. A remote hold change updates the text only.
        /// </summary>
        private void OnRelatedParticipantPropertyChanged(object sender,
                                                         PropertyChangedEventArgs e) 
        {
            if (this.DataContext is kudu.Conversation)
            {
                if (e.PropertyName == "ConnectionStatus")
                {                                       
                    UpdateRelatedParticipantStatus((this.DataContext as kudu.Conversation).MyRelatedConversation);
                    UpdateRelatedMoreOptions((this.DataContext as kudu.Conversation).MyRelatedConversation);
                }                
                else if (e.PropertyName == "HoldingRemotely")
                {
                    UpdateRelatedParticipantStatus((this.DataContext as kudu.Conversation).MyRelatedConversation);
                }
            }
        }
        
        private void SubscribeToRelatedParticipants(kudu.RelatedConversation conversation)
        {
            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            while (itr.MoveNext())
            {
                itr.Current.PropertyChanged += OnRelatedParticipantPropertyChanged;
            }
        }        

        private void UnsubscribeToRelatedParticipants(kudu.RelatedConversation conversation)
        {
            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            while (itr.MoveNext())
            {
                itr.Current.PropertyChanged -= OnRelatedParticipantPropertyChanged;
            }
        }
      
        private void UpdateRelatedParticipantStatus(kudu.RelatedConversation conversation)
        {
            RelatedParticipantConnectionStatus = RelatedParticipantStatus(conversation);
            NotifyPropertyChanged("RelatedParticipantConnectionStatus");
        }

        /// <summary>
        /// Fires once, then ends the related conversation if one still exists at that moment.
        /// </summary>
        private void RelatedConvEndFailedCallTimerTick(Object sender,
                                                       EventArgs e)
        {
            mRelatedConvEndFailedCallTimer.Stop();
            mRelatedConvEndFailedCallTimer.Tick -= RelatedConvEndFailedCallTimerTick;

            RelatedConversation relatedConversation = (this.DataContext as kudu.Conversation).MyRelatedConversation;

            if (relatedConversation != null)
            {
                relatedConversation.EndCommand.Execute();
            }
        }

        /// <summary>
        /// Arms the timer only for a participant that failed to connect. A timer already running is
        /// left alone, so repeated status reads do not push the end back.
        /// </summary>
        private void StartRelatedConvEndFailedCallTimer(Participant part)
        {
            if (part.ConnectionStatus.Equals(Participant.ConnectionStatusEnum.FAILED_TO_CONNECT))
            {
                if (!mRelatedConvEndFailedCallTimer.IsEnabled)
                {
                    mRelatedConvEndFailedCallTimer.Start();
                    mRelatedConvEndFailedCallTimer.Tick += RelatedConvEndFailedCallTimerTick;
                }
            }
        }

        /// <summary>
        /// Gives the related participant's status text, from the first matching case in this order:
        /// the related conversation on local hold, the participant on remote hold, the converted
        /// connection status. A null conversation or an empty participant list gives an empty
        /// string.
        /// </summary>
        private string RelatedParticipantStatus(kudu.RelatedConversation conversation)
        {
            if (conversation == null)
                return "";

            IEnumerator<Participant> itr = conversation.AllParticipants.GetEnumerator();

            itr.Reset();
            if (itr.MoveNext())
            {  
                // Computing the text also checks for failure, so any status refresh can arm the
                // end timer.
                StartRelatedConvEndFailedCallTimer(itr.Current);

                if (conversation.IsHoldingLocally)
                {
                    return Strings.Strings.phonecall_localHold; 
                }
                else if(itr.Current.HoldingRemotely)
                {
                    return Strings.Strings.phonecall_remoteHold;
                }else
                {
                    ParticipantConnectionStatusEnumToStringConverter converter = new ParticipantConnectionStatusEnumToStringConverter();
                    return converter.Convert(itr.Current.ConnectionStatus, null, null, null) as string;
                }               
            }            
            return "";
        }       

        /// <summary>
        /// LayoutUpdated fires often, so the flag limits this to the first layout pass after a
        /// related conversation appears; that pass sets the initial related status and options.
        /// </summary>
        private void Prompt_LayoutUpdated(object sender, EventArgs e)
        {
            if (this.DataContext is kudu.Conversation)
            {
                if (relatedParticipantStatusUpdated)
                {
                    return;
                }

                RelatedConversation relatedConv = (this.DataContext as kudu.Conversation).MyRelatedConversation;

                if (relatedConv != null)
                {                    
                    relatedParticipantStatusUpdated = true;

                    UpdateRelatedParticipantStatus(relatedConv);
                    UpdateRelatedMoreOptions(relatedConv);
                }
            }
        }

        /// <summary>
        /// Attaches the click handler to the template's MoreOptions toggle each time it is called.
        /// UserControl_Loaded is the caller.
        /// </summary>
        private void HookupMoreOptions()
        {
            ContentPresenter myContentPresenter = MainWindow.FindVisualChild<ContentPresenter>(CallButtons);
            DataTemplate myDataTemplate = myContentPresenter.ContentTemplate;

            ToggleButton moreOptionsButton = myDataTemplate.FindName("MoreOptions", myContentPresenter) as ToggleButton;
            moreOptionsButton.Click += OnMoreOptionsClicked;
        }

        private void OnInviteClicked(object sender, RoutedEventArgs e)
        {            
            ManualStartAnimation("CallControlButtonsHorizontal", "Invite", new RoutedEventArgs(Button.ClickEvent));
        }

        private void OnStartRecordingClicked(object sender,
                                             RoutedEventArgs e)
        {
            (this.DataContext as kudu.Conversation).StartRecordingCommand.Execute(Kudu.Utils.Application.RecordedCallsLocation());
        }
        
        /// <summary>
        /// Builds a new context menu on each click from what is allowed at that moment, in this
        /// order: invite, IM, merge, recording. If nothing is allowed, no menu opens.
        /// </summary>
        private void OnMoreOptionsClicked(object sender, RoutedEventArgs e)
        {
            List<Control> options = new List<Control>();

            if (InviteAllowed())
            {
                MenuItem inviteMenuItem = Kudu.Utils.Controls.CreateStylizedMenuItem(this);
                inviteMenuItem.Header = Strings.Strings.menucontext_call_confInvite;
                inviteMenuItem.Click += OnInviteClicked;
                options.Add(inviteMenuItem);
            }           
            

            if (IMAllowed())
            {
                MenuItem sendIMMenuItem = Kudu.Utils.Controls.CreateStylizedMenuItem(this);
                sendIMMenuItem.Header = Strings.Strings.menucontext_IM_sendIM;
                sendIMMenuItem.Command = (this.DataContext as kudu.Conversation).ImCommand;
                options.Add(sendIMMenuItem);
            }

            if (MergeAllowed())
            {
                MenuItem mergeMenuItem = Kudu.Utils.Controls.CreateStylizedMenuItem(this);
                mergeMenuItem.Header = Strings.Strings.menucontext_call_merge;
                mergeMenuItem.Command = (this.DataContext as kudu.Conversation).MergeCommand;
                options.Add(mergeMenuItem);
            }
       
            if (CallRecordingAllowed())
            {
                MenuItem recordCallItem = Kudu.Utils.Controls.CreateStylizedMenuItem(this);
                // Start recording is offered when it can run, and its Click passes the recorded
                // calls folder. Otherwise the item binds to the stop command.
                if ((this.DataContext as kudu.Conversation).StartRecordingCommand.CanExecute(""))
                {
                    recordCallItem.Header = Strings.Strings.menucontext_call_startrecording;
                    recordCallItem.Click += OnStartRecordingClicked;
                }
                else
                {
                    recordCallItem.Header = Strings.Strings.menucontext_call_stoprecording;
                    recordCallItem.Command = (this.DataContext as kudu.Conversation).StopRecordingCommand;
                }
                options.Add(recordCallItem);
            }
            
            // The menu is opened directly through IsOpen rather than being attached as the
            // button's ContextMenu.
            if (options.Count > 0)
            {
                ContextMenu moreOptions = Kudu.Utils.Controls.CreateStylizedContextMenu(this);
                IEnumerator<Control> itr = options.GetEnumerator();
                itr.Reset();
                while (itr.MoveNext())
                {
                    moreOptions.Items.Add(itr.Current);
                }
                moreOptions.IsOpen = true;
            }
        }

        /// <summary>
        /// Only acts when the DataContext is a conversation. It sets the more-options flag, hooks
        /// the button and gives a connected call keyboard focus, which also enables the hold
        /// shortcut.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is kudu.Conversation)
            {
                UpdateMoreOptions();
                HookupMoreOptions();
                // A connected call takes focus, and its call buttons are recorded as the main
                // window's previous focus.
                if ((this.DataContext as kudu.Conversation).ConnectionStatus.Equals(kudu.Conversation.ConnectionStatusEnum.CONNECTED))
                {
                    CallButtons.Focus();
                    MainWindow.Self.mPreviousFocus = CallButtons;
                }
            }
            
        }

        private void UserControl_FocusableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

        }

        /// <summary>
        /// A preview handler on the grid sees keys before its children do. Any key not aimed at a
        /// visible text box is sent as a DTMF press and marked handled, so the bubbling KeyDown
        /// arrives already handled.
        /// </summary>
        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.OriginalSource is TextBox && (e.OriginalSource as TextBox).ActualWidth > 0)
            {
                // A visible text box handles its own keys.
                return;
            }

            // The key is mapped to a DTMF character by the helper before it is passed to the main
            // window.
            MainWindow.Self.DTMFKeyPressed(Utils.DTMF.GetCharFromKey(e.Key), true, true);
            e.Handled = true;
        }

        /// <summary>
        /// Releases the tone for the same key. It uses the same visible-text-box test, so each
        /// press sent as DTMF is matched by a release.
        /// </summary>
        private void Grid_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            if (e.OriginalSource is TextBox && (e.OriginalSource as TextBox).ActualWidth > 0)
            {
                // A visible text box handles its own keys.
                return;
            }
            MainWindow.Self.DTMFKeyReleased(Utils.DTMF.GetCharFromKey(e.Key));
            e.Handled = true;
        }
    }
}
