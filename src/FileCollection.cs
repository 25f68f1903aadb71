/*
 * Builds a queue of archive files to unpack by scanning a directory tree once and matching each
 * file name against suffix lists chosen per registered archive type and per custom extension from
 * the settings. Callers register types with AddArchiveType, then call CollectFiles, which
 * snapshots the recursive file listing into a field and runs AddFilesToList once per suffix; that
 * helper filters the snapshot and adds new entries, keyed by full path, with Queued status. For
 * multi-part formats only first volumes or plain, unnumbered names are kept, the latter screened
 * by CheckFilenameWithRegEx. Later code reads and updates entries through GetKeys, GetItem and
 * SetItem and polls isFinished until nothing is Queued.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Alphaleonis.Win32.Filesystem;

namespace RecursiveUnpacker
{
    /// <summary>
    /// The entry table, the registered types and the file snapshot all live on one instance, so
    /// repeated CollectFiles calls add to the same table and no method here removes entries.
    /// </summary>
    class FileCollection
    {
        /// <summary>
        /// Settings singleton, read in the constructor for the subfolder mode and again in
        /// CollectFiles for the custom extensions and the mode check at its end.
        /// </summary>
        private Settings settings;
        /// <summary>
        /// Entries keyed by the file's full path; this key is what stops overlapping suffix scans
        /// from adding one file twice. The 1000 is only a starting capacity, not a limit.
        /// </summary>
        private Dictionary<string, Archives> ListOfArchives;
        /// <summary>
        /// Type names in registration order; CollectFiles handles them in this order. The 100 is a
        /// starting capacity, not a limit.
        /// </summary>
        private List<string> ArchiveTypes;
        /// <summary>
        /// Root directory given to the constructor; CollectFiles scans it together with all of its
        /// subdirectories.
        /// </summary>
        private DirectoryInfo di_source;
        /// <summary>
        /// Recursive listing from the last successful CollectFiles scan, null until then.
        /// AddFilesToList filters only this snapshot and does not touch the disk itself.
        /// </summary>
        private FileInfo[] files;
        /// <summary>
        /// Value copied into each new entry's create_subdir. Setting 0 gives false, 1 and 2 give
        /// true, and any other value leaves the default false; in mode 2 CollectFiles turns it off
        /// after its first run.
        /// </summary>
        private bool CreateSubDirs;

        /// <summary>
        /// Only sets up state; nothing reads the disk until CollectFiles runs, so a missing
        /// directory is not noticed here.
        /// </summary>
        public FileCollection(string archive_path)
        {
            settings = Settings.Instance;
            ListOfArchives = new Dictionary<string, Archives>(1000);
            ArchiveTypes = new List<string>(100);
            // DirectoryInfo and FileInfo come from Alphaleonis.Win32.Filesystem, not System.IO;
            // only SearchOption is taken from System.IO, in CollectFiles.
            di_source = new DirectoryInfo(archive_path);

            // 0 = directly
            if (settings.CreateSubDirs == 0) { CreateSubDirs = false; }
            // 1 = detect
            if (settings.CreateSubDirs == 1) { CreateSubDirs = true; }
            // 2 = recommend
            if (settings.CreateSubDirs == 2) { CreateSubDirs = true; }
        }

        public List<string> GetKeys()
        {
            // A new list copied from the keys, so later SetItem calls do not change the list the
            // caller holds and the caller can go through it while updating entries.
            return new List<string>(ListOfArchives.Keys);
        }

        public Archives GetItem(string item)
        {
            // Throws KeyNotFoundException when no entry has this key; keys are full file paths, as
            // GetKeys returns them.
            return ListOfArchives[item];
        }

        public void SetItem(string key, Archives archive)
        {
            // Indexer assignment replaces the entry for an existing key or adds one for a new key;
            // the key is not checked against the file snapshot.
            ListOfArchives[key] = archive;
        }

        public void AddArchiveType(string archive_type)
        {
            // Contains is case-sensitive, so "RAR" and "rar" are both stored; CollectFiles
            // lowercases each name, so both run the rar scan, and the path key keeps the second
            // pass from adding anything new.
            if (!ArchiveTypes.Contains(archive_type))
            {
                ArchiveTypes.Add(archive_type);
            }
        }

        public int NumberOfArchives()
        {
            // Counts every entry whatever its status, finished or failed ones included.
            return ListOfArchives.Count;
        }

        /// <summary>
        /// Tells whether a name that already ends in the plain extension is not a numbered volume:
        /// true keeps the file, false skips it. filter must start with a dot; the backslash put in
        /// front of it escapes that dot in the pattern.
        /// </summary>
        private bool CheckFilenameWithRegEx(string filter, string filename)
        {
            // For ".rar" this becomes \.part[0-9]{1,5}\.rar$, which matches "movie.part2.rar" and
            // "movie.part00012.rar" but not "movie.rar".
            string RegEx_Pattern1 = @"\.part[0-9]{1,5}\" + filter + @"$";
            // For ".rar" this becomes \.[0-9]{1,5}\.rar$, matching "movie.02.rar"; "x.123456.rar"
            // does not match, since a dot must come right before at most five digits.
            string RegEx_Pattern2 = @"\.[0-9]{1,5}\" + filter + @"$";

            // Only the first dot of filter is escaped, so a custom extension holding regex syntax
            // can make the Regex constructor throw; the catch then returns false and the file is
            // skipped.
            try
            {
                Regex rx_part = new Regex(RegEx_Pattern1, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                Regex rx = new Regex(RegEx_Pattern2, RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

                // Find matches.
                Match match_part = rx_part.Match(filename);
                Match match = rx.Match(filename);

                // Both checks ignore case, so "Movie.PART3.RAR" is skipped. A numbered first
                // volume such as "a.part1.rar" also gives false here; it is picked up by the
                // earlier ".part1.rar" scan instead.
                if (match_part.Success || match.Success) { return false; }
                else { return true; }
            }
            catch { return false; }
        }

        /// <summary>
        /// Returns true when no entry is Queued, which includes an empty table; entries in any
        /// other status count as done.
        /// </summary>
        public bool isFinished()
        {
            foreach (KeyValuePair<string, Archives> pair in ListOfArchives)
            {
                // Stops at the first Queued entry; the rest of the table is not looked at.
                if (pair.Value.status == ExtractStatus.Queued) { return false; }
            }

            return true;
        }

        /// <summary>
        /// Adds each snapshot file whose name ends with filter, optionally screened by
        /// CheckFilenameWithRegEx, as a new Queued entry. It relies on CollectFiles having filled
        /// files first; with files still null the loop throws, and the catch below shows that in a
        /// message box instead of passing it on.
        /// </summary>
        private void AddFilesToList(string filter, bool UseRegEx)
        {
            // Built-in suffixes arrive as ".rar" and custom ones as "*.rar"; stripping leading
            // stars puts both into the dotted form that EndsWith and the regex builder expect.
            filter = filter.TrimStart('*');
            try
            {
                Archives archive;
                bool FilenameChecksOut;

                // Walks the whole snapshot once per suffix, so a type with twelve suffixes makes
                // twelve passes over the same listing.
                foreach (FileInfo file in files)
                {
                    // Compares the bare file name, not the path, ignoring case, so "A.RAR" matches
                    // ".rar"; the suffix is matched literally, with no wildcards.
                    if (file.Name.EndsWith(filter, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // Only the plain-extension scans ask for the regex; numbered first-volume
                        // suffixes are accepted as they are.
                        if (UseRegEx)
                        {
                            FilenameChecksOut = CheckFilenameWithRegEx(filter, file.Name);
                        }
                        else
                        {
                            FilenameChecksOut = true;
                        }

                        if (FilenameChecksOut)
                        {
                            // One file can match several scans: "a.7z.001" ends with both
                            // ".7z.001" from the 7z type and ".001" from the 001 type. The first
                            // scan adds it, and this check keeps Add from throwing
                            // ArgumentException on the second.
                            if (!ListOfArchives.ContainsKey(file.FullName))
                            {
                                // Starting from default(Archives) leaves any field not set below
                                // at its default value.
                                archive = default(Archives);
                                archive.filepath = file.FullName;
                                archive.filename = file.Name;
                                archive.status = ExtractStatus.Queued;
                                archive.error_message = "";
                                // Takes the flag as it stands during this call; entries added
                                // earlier keep the value they got then.
                                archive.create_subdir = this.CreateSubDirs;

                                ListOfArchives.Add(file.FullName, archive);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the loop ends only this one suffix scan; CollectFiles goes on
                // with the next suffix.
                MessageBox.Show("Error while reading files from disk.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Lists the tree once, then runs the fixed suffix list of each registered type in
        /// registration order, followed by the custom extensions. If the directory does not exist
        /// it returns at once, leaving the table and the snapshot as they were.
        /// </summary>
        public void CollectFiles()
        {
            // read all files in archive directory and subdirectories
            if (di_source.Exists)
            {
                try
                {
                    // The "*" pattern lists every file in the tree; all filtering happens
                    // afterwards in AddFilesToList against this one listing.
                    files = di_source.GetFiles("*", System.IO.SearchOption.AllDirectories);
                }
                catch (Exception ex)
                {
                    // After this message the method returns, so files keeps the earlier snapshot
                    // or null, no suffix is scanned and the mode-2 switch at the end is not
                    // reached.
                    MessageBox.Show("Sorry, something went wrong:\n\n" + ex.Message, "Recursive Unpacker", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
            }
            else { return; }

            // With no registered types the switch is skipped entirely, but the custom extensions
            // below are still scanned.
            foreach (string ext in ArchiveTypes)
            {
                // Lowercasing lets "RAR" or "Zip" hit these case labels; names with no label fall
                // to the default branch and are ignored.
                switch (ext.ToLowerInvariant())
                {
                    #region 001
                    // Generic numbered volumes with no type in the name, such as "data.001"; only
                    // first-volume numbers are listed, so "data.002" matches nothing.
                    case "001":
                        AddFilesToList(".01", false);
                        AddFilesToList(".001", false);
                        AddFilesToList(".0001", false);
                        break;
                    #endregion
                    #region 7z
                    // Suffix set shared by the multi-part types: eight first-volume forms before
                    // the extension, three after it, then the plain extension screened by the
                    // regex. "a.part1.7z" and "b.7z.001" come from the numbered scans and "c.7z"
                    // from the last, while "a.part2.7z" and "b.7z.002" are never queued.
                    case "7z":
                        AddFilesToList(".1.7z", false);
                        AddFilesToList(".01.7z", false);
                        AddFilesToList(".001.7z", false);
                        AddFilesToList(".0001.7z", false);
                        AddFilesToList(".part1.7z", false);
                        AddFilesToList(".part01.7z", false);
                        AddFilesToList(".part001.7z", false);
                        AddFilesToList(".part0001.7z", false);
                        AddFilesToList(".7z.01", false);
                        AddFilesToList(".7z.001", false);
                        AddFilesToList(".7z.0001", false);
                        AddFilesToList(".7z", true);
                        break;
                    #endregion
                    #region arj
                    case "arj":
                        AddFilesToList(".1.arj", false);
                        AddFilesToList(".01.arj", false);
                        AddFilesToList(".001.arj", false);
                        AddFilesToList(".0001.arj", false);
                        AddFilesToList(".part1.arj", false);
                        AddFilesToList(".part01.arj", false);
                        AddFilesToList(".part001.arj", false);
                        AddFilesToList(".part0001.arj", false);
                        AddFilesToList(".arj.01", false);
                        AddFilesToList(".arj.001", false);
                        AddFilesToList(".arj.0001", false);
                        AddFilesToList(".arj", true);
                        break;
                    #endregion
                    #region bz2
                    case "bz2":
                        AddFilesToList(".1.bz2", false);
                        AddFilesToList(".01.bz2", false);
                        AddFilesToList(".001.bz2", false);
                        AddFilesToList(".0001.bz2", false);
                        AddFilesToList(".part1.bz2", false);
                        AddFilesToList(".part01.bz2", false);
                        AddFilesToList(".part001.bz2", false);
                        AddFilesToList(".part0001.bz2", false);
                        AddFilesToList(".bz2.01", false);
                        AddFilesToList(".bz2.001", false);
                        AddFilesToList(".bz2.0001", false);
                        AddFilesToList(".bz2", true);
                        break;
                    #endregion
                    #region bzip2
                    case "bzip2":
                        AddFilesToList(".1.bzip2", false);
                        AddFilesToList(".01.bzip2", false);
                        AddFilesToList(".001.bzip2", false);
                        AddFilesToList(".0001.bzip2", false);
                        AddFilesToList(".part1.bzip2", false);
                        AddFilesToList(".part01.bzip2", false);
                        AddFilesToList(".part001.bzip2", false);
                        AddFilesToList(".part0001.bzip2", false);
                        AddFilesToList(".bzip2.01", false);
                        AddFilesToList(".bzip2.001", false);
                        AddFilesToList(".bzip2.0001", false);
                        AddFilesToList(".bzip2", true);
                        break;
                    #endregion
                    #region cab
                    /* .cab files are very difficult, they can be in multiple parts.
                     * The first part looks like a complete cab file (has a header and
                     * the data of the first part of the cab file). However, the cabinet
                     * headers say that there are multiple .cab files.
                     */
                    case "cab":
                        // Matching is by name only and the file contents are not read, so each
                        // unnumbered .cab file is queued on its own with the same suffix set as
                        // the other multi-part types.
                        AddFilesToList(".1.cab", false);
                        AddFilesToList(".01.cab", false);
                        AddFilesToList(".001.cab", false);
                        AddFilesToList(".0001.cab", false);
                        AddFilesToList(".part1.cab", false);
                        AddFilesToList(".part01.cab", false);
                        AddFilesToList(".part001.cab", false);
                        AddFilesToList(".part0001.cab", false);
                        AddFilesToList(".cab.01", false);
                        AddFilesToList(".cab.001", false);
                        AddFilesToList(".cab.0001", false);
                        AddFilesToList(".cab", true);
                        break;
                    #endregion
                    #region cbr
                    case "cbr":
                        AddFilesToList(".1.cbr", false);
                        AddFilesToList(".01.cbr", false);
                        AddFilesToList(".001.cbr", false);
                        AddFilesToList(".0001.cbr", false);
                        AddFilesToList(".part1.cbr", false);
                        AddFilesToList(".part01.cbr", false);
                        AddFilesToList(".part001.cbr", false);
                        AddFilesToList(".part0001.cbr", false);
                        AddFilesToList(".cbr.01", false);
                        AddFilesToList(".cbr.001", false);
                        AddFilesToList(".cbr.0001", false);
                        AddFilesToList(".cbr", true);
                        break;
                    #endregion
                    #region cbz
                    case "cbz":
                        AddFilesToList(".1.cbz", false);
                        AddFilesToList(".01.cbz", false);
                        AddFilesToList(".001.cbz", false);
                        AddFilesToList(".0001.cbz", false);
                        AddFilesToList(".part1.cbz", false);
                        AddFilesToList(".part01.cbz", false);
                        AddFilesToList(".part001.cbz", false);
                        AddFilesToList(".part0001.cbz", false);
                        AddFilesToList(".cbz.01", false);
                        AddFilesToList(".cbz.001", false);
                        AddFilesToList(".cbz.0001", false);
                        AddFilesToList(".cbz", true);
                        break;
                    #endregion
                    #region chm
                    // Single-file types like this get only the plain extension with no regex
                    // check, so a name such as "help.2.chm" is still queued.
                    case "chm":
                        AddFilesToList(".chm", false);
                        break;
                    #endregion
                    #region cpio
                    case "cpio":
                        AddFilesToList(".1.cpio", false);
                        AddFilesToList(".01.cpio", false);
                        AddFilesToList(".001.cpio", false);
                        AddFilesToList(".0001.cpio", false);
                        AddFilesToList(".part1.cpio", false);
                        AddFilesToList(".part01.cpio", false);
                        AddFilesToList(".part001.cpio", false);
                        AddFilesToList(".part0001.cpio", false);
                        AddFilesToList(".cpio.01", false);
                        AddFilesToList(".cpio.001", false);
                        AddFilesToList(".cpio.0001", false);
                        AddFilesToList(".cpio", true);
                        break;
                    #endregion
                    #region deb
                    case "deb":
                        AddFilesToList(".deb", false);
                        break;
                    #endregion
                    #region dmg
                    case "dmg":
                        AddFilesToList(".dmg", false);
                        break;
                    #endregion
                    #region exe
                    // Every ".exe" under the root is queued; the name is the only test applied
                    // here.
                    case "exe":
                        AddFilesToList(".exe", false);
                        break;
                    #endregion
                    #region flv
                    case "flv":
                        AddFilesToList(".flv", false);
                        break;
                    #endregion
                    #region gz
                    case "gz":
                        AddFilesToList(".1.gz", false);
                        AddFilesToList(".01.gz", false);
                        AddFilesToList(".001.gz", false);
                        AddFilesToList(".0001.gz", false);
                        AddFilesToList(".part1.gz", false);
                        AddFilesToList(".part01.gz", false);
                        AddFilesToList(".part001.gz", false);
                        AddFilesToList(".part0001.gz", false);
                        AddFilesToList(".gz.01", false);
                        AddFilesToList(".gz.001", false);
                        AddFilesToList(".gz.0001", false);
                        AddFilesToList(".gz", true);
                        break;
                    #endregion
                    #region gzip
                    case "gzip":
                        AddFilesToList(".1.gzip", false);
                        AddFilesToList(".01.gzip", false);
                        AddFilesToList(".001.gzip", false);
                        AddFilesToList(".0001.gzip", false);
                        AddFilesToList(".part1.gzip", false);
                        AddFilesToList(".part01.gzip", false);
                        AddFilesToList(".part001.gzip", false);
                        AddFilesToList(".part0001.gzip", false);
                        AddFilesToList(".gzip.01", false);
                        AddFilesToList(".gzip.001", false);
                        AddFilesToList(".gzip.0001", false);
                        AddFilesToList(".gzip", true);
                        break;
                    #endregion
                    #region hfs
                    case "hfs":
                        AddFilesToList(".hfs", false);
                        break;
                    #endregion
                    #region io
                    case "io":
                        AddFilesToList(".1.io", false);
                        AddFilesToList(".01.io", false);
                        AddFilesToList(".001.io", false);
                        AddFilesToList(".0001.io", false);
                        AddFilesToList(".part1.io", false);
                        AddFilesToList(".part01.io", false);
                        AddFilesToList(".part001.io", false);
                        AddFilesToList(".part0001.io", false);
                        AddFilesToList(".io.01", false);
                        AddFilesToList(".io.001", false);
                        AddFilesToList(".io.0001", false);
                        AddFilesToList(".io", true);
                        break;
                    #endregion
                    #region iso
                    case "iso":
                        AddFilesToList(".iso", false);
                        break;
                    #endregion
                    #region jar
                    case "jar":
                        AddFilesToList(".1.jar", false);
                        AddFilesToList(".01.jar", false);
                        AddFilesToList(".001.jar", false);
                        AddFilesToList(".0001.jar", false);
                        AddFilesToList(".part1.jar", false);
                        AddFilesToList(".part01.jar", false);
                        AddFilesToList(".part001.jar", false);
                        AddFilesToList(".part0001.jar", false);
                        AddFilesToList(".jar.01", false);
                        AddFilesToList(".jar.001", false);
                        AddFilesToList(".jar.0001", false);
                        AddFilesToList(".jar", true);
                        break;
                    #endregion
                    #region lha
                    case "lha":
                        AddFilesToList(".1.lha", false);
                        AddFilesToList(".01.lha", false);
                        AddFilesToList(".001.lha", false);
                        AddFilesToList(".0001.lha", false);
                        AddFilesToList(".part1.lha", false);
                        AddFilesToList(".part01.lha", false);
                        AddFilesToList(".part001.lha", false);
                        AddFilesToList(".part0001.lha", false);
                        AddFilesToList(".lha.01", false);
                        AddFilesToList(".lha.001", false);
                        AddFilesToList(".lha.0001", false);
                        AddFilesToList(".lha", true);
                        break;
                    #endregion
                    #region lzh
                    case "lzh":
                        AddFilesToList(".1.lzh", false);
                        AddFilesToList(".01.lzh", false);
                        AddFilesToList(".001.lzh", false);
                        AddFilesToList(".0001.lzh", false);
                        AddFilesToList(".part1.lzh", false);
                        AddFilesToList(".part01.lzh", false);
                        AddFilesToList(".part001.lzh", false);
                        AddFilesToList(".part0001.lzh", false);
                        AddFilesToList(".lzh.01", false);
                        AddFilesToList(".lzh.001", false);
                        AddFilesToList(".lzh.0001", false);
                        AddFilesToList(".lzh", true);
                        break;
                    #endregion
                    #region msi
                    case "msi":
                        AddFilesToList(".msi", false);
                        break;
                    #endregion
                    #region rar
                    case "rar":
                        AddFilesToList(".1.rar", false);
                        AddFilesToList(".01.rar", false);
                        AddFilesToList(".001.rar", false);
                        AddFilesToList(".0001.rar", false);
                        AddFilesToList(".part1.rar", false);
                        AddFilesToList(".part01.rar", false);
                        AddFilesToList(".part001.rar", false);
                        AddFilesToList(".part0001.rar", false);
                        AddFilesToList(".rar.01", false);
                        AddFilesToList(".rar.001", false);
                        AddFilesToList(".rar.0001", false);
                        AddFilesToList(".rar", true);
                        break;
                    #endregion
                    #region rpm
                    case "rpm":
                        AddFilesToList(".rpm", false);
                        break;
                    #endregion
                    #region swf
                    case "swf":
                        AddFilesToList(".swf", false);
                        break;
                    #endregion
                    #region tar
                    case "tar":
                        AddFilesToList(".1.tar", false);
                        AddFilesToList(".01.tar", false);
                        AddFilesToList(".001.tar", false);
                        AddFilesToList(".0001.tar", false);
                        AddFilesToList(".part1.tar", false);
                        AddFilesToList(".part01.tar", false);
                        AddFilesToList(".part001.tar", false);
                        AddFilesToList(".part0001.tar", false);
                        AddFilesToList(".tar.01", false);
                        AddFilesToList(".tar.001", false);
                        AddFilesToList(".tar.0001", false);
                        AddFilesToList(".tar", true);
                        break;
                    #endregion
                    #region udf
                    case "udf":
                        AddFilesToList(".udf", false);
                        break;
                    #endregion
                    #region vhd
                    case "vhd":
                        AddFilesToList(".vhd", false);
                        break;
                    #endregion
                    #region wim
                    case "wim":
                        AddFilesToList(".1.wim", false);
                        AddFilesToList(".01.wim", false);
                        AddFilesToList(".001.wim", false);
                        AddFilesToList(".0001.wim", false);
                        AddFilesToList(".part1.wim", false);
                        AddFilesToList(".part01.wim", false);
                        AddFilesToList(".part001.wim", false);
                        AddFilesToList(".part0001.wim", false);
                        AddFilesToList(".wim.01", false);
                        AddFilesToList(".wim.001", false);
                        AddFilesToList(".wim.0001", false);
                        AddFilesToList(".wim", true);
                        break;
                    #endregion
                    #region xar
                    case "xar":
                        AddFilesToList(".1.xar", false);
                        AddFilesToList(".01.xar", false);
                        AddFilesToList(".001.xar", false);
                        AddFilesToList(".0001.xar", false);
                        AddFilesToList(".part1.xar", false);
                        AddFilesToList(".part01.xar", false);
                        AddFilesToList(".part001.xar", false);
                        AddFilesToList(".part0001.xar", false);
                        AddFilesToList(".xar.01", false);
                        AddFilesToList(".xar.001", false);
                        AddFilesToList(".xar.0001", false);
                        AddFilesToList(".xar", true);
                        break;
                    #endregion
                    #region xz
                    case "xz":
                        AddFilesToList(".1.xz", false);
                        AddFilesToList(".01.xz", false);
                        AddFilesToList(".001.xz", false);
                        AddFilesToList(".0001.xz", false);
                        AddFilesToList(".part1.xz", false);
                        AddFilesToList(".part01.xz", false);
                        AddFilesToList(".part001.xz", false);
                        AddFilesToList(".part0001.xz", false);
                        AddFilesToList(".xz.01", false);
                        AddFilesToList(".xz.001", false);
                        AddFilesToList(".xz.0001", false);
                        AddFilesToList(".xz", true);
                        break;
                    #endregion
                    #region z
                    case "z":
                        AddFilesToList(".1.z", false);
                        AddFilesToList(".01.z", false);
                        AddFilesToList(".001.z", false);
                        AddFilesToList(".0001.z", false);
                        AddFilesToList(".part1.z", false);
                        AddFilesToList(".part01.z", false);
                        AddFilesToList(".part001.z", false);
                        AddFilesToList(".part0001.z", false);
                        AddFilesToList(".z.01", false);
                        AddFilesToList(".z.001", false);
                        AddFilesToList(".z.0001", false);
                        AddFilesToList(".z", true);
                        break;
                    #endregion
                    #region zip
                    case "zip":
                        AddFilesToList(".1.zip", false);
                        AddFilesToList(".01.zip", false);
                        AddFilesToList(".001.zip", false);
                        AddFilesToList(".0001.zip", false);
                        AddFilesToList(".part1.zip", false);
                        AddFilesToList(".part01.zip", false);
                        AddFilesToList(".part001.zip", false);
                        AddFilesToList(".part0001.zip", false);
                        AddFilesToList(".zip.01", false);
                        AddFilesToList(".zip.001", false);
                        AddFilesToList(".zip.0001", false);
                        AddFilesToList(".zip", true);
                        break;
                    #endregion
                    // Unknown names are ignored here; user-defined extensions are not taken from
                    // ArchiveTypes but from the custom settings below.
                    default: { break; }
                }
            }
            // Each of the five custom slots gets the full multi-part suffix set; AddFilesToList
            // strips the leading star, so "*.1.abc" is matched as ".1.abc".
            string c_ext;
            // custom extensions 1-5
            // 1
            c_ext = settings.CustomExt1.Trim();
            // A slot that is empty or only blanks after Trim is skipped.
            if (c_ext != "")
            {
                AddFilesToList("*.1." + c_ext, false);
                AddFilesToList("*.01." + c_ext, false);
                AddFilesToList("*.001." + c_ext, false);
                AddFilesToList("*.0001." + c_ext, false);
                AddFilesToList("*.part1." + c_ext, false);
                AddFilesToList("*.part01." + c_ext, false);
                AddFilesToList("*.part001." + c_ext, false);
                AddFilesToList("*.part0001." + c_ext, false);
                // Volume numbers after the custom extension, such as "x.abc.001" for extension
                // "abc".
                AddFilesToList("*." + c_ext + ".01", false);
                AddFilesToList("*." + c_ext + ".001", false);
                AddFilesToList("*." + c_ext + ".0001", false);
                // Plain form last, with the regex screening out later volumes such as
                // "x.part2.abc" and "x.02.abc".
                AddFilesToList("*." + c_ext, true);
            }
            // 2
            c_ext = settings.CustomExt2.Trim();
            // Slot 2 gets the same twelve scans as slot 1.
            if (c_ext != "")
            {
                AddFilesToList("*.1." + c_ext, false);
                AddFilesToList("*.01." + c_ext, false);
                AddFilesToList("*.001." + c_ext, false);
                AddFilesToList("*.0001." + c_ext, false);
                AddFilesToList("*.part1." + c_ext, false);
                AddFilesToList("*.part01." + c_ext, false);
                AddFilesToList("*.part001." + c_ext, false);
                AddFilesToList("*.part0001." + c_ext, false);
                AddFilesToList("*." + c_ext + ".01", false);
                AddFilesToList("*." + c_ext + ".001", false);
                AddFilesToList("*." + c_ext + ".0001", false);
                AddFilesToList("*." + c_ext, true);
            }
            // 3
            c_ext = settings.CustomExt3.Trim();
            // Slot 3 gets the same twelve scans as slot 1.
            if (c_ext != "")
            {
                AddFilesToList("*.1." + c_ext, false);
                AddFilesToList("*.01." + c_ext, false);
                AddFilesToList("*.001." + c_ext, false);
                AddFilesToList("*.0001." + c_ext, false);
                AddFilesToList("*.part1." + c_ext, false);
                AddFilesToList("*.part01." + c_ext, false);
                AddFilesToList("*.part001." + c_ext, false);
                AddFilesToList("*.part0001." + c_ext, false);
                AddFilesToList("*." + c_ext + ".01", false);
                AddFilesToList("*." + c_ext + ".001", false);
                AddFilesToList("*." + c_ext + ".0001", false);
                AddFilesToList("*." + c_ext, true);
            }
            // 4
            c_ext = settings.CustomExt4.Trim();
            // Slot 4 gets the same twelve scans as slot 1.
            if (c_ext != "")
            {
                AddFilesToList("*.1." + c_ext, false);
                AddFilesToList("*.01." + c_ext, false);
                AddFilesToList("*.001." + c_ext, false);
                AddFilesToList("*.0001." + c_ext, false);
                AddFilesToList("*.part1." + c_ext, false);
                AddFilesToList("*.part01." + c_ext, false);
                AddFilesToList("*.part001." + c_ext, false);
                AddFilesToList("*.part0001." + c_ext, false);
                AddFilesToList("*." + c_ext + ".01", false);
                AddFilesToList("*." + c_ext + ".001", false);
                AddFilesToList("*." + c_ext + ".0001", false);
                AddFilesToList("*." + c_ext, true);
            }
            // 5
            c_ext = settings.CustomExt5.Trim();
            // Slot 5 gets the same twelve scans as slot 1.
            if (c_ext != "")
            {
                AddFilesToList("*.1." + c_ext, false);
                AddFilesToList("*.01." + c_ext, false);
                AddFilesToList("*.001." + c_ext, false);
                AddFilesToList("*.0001." + c_ext, false);
                AddFilesToList("*.part1." + c_ext, false);
                AddFilesToList("*.part01." + c_ext, false);
                AddFilesToList("*.part001." + c_ext, false);
                AddFilesToList("*.part0001." + c_ext, false);
                AddFilesToList("*." + c_ext + ".01", false);
                AddFilesToList("*." + c_ext + ".001", false);
                AddFilesToList("*." + c_ext + ".0001", false);
                AddFilesToList("*." + c_ext, true);
            }

            // In mode 2 only the first successful CollectFiles run marks its entries for
            // subfolders; this clears the flag afterwards, so entries added by a later run on the
            // same instance get false. Mode 1 keeps true for every run.
            if (CreateSubDirs && settings.CreateSubDirs == 2) { CreateSubDirs = false; }
        }
    }
}
