namespace RecursiveUnpacker
{
    /// <summary>
    /// One main PAR2 file queued for repair. A value type, like Archives.
    /// </summary>
    struct PAR2s
    {
        public string filepath;
        public string filename;
        public ExtractStatus status;
        public string error_message;
    }
}
