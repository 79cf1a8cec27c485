/*
 * Turns raw strings into ContactDocumentField values that indexes and queries compare. Names
 * become lowercase token keys, addresses are split by FormalAddress into a lowercase key, and
 * phone numbers are stripped of separators and keyed by their last five digits. IsNumber decides
 * whether text counts as a number, and MakeAddressOrNumberField uses it to choose between the
 * address and number builders. AddField and GetField store fields into, and read them back from, a
 * ContactDocument's lists by field type.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using MeltaFen.Search;

namespace MeltaFen.Search
{
	/// <summary>Search-related utilities and functions</summary>
	public class ContactTools
	{
		private ContactTools ()
		{
		}

		/// <summary>
		/// Returns the last length characters, or str unchanged when it is not longer:
		/// TailOf('5550100', 5) is '50100', and TailOf('123', 5) is '123'.
		/// </summary>
		private static string TailOf(string str, int length)
		{
			if(str.Length > length){
				return str.Substring(str.Length - length, length); 
			}else{
				return str;
			}
		}

		/// <summary>
		/// Separators allowed inside phone numbers are # ^ * ( ) - + . and space.
		/// </summary>
		private readonly static Regex matchNumberSpacing = new Regex(@"[\#\^\*\(\)\-\+\. ]+");
		private readonly static Regex matchNumber = new Regex(@"[0-9]+");
		/// <summary>
		/// Removes separators, then digit runs, and returns true when nothing is left: '+1 (555)
		/// 010-0100' is true and '555-ABC' is false. An empty or separator-only string also returns
		/// true.
		/// </summary>
		public static bool IsNumber(string str)
		{
			str = matchNumberSpacing.Replace(str, string.Empty);
			str = matchNumber.Replace(str, string.Empty);
			return str.Length <= 0;
		}

		/// <summary>
		/// AddressAndNumber fields are stored with plain addresses. Any type not listed is ignored.
		/// </summary>
		public static void AddField(ContactDocument cdoc, ContactDocumentField field)
		{
			switch(field.Type){
			case ContactDocumentFieldType.Address:
			case ContactDocumentFieldType.AddressAndNumber:
                cdoc.Addresses.Add(field);
                break;
			case ContactDocumentFieldType.Name:
                cdoc.Names.Add(field);
                break;
			case ContactDocumentFieldType.Number:
                cdoc.Numbers.Add(field);
                break;
			}
		}

		public static void AddName(ContactDocument cdoc, string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string str)
		{
			// Null or empty strings add nothing.
			if(!string.IsNullOrEmpty(str)){
				ContactDocumentField field = MakeNameField(id, origin, str, true);
				ContactTools.AddField(cdoc, field);
			}
		}

		public static void AddAddressOrNumber(ContactDocument cdoc, string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string str)
		{
			if(!string.IsNullOrEmpty(str)){
				ContactDocumentField field = ContactTools.MakeAddressOrNumberField(id, origin, str);
				ContactTools.AddField(cdoc, field);
			}
		}

		public static ContactDocumentField MakeAddressOrNumberField(string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string str)
		{
			if(!IsNumber(str)){
				return ContactTools.MakeAddressField(id, origin, str);
			}else{
				return ContactTools.MakeNumberField(id, origin, str);
			}
		}

		public static ContactDocumentField MakeAddressField(string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string str)
		{
			var addr = new FormalAddress(str);
			var field = new ContactDocumentField();
			field.ID = id;
			field.Origin = origin;
			field.OriginalValue = str;
            // PureValue is the lowercased name@host, with scheme and options removed.
            // 'sip:5550100@host;x=y' gives PureValue '5550100@host', AddressKey '5550100',
            // PureNumber '5550100', type AddressAndNumber and NumberKey '50100'.
            field.PureValue = addr.NameAndHost.ToLower();
			// When the name part is empty, Type, AddressKey and the number keys are left
			// unassigned.
			if(addr.Name.Length > 0){
				field.Type = ContactDocumentFieldType.Address;
				field.AddressKey = addr.Name.ToLower();
				if(IsNumber(addr.Name)){
					field.PureNumber = matchNumberSpacing.Replace(addr.Name, string.Empty);
					if(field.PureNumber.Length > 0){
						field.Type = ContactDocumentFieldType.AddressAndNumber;
						field.NumberKey = TailOf(field.PureNumber, 5);
					}
				}
			}
			return field;
		}

		private static readonly Regex matchNameSpacing = new Regex(@"[\,\. ]+");
		private static readonly Regex matchName = new Regex(@"[^\,\. ]+");
		/// <summary>
		/// Same as matchName, but only tokens of two or more characters match, so single-letter
		/// initials are skipped.
		/// </summary>
		private static readonly Regex matchNameIgnoreInitials = new Regex(@"[^\,\. ]{2,}");
		public static ContactDocumentField MakeNameField(string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string name, bool includeInitials)
		{
			var field = new ContactDocumentField();
			field.ID = id;
			field.Origin = origin;
			field.OriginalValue = name;
            // Runs of commas, periods and spaces collapse to one space before lowercasing: 'Smith,
            // J. Robert' becomes 'smith j robert', which gives the keys smith, j and robert, or
            // smith and robert without initials.
            field.PureValue = matchNameSpacing.Replace(name, " ").Trim().ToLower();
			Regex regex = (includeInitials ? matchName : matchNameIgnoreInitials);
			MatchCollection matches = regex.Matches(field.PureValue);
			// When no token is found, Type and NameKeys stay unassigned.
			if(matches.Count > 0){
				field.Type = ContactDocumentFieldType.Name;
				field.NameKeys = new List<string>(matches.Count);
				foreach(Match match in matches){
					field.NameKeys.Add(match.Value);
				}
			}
			return field;
		}

		public static ContactDocumentField MakeNumberField(string id, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin, string str)
		{
			var field = new ContactDocumentField();
			field.ID = id;
			field.Origin = origin;
			field.OriginalValue = str;
			// Only separators are removed, so letters remain in PureNumber. An empty result leaves
			// Type and NumberKey unassigned.
			field.PureNumber = matchNumberSpacing.Replace(str, string.Empty);
			if(field.PureNumber.Length > 0){
				field.Type = ContactDocumentFieldType.Number;
				field.NumberKey = TailOf(field.PureNumber, 5);
			}
			return field;
		}

		/// <summary>
		/// Returns the first field in the requested type's list whose origin matches. It returns
		/// null when none matches or when the type is not one of the four handled.
		/// </summary>
		public static ContactDocumentField GetField(ContactDocument cdoc, ContactDocumentFieldType type, ContactDocumentFieldMeta.ContactDocumentFieldOrigin origin)
		{
			if(type == ContactDocumentFieldType.Name){
				foreach(ContactDocumentField field in cdoc.Names){
					if(field.Origin == origin){
						return field;
					}
				}
			}else if(type == ContactDocumentFieldType.AddressAndNumber){
				foreach(ContactDocumentField field in cdoc.AddressesAndNumbers){
					if(field.Origin == origin){
						return field;
					}
				}
			}else if(type == ContactDocumentFieldType.Address){
				foreach(ContactDocumentField field in cdoc.Addresses){
					if(field.Origin == origin){
						return field;
					}
				}
			}else if(type == ContactDocumentFieldType.Number){
				foreach(ContactDocumentField field in cdoc.Numbers){
					if(field.Origin == origin){
						return field;
					}
				}
			}
			return null;
		}
	}
}
