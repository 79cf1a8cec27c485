/*
 * Runs a background STA worker that loads a saved contact index and then rebuilds it from the
 * contact source each time TriggerUpdate is called, until Stop. Start launches ThreadMain, which
 * opens the source, runs Load, then loops on Wait and Update. The sync lock and Monitor pulses
 * coordinate running, updating and thread between callers and the worker. Settings can change only
 * while not running, and events go through SynchronizeInvoke when one is set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
namespace MeltaFen.Search {
    public class ContactSearchIndexBuilder {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(ContactSearchIndex));

        private delegate void MethodInvoker();

        private string file = "ContactSearchIndex.xml";
        private ContactDocumentSource source = new ContactDocumentSource();
        private bool compress = true;
        private ThreadPriority priority;
        /// <summary>
        /// Never reassigned, so Sleep always takes the untimed wait and the worker wakes only on a
        /// pulse.
        /// </summary>
        private readonly TimeSpan interval = TimeSpan.MaxValue;
        private ISynchronizeInvoke synchronizeInvoke;
        private readonly object sync = new object();
        private bool running;
        private bool updating;
        private Thread thread;
        private string storageDir;
        private ContactSearchIndex currentIndex = new ContactSearchIndex();
        private ContactSearchIndex workingIndex = new ContactSearchIndex();
        private Exception lastException;

        public event EventHandler Started;
        public event EventHandler Stopped;
        public event EventHandler Updated;
        public event EventHandler ErrorOccurred;

        /// <summary>
        /// These setters throw InvalidOperationException under the lock while running, so
        /// configuration cannot change mid-build.
        /// </summary>
        public string File {
            get {
                return file;
            }
            set {
                lock (sync) {
                    if (running) {
                        throw GetRunningException();
                    }
                    file = value;
                }
            }
        }
        public bool Compress {
            get {
                return compress;
            }
            set {
                lock (sync) {
                    if (running) {
                        throw GetRunningException();
                    }
                    compress = value;
                }
            }
        }
        public ThreadPriority Priority {
            get {
                return priority;
            }
            set {
                lock (sync) {
                    if (running) {
                        throw GetRunningException();
                    }
                    priority = value;
                }
            }
        }
        public ContactDocumentSource Source {
            get {
                return source;
            }
            set {
                lock (sync) {
                    if (running) {
                        throw GetRunningException();
                    }
                    source = value;
                }
            }
        }
        public ISynchronizeInvoke SynchronizeInvoke {
            get {
                return synchronizeInvoke;
            }
            set {
                lock (sync) {
                    if (running) {
                        throw GetRunningException();
                    }
                    synchronizeInvoke = value;
                }
            }
        }
        public ContactSearchIndex CurrentIndex {
            get {
                return currentIndex;
            }
        }
        public Exception LastException {
            get {
                return lastException;
            }
        }

        private static Exception GetRunningException() {
            return new InvalidOperationException("Cannot perform this operation while this builder is running.");
        }
        /// <summary>
        /// With SynchronizeInvoke set, handlers run on its thread and Invoke blocks until they
        /// finish; otherwise they run on the calling thread.
        /// </summary>
        private void Fire(EventHandler handlers) {
            if (handlers != null) {
                MethodInvoker invoker = delegate {
                    handlers(this, new EventArgs());
                };
                if (synchronizeInvoke != null) {
                    synchronizeInvoke.Invoke(invoker, null);
                } else {
                    invoker();
                }
            }
        }
        /// <summary>
        /// Passing false means closing the GZipStream also closes the file stream.
        /// </summary>
        private Stream GetReaderStream() {
            Stream stream = new FileStream(GetPathForFile(), FileMode.Open);
            if (compress) {
                return new GZipStream(stream, CompressionMode.Decompress, false);
            } else {
                return stream;
            }
        }

        /// <summary>
        /// A missing file is not an error and leaves the empty index. Parse and I/O failures,
        /// including any thrown by the startup Update, become RecoverableIndexException, which
        /// ThreadMain reports before carrying on.
        /// </summary>
        private void Load() {
            if (!System.IO.File.Exists(GetPathForFile())) {
                return;
            }
            try {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CloseInput = true;
                XmlReader reader = XmlReader.Create(GetReaderStream(), settings);
                try {
                    currentIndex = (ContactSearchIndex)serializer.Deserialize(reader);
                } finally {
                    reader.Close();
                }
                // Startup pass: Updated fires even if nothing changed, so listeners see the loaded
                // index.
                Update(true);
            } catch (InvalidOperationException ex) {
                throw new RecoverableIndexException(ex);
            } catch (XmlException ex) {
                throw new RecoverableIndexException(ex);
            } catch (IOException ex) {
                throw new RecoverableIndexException(ex);
            }
        }
        /// <summary>
        /// Called with sync held; Monitor.Wait releases it while blocked. The worker is a
        /// background thread only while idle, so an idle worker does not keep the process alive but
        /// one mid-update does.
        /// </summary>
        private void Sleep() {
            try {
                thread.IsBackground = true;
                if (interval < TimeSpan.MaxValue) {
                    Monitor.Wait(sync, interval);
                } else {
                    Monitor.Wait(sync);
                }
            } finally {
                thread.IsBackground = false;
            }
        }
        /// <summary>
        /// Returns false once running is cleared, checked first so Stop wins over a pending update;
        /// otherwise returns true once per raised flag, so several triggers before waking collapse
        /// into one Update.
        /// </summary>
        private bool Wait() {
            lock (sync) {
                while (true) {
                    if (!running) {
                        return false;
                    }
                    if (updating) {
                        updating = false;
                        return true;
                    }
                    Sleep();
                }
            }
        }
        /// <summary>
        /// The source pushes contacts into a fresh working index through Add; they are sorted,
        /// settled against the current contacts, and each non-deleted one is populated and
        /// inspected. The merge into currentIndex happens only if something was populated, a
        /// current contact is marked deleted, or this is the startup pass.
        /// </summary>
        public void Update(bool startup) {
            workingIndex = new ContactSearchIndex();
            source.GetContacts();
            workingIndex.Contacts.Sort();
            workingIndex.Contacts.Settle(currentIndex.Contacts);
            bool populated = false;
            foreach (ContactDocument cdoc in workingIndex.Contacts) {
                if (!cdoc.Deleted) {
                    populated = true;
                    source.PopulateContact(cdoc);
                    workingIndex.Inspect(cdoc);
                }
            }
            foreach (ContactDocument cdoc in currentIndex.Contacts) {
                if (cdoc.Deleted) {
                    populated = true;
                }
            }
            if (populated || startup) {
                workingIndex.Names.Sort();
                workingIndex.Addresses.Sort();
                workingIndex.Numbers.Sort();
                currentIndex = ContactSearchIndex.Union(workingIndex, currentIndex);
                Fire(Updated);
            }
        }
        private void ThreadMain(object obj) {
            try {
                Fire(Started);
                // Attached before Open so the source's helpers reach this builder from the start.
                source.Builder = this;
                string[] profileAndPassword = (string[])obj;
                source.Open(profileAndPassword[0], profileAndPassword[1], storageDir);
                try {
                    try {
                        Load();
                    } catch (RecoverableIndexException ex) {
                        HandleException(ex);
                    }
                    // Recoverable errors are reported and the loop goes on; any other
                    // IndexException leaves both loops, closes the source and ends the worker.
                    while (Wait()) {
                        try {
                            Update(false);
                        } catch (RecoverableIndexException ex) {
                            HandleException(ex);
                        }
                    }
                } finally {
                    source.Close();
                }
            } catch (ThreadAbortException) {
                Thread.ResetAbort();
            } catch (IndexException ex) {
                HandleException(ex);
            } finally {
                // Clearing thread and pulsing under the lock releases Stop's wait and lets a later
                // Start succeed; Stopped fires afterwards.
                lock (sync) {
                    thread = null;
                    Monitor.PulseAll(sync);
                }
                Fire(Stopped);
            }
        }
        /// <summary>
        /// Once Stop has cleared running, aborts the worker, cutting short the source's current
        /// work; ThreadMain absorbs the abort.
        /// </summary>
        internal void Yield() {
            lock (sync) {
                if (!running) {
                    thread.Abort();
                }
            }
        }
        internal void Add(ContactDocument cdoc) {
            workingIndex.Contacts.Add(cdoc);
        }
        /// <summary>
        /// Errors are recorded and reported only when ErrorOccurred has a subscriber; otherwise
        /// lastException stays as it was.
        /// </summary>
        internal void HandleException(Exception ex) {
            if (ErrorOccurred != null) {
                lastException = ex;
                Fire(ErrorOccurred);
            }
        }
        /// <summary>
        /// Raises the flag at most once until Wait consumes it, waking a sleeping worker.
        /// </summary>
        public void TriggerUpdate() {
            lock (sync) {
                if (!updating) {
                    updating = true;
                    Monitor.PulseAll(sync);
                }
            }
        }
        public void CreateDirectory() {
            string dir = Path.GetDirectoryName(GetPathForFile());
            if (!Directory.Exists(dir)) {
                Directory.CreateDirectory(dir);
            }
        }
        public string GetPathForFile() {
            if (compress) {
                return File + ".gz";
            } else {
                return File;
            }
        }
        /// <summary>
        /// Does nothing if already running; throws if a stopped worker has not yet cleared its
        /// thread reference. running is set under the lock, so the worker's Wait cannot see it
        /// false first.
        /// </summary>
        public void Start(string profile, string password, string appDataPath) {
            storageDir = appDataPath;
            lock (sync) {
                if (!running) {
                    if (thread != null) {
                        throw new InvalidOperationException();
                    }
                    ParameterizedThreadStart start = new ParameterizedThreadStart(ThreadMain);
                    thread = new Thread(start);
                    thread.Priority = priority;
                    thread.SetApartmentState(ApartmentState.STA);
                    string[] profileAndPassword = new string[] { profile, password };
                    thread.Start(profileAndPassword);
                    running = true;
                }
            }
        }
        /// <summary>
        /// Clears running, wakes the worker, then waits with the lock released until ThreadMain
        /// clears thread; called from the worker itself it would wait forever.
        /// </summary>
        public void Stop() {
            lock (sync) {
                while (running) {
                    running = false;
                    Monitor.PulseAll(sync);
                }
                while (thread != null) {
                    Monitor.Wait(sync);
                }
            }
        }
    }
}
