namespace MeltaFen.Search {
    /// <summary>
    /// Score Computer function used to score index entries during
    /// a search.
    /// </summary>

    public delegate double ScoreComputer(ContactDocumentIndexEntry entry);
}
