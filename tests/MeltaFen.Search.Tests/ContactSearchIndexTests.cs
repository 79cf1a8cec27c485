/*
 * Drives ContactSearchIndexBuilder over an in-memory Source and queries the ContactSearchIndex it
 * publishes. Each test starts a builder whose index file lives in a fresh temporary folder,
 * triggers an update, and blocks on the Updated event before reading CurrentIndex; ErrorOccurred
 * is waited on the same way. Some tests change the Source between updates, or seed the folder with
 * a saved or broken compressed index, to pin merging by signature, loading, and error reporting.
 * Dispose stops every builder started before the folder is deleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using Xunit;
using Origin = MeltaFen.Search.ContactDocumentFieldMeta.ContactDocumentFieldOrigin;

namespace MeltaFen.Search.Tests
{
    // Runs ContactSearchIndexBuilder on its own thread over a source that reports contacts the way
    // the Outlook source does: GetContacts adds each contact with its signature, PopulateContact
    // fills in its fields.
    public class ContactSearchIndexTests : IDisposable
    {
        class Source : ContactDocumentSource
        {
            // id -> signature, name, number, address
            public readonly Dictionary<string, string[]> Contacts = new Dictionary<string, string[]>();
            /// <summary>
            /// When false, PopulateContact leaves documents empty, so any fields found must come
            /// from a loaded index file.
            /// </summary>
            public bool Populate = true;

            public override void GetContacts()
            {
                foreach (var c in Contacts)
                    Add(new ContactDocument { ID = c.Key, Handle = "h" + c.Key, Signature = c.Value[0] });
            }

            public override void PopulateContact(ContactDocument cdoc)
            {
                if (!Populate)
                    return;
                // Positions 1 to 3 of the entry hold name, number and address; an empty string is
                // passed on as it stands, as for contact 3's number.
                string[] c = Contacts[cdoc.ID];
                ContactTools.AddName(cdoc, "name", Origin.DisplayName, c[1]);
                ContactTools.AddAddressOrNumber(cdoc, "number", Origin.MobilePhone, c[2]);
                ContactTools.AddAddressOrNumber(cdoc, "address", Origin.IMAddress, c[3]);
            }
        }

        readonly string dir = Path.Combine(Path.GetTempPath(), "search-" + Guid.NewGuid().ToString("N"));
        readonly List<ContactSearchIndexBuilder> builders = new List<ContactSearchIndexBuilder>();
        /// <summary>
        /// An AutoResetEvent lets one WaitOne through per Set and then resets; a Set with nobody
        /// waiting stays pending until the next wait.
        /// </summary>
        readonly AutoResetEvent updated = new AutoResetEvent(false);
        readonly AutoResetEvent error = new AutoResetEvent(false);

        public ContactSearchIndexTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // Builders run on their own threads, so they are stopped before their folder is
            // removed.
            foreach (var b in builders)
                b.Stop();
            Directory.Delete(dir, true);
        }

        ContactSearchIndexBuilder Start(Source source)
        {
            // File names the XML index; the saved copy the tests seed sits next to it with ".gz"
            // added.
            var builder = new ContactSearchIndexBuilder { File = Path.Combine(dir, "ContactSearchIndex.xml"), Source = source };
            // The handlers are attached before Start, so an event from the first pass is not
            // missed.
            builder.Updated += delegate { updated.Set(); };
            builder.ErrorOccurred += delegate { error.Set(); };
            builders.Add(builder);
            builder.Start("profile", "", dir);
            return builder;
        }

        void Update(ContactSearchIndexBuilder builder)
        {
            builder.TriggerUpdate();
            // The ten-second timeout turns a builder that never updates into a failure instead of
            // a hang.
            Assert.True(updated.WaitOne(10000), "no update");
        }

        static string[] Handles(IEnumerable<ContactDocumentMatch> matches)
        {
            // Sorting ordinally makes the check independent of match order.
            return matches.Select(m => m.Document.Handle).OrderBy(h => h, StringComparer.Ordinal).ToArray();
        }

        static Source Sample()
        {
            var source = new Source();
            source.Contacts["1"] = new[] { "s1", "John Smith", "+1 (555) 123-4567", "sip:JSmith@example.com" };
            source.Contacts["2"] = new[] { "s2", "Mary Jones", "555 987 6543", "mary@example.org" };
            source.Contacts["3"] = new[] { "s3", "John Doe", "", "jdoe@example.net" };
            return source;
        }

        [Fact]
        public void BuildsTheIndexAndFindsContactsByName()
        {
            var builder = Start(Sample());
            Update(builder);

            ContactSearchIndex index = builder.CurrentIndex;
            // Contacts are listed in ID order.
            Assert.Equal(new[] { "h1", "h2", "h3" }, index.Contacts.Select(c => c.Handle).ToArray());
            // Name search ignores case, so "john" finds both Johns.
            Assert.Equal(new[] { "h1", "h3" }, Handles(index.SearchByName("john")));
            // Every word of the name must match.
            Assert.Equal(new[] { "h1" }, Handles(index.SearchByName("Smith, John")));
            // No contact carries both words.
            Assert.Empty(index.SearchByName("john jones"));
            Assert.Empty(index.SearchByName("nobody"));
        }

        [Fact]
        public void FindsContactsByPrefixNumberAddressAndTheirCombinations()
        {
            var builder = Start(Sample());
            Update(builder);
            ContactSearchIndex index = builder.CurrentIndex;

            Assert.Equal(new[] { "h1", "h3" }, Handles(index.SearchByNamePrefix("joh")));
            Assert.Equal(new[] { "h2" }, Handles(index.SearchByNamePrefix("jon")));
            // Numbers are keyed by their last five digits, whatever their punctuation.
            Assert.Equal(new[] { "h1" }, Handles(index.SearchByNumber("5551234567")));
            // This number differs from contact 1's only in the last digit, so its five-digit key
            // differs.
            Assert.Empty(index.SearchByNumber("5551234568"));
            // Addresses are keyed by their user part, without scheme and case.
            Assert.Equal(new[] { "h1" }, Handles(index.SearchByAddress("jsmith@other.com")));
            // The address prefix search also ignores case.
            Assert.Equal(new[] { "h2" }, Handles(index.SearchByAddressPrefix("MA")));
            Assert.Equal(new[] { "h2" }, Handles(index.SearchByAddressOrNumber("(555) 987-6543")));
            Assert.Equal(new[] { "h3" }, Handles(index.SearchByAddressOrNumber("jdoe")));
            Assert.Equal(new[] { "h2", "h3" }, Handles(index.SearchByAddressPrefixOrNamePrefix("m").Concat(index.SearchByAddressPrefixOrNamePrefix("do"))));
            // "34567" is the last five digits of contact 1's number, so a number prefix matches
            // it.
            Assert.Equal(new[] { "h1", "h2" }, Handles(index.SearchByNumberPrefixOrNamePrefix("mar").Concat(index.SearchByNumberPrefixOrNamePrefix("34567"))));
            // Search matches the address by its user part whatever its scheme and host, and
            // matches the full name on its own.
            Assert.Equal(new[] { "h1", "h2" }, Handles(index.Search("", "sip:mary@example.org").Concat(index.Search("John Smith", ""))));

            // The name prefix and the address are averaged: a full word with the address scores
            // highest.
            ContactDocumentMatchList matches = index.SearchByNameAddressOrNumber("john", "jdoe");
            // Stats are computed before the top matches are asked for.
            matches.ComputeStats();
            Assert.Equal(new[] { "h3" }, matches.GetTopMatches().Select(m => m.Document.Handle).ToArray());
            // Both Johns match the name prefix; only their scores differ.
            Assert.Equal(new[] { "h1", "h3" }, Handles(matches));
        }

        [Fact]
        public void SecondUpdateMergesChangesBySignature()
        {
            var source = Sample();
            var builder = Start(source);
            Update(builder);

            // Contact 2 gets a new signature, so it is populated again; contact 3 is removed and
            // contact 4 is new.
            source.Contacts["2"] = new[] { "s2b", "Mary Brown", "555 987 6543", "mary@example.org" };
            source.Contacts.Remove("3");
            source.Contacts["4"] = new[] { "s4", "John Black", "", "" };
            // An unchanged signature keeps the indexed copy, whatever the source now says.
            source.Contacts["1"] = new[] { "s1", "Changed Name", "", "" };
            Update(builder);

            ContactSearchIndex index = builder.CurrentIndex;
            // The merged index keeps ID order.
            Assert.Equal(new[] { "1", "2", "4" }, index.Contacts.Select(c => c.ID).ToArray());
            // Contact 1's entries come from the first update, contact 4's from the second.
            Assert.Equal(new[] { "h1", "h4" }, Handles(index.SearchByName("john")));
            Assert.Equal(new[] { "h2" }, Handles(index.SearchByName("mary brown")));
            // Contact 2's old surname, and contact 3's address below, leave the index along with
            // the old entries.
            Assert.Empty(index.SearchByName("jones"));
            Assert.Empty(index.SearchByAddress("jdoe"));
            Assert.Empty(index.SearchByName("changed"));
            // Contacts[1] is contact 2, which now holds its new name.
            Assert.Equal("Mary Brown", index.Contacts[1].Names[0].OriginalValue);

            // Nothing changed: no new index.
            builder.TriggerUpdate();
            // Half a second without a signal counts as no Updated event.
            Assert.False(updated.WaitOne(500));
            Assert.Same(index, builder.CurrentIndex);
        }

        /// <summary>
        /// Writes the index as gzip-compressed XML under the name the builder is expected to load
        /// at start.
        /// </summary>
        void Save(ContactSearchIndex index)
        {
            using (var stream = new GZipStream(File.Create(Path.Combine(dir, "ContactSearchIndex.xml.gz")), CompressionMode.Compress))
                new XmlSerializer(typeof(ContactSearchIndex)).Serialize(stream, index);
        }

        [Fact]
        public void LoadsTheSavedIndexFile()
        {
            var source = Sample();
            var first = Start(source);
            Update(first);
            // The first builder is stopped and its index saved before a second builder starts over
            // the same folder and source.
            first.Stop();
            Save(first.CurrentIndex);

            // Unchanged contacts are not populated again, so they are found only through the
            // loaded entries.
            source.Populate = false;
            var builder = Start(source);
            // No update is triggered here; loading at start is expected to raise Updated by
            // itself.
            Assert.True(updated.WaitOne(10000), "no update");

            ContactSearchIndex index = builder.CurrentIndex;
            // The loaded index is a new object.
            Assert.NotSame(first.CurrentIndex, index);
            ContactDocumentMatch match = Assert.Single(index.SearchByName("mary"));
            Assert.Equal("Mary Jones", match.Name);
            // "123-4567" ends in the same five digits as contact 1's number.
            Assert.Equal(new[] { "h1" }, Handles(index.SearchByNumber("123-4567")));
            ContactDocumentIndexEntry entry = index.Names.First(e => e.Key == "mary");
            // After loading, each entry points at the very document and field objects in Contacts,
            // not at copies.
            Assert.Same(index.Contacts[1], entry.Document);
            Assert.Same(index.Contacts[1].Names[0], entry.Field);
        }

        [Fact]
        public void AnUnreadableIndexFileIsReportedAndTheBuildCarriesOn()
        {
            // A valid gzip stream holding two characters of XML, which cannot be deserialized.
            using (var stream = new GZipStream(File.Create(Path.Combine(dir, "ContactSearchIndex.xml.gz")), CompressionMode.Compress))
                stream.Write(new byte[] { (byte)'<', (byte)'x' }, 0, 2);
            var builder = Start(Sample());
            Assert.True(error.WaitOne(10000), "no error");
            // The failure is kept in LastException as an IndexException.
            Assert.IsAssignableFrom<IndexException>(builder.LastException);

            Update(builder);
            // A triggered update after the error still builds an index from the source.
            Assert.Equal(new[] { "h2" }, Handles(builder.CurrentIndex.SearchByName("mary")));
        }
    }
}
