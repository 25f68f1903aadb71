/*
 * Scans a directory tree for main .par2 files, skips the volume files, and keeps one status record
 * per file, keyed by full path. The constructor takes the root folder, and CollectFiles fills the
 * collection from it. Callers then read and replace records through GetKeys, GetItem and SetItem.
 * isFinished reports completion once no record is still Queued. CollectFiles can run again, and
 * records for paths already present are kept as they are.
 */
using System.Collections.Generic;
using Alphaleonis.Win32.Filesystem;
using System.Windows.Forms;
using System;
using System.Text.RegularExpressions;

namespace RecursiveUnpacker
{
    class PAR2Collection
    {
        /// <summary>
        /// Keyed by full file path; the capacity of 1000 is only an initial size, not a limit.
        /// </summary>
        private Dictionary<string, PAR2s> ListOfPAR2s;
        private DirectoryInfo di_source; 
        /// <summary>
        /// Set only by CollectFiles, and stays null if the source directory does not exist.
        /// </summary>
        private FileInfo[] files;

        public PAR2Collection(string archive_path)
        {
            ListOfPAR2s = new Dictionary<string, PAR2s>(1000);
            di_source = new DirectoryInfo(archive_path);
        }

        public List<string> GetKeys()
        {
            // Returns a copy of the keys, so callers can call SetItem while looping over it
            // without changing the collection being enumerated.
            return new List<string>(ListOfPAR2s.Keys);
        }

        public PAR2s GetItem(string item)
        {
            // Throws KeyNotFoundException for a key that was never added.
            return ListOfPAR2s[item];
        }

        public void SetItem(string key, PAR2s par2)
        {
            ListOfPAR2s[key] = par2;
        }

        public int NumberOfPAR2s()
        {
            return ListOfPAR2s.Count;
        }

        public bool isFinished()
        {
            // Returns true for an empty collection; any status other than Queued counts as done.
            foreach (KeyValuePair<string, PAR2s> pair in ListOfPAR2s)
            {
                if (pair.Value.status == ExtractStatus.Queued)
                {
                    return false;
                }
            }

            return true;
        }
        public void CollectFiles()
        {
            try
            {
                if (di_source.Exists)
                {
                    // Includes all subfolders, so sets in nested folders are found too.
                    files = di_source.GetFiles("*", System.IO.SearchOption.AllDirectories);
                }
                else
                {
                    return;
                }

                foreach (FileInfo singleFile in files)
                {
                    if (singleFile.Name.EndsWith(".par2", StringComparison.InvariantCultureIgnoreCase))
                    {
                        //exclude vol files
                        bool isNotVolFile;
                        // Volume files such as "x.vol00+01.par2" belong to the main "x.par2" set,
                        // so only the main file is queued; a ".vol" elsewhere in the name is part of the title.
                        if (Regex.IsMatch(singleFile.Name, @"\.vol[0-9]+\+[0-9]+\.par2$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant))
                        {
                            isNotVolFile = false;
                        }
                        else
                        {
                            isNotVolFile = true;
                        }

                        if (isNotVolFile)
                        {
                            // Check if the path key exists.
                            if (!ListOfPAR2s.ContainsKey(singleFile.FullName))
                            {
                                var par2 = new PAR2s();
                                par2.filepath = singleFile.FullName;
                                par2.filename = singleFile.Name;
                                par2.status = ExtractStatus.Queued;
                                par2.error_message = "";

                                ListOfPAR2s.Add(singleFile.FullName, par2);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error ends the scan, and records added before the error stay in the
                // collection.
                MessageBox.Show("Error while reading files from disk.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
