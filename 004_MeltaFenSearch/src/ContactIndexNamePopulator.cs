/*
 * Supplies name index keys by returning the NameKeys of each field in a contact's Names, treating
 * a null NameKeys as no keys.
 */
using System.Collections.Generic;
namespace MeltaFen.Search {
    internal class ContactIndexNamePopulator : DocumentIndexPopulator<ContactDocument, ContactDocumentField> {
        private static readonly string[] emptyArray = new string[0];
        public override IEnumerable<string> GetKeys(ContactDocumentField field) {
            return field.NameKeys ?? (IEnumerable<string>)emptyArray;
        }
        public override IEnumerable<ContactDocumentField> GetFields(ContactDocument cdoc) {
            return cdoc.Names;
        }
    }
}
