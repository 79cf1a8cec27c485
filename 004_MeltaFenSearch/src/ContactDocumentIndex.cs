/*
 * Specializes the generic document index for contacts, passing the document list and populator
 * unchanged to the base constructor.
 */
namespace MeltaFen.Search {
    public class ContactDocumentIndex : DocumentIndex<ContactDocument, ContactDocumentField, ContactDocumentIndexEntry>  {
        public ContactDocumentIndex(DocumentList<ContactDocument> contacts, DocumentIndexPopulator<ContactDocument, ContactDocumentField> populator)
            : base(contacts, populator) {
        }
    }
}
