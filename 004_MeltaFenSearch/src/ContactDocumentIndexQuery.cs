namespace MeltaFen.Search {
    /// <summary>
    /// Binds the generic index query to contacts. Without an Index and a Field it only combines
    /// the queries added to its MatchFamily.
    /// </summary>
    internal class ContactDocumentIndexQuery : DocumentIndexQuery<ContactDocument, ContactDocumentField, ContactDocumentIndexEntry, ContactDocumentMatch, ContactDocumentMatchList> {
    }

    /// <summary>
    /// Searches the name index. A contact must match every word of the name unless MatchAll is
    /// cleared.
    /// </summary>
    internal class ContactDocumentIndexNameQuery : ContactDocumentIndexQuery {
        private bool prefixScoring;

        public ContactDocumentIndexNameQuery() {
            MatchAll = true;
        }

        /// <summary>
        /// Scores a word by the part of it that the searched prefix covers, so "jo" scores 0.5
        /// against "john" and 1.0 against "jo".
        /// </summary>
        public bool PrefixScoring {
            get { return prefixScoring; }
            set { prefixScoring = value; }
        }

        protected override double ComputeScore(string key, ContactDocumentIndexEntry entry) {
            if (prefixScoring && entry.Key.Length > 0)
                return DefaultScore * key.Length / entry.Key.Length;
            return base.ComputeScore(key, entry);
        }
    }

    /// <summary>
    /// Searches the address index with the address key of its field.
    /// </summary>
    internal class ContactDocumentIndexAddressQuery : ContactDocumentIndexQuery {
    }

    /// <summary>
    /// Searches the number index with the number key of its field.
    /// </summary>
    internal class ContactDocumentIndexNumberQuery : ContactDocumentIndexQuery {
    }
}
