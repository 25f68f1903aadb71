/*
 * Holds the program's user options in one shared object and stores them under a per-user registry
 * key. The constructor sets defaults, including a table of archive extensions each marked on or
 * off. Load replaces each field with its stored registry value and keeps the field's current value
 * when no entry exists; Save writes every field back. Both methods catch any exception and show it
 * in a message box, so callers never see a throw. Fields hold only the defaults until Load has run
 * on the object returned by Instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;

namespace RecursiveUnpacker
{
    class Settings
    {
        private static Settings instance;
        /// <summary>
        /// Full path including the hive name, the form the static Registry.GetValue and SetValue
        /// helpers take.
        /// </summary>
        private string RegistryPath = "HKEY_CURRENT_USER\\Software\\RecursiveUnpacker";

        public string LastDirectory = "";
        public bool SkipEncrypted = false;
        public int CreateSubDirs = 0;
        public bool CheckPAR2s = true;
        public bool ShowPassword = false;
        /// <summary>
        /// These capacities are only initial sizes; the lists and the dictionary grow past them
        /// without limit.
        /// </summary>
        public List<string> StoredPasswords = new List<string>(100);
        public List<string> RecentlyUsedDirs = new List<string>(10);
        public List<string> NZBPaths = new List<string>(10);
        /// <summary>
        /// Keys are extension names without a dot, and each value is read back as the format's
        /// enabled flag; Load only looks up keys already in this table.
        /// </summary>
        public Dictionary<string, bool> Formats = new Dictionary<string, bool>(50);
        public string CustomExt1 = "";
        public string CustomExt2 = "";
        public string CustomExt3 = "";
        public string CustomExt4 = "";
        public string CustomExt5 = "";

        /// <summary>
        /// Private, so the only instance is the one made through Instance.
        /// </summary>
        private Settings()
        {
            // Standard Archive Formats
            Formats.Add("001", true);
            Formats.Add("7z", true);
            Formats.Add("ARJ", false);
            Formats.Add("BZ2", true);
            Formats.Add("BZIP2", true);
            Formats.Add("CAB", false);
            Formats.Add("CBR", true); // Comic Book (RAR)
            Formats.Add("CBZ", true); // Comic Book (ZIP)
            Formats.Add("CHM", false);
            Formats.Add("CPIO", false);
            Formats.Add("DEB", false);
            Formats.Add("DMG", false);
            Formats.Add("EXE", false);
            Formats.Add("FLV", false);
            Formats.Add("GZ", true);
            Formats.Add("GZIP", true);
            Formats.Add("HFS", false);
            Formats.Add("IO", false);
            Formats.Add("ISO", false);
            Formats.Add("JAR", false);
            Formats.Add("LHA", false);
            Formats.Add("LZH", false);
            Formats.Add("MSI", false);
            Formats.Add("RAR", true);
            Formats.Add("RPM", false);
            Formats.Add("SWF", false);
            Formats.Add("TAR", true);
            Formats.Add("UDF", false);
            Formats.Add("VHD", false);
            Formats.Add("WIM", false);
            Formats.Add("XAR", false);
            Formats.Add("XZ", false);
            Formats.Add("Z", false);
            Formats.Add("ZIP", true);
        }

        public static Settings Instance
        {
            get
            {
                // Created on first access; every later call returns the same object.
                if (instance == null) instance = new Settings();
                return instance;
            }
        }

        public void Load()
        {
            try
            {
                // Written first so the key exists: Registry.GetValue returns null for a missing
                // key but the given default for a missing value, so this keeps a first run from
                // getting nulls in the casts below.
                Registry.SetValue(RegistryPath, "LastRun", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString(), RegistryValueKind.String);

                LastDirectory = (string)Registry.GetValue(RegistryPath, "LastDirectory", LastDirectory);
                // Booleans are kept as DWord numbers by Save; Convert.ToBoolean turns any nonzero
                // number back into true.
                SkipEncrypted = Convert.ToBoolean(Registry.GetValue(RegistryPath, "SkipEncrypted", SkipEncrypted));
                // A DWord comes back as an int, which this cast needs; a value of another registry
                // type here throws and ends the load.
                CreateSubDirs = (int)Registry.GetValue(RegistryPath, "CreateSubDirs", CreateSubDirs);
                CheckPAR2s = Convert.ToBoolean(Registry.GetValue(RegistryPath, "CheckPAR2s", CheckPAR2s));
                ShowPassword = Convert.ToBoolean(Registry.GetValue(RegistryPath, "ShowPassword", ShowPassword));
                CustomExt1 = (string)Registry.GetValue(RegistryPath, "CustomExt1", CustomExt1);
                CustomExt2 = (string)Registry.GetValue(RegistryPath, "CustomExt2", CustomExt2);
                CustomExt3 = (string)Registry.GetValue(RegistryPath, "CustomExt3", CustomExt3);
                CustomExt4 = (string)Registry.GetValue(RegistryPath, "CustomExt4", CustomExt4);
                CustomExt5 = (string)Registry.GetValue(RegistryPath, "CustomExt5", CustomExt5);
                // All three multi-string values are read before any list is cleared, so a failed
                // read or cast leaves the lists as they were.
                string[] tmpStoredPasswords = (string[])Registry.GetValue(RegistryPath, "StoredPasswords", StoredPasswords.ToArray());
                string[] tmpRecentlyUsedDirs = (string[])Registry.GetValue(RegistryPath, "RecentlyUsedDirs", RecentlyUsedDirs.ToArray());
                string[] tmpNZBPaths = (string[])Registry.GetValue(RegistryPath, "NZBPaths", NZBPaths.ToArray());
                StoredPasswords.Clear();
                RecentlyUsedDirs.Clear();
                NZBPaths.Clear();
                StoredPasswords.AddRange(tmpStoredPasswords);
                RecentlyUsedDirs.AddRange(tmpRecentlyUsedDirs);
                NZBPaths.AddRange(tmpNZBPaths);

                // A new dictionary is filled because Formats cannot be changed while it is being
                // enumerated.
                Dictionary<string, bool> tmpFormats = new Dictionary<string, bool>(50);
                foreach (KeyValuePair<string, bool> Format in Formats)
                {
                    // The value name is the key with a prefix, so "ZIP" is stored as "FormatZIP";
                    // a missing value keeps the current flag.
                    bool Enabled = Convert.ToBoolean(Registry.GetValue(RegistryPath, "Format" + Format.Key, Format.Value));
                    tmpFormats.Add(Format.Key, Enabled);
                }
                // Extensions stored in the registry but not in the constructor's table are never
                // loaded.
                Formats = tmpFormats;
            }
            catch (Exception ex)
            {
                // Fields read before the failing step keep their new values; the rest keep their
                // earlier ones.
                MessageBox.Show("Sorry, something went wrong:\n\n" + ex.Message, "Recursive Unpacker - Load Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Save()
        {
            try
            {
                // Save does not touch LastRun; only Load writes it.
                Registry.SetValue(RegistryPath, "LastDirectory", LastDirectory, RegistryValueKind.String);
                Registry.SetValue(RegistryPath, "SkipEncrypted", SkipEncrypted, RegistryValueKind.DWord);
                Registry.SetValue(RegistryPath, "CreateSubDirs", CreateSubDirs, RegistryValueKind.DWord);
                Registry.SetValue(RegistryPath, "CheckPAR2s", CheckPAR2s, RegistryValueKind.DWord);
                Registry.SetValue(RegistryPath, "ShowPassword", ShowPassword, RegistryValueKind.DWord);
                Registry.SetValue(RegistryPath, "CustomExt1", CustomExt1, RegistryValueKind.String);
                Registry.SetValue(RegistryPath, "CustomExt2", CustomExt2, RegistryValueKind.String);
                Registry.SetValue(RegistryPath, "CustomExt3", CustomExt3, RegistryValueKind.String);
                Registry.SetValue(RegistryPath, "CustomExt4", CustomExt4, RegistryValueKind.String);
                Registry.SetValue(RegistryPath, "CustomExt5", CustomExt5, RegistryValueKind.String);
                // Each list is written as a single multi-string value holding all its entries.
                Registry.SetValue(RegistryPath, "StoredPasswords", StoredPasswords.ToArray(), RegistryValueKind.MultiString);
                Registry.SetValue(RegistryPath, "RecentlyUsedDirs", RecentlyUsedDirs.ToArray(), RegistryValueKind.MultiString);
                Registry.SetValue(RegistryPath, "NZBPaths", NZBPaths.ToArray(), RegistryValueKind.MultiString);

                foreach (KeyValuePair<string, bool> Format in Formats)
                {
                    // One DWord per format, mirroring the names Load reads.
                    Registry.SetValue(RegistryPath, "Format" + Format.Key, Format.Value, RegistryValueKind.DWord);
                }
            }
            catch (Exception ex)
            {
                // Values written before the failing call stay in the registry, so stored settings
                // can be partly updated.
                MessageBox.Show("Sorry, something went wrong:\n\n" + ex.Message, "Recursive Unpacker - Save Settings", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
