/*
 * Copies the matches scoring at least TopScore, as last set by ComputeStats, into a new list
 * sorted by Name, leaving this list unchanged.
 */
using System;
namespace MeltaFen.Search {
    public class ContactDocumentMatchList : DocumentMatchList<ContactDocumentMatch> {
        private static int CompareByName(ContactDocumentMatch a, ContactDocumentMatch b) {
            return a.Name.CompareTo(b.Name);
        }
        public ContactDocumentMatchList GetTopMatches() {
            ContactDocumentMatchList matches = new ContactDocumentMatchList();
            matches.AddRange(Skim(0));
            matches.Sort(CompareByName);
            return matches;
        }
    }
}
