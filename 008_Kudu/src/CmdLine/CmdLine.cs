/*
 * Receives command-line arguments from later launches of the program over a named pipe and turns
 * recognised arguments into actions in the running application. A thread-pool listener accepts one
 * client at a time, collects its lines and raises ArgumentsReceived on a separate pool thread.
 * ProcessCLR handles a single argument: ParseArgument turns it into a CmdLineResult, and
 * ExecuteCLR runs the result on the main window's dispatcher thread. If a dial arrives before the
 * audio command can run and less than 15 seconds have passed since MainWindow.starttime, the
 * result is kept in the deferred field. A 5-second DispatcherTimer then feeds it back into
 * ExecuteCLR.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using System.IO;

using kudu;

namespace Kudu.CmdLine
{
    /// <summary>
    /// The shared mutable state is deferred and timer. Both are written inside dispatcher callbacks
    /// or DispatcherTimer ticks, so after construction they are touched on the dispatcher thread.
    /// </summary>
    class CmdLine
    {
        /* Structure that holds the result of a parsing process */
        struct CmdLineResult 
        {
            /// <summary>
            /// A new result has action Null, attribute To (the enum's first member) and a null
            /// attributeValue. ParseArgument depends on Null meaning "not recognised".
            /// </summary>
            public CLRAction action;
            public Attribute attribute;
            public string attributeValue;
        }

        /// <summary>
        /// Null is the zero value, so it is the default. ParseArgument leaves it for anything it
        /// cannot match, and ExecuteCLR ignores it.
        /// </summary>
        public enum CLRAction
        {
            Null,
            Dial,
            VideoDial,
            IM,
            ImportCSV,
            ExportCSV,
            Delete,
            GetStatus,
            SetStatus,
            Quit,
            CynorenAccount,
            Add
        }

        public enum Attribute
        {
            To,
            File,
            Contact,
            Status,
            Id,
            FirstName,
            LastName,
            DisplayName,
            Number
        }

        /// <summary>
        /// These are the keywords that follow -action=. ParseArgument lowercases the keyword before
        /// comparing, except for quit, which is compared exactly as typed.
        /// </summary>
        const string cmdLineActionArgCall = "call";
        const string cmdLineActionArgVideoCall = "videocall";
        const string cmdLineActionArgIM = "im";
        const string cmdLineActionArgImportCSV = "importcsv";
        const string cmdLineActionArgExportCSV = "exportcsv";
        const string cmdLineActionArgDelete = "delete";
        const string cmdLineActionArgGetStatus = "getstatus";
        const string cmdLineActionArgSetStatus = "setstatus";
        const string cmdLineActionArgQuit = "quit";
        const string cmdLineActionArgCynorenAccount = "briaaccount";
        const string cmdLineActionArgAdd = "add";

        /// <summary>
        /// These are the keys in the ?key=value part, compared after lowercasing. Any other key
        /// leaves attribute at its default, To, while the value is still stored.
        /// </summary>
        const string cmdLineAttributeArgTo = "to";
        const string cmdLineAttributeArgFile = "file";
        const string cmdLineAttributeArgContact = "contact";
        const string cmdLineAttributeArgStatus = "status";
        const string cmdLineAttributeArgId = "id";

        //Interprocess communications
        public const string GUID = "{C9DA5F85-5950-4c09-8A02-E29A0CD242DE}";

        //State for thread to finish command
        CmdLineResult deferred;

        /// <summary>
        /// Serves one client at a time and reads one argument per line until the client closes its
        /// end. The finally block queues the next listen after every connection, including a failed
        /// one, so a new pipe instance is always opened for the next launch.
        /// </summary>
        private void ListenForArguments(object state)
        {
            try
            {
                // The current user gets full control and the network SID is denied. Clients coming
                // in over the network cannot open the pipe, while local launches by the same user
                // can.
                PipeSecurity security = new PipeSecurity();
                security.AddAccessRule(new PipeAccessRule(WindowsIdentity.GetCurrent().User, PipeAccessRights.FullControl, AccessControlType.Allow));
                security.AddAccessRule(new PipeAccessRule(new SecurityIdentifier(WellKnownSidType.NetworkSid, null), PipeAccessRights.FullControl, AccessControlType.Deny));
                // With a maximum of one server instance, the next listen can only succeed once
                // this stream is disposed. The usings end before the finally block queues the next
                // listen.
                using (NamedPipeServerStream stream = new NamedPipeServerStream(GUID, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, security))
                {
                    using (StreamReader reader = new StreamReader(stream))
                    {
                        // This blocks the pool thread until a client connects.
                        stream.WaitForConnection();
                        List<string> arguments = new List<string>();
                        while (stream.IsConnected)
                        {
                            arguments.Add(reader.ReadLine());
                        }
                        // Subscribers run on another pool work item, so this thread can dispose
                        // the pipe and start listening again without waiting for them.
                        ThreadPool.QueueUserWorkItem(this.CallOnArgumentsReceived, arguments.ToArray());
                    }
                }
            }
            catch (System.IO.IOException)
            {
//                do nothing
            }
            finally
            {
                ThreadPool.QueueUserWorkItem(this.ListenForArguments);
            }
        }

        void CallOnArgumentsReceived(object state)
        {
            // state is the string array queued by ListenForArguments.
            this.OnArgumentsReceived((string[])state);
        }

        /// <summary>
        /// This event is raised on a thread-pool thread. Subscribers that touch WPF objects must
        /// marshal to the dispatcher themselves.
        /// </summary>
        public event EventHandler<ArgumentsReceivedEventArgs> ArgumentsReceived;
        
        public class ArgumentsReceivedEventArgs : EventArgs
        {
            public string[] Args { get; set; }
        }

        private void OnArgumentsReceived(string[] arguments)
        {
            // A local copy is taken so that an unsubscribe between the null check and the call
            // cannot lead to invoking null.
            var handler = this.ArgumentsReceived;
            if (handler != null) handler(this, new ArgumentsReceivedEventArgs { Args = arguments });
        }

        //Public calls
        public void ListenForArgumentsFromSuccessiveInstances()
        {
            // Queues the first listen. After that, each connection queues the next one, so this
            // only needs calling once.
            ThreadPool.QueueUserWorkItem(this.ListenForArguments);
        }

        /// <summary>
        /// For example, "-action=Call?to=1234" splits into "Call" and "to=1234". "call" maps to
        /// Dial, "to" maps to Attribute.To, and attributeValue becomes "1234".
        /// </summary>
        private CmdLineResult ParseArgument(String arg)
        {
            CmdLineResult result = new CmdLineResult();
            
            if (arg.StartsWith("-action="))
            {
                // Replace removes every occurrence of the prefix, not just the leading one.
                String stripped = arg.Replace("-action=", "");
                string[] parts = stripped.Split(new char[] { '?' });

                //two parts in the remainder? This means -action=xx?zz=vv
                if (parts.Length == 2)
                {
                    //deal with the first part of "xx" in -action=xx
                    String partOne = parts[0].ToLower();
                    
                    switch (partOne)
                    {
                        case cmdLineActionArgCall:
                            result.action = CLRAction.Dial;
                            break;
                        case cmdLineActionArgVideoCall:
                            result.action = CLRAction.VideoDial;
                            break;
                        case cmdLineActionArgIM:
                            result.action = CLRAction.IM;
                            break;
                        case cmdLineActionArgImportCSV:
                            result.action = CLRAction.ImportCSV;
                            break;
                        case cmdLineActionArgExportCSV:
                            result.action = CLRAction.ExportCSV;
                            break;
                        case cmdLineActionArgDelete:
                            result.action = CLRAction.Delete;
                            break;
                        case cmdLineActionArgGetStatus:
                            result.action = CLRAction.GetStatus;
                            break;
                        case cmdLineActionArgSetStatus:
                            result.action = CLRAction.SetStatus;
                            break;
                        case cmdLineActionArgCynorenAccount:
                            result.action = CLRAction.CynorenAccount;
                            break;
                        case cmdLineActionArgAdd:
                            result.action = CLRAction.Add;
                            break;
                    }
                    
                    //If xx is not one of the recognised actions, stop here
                    if (result.action == CLRAction.Null)
                    {
                        // An unrecognised keyword returns with action Null, and the attribute part
                        // is not examined.
                        return result;
                    }
                    

                    //now deal with the second part of zz=vv
                    String[] partsOfPartTwo = parts[1].Split(new char[] { '=' });
                    // A value that itself contains '=' splits into more than two pieces.
                    // attributeValue then stays null, and ProcessCLR will not execute the result.
                    if (partsOfPartTwo.Length == 2)
                    {
                        switch (partsOfPartTwo[0].ToLower())
                        {
                            case cmdLineAttributeArgTo:
                                result.attribute = Attribute.To;
                                break;
                            case cmdLineAttributeArgFile:
                                result.attribute = Attribute.File;
                                break;
                            case cmdLineAttributeArgContact:
                                result.attribute = Attribute.Contact;
                                break;
                            case cmdLineAttributeArgStatus:
                                result.attribute = Attribute.Status;
                                break;
                            case cmdLineAttributeArgId:
                                result.attribute = Attribute.Id;
                                break;
                        }
                        // The value keeps its original case, even though the key was lowercased.
                        result.attributeValue = partsOfPartTwo[1];
                        return result;
                    }
                }
                else if (parts.Length == 1)
                {
                    //maybe it's -action=quit
                    if (parts[0] == cmdLineActionArgQuit)
                    {
                        // This is reached only when there is no '?'. "-action=quit?x=y" splits
                        // into two parts, and quit is not in the first switch, so it stays Null.
                        // "-action=Quit" also stays Null because case matters here.
                        result.action = CLRAction.Quit;
                    }
                }
            }
            else if (arg.StartsWith("sip:") || arg.StartsWith("callto:"))
            {
                // A URI is dialled unless it contains both an uppercase 'P' and an uppercase 'X'.
                if (arg.IndexOf('P') == -1 || arg.IndexOf('X') == -1)
                {
                    // Only the callto: prefix is stripped. "callto:1234" becomes "1234", while
                    // "sip:1234@host" is passed to the dial command unchanged.
                    string sipAddress = arg.Replace("callto:", "");
                    result.action = CLRAction.Dial;
                    result.attribute = Attribute.To;
                    result.attributeValue = sipAddress;
                }
            }
            return result;
        }

        /// <summary>
        /// Each branch does its work inside Dispatcher.Invoke, which blocks the caller until the
        /// delegate has run on the UI thread.
        /// </summary>
        private void ExecuteCLR(CmdLineResult result)
        {
            switch (result.action)
            {
                case CLRAction.Null:
                    //doesn't match any knowen patter, just ignore
                    break;
                
                case CLRAction.Quit:
                    // ExitApplication runs on the UI thread, and this call returns only after it
                    // has finished.
                    MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                    {
                        MainWindow.Self.ExitApplication();
                    }));
                    break;
                case CLRAction.Dial:
                    if (result.attribute == Attribute.To)
                    {
                        // The age is measured when ExecuteCLR is called, so each retry re-measures
                        // it.
                        TimeSpan diff = DateTime.Now.Subtract(MainWindow.starttime);
                        MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                        {
                            if (StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.CanExecute(null))
                            {
                                StartupService.Instance.MyPhoneService.MyConversationService.AudioConversationCommand.Execute(result.attributeValue);
                            }
                            else
                            {
                                // Worked example: a dial at 3 s is not ready, so it is retried at
                                // about 8 s and again at 13 s. If it is still not ready by the 18
                                // s retry, it is dropped because 18 is not below 15.
                                if (diff.TotalSeconds < 15)
                                {
                                    // Only one deferred result is held, so a later deferral
                                    // replaces an earlier one.
                                    this.deferred = result;
                                    this.timer = new System.Windows.Threading.DispatcherTimer();
                                    this.timer.Interval = TimeSpan.FromSeconds(5);
                                    this.timer.Tick += new EventHandler(AudioConversationCommand_CanExecuteChanged);
                                    this.timer.Start();
                                }
                            }
                        }));
                    }
                    break;
                case CLRAction.IM:
                    if (result.attribute == Attribute.To)
                    {
                        // SIP presence is checked first. The command argument gets false on the
                        // SIP branch and true on the XMPP branch, and nothing happens if neither
                        // flag is set.
                        if (MainWindow.SipPresenceEnabled)
                        {
                            MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                            {
                                StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute(new kudu.NewImSessionCommandArg(result.attributeValue, false));
                            }));
                        }
                        else if (MainWindow.XmppPresenceEnabled)
                        {
                            MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                            {
                                StartupService.Instance.MyPhoneService.MyIMService.NewIMSessionCommand.Execute(new kudu.NewImSessionCommandArg(result.attributeValue, true));
                            }));
                        }
                    }
                    break;
                
                case CLRAction.Add:
                    MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                    {
                        // The contact comes from the contact service's NewContact. The address is
                        // filled in only when the parsed attribute is Contact, and it is stored as
                        // a URI address.
                        kudu.ContactModifier newContact = kudu.StartupService.Instance.MyPhoneService.MyContactService.NewContact;
                        kudu.ContactAddress address = new kudu.ContactAddress();

                        if (result.attribute == Attribute.Contact)
                        {
                            address.Address = result.attributeValue;                        
                            address.AddressType = AddressTypeEnum.UriAddress;
                        }
                    
                        // Only save a contact if there is a number/address
                        // We can later bring up the contact form
                        if (address.Address.Length > 0)
                        {
                            System.Collections.ObjectModel.ObservableCollection<kudu.ContactAddress> collection = new System.Collections.ObjectModel.ObservableCollection<ContactAddress>();
                            collection.Add(address);
                            newContact.Addresses = new System.Collections.ObjectModel.ReadOnlyObservableCollection<ContactAddress>(collection);
                        
                            //always save contacts through the command
                            newContact.SaveCommand.Execute(false);
                        }
                    }));
                    break;
                case CLRAction.VideoDial:
                    if (result.attribute == Attribute.To)
                    {
                        MainWindow.Self.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(delegate()
                        {
                            // Unlike audio dialling, a video dial that cannot execute yet is not
                            // deferred; it is simply dropped.
                            if (StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.CanExecute(null))
                            {
                                StartupService.Instance.MyPhoneService.MyConversationService.VideoConversationCommand.Execute(result.attributeValue);
                            }
                        }));
                    }
                    break;
                case CLRAction.CynorenAccount:
                    // This action is recognised by the parser but does nothing here.
                    break;
            }
        }

        /// <summary>
        /// The handler runs on each timer tick. It replays the deferred result and then retires the
        /// timer that fired.
        /// </summary>
        void AudioConversationCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            // Calling ExecuteCLR first means that a dial which is still not ready can start a
            // fresh timer and assign it to this.timer.
            this.ExecuteCLR(this.deferred);
            DispatcherTimer expired = (DispatcherTimer)sender;
            expired.Stop();
            // An EventHandler built from the same instance method compares equal to the one added,
            // so this removes the subscription.
            expired.Tick -= new EventHandler(AudioConversationCommand_CanExecuteChanged);
            // Clearing the field only when it still refers to the expired timer keeps a newly
            // started retry timer referenced.
            if (this.timer == expired)
                this.timer = null;
        }

        /// <summary>
        /// This field is replaced with a new timer on each deferral and set to null after that
        /// timer fires.
        /// </summary>
        DispatcherTimer timer = new DispatcherTimer();
        public void ProcessCLR(string input)
        {
            CmdLineResult res = this.ParseArgument(input);
            // A result runs only if it has a recognised action and a value, with quit as the
            // exception because it carries no value.
            if ((res.action != CLRAction.Null && res.attributeValue != null) || (res.action == CLRAction.Quit))
            {
                this.ExecuteCLR(res);
            }
        }
    }
}
