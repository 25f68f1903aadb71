using System;
using System.Collections.Generic;
using System.IO;

namespace RecursiveUnpacker
{
    /// <summary>
    /// Supplies candidate passwords one at a time: stored passwords first, then ones taken from
    /// file names.
    /// </summary>
    class PasswordCache
    {
        Settings settings;
        List<string> passwords;
        int currentPasswordIndex;
        string lastUsedPassword;
        string archivePath;
        
        public PasswordCache(string selectedPath)
        {
            // Rebuild passwordlist (cleaned up): of user added passwords,
            // plus passwords found in filenames in the nzb folders and the archive folder
            settings = Settings.Instance;
            currentPasswordIndex = -1;
            lastUsedPassword = "";
            archivePath = selectedPath;
            // A copy of the stored passwords, so removals and additions here leave them unchanged.
            passwords = new List<string>(settings.StoredPasswords);
            passwords.Remove("");
            passwords.Remove(" ");
            GetPasswordsFromFiles();
        }

        public void SetPasswordList()
        {
            // use when the nzbpath changes in settings form
            passwords = new List<string>(settings.StoredPasswords);
            passwords.Remove("");
            GetPasswordsFromFiles();
        }

        public void ResetIndex()
        {
            currentPasswordIndex = -1;
        }

        public string GetLastUsedPassword()
        {
            return lastUsedPassword;
        }

        public void SetLastUsedPassword(string lastPW)
        {
            lastUsedPassword = lastPW;
        }

        /// <summary>
        /// Returns "" once the list is exhausted; a blank stored entry comes back as " " so callers
        /// can tell it apart from the end.
        /// </summary>
        public string GetNextPassword()
        {
            // Return the next password, an empty stored password
            // is returned as a single space
            currentPasswordIndex++;
            try
            {
                string pw = passwords[currentPasswordIndex];
                if (pw.Length == 0)
                {
                    pw = " ";
                }
                return pw;
            }
            catch (Exception)
            {
                //index out of range, return empty string
                return "";
            }
        }


        /// <summary>
        /// For "movie{{secret}}.rar" this adds "secret"; text is taken between the first "{{" and
        /// the first "}}" and trimmed, and blanks and duplicates are skipped.
        /// </summary>
        private void GetPasswordsFromFiles()
        {
            // Fetch passwords written as {{password}} in filenames
            // in the nzb folders and the archive folder
            // A copy of the settings path list, so the archive path is not saved as an nzb folder.
            var folders = new List<string>(settings.NZBPaths);
            folders.Add(archivePath);
            foreach (string path in folders)
            {
                if (path != "")
                {
                    try
                    {
                        var di = new DirectoryInfo(path);
                        if (di.Exists)
                        {
                            foreach (FileInfo fi in di.GetFiles(
                                "*", SearchOption.AllDirectories))
                            {
                                var start = fi.Name.IndexOf("{{");
                                var end = fi.Name.IndexOf("}}");
                                if (start > -1 & end > -1 & end > start)
                                {
                                    string pass = fi.Name.Substring(
                                        start + 2, end - start - 2).Trim();
                                    if (pass != "" && !passwords.Contains(pass)) { passwords.Add(pass); }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }
    }
}
