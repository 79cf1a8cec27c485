using System;

namespace MeltaFen.Search {
    /// <summary>
    /// The base of the errors raised while building or searching an index. The builder thread
    /// catches it, so a source reports its own failures through one of its subclasses.
    /// </summary>
    public class IndexException : Exception {
        public IndexException(string message) : base(message) {
        }
        public IndexException(string message, Exception innerException) : base(message, innerException) {
        }
    }
}
