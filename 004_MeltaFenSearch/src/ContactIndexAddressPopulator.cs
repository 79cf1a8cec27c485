/*
 * Supplies address index keys: walks a contact's AddressesAndNumbers fields and yields each
 * field's AddressKey, skipping fields whose AddressKey is null.
 */
using System.Collections.Generic;
namespace MeltaFen.Search {
    internal class ContactIndexAddressPopulator : DocumentIndexPopulator<ContactDocument, ContactDocumentField> {
        public override IEnumerable<string> GetKeys(ContactDocumentField field) {
            if (field.AddressKey != null) {
                yield return field.AddressKey;
            }
        }
        public override IEnumerable<ContactDocumentField> GetFields(ContactDocument cdoc) {
            return cdoc.AddressesAndNumbers;
        }
    }
}
