/*
 * Base for indexable documents: an ID used for ordering and as the lookup key, plus categories,
 * photo, handle and signature values. It also has a Deleted flag that XmlSerializer skips because
 * of XmlIgnore, so the flag is never saved and reads back as false.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MeltaFen.Search {
    public class Document<T> : IComparable<T> where T : Document<T> {
        string id = string.Empty;
        public string ID { get { return id; } set { id = value; } }
        /// <summary>
        /// Uses the culture-sensitive string.CompareTo on IDs; a null other throws
        /// NullReferenceException.
        /// </summary>
        public virtual int CompareTo(T other) {
            return id.CompareTo(other.id);
        }

        public static string KeyOf(T item) {
            return item.ID;
        }

        readonly List<string> categories = new List<string>();
        public List<string> Categories { get { return categories; } }
        public string Photo { get; set; }

        string handle = string.Empty;
        public string Handle { get { return handle; } set { handle = value; } }
        string signature = string.Empty;
        public string Signature { get { return signature; } set { signature = value; } }
        [XmlIgnore]
        public bool Deleted { get; set; }
    }
}
