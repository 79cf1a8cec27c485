/*
 * An IndexException with a fixed message that wraps the failure causing it.
 */
using System;
namespace MeltaFen.Search {
    [Untestable]
    public class CriticalIndexException : IndexException {
        public CriticalIndexException(Exception innerException) : base("An critical error occured.", innerException) {
        }
    }
}
