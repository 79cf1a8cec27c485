/*
 * Base populator whose GetFields and GetKeys yield nothing; subclasses override them to choose a
 * document's fields and each field's index keys.
 */
using System.Collections.Generic;
namespace MeltaFen.Search {
    public class DocumentIndexPopulator<TDocument, TField>
        where TDocument : Document<TDocument>
        where TField : DocumentField<TField> {
        public virtual IEnumerable<string> GetKeys(TField field) {
            yield break;
        }
        public virtual IEnumerable<TField> GetFields(TDocument document) {
            yield break;
        }
    }
}
