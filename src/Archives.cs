namespace RecursiveUnpacker
{
    /// <summary>
    /// One queued archive. A value type: FileCollection.GetItem returns a copy, and changes take
    /// effect through SetItem.
    /// </summary>
    struct Archives
    {
        public string filepath;
        public string filename;
        public ExtractStatus status;
        public string error_message;
        /// <summary>
        /// Unpack into a subfolder named after the archive instead of the archive's own folder.
        /// </summary>
        public bool create_subdir;
    }
}
