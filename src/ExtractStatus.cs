namespace RecursiveUnpacker
{
    /// <summary>
    /// Where an archive or PAR2 set stands. Every entry starts Queued; the others end its work.
    /// </summary>
    enum ExtractStatus
    {
        Queued,
        Done,
        Skipped,
        Failed
    }
}
