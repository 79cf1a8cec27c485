/*
 * Keeps a list of contact documents together with three indexes over it, one for names, one for
 * addresses and one for phone numbers, and answers text searches against them. The constructor
 * binds every index to the same contact list, each with its own populator, and Inspect feeds one
 * document to all three indexes. Each search builds one or more index query objects, points each
 * at an index, gives it a field parsed from the search text by ContactTools, runs Execute and
 * returns the query's Matches. Combined searches place several such queries in the MatchFamily of
 * a parent query and execute only the parent.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MeltaFen.Search
{
	/// <summary>
	/// An index of contact documents which is optimized for real-time searches.
	/// </summary>
	[XmlRoot(Namespace = "http://www.meltafen.com/XMLNS/ContactSearchIndex/20080221/")]
	public class ContactSearchIndex
	{
		/// <summary>
		/// Shared by all three indexes below; being readonly, it cannot be swapped for a different
		/// list after construction.
		/// </summary>
		private readonly ContactDocumentList contacts;
		private readonly ContactDocumentIndex names;
		private readonly ContactDocumentIndex addresses;
		private readonly ContactDocumentIndex numbers;

		#region XML Member Visiblity

		/// <summary>Creates an empty contact index</summary>
		public ContactSearchIndex ()
		{
			this.contacts = new ContactDocumentList();
			// Each index is given the same contacts list and its own populator, and the populator
			// is the only constructor argument that differs between the three.
			this.names = new ContactDocumentIndex(this.contacts, new ContactIndexNamePopulator());
			this.addresses = new ContactDocumentIndex(this.contacts, new ContactIndexAddressPopulator());
			this.numbers = new ContactDocumentIndex(this.contacts, new ContactIndexNumberPopulator());
		}

		public ContactDocumentList Contacts{
			get { return this.contacts; }
		}

		/// <summary>
		/// With XmlArrayItem, each element of this index serializes as an Entry element. The
		/// property has only a getter, so deserialization can only fill the instance created in the
		/// constructor.
		/// </summary>
		[XmlArrayItem("Entry")]
		public ContactDocumentIndex Names{
			get { return this.names; }
		}

		[XmlArrayItem("Entry")]
		public ContactDocumentIndex Addresses{
			get { return this.addresses; }
		}

		[XmlArrayItem("Entry")]
		public ContactDocumentIndex Numbers{
			get { return this.numbers; }
		}

		#endregion

		#region Domain-Specific Additions Methods

		/// <summary>
		/// Adds the document to the name, address and number indexes, in that order. This method
		/// does not add it to the contacts list directly.
		/// </summary>
		public void Inspect (ContactDocument cdoc)
		{
			this.names.Add(cdoc);
			this.addresses.Add(cdoc);
			this.numbers.Add(cdoc);
		}

		#endregion

		/// <summary>
		/// Builds a fresh index and fills each of its four parts with the union of the matching
		/// parts of a and b, leaving both inputs unchanged. The contacts and the three indexes are
		/// merged separately rather than rebuilt through Inspect.
		/// </summary>
		public static ContactSearchIndex Union(ContactSearchIndex a, ContactSearchIndex b)
		{
			var u = new ContactSearchIndex();
			u.contacts.AddRange(DocumentList<ContactDocument>.Union(a.contacts, b.contacts));
			u.names.AddRange(ContactDocumentIndex.Union(a.names, b.names));
			u.addresses.AddRange(ContactDocumentIndex.Union(a.addresses, b.addresses));
			u.numbers.AddRange(ContactDocumentIndex.Union(a.numbers, b.numbers));
			return u;
		}

		#region Query Examples

		/// <summary>Returns all documents matching the given name, with their rank.</summary>
		/// <param name="text">A human name with which to search.</param>
		public ContactDocumentMatchList SearchByName(string text)
		{
			var query = new ContactDocumentIndexNameQuery();
			query.Index = this.names;
			// Search text goes through the same name parsing as stored names, with an empty id and
			// Unknown origin. Initials are kept, so 'J. Smith' gives the keys j and smith.
			query.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text, true);
			query.Execute();
			return query.Matches;
		}

		/// <summary>Returns all documents matching the prefix of the given name, with their rank.</summary>
		/// <param name="text">A human name with which to search.</param>
		public ContactDocumentMatchList SearchByNamePrefix(string text)
		{
			var query = new ContactDocumentIndexNameQuery();
			// Identical to SearchByName except that ByPrefix is set before the query executes.
			query.ByPrefix = true;
			query.Index = this.names;
			query.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text, true);
			query.Execute();
			return query.Matches;
		}

		/// <summary>Returns all documents matching the given phone number, with their rank.</summary>
		/// <param name="text">A phone number with which to search.</param>
		public ContactDocumentMatchList SearchByNumber(string text)
		{
			var query = new ContactDocumentIndexNumberQuery();
			query.Index = this.numbers;
			// Separators are stripped and the last five digits become the key: '555-0100' gives
			// PureNumber 5550100 and NumberKey 50100.
			query.Field = ContactTools.MakeNumberField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			query.Execute();
			return query.Matches;
		}

		/// <summary>Returns all documents matching the given address, with their rank.</summary>
		/// <param name="text">An address with which to search.</param>
		public ContactDocumentMatchList SearchByAddress(string text)
		{
			var query = new ContactDocumentIndexAddressQuery();
			query.Index = this.addresses;
			// FormalAddress splits the text first. If the name part is all digits, the field
			// becomes AddressAndNumber and also carries a number key.
			query.Field = ContactTools.MakeAddressField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			query.Execute();
			return query.Matches;
		}

		/// <summary>Returns all documents matching the prefix of the given address, with their rank.</summary>
		/// <param name="text">An address with which to search.</param>
		public ContactDocumentMatchList SearchByAddressPrefix(string text)
		{
			var query = new ContactDocumentIndexAddressQuery();
			query.ByPrefix = true;
			query.Index = this.addresses;
			query.Field = ContactTools.MakeAddressField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			query.Execute();
			return query.Matches;
		}

		public ContactDocumentMatchList SearchByAddressOrNumber(string text)
		{
			ContactDocumentIndexQuery addrQuery = new ContactDocumentIndexAddressQuery();
			ContactDocumentIndexQuery numberQuery = new ContactDocumentIndexNumberQuery();
			// One field object is shared by both queries. MakeAddressOrNumberField picks its kind
			// from the text: '555 0100' becomes a Number field and 'user@host' becomes an Address
			// field.
			ContactDocumentField query = ContactTools.MakeAddressOrNumberField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			var alternateQuery = new ContactDocumentIndexQuery();
			addrQuery.Index = this.addresses;
			addrQuery.Field = query;
			numberQuery.Index = this.numbers;
			numberQuery.Field = query;
			// Both queries go into the parent's MatchFamily. Only the parent is executed, and its
			// Matches are returned.
			alternateQuery.MatchFamily.Add(addrQuery);
			alternateQuery.MatchFamily.Add(numberQuery);
			alternateQuery.Execute();
			return alternateQuery.Matches;
		}

		public ContactDocumentMatchList SearchByAddressPrefixOrNamePrefix(string text)
		{
			var addrQuery = new ContactDocumentIndexAddressQuery();
			var nameQuery = new ContactDocumentIndexNameQuery();
			var alternateQuery = new ContactDocumentIndexQuery();
			addrQuery.ByPrefix = true;
			addrQuery.Index = this.addresses;
			// The same text is parsed twice, once as an address and once as a name, and both
			// prefix queries are placed under one parent.
			addrQuery.Field = ContactTools.MakeAddressField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			nameQuery.ByPrefix = true;
			nameQuery.Index = this.names;
			nameQuery.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text, true);
			alternateQuery.MatchFamily.Add(addrQuery);
			alternateQuery.MatchFamily.Add(nameQuery);
			alternateQuery.Execute();
			return alternateQuery.Matches;
		}

		public ContactDocumentMatchList SearchByNumberPrefixOrNamePrefix(string text)
		{
			var numberQuery = new ContactDocumentIndexNumberQuery();
			var nameQuery = new ContactDocumentIndexNameQuery();
			var alternateQuery = new ContactDocumentIndexQuery();
			numberQuery.ByPrefix = true;
			numberQuery.Index = this.numbers;
			// The same text is parsed once as a number and once as a name, and both are run by
			// prefix under one parent.
			numberQuery.Field = ContactTools.MakeNumberField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text);
			nameQuery.ByPrefix = true;
			nameQuery.Index = this.names;
			nameQuery.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, text, true);
			alternateQuery.MatchFamily.Add(numberQuery);
			alternateQuery.MatchFamily.Add(nameQuery);
			alternateQuery.Execute();
			return alternateQuery.Matches;
		}

		public ContactDocumentMatchList Search(string name, string addr)
		{
			ContactDocumentIndexQuery nameQuery = new ContactDocumentIndexNameQuery();
			ContactDocumentIndexQuery addrQuery = new ContactDocumentIndexAddressQuery();
			ContactDocumentIndexQuery numberQuery = new ContactDocumentIndexNumberQuery();
			var query = new ContactDocumentIndexQuery();
			nameQuery.Index = this.names;
			// The name is matched with initials kept and without prefix matching.
			nameQuery.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, name, true);
			addrQuery.Index = this.addresses;
			// addr is parsed once, and the same field is handed to the number query, so all three
			// queries sit as siblings in one MatchFamily.
			addrQuery.Field = ContactTools.MakeAddressOrNumberField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, addr);
			numberQuery.Index = this.numbers;
			numberQuery.Field = addrQuery.Field;
			query.MatchFamily.Add(nameQuery);
			query.MatchFamily.Add(addrQuery);
			query.MatchFamily.Add(numberQuery);
			query.Execute();
			return query.Matches;
		}

		public ContactDocumentMatchList SearchByNameAddressOrNumber(string name, string addr)
		{
			var nameQuery = new ContactDocumentIndexNameQuery();
			ContactDocumentIndexQuery addrQuery = new ContactDocumentIndexAddressQuery();
			ContactDocumentIndexQuery numberQuery = new ContactDocumentIndexNumberQuery();
			nameQuery.MatchAll = false;
			nameQuery.ByPrefix = true;
			nameQuery.Index = this.names;
			// Initials are dropped here (includeInitials false), so 'J. Smith' gives only the key
			// smith. The name query also runs by prefix, with MatchAll off, prefix scoring on and
			// TakeAverage applied.
			nameQuery.Field = ContactTools.MakeNameField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, name, false);
			nameQuery.PrefixScoring = true;
			nameQuery.TakeAverage ();
			addrQuery.Index = this.addresses;
			addrQuery.Field = ContactTools.MakeAddressOrNumberField(string.Empty, ContactDocumentFieldMeta.ContactDocumentFieldOrigin.Unknown, addr);
			numberQuery.Index = this.numbers;
			numberQuery.Field = addrQuery.Field;
			// The address and number queries are nested in their own parent, which then sits
			// beside the name query. The outer query therefore has two children rather than three,
			// and TakeAverage is applied to it.
			var addressOrNumberQuery = new ContactDocumentIndexQuery();
			var outerQuery = new ContactDocumentIndexQuery();
			addressOrNumberQuery.MatchFamily.Add(addrQuery);
			addressOrNumberQuery.MatchFamily.Add(numberQuery);
			outerQuery.MatchFamily.Add(nameQuery);
			outerQuery.MatchFamily.Add(addressOrNumberQuery);
			outerQuery.TakeAverage();
			outerQuery.Execute();
			return outerQuery.Matches;
		}

		public ContactDocumentMatchList GetAllContacts()
		{
			// Wraps every stored contact in a match, in list order, setting only Document, so no
			// rank is assigned here.
			var results = new ContactDocumentMatchList();
			foreach(var cdoc in this.contacts){
				var match = new ContactDocumentMatch();
				match.Document = cdoc;
				results.Add(match);
			}
			return results;
		}
		#endregion
	}
}
