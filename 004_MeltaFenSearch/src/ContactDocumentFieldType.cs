namespace MeltaFen.Search {
    /// <summary>
    /// This enum classifies document fields into several classes.
    /// </summary>

    public enum ContactDocumentFieldType : int {
        /// <summary>
        /// Field is invalid or not yet initialized
        /// </summary>
        None = 0,
        /// <summary>
        /// An Address field (Mailing Address, Web Page)
        /// Typically used as a component of an address book entry
        /// </summary>
        Address = 1,
        /// <summary>
        /// A field that is both an Address and a Number (Email)
        /// </summary>
        AddressAndNumber = 2,
        /// <summary>
        /// A name field (Street, City, First Name, Last Name)
        /// </summary>
        Name = 3,
        /// <summary>
        /// A number field (Telephone, Skype Name, Instant Messaging)
        /// </summary>
        Number = 4,
    }

    /// <summary>
    /// Abstraction that allows examination and navigation of
    /// a collection of document fields.
    /// </summary>
    /// <typeparam name="TField">The field type stored by the container</typeparam>

    public interface IDocumentFieldContainer<TField> 
        where TField : DocumentField<TField> {
        /// <summary>
        /// An enumerable collection of the fields
        /// </summary>
        System.Collections.Generic.IEnumerable<TField> Fields { get; }
    }
}
