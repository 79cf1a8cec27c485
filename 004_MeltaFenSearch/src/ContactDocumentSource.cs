/*
 * Base contact source whose virtual members do nothing or return empty values; subclasses override
 * Open, GetContacts, PopulateContact and Close, and use the protected helpers to pass contacts,
 * errors, yields and update requests to the attached builder.
 */
using System;
using System.Collections.Generic;
using MeltaFen.InteropServices.MAPI;
namespace MeltaFen.Search {
    public class ContactDocumentSource {
        private ContactSearchIndexBuilder builder;
        public ContactSearchIndexBuilder Builder {
            get {
                return builder;
            }
            internal set {
                builder = value;
            }
        }
        public virtual void Open(string profile, string password, string pictureFolder) {
        }
        public virtual IMAPIModule MAPIModule {
            get {
                return null;
            }
        }
        public virtual List<string> OutlookProfiles {
            get {
                return new List<string>();
            }
        }
        public virtual void Close() {
        }
        public virtual void GetContacts() {
        }
        public virtual void PopulateContact(ContactDocument cdoc) {
        }
        public virtual string GetContactKeyForIndex(string contactId) {
            return string.Empty;
        }
        /// <summary>
        /// Each helper is a no-op until a builder assigns itself to Builder, so a source used
        /// without a builder runs silently.
        /// </summary>
        protected void Yield() {
            if (builder != null) {
                builder.Yield();
            }
        }
        /// <summary>
        /// Add lands in the builder's working index, which Update replaces just before calling
        /// GetContacts, so contacts count only when added during that call.
        /// </summary>
        protected void Add(ContactDocument cdoc) {
            if (builder != null) {
                builder.Add(cdoc);
            }
        }
        protected void HandleException(Exception ex) {
            if (builder != null) {
                builder.HandleException(ex);
            }
        }
        protected void TriggerUpdate() {
            if (builder != null) {
                builder.TriggerUpdate();
            }
        }
    }
}
