/*
 * Runs the chat window for one instant-message session, and the registry that opens those windows.
 * IMConversation subscribes to the session's message, chat-state and send-failure events in its
 * constructor and removes them in Window_Closed. Window_Closed also saves the conversation HTML,
 * disposes both browser controls and ends the session. Received messages are cut down to
 * formatting-only HTML, given emoticon images and appended to the output document. Sent messages
 * go out as plain text plus XHTML and are echoed locally, while typing reports a composing state
 * and then a paused state after 15 idle seconds. InstantMessage maps each session to its window,
 * creating one when the IM service reports a new session and restoring it when the service reports
 * one that already exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Win32;
using mshtml;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Navigation;
using Kudu.Strings;
using Kudu.Properties;
using Kudu.Win32Interop;
using Kudu.Utils;
using kudu;

namespace Kudu
{
    public partial class IMConversation : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Separator in the window title, giving "&lt;remote name&gt; - &lt;caption&gt;".
        /// </summary>
        private static string Dash = " - ";

        /// <summary>
        /// OnMessageReceived compares this window's handle with the active window to decide whether
        /// to flash the taskbar and play a sound.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetActiveWindow();

        private Contact mContact;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Set by the first received message; OnRemoteChatStateUpdate uses it to choose between
        /// showing the last-received time and showing an empty status.
        /// </summary>
        private bool mMsgReceived = false;
        /// <summary>
        /// Becomes true only when the output browser raises LoadCompleted, and is never reset;
        /// until then DisplayOutputMsg does not write into the document directly.
        /// </summary>
        private bool mDocLoaded = false;
        /// <summary>
        /// Collects every message shown before the document loads, so each reload through
        /// NavigateToString carries all earlier messages, not only the newest.
        /// </summary>
        private readonly StringBuilder mPendingOutput = new StringBuilder();
        /// <summary>
        /// A single timer is reused across typing bursts; StartIdleTimer attaches its Tick handler
        /// and StopIdleTimer detaches it.
        /// </summary>
        private DispatcherTimer mIdleTimer;
        private string _RemoteName;
        private string _RemoteChatState;
        private DateTime mLastMsgReceived;
        private IMSession mIM;

        public string RemoteName
        {
            get { return _RemoteName; }
            private set { _RemoteName = value; }
        }

        /// <summary>
        /// The setters of RemoteName and RemoteChatState raise no change notification; code that
        /// sets RemoteChatState calls NotifyPropertyChanged("RemoteChatState") itself.
        /// </summary>
        public string RemoteChatState
        {
            get { return _RemoteChatState; }
            private set { _RemoteChatState = value; }
        }

        /// <summary>
        /// The handlers subscribed here are removed in Window_Closed. The contact lookup can leave
        /// MyContact null, and ConstructContextMenu only adds the profile item when it is set.
        /// </summary>
        public IMConversation(IMSession im)
        {
            InitializeComponent();
            mIdleTimer = new DispatcherTimer();

            mIM = im;
            mIM.MessageReceived += new IMSession.MessageReceivedDelegate(OnMessageReceived);
            mIM.ChatState.RemoteChatStateUpdate += new IMChatState.RemoteChatStateUpdateDelegate(OnRemoteChatStateUpdate);
            mIM.SendMessageFailure += new IMSession.SendMessageFailureDelegate(OnSendMessageFailure);
            RemoteName = mIM.RemoteDisplayName;
            MyContact = StartupService.Instance.MyPhoneService.MyContactService.lookup(mIM.RemoteAddress, false);
            Title = RemoteName + Dash + Strings.Strings.im_caption;

            kudu.Preferences prefs = StartupService.Instance.MyPhoneService.MyPreferences;
            SettingBlock settings = prefs.Settings;

            HtmlEditor.SendMessage += new RoutedEventHandler(OnSendMessage);
            HtmlEditor.Typing += new RoutedEventHandler(OnTyping);

            //
            // Restore window size
            //
            try
            {
                // The stored size is divided by ZoomFactor because Window_Loaded multiplies Width
                // and Height by the same factor. For example, a stored height of 600 with factor
                // 1.5 becomes 400 here and 600 again after loading; any failure while reading the
                // settings leaves the XAML size.
                double height = Kudu.Properties.Settings.Default.IMWindowSize.height;
                double width = Kudu.Properties.Settings.Default.IMWindowSize.width;

                this.Height = height / Kudu.Properties.Settings.Default.ZoomFactor;
                this.Width = width / Kudu.Properties.Settings.Default.ZoomFactor;
            }
            catch
            {
            }

            // 
            // If we are the recipient and alerts are on, minimize ourselves.
            //
            if (im.InitiatedByRemote && ShowIMAlert())
            {
                // A session opened by the remote side starts minimized when new-IM alerts are on;
                // the first message then raises a toast instead of a visible window.
                this.WindowState = WindowState.Minimized;
            }
        }

        /// <summary>
        /// Raises PropertyChanged so that bindings to MyContact refresh when it is assigned in the
        /// constructor.
        /// </summary>
        public Contact MyContact
        {
            get { return mContact; }
            private set {
                mContact = value;
                NotifyPropertyChanged("MyContact");
            }
        }

        public void BringToFront() 
        {
            if (WindowState == WindowState.Minimized) 
            {
                WindowState = WindowState.Normal;       
            }
            Activate();
        }

        /// <summary>
        /// This close path stores the size before closing; OnCloseButtonClick closes without
        /// calling SaveSize.
        /// </summary>
        private void CloseWindow(object sender, RoutedEventArgs e)
        {
            SaveSize();
            Close();
        }

        /// <summary>
        /// Stores the current size, which already includes the zoom factor applied in
        /// Window_Loaded; the constructor divides that factor back out.
        /// </summary>
        private void SaveSize()
        {
            Win32Interop.User32.WINDOWSIZE size;
            size.height = this.Height;
            size.width = this.Width;
            Kudu.Properties.Settings.Default.IMWindowSize = size;
        }

        private void MinimizeWindow(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

        public void DragWindow(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {
            DragMove();
        }

        /// <summary>
        /// Order matters here. The timer stops first so no paused state is sent after closing, the
        /// conversation is saved before HtmlOutput is disposed because SaveConversation reads its
        /// document, and the session is ended last.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            StopIdleTimer();

			MainWindow.Self.ToastManager.RemoveIMToasts(this);

            // Removing with new delegate instances works because delegates compare equal when they
            // share target and method.
            mIM.MessageReceived -= new IMSession.MessageReceivedDelegate(OnMessageReceived);
            mIM.ChatState.RemoteChatStateUpdate -= new
            IMChatState.RemoteChatStateUpdateDelegate(OnRemoteChatStateUpdate);
            mIM.SendMessageFailure -= new
            IMSession.SendMessageFailureDelegate(OnSendMessageFailure);

            SaveConversation();
            HtmlOutput.Dispose();
            HtmlOutput = null;

	        HtmlEditor.SendMessage -= new RoutedEventHandler(OnSendMessage);
            HtmlEditor.Typing -= new RoutedEventHandler(OnTyping);
            HtmlEditor.Dispose();

            mIM.EndCommand.Execute();
        }

        /// <summary>
        /// Hands the body's inner HTML to the session's save command; nothing is saved when the
        /// output control holds no IHTMLDocument2.
        /// </summary>
        private void SaveConversation()
        {
            IHTMLDocument2 doc = HtmlOutput.Document as IHTMLDocument2;
            if (doc != null)
            {
                mIM.SaveCommand.Execute(doc.body.innerHTML);
            }
        }

        /// <summary>
        /// Each keystroke sends composing and restarts the 15-second countdown. Stopping before
        /// starting keeps only one Tick handler attached.
        /// </summary>
        private void OnTyping(object sender, RoutedEventArgs e)
        {
            UpdateChatStateComposing();
            StopIdleTimer();
            StartIdleTimer();
        }

        private void OnSendMessage(object sender, RoutedEventArgs e)
        {
            DoSend();
        }

        /// <summary>
        /// Attaches a Tick handler on every start, so each call must be paired with StopIdleTimer,
        /// which detaches it.
        /// </summary>
        private void StartIdleTimer()
        {
            mIdleTimer.Interval =
                new TimeSpan(0, 0, 15);
            mIdleTimer.Start();
            mIdleTimer.Tick += new EventHandler(OnTimerTick);
        }

        /// <summary>
        /// Detaches and stops only while the timer is running, so calling it when idle does
        /// nothing.
        /// </summary>
        private void StopIdleTimer()
        {
            if (mIdleTimer.IsEnabled)
            {
                mIdleTimer.Tick -= new EventHandler(OnTimerTick);
                mIdleTimer.Stop();
            }
        }

        /// <summary>
        /// Fires 15 seconds after the last keystroke. Stopping first makes the paused state go out
        /// once per typing burst.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            StopIdleTimer();
            UpdateChatStatePaused();
        }

        private void UpdateChatStateComposing()
        {
            mIM.ChatState.ComposingCommand.Execute();
        }

        private void UpdateChatStatePaused()
        {
            mIM.ChatState.PausedCommand.Execute();
        }

        /// <summary>
        /// Shows the cleaned message and then records its time, which also replaces any "is typing"
        /// status. Alerts follow: a toast for the session's first message, then a flash and sound
        /// only when this window is not the active one.
        /// </summary>
        private void OnMessageReceived(IMSession session, string plain, string html, long time, bool first, ChatParticipant sender)
        {
            DisplayOutputMsg(ComposeRemoteMsg(html));
            mLastMsgReceived = DateTime.Now;
            mMsgReceived = true;
            RemoteChatState = Strings.Strings.im_timeLastMessageReceivedPrefix + mLastMsgReceived.ToString();
            NotifyPropertyChanged("RemoteChatState");

            // Create a toast...
            if (first && ShowIMAlert())
            {
				// The toast text uses the plain text when present; otherwise it uses the HTML with
				// its tags stripped by Html2Text.
				CreateToast(string.IsNullOrEmpty(plain) ? Html2Text(html) : plain);
            }
            
            // Only flash taskbar and sound alerts if we're "inactive"
            WindowInteropHelper wih  = new WindowInteropHelper(this);
            if (wih.Handle != IMConversation.GetActiveWindow())
            {
                FlashTaskbar();
                        
                if (PlayIMAlert())
                {
                    PlayAlertClip();
                }
            }
        }

        /// <summary>
        /// Removes every tag with a lazy match that can cross line breaks, then decodes five
        /// entities in a fixed order. For example, "&lt;b&gt;a &amp;amp; b&lt;/b&gt;" gives "a
        /// &amp; b", and "&amp;amp;lt;" becomes "&amp;lt;" in the &amp;amp; step and then "&lt;" in
        /// the &amp;lt; step.
        /// </summary>
        private string Html2Text(string html)
        {
            string text = Regex.Replace(html, @"<(.|\n)*?>", string.Empty);
            text = Regex.Replace(text, @"&quot;", "\"");
            text = Regex.Replace(text, @"&amp;", "&");
            text = Regex.Replace(text, @"&lt;", "<");
            text = Regex.Replace(text, @"&gt;", ">");
            text = Regex.Replace(text, @"&nbsp;", " ");
            return text;
        }

        /// <summary>
        /// Element and attribute names are matched by exact string comparison through
        /// Array.IndexOf.
        /// </summary>
        private static readonly string[] sFormattingElements = { "b", "i", "u", "em", "strong", "font", "span", "br", "p", "div", "a" };
        private static readonly string[] sFormattingAttributes = { "face", "size", "color", "href" };

        /// <summary>
        /// Keeps a received message's text and formatting and drops what could run in the
        /// conversation view: comments, scripts and styles go, other elements keep only their
        /// content, other attributes go, and so do links that are not web or mail addresses.
        /// </summary>
        private static string KeepFormattingOnly(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(html);
            // The descendants are copied to a list first, because nodes are removed from the tree
            // while the loop runs.
            foreach (HtmlAgilityPack.HtmlNode node in new List<HtmlAgilityPack.HtmlNode>(doc.DocumentNode.Descendants()))
            {
                if (node.NodeType == HtmlAgilityPack.HtmlNodeType.Comment)
                {
                    node.Remove();
                }
                else if (node.NodeType == HtmlAgilityPack.HtmlNodeType.Element && Array.IndexOf(sFormattingElements, node.Name) < 0)
                {
                    // For elements outside the allowed list, the children are kept and lifted into
                    // the parent, except for script and style, whose content is dropped. For
                    // example, "<table><td>hi</td></table>" leaves "hi".
                    node.ParentNode.RemoveChild(node, node.Name != "script" && node.Name != "style");
                }
                else
                {
                    // The attributes are copied before the loop because attributes are removed
                    // inside it.
                    foreach (HtmlAgilityPack.HtmlAttribute attribute in new List<HtmlAgilityPack.HtmlAttribute>(node.Attributes))
                    {
                        if (Array.IndexOf(sFormattingAttributes, attribute.Name) < 0 ||
                            (attribute.Name == "href" && !Regex.IsMatch(attribute.Value.Trim(), "^(https?|mailto):", RegexOptions.IgnoreCase)))
                        {
                            attribute.Remove();
                        }
                    }
                }
            }
            // Returns the whole cleaned fragment, since the document node wraps everything that
            // was loaded.
            return doc.DocumentNode.OuterHtml;
        }

        /// <summary>
        /// Both the general alert switch and the new-IM alert switch must be on.
        /// </summary>
        private bool ShowIMAlert()
        {
            SettingBlock settings = StartupService.Instance.MyPhoneService.MyPreferences.Settings;
            return (settings["preferences"]["alerts"]["enableAlerts"].BoolSetting &&
                settings["preferences"]["alerts"]["enableNewImAlert"].BoolSetting);
        }

        /// <summary>
        /// A sound plays only when sounds are enabled and the new-IM sound is not disabled.
        /// </summary>
        private bool PlayIMAlert()
        {
            SettingBlock settings = StartupService.Instance.MyPhoneService.MyPreferences.Settings;
            return (settings["preferences"]["alerts"]["enableSounds"].BoolSetting &&
                !settings["preferences"]["alerts"]["disableNewImSound"].BoolSetting);

        }

        private void CreateToast(string text)
        {
            // The toast is registered against this window, so Window_Closed can remove it through
            // RemoveIMToasts(this).
            MainWindow.Self.ToastManager.AddIMToast(this, mIM.RemoteDisplayName, text, mIM.RemoteAddress);
        }

        private void PlayAlertClip()
        {
            StartupService.Instance.MyPhoneService.MyTonePlayer.playAlertTone((TonePlayer.AlertToneTypeEnum.NewIM));
        }

        private void FlashTaskbar()
        {
            WindowInteropHelper wih = new WindowInteropHelper(this);
            // StopFlash calls the same helper with 0 when the window is activated.
            Utils.Windows.FlashWindow(wih.Handle, 7);
        }

        private void StopFlash()
        {
            WindowInteropHelper wih = new WindowInteropHelper(this);
            Utils.Windows.FlashWindow(wih.Handle, 0);
        }

        /// <summary>
        /// Composing shows "&lt;name&gt;&lt;typing postfix&gt;". Any other state shows the
        /// last-received time if a message has arrived, and an empty string otherwise.
        /// </summary>
        private void OnRemoteChatStateUpdate(IMChatState.ChatStateEnum cs)
        {
            if (cs.Equals(IMChatState.ChatStateEnum.Composing))
            {
                RemoteChatState = RemoteName + Strings.Strings.im_isTypingPostfix;
            }
            else
            {
                if (mMsgReceived)
                {
                    RemoteChatState = Strings.Strings.im_timeLastMessageReceivedPrefix + mLastMsgReceived.ToString();
                }
                else
                {
                    RemoteChatState = "";
                }
            }

            NotifyPropertyChanged("RemoteChatState");
        }

        /// <summary>
        /// Only the CannotBeDelivered reason produces a notice in the conversation; other reasons
        /// are ignored here.
        /// </summary>
        private void OnSendMessageFailure(IMSession.FailureReasonEnum reason)
        {
            if (reason.Equals(IMSession.FailureReasonEnum.CannotBeDelivered))
            {
                DisplayOutputMsg(ComposeFailedToDeliverMsg());
            }
        }

        /// <summary>
        /// Builds a full-width dark red notice holding the default error text, styled apart from
        /// chat lines.
        /// </summary>
        private string ComposeFailedToDeliverMsg()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<span style='margin-left:-5px; margin-top:3px; margin-bottom:3px; background-color:WhiteSmoke; border-width:0px; border-style:none; padding-top:2px;padding-bottom:2px; width:100%;font-size:11px;font-family:Arial;color:");
            sb.Append("#990000");
            sb.Append("'><b>");
            sb.Append(Strings.Strings.im_sipErrorDefault);
            sb.Append("</b></span><br>");

            return sb.ToString();
        }



        /// <summary>
        /// The sender name is HTML-encoded. Emoticons are inserted after KeepFormattingOnly, so
        /// their img tags are not removed, since img is not an allowed element.
        /// </summary>
        private string ComposeRemoteMsg(string original)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<span style='margin-left:-5px;font-size:");
            sb.Append("11px");
            sb.Append(";font-family:");
            sb.Append("Arial");
            sb.Append(";color:");
            sb.Append("#0000FF");
            sb.Append("'><b>");
            sb.Append(System.Net.WebUtility.HtmlEncode(RemoteName));
            sb.Append(": </b>");
            sb.Append(ReplaceEmoticonsWithImageLinks(KeepFormattingOnly(original)));
            sb.Append("</span><br>");

            return sb.ToString();
        }

        /// <summary>
        /// The local text is appended without KeepFormattingOnly; DoSend has already swapped its
        /// emoticons for images.
        /// </summary>
        private string ComposeLocalMsg(string original)
        {
            StringBuilder sb = new StringBuilder();
    

            sb.Append("<span style='margin-left:-5px;font-size:");
            sb.Append("11px");
            sb.Append(";font-family:");
            sb.Append("Arial");
            sb.Append(";color:");
            sb.Append("#666666");
            sb.Append("'><b>");
            sb.Append(System.Net.WebUtility.HtmlEncode(mIM.LocalDisplayName));
            sb.Append(": </b>");
            sb.Append(original);
            sb.Append("</span><br>");

            return sb.ToString();
        }

        /// <summary>
        /// Scales the current and minimum sizes by the zoom factor once the window has loaded.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Double zoomFactor = Kudu.Properties.Settings.Default.ZoomFactor;

            this.Width *= zoomFactor;
            this.Height *= zoomFactor;
            this.MinWidth *= zoomFactor;
            this.MinHeight *= zoomFactor;
        }

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Adds the message to the end of the conversation. While the output document can't be
        /// reached, messages are collected and the document is loaded again holding all of them.
        /// </summary>
        private void DisplayOutputMsg(string html)
        {
            // The document is only read after LoadCompleted, and it also needs a body before new
            // HTML can be appended to it.
            IHTMLDocument2 doc = mDocLoaded ? HtmlOutput.Document as IHTMLDocument2 : null;
            if (doc != null && doc.body != null)
            {
                doc.body.innerHTML += html;
            }
            else
            {
                mPendingOutput.Append(html);
                // Each reload replaces the document with all pending messages, so two messages
                // arriving before the load show up together in one navigation. After loading,
                // messages go straight to the body.
                HtmlOutput.NavigateToString("<html><body>" + mPendingOutput.ToString() + "</body></html>");
            }
        }

        private void HtmlOutput_LoadCompleted(object sender, NavigationEventArgs e)
        {
            mDocLoaded = true;
        }

        /// <summary>
        /// Only navigations that carry a Uri, such as clicked links, are passed to the external
        /// browser and cancelled. Other navigations load in the control.
        /// </summary>
        private void HtmlOutput_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            if (e.Uri != null)
            {
                Utils.Application.LaunchWebBrowser(e.Uri.AbsoluteUri.ToString());
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the Outlook contact by its Id when Outlook contacts are in use, and the
        /// application's contact editor otherwise. It is reachable only from the menu item added
        /// when mContact is set.
        /// </summary>
        private void OpenProfile(object sender, RoutedEventArgs e)
        {
            if (MainWindow.Self.IsUsingOutlookContacts)
            {
                Utils.Outlook.DisplayContact(mContact.Id);
            }
            else
            {
                ContactEditor editor = ContactEditor.Create(mContact.MyContactModifier);
                editor.Show();
            }
        }

        private void ContextMenuButton_Click(object sender, RoutedEventArgs e)
        {
            ShowContextMenu(sender);
        }

        /// <summary>
        /// The menu is built on the first click and cached on the button; later clicks reuse it.
        /// </summary>
        private void ShowContextMenu(object sender)
        {
            if (ContextMenuButton.ContextMenu != null)
            {
                // Try to display the saved context menu
                OpenContextMenu(sender);
            }
            else
            {
                ConstructContextMenu();
                OpenContextMenu(sender); 
            }
        }
        
        private void ConstructContextMenu()
        {
            ContextMenu contextMenu = Utils.Controls.CreateStylizedContextMenu(this);

            if (mContact != null)
            {
                MenuItem editProfileItem = Utils.Controls.CreateStylizedMenuItem(this);
                editProfileItem.Header = Strings.Strings.im_editProfile;
                editProfileItem.Click += new RoutedEventHandler(OpenProfile);
                contextMenu.Items.Add(editProfileItem);
            }

            ContextMenuButton.ContextMenu = contextMenu;
        }

        /// <summary>
        /// Opens the menu below the element that raised the click.
        /// </summary>
        private void OpenContextMenu(object sender)
        {
            if (ContextMenuButton.ContextMenu != null)
            {
                ContextMenuButton.ContextMenu.PlacementTarget = sender as UIElement;
                ContextMenuButton.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
                ContextMenuButton.ContextMenu.IsOpen = true;
            }
        }

        private void minimizeButton_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }

        

        /// <summary>
        /// Replaces every text form of emoticon type t with an img tag pointing at that type's
        /// image.
        /// </summary>
        private string Replace(Emoticons.Type t, string input)
        {
            string result = input;

            List<string> equivalent = Emoticons.GetText(t);

            foreach (string s in equivalent)
            {
                result = result.Replace(s, CreateImageLink(Emoticons.EmoticonImageLocation(t)));
            }

            return result;
        }

        /// <summary>
        /// Types are applied in this fixed order, so text taken by an earlier type is no longer
        /// there for a later one; later passes also scan the img tags already inserted.
        /// </summary>
        private string ReplaceEmoticonsWithImageLinks(string input)
        {
            string result = input;
            
            result = Replace(Emoticons.Type.Angry, result);
            result = Replace(Emoticons.Type.BigGrin, result);
            result = Replace(Emoticons.Type.Cool, result);
            result = Replace(Emoticons.Type.Crying, result);
            result = Replace(Emoticons.Type.Devil, result);
            result = Replace(Emoticons.Type.Laughing, result);
            result = Replace(Emoticons.Type.Happy, result);
            result = Replace(Emoticons.Type.Sad, result);
            result = Replace(Emoticons.Type.Surprised, result);
            result = Replace(Emoticons.Type.TongueOut, result);
            result = Replace(Emoticons.Type.Winking, result);
            result = Replace(Emoticons.Type.Worried, result);

            return result;
        }

        /// <summary>
        /// Wraps the image location in &lt;img src="..."&gt;.
        /// </summary>
        private string CreateImageLink(string image)
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<img src=\"");
            sb.Append(image);
            sb.Append("\">");

            return sb.ToString();
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Marks the event handled and starts a drag only while the left button is down.
        /// </summary>
        private void OnBeginDrag(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                e.Handled = true;

                this.DragMove();
            }
        }
        /// <summary>
        /// Clips the window to a rectangle with rounded corners whose corner ellipses are 16 by 16.
        /// The new size is passed through ScaleUI before it reaches the pixel-based region calls,
        /// and the final true asks the system to redraw.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            IntPtr hRgn = GDI32.CreateRoundRectRgn(
                0,
                0,
                (int)ScaleUI.UpScaleX(e.NewSize.Width),
                (int)ScaleUI.UpScaleY(e.NewSize.Height),
                16,
                16
                );
            WindowInteropHelper wih = new WindowInteropHelper(this);
            IntPtr hWnd = wih.Handle;
            User32.SetWindowRgn(hWnd, hRgn, true);

        }
        /// <summary>
        /// Sends WM_SYSCOMMAND with the bottom-right size parameter, so the system runs a resize
        /// from the window's lower-right corner. The overload below does the same for button
        /// events.
        /// </summary>
        private void OnResize(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                WindowInteropHelper wih = new WindowInteropHelper(this);
                User32.SendMessage(wih.Handle, User32.WindowMessage.WM_SYSCOMMAND, (IntPtr)User32.WindowMessageParameters.SC_SIZE_BOTTOMRIGHT, IntPtr.Zero);
            }
        }

        private void OnResize(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
            {
                WindowInteropHelper wih = new WindowInteropHelper(this);
                User32.SendMessage(wih.Handle, User32.WindowMessage.WM_SYSCOMMAND, (IntPtr)User32.WindowMessageParameters.SC_SIZE_BOTTOMRIGHT, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Reads the text and HTML before Clear empties the editor. The session receives plain text
        /// plus an XHTML conversion, while the local echo uses the editor HTML with emoticon
        /// images. The idle timer stops so no paused state follows the send.
        /// </summary>
        private void DoSend()
        {
            string text = HtmlEditor.GetInnerText();
            string html = HtmlEditor.GetInnerHtml();

            HtmlEditor.Clear();

            Html2Xhtml converter = new Html2Xhtml(html);
            mIM.SendMessageCommand.Execute(new SendImMsgCommandArg(text, converter.Convert().ToString()));

            html = ReplaceEmoticonsWithImageLinks(html);
            DisplayOutputMsg(ComposeLocalMsg(html.ToString()));

            StopIdleTimer();
        }

        /// <summary>
        /// Activating the window stops the taskbar flash started by FlashTaskbar.
        /// </summary>
        private void IMWindow_Activated(object sender, EventArgs e)
        {
            StopFlash();
        }
    }

    public class InstantMessage
    {
        /// <summary>
        /// Maps each live session to its window; entries are added in OnIMAdded and removed in
        /// OnIMRemoved.
        /// </summary>
        private Dictionary<IMSession, IMConversation> mIMSessions;

        /// <summary>
        /// Scans the sessions in a linear pass and returns the window of the first one whose remote
        /// address matches, or null.
        /// </summary>
        private IMConversation Find(string addr)
        {
            foreach (KeyValuePair<IMSession, IMConversation> kvp in mIMSessions)
            {
                if (kvp.Key.RemoteAddress == addr)
                {
                    return kvp.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Subscribes to the IM service here, so windows appear for sessions reported after this
        /// instance is created.
        /// </summary>
        public InstantMessage()
        {
            mIMSessions = new Dictionary<IMSession, IMConversation>();
            
            StartupService.Instance.MyPhoneService.MyIMService.IMAdded +=
                new IMService.IMAddedDelegate(OnIMAdded);
            StartupService.Instance.MyPhoneService.MyIMService.IMRemoved +=
                new IMService.IMRemovedDelegate(OnIMRemoved);
            StartupService.Instance.MyPhoneService.MyIMService.ExistingIM +=
                new IMService.ExistingIMDelegate(OnExistingIM);
        }

        /// <summary>
        /// Only asks the service for a session; the window is created when the service raises
        /// IMAdded.
        /// </summary>
        public void StartNewIM(string targetAddr, bool viaXmpp)
        {
            StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute
            (
                new NewImSessionCommandArg(targetAddr, viaXmpp)
            );
        }

        /// <summary>
        /// Creates and shows one window per added session; Dictionary.Add throws if the same
        /// session is added twice.
        /// </summary>
        private void OnIMAdded(IMSession im)
        {
            IMConversation window = new IMConversation(im);
            mIMSessions.Add(im, window);
            window.Show();
        }

        /// <summary>
        /// Drops only the mapping; the window itself is not closed here.
        /// </summary>
        private void OnIMRemoved(IMSession im)
        {
            mIMSessions.Remove(im);
        }

        /// <summary>
        /// Restores the window, then sets Topmost to true and back to its old value, which raises
        /// it above other windows without leaving it always on top.
        /// </summary>
        private void OnExistingIM(IMSession im)
        {
            IMConversation window = Find(im.RemoteAddress);
            if (window != null)
            {
                window.WindowState = System.Windows.WindowState.Normal;

                // Restore z-order
                bool topMost = window.Topmost;
                window.Topmost = true;
                window.Topmost = topMost;
            }
        }
    }
}
