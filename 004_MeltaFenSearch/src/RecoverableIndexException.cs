/*
 * Wraps an underlying exception as an IndexException with a fixed recoverable-error message.
 */
using System;

namespace MeltaFen.Search {
    [Untestable]
    class RecoverableIndexException : IndexException {
        public RecoverableIndexException(Exception innerException)
            : base("A recoverable exception has occured.", innerException) {
        }
    }
}
