/*
 * Supplies number index keys: walks AddressesAndNumbers, the same fields the address populator
 * reads, and yields each field's NumberKey, skipping null ones.
 */
using System.Collections.Generic;
namespace MeltaFen.Search {
    internal class ContactIndexNumberPopulator : DocumentIndexPopulator<ContactDocument, ContactDocumentField> {
        public override IEnumerable<string> GetKeys(ContactDocumentField field) {
            if (field.NumberKey != null) {
                yield return field.NumberKey;
            }
        }
        public override IEnumerable<ContactDocumentField> GetFields(ContactDocument cdoc) {
            return cdoc.AddressesAndNumbers;
        }
    }
}
