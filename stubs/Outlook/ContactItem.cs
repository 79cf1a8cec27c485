// Stands in for Outlook's interop assembly (Microsoft.Office.Interop.Outlook): a contact item and
// its attachments, kept in memory. A field never set reads as null. Only the members the program
// calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
    public class ContactItem
    {
        private const string PictureFileName = "ContactPicture.jpg";

        private readonly Items mParent;
        private readonly Attachments mAttachments = new Attachments();
        private string mEntryID;

        internal ContactItem(Items parent)
        {
            mParent = parent;
        }

        /// <summary>
        /// Outlook reads a field that was never set as an empty string rather than null, and keeps
        /// FullName, FirstName and LastName in step when any one of them is set. This stub stores
        /// each field on its own.
        /// </summary>
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FullName { get; set; }
        public string IMAddress { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string CompanyMainTelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
        public string HomeFaxNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string OtherFaxNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string PagerNumber { get; set; }
        public string CarTelephoneNumber { get; set; }
        public string RadioTelephoneNumber { get; set; }
        public string OtherTelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string CallbackTelephoneNumber { get; set; }
        public string ISDNNumber { get; set; }
        public string TelexNumber { get; set; }
        public string TTYTDDTelephoneNumber { get; set; }
        public string WebPage { get; set; }
        public string Categories { get; set; }

        public Attachments Attachments
        {
            get { return mAttachments; }
        }

        /// <summary>
        /// Given when the item is first saved; null before.
        /// </summary>
        public string EntryID
        {
            get { return mEntryID; }
        }

        /// <summary>
        /// Attaches the picture file as the contact's picture, in place of any earlier one.
        /// </summary>
        public void AddPicture(string path)
        {
            // A missing or unreadable file throws the System.IO exception from File.ReadAllBytes
            // here, where Outlook raises a COMException.
            byte[] content = File.ReadAllBytes(path);
            mAttachments.Replace(new Attachment(PictureFileName, content));
        }

        public void Save()
        {
            if (mEntryID == null)
            {
                mEntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
            }
            mParent.Save(this);
        }
    }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> mAttachments = new List<Attachment>();

        internal void Replace(Attachment attachment)
        {
            lock (mAttachments)
            {
                mAttachments.RemoveAll(a => a.FileName.Equals(attachment.FileName, StringComparison.OrdinalIgnoreCase));
                mAttachments.Add(attachment);
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (mAttachments)
            {
                return mAttachments.ToArray().GetEnumerator();
            }
        }
    }

    public class Attachment
    {
        private readonly string mFileName;
        private readonly byte[] mContent;

        internal Attachment(string fileName, byte[] content)
        {
            mFileName = fileName;
            mContent = content;
        }

        public string FileName
        {
            get { return mFileName; }
        }

        public void SaveAsFile(string path)
        {
            File.WriteAllBytes(path, mContent);
        }
    }
}
