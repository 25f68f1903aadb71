/*
 * Lets the user pick a folder, optionally repair its PAR2 sets with the par2 tool, and then unpack
 * its archives with 7-Zip, showing one list row per entry. A click on Start records the folder in
 * the recent list and clears the rows. If PAR2 checking is on, it repairs every set first, then
 * unpacks the archives in passes and rescans after each pass. All of this runs inside the click
 * handler. The password cache is created on each Start and shared by every Unpack call of that
 * run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RecursiveUnpacker
{
    /// <summary>
    /// The main window: pick a folder, press Start, and follow each PAR2 set and archive in the list.
    /// </summary>
    public partial class frmMain : Form
    {
        private Settings settings;
        /// <summary>
        /// Stays null until the first Start, so the settings dialog only reloads passwords after a
        /// run has created the cache.
        /// </summary>
        private PasswordCache passwordCache;

        public frmMain()
        {
            InitializeComponent();
            settings = Settings.Instance;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            settings.Load();
            // Runs after settings.Load, because the recent list comes from the loaded settings.
            cbFolder.Items.AddRange(settings.RecentlyUsedDirs.ToArray());
            cbFolder.Text = settings.LastDirectory;
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            settings.Save();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = cbFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK) { cbFolder.Text = dialog.SelectedPath; }
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (frmSettings dialog = new frmSettings())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && passwordCache != null) { passwordCache.SetPasswordList(); }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string folder = cbFolder.Text;

            // Remember the folder: most recent first, no duplicates, at most 10.
            settings.LastDirectory = folder;
            // Remove then Insert moves a folder that is already listed to the front. A new folder
            // added to a full list of 10 makes 11, and RemoveRange(10, 1) drops the oldest entry.
            settings.RecentlyUsedDirs.Remove(folder);
            settings.RecentlyUsedDirs.Insert(0, folder);
            if (settings.RecentlyUsedDirs.Count > 10) { settings.RecentlyUsedDirs.RemoveRange(10, settings.RecentlyUsedDirs.Count - 10); }
            settings.Save();
            // The items are rebuilt so the drop-down follows the new order, and the folder text is
            // then set back.
            cbFolder.Items.Clear();
            cbFolder.Items.AddRange(settings.RecentlyUsedDirs.ToArray());
            cbFolder.Text = folder;

            // Without clearing, rows from an earlier run would stay, and ShowRow would update any
            // row whose path matched.
            lvFiles.Items.Clear();
            PAR2Collection par2s = null;
            // par2s stays null when repair is off; ShowArchives and the repair step test for that.
            if (settings.CheckPAR2s)
            {
                par2s = new PAR2Collection(folder);
                par2s.CollectFiles();
                foreach (string key in par2s.GetKeys())
                {
                    PAR2s par2 = par2s.GetItem(key);
                    ShowRow(key, par2.filename, par2.status, par2.error_message);
                }
            }

            FileCollection archives = new FileCollection(folder);
            // Only formats whose flag is true are registered before the scan.
            foreach (KeyValuePair<string, bool> format in settings.Formats)
            {
                if (format.Value) { archives.AddArchiveType(format.Key); }
            }
            archives.CollectFiles();
            ShowArchives(par2s, archives);

            // Every set is repaired before any archive is unpacked, so a repaired archive is
            // unpacked whole.
            if (par2s != null)
            {
                foreach (string key in par2s.GetKeys())
                {
                    PAR2s par2 = par2s.GetItem(key);
                    string output;
                    // Runs a repair ("r") on the set's file from its own folder. Exit code 0
                    // counts as Done. Any other code is Failed, with the last non-empty output
                    // line as the message.
                    if (RunTool("par2", "r \"" + par2.filename + "\"", Path.GetDirectoryName(par2.filepath), out output) == 0)
                    {
                        par2.status = ExtractStatus.Done;
                    }
                    else
                    {
                        par2.status = ExtractStatus.Failed;
                        par2.error_message = LastLine(output);
                    }
                    // Without SetItem, the collection would keep the copy that still says Queued.
                    par2s.SetItem(key, par2);
                    ShowRow(key, par2.filename, par2.status, par2.error_message);
                }
            }

            // Each pass unpacks what is queued; the rescan after it queues the archives that came
            // out of them.
            passwordCache = new PasswordCache(folder);
            // A width of 0 hides the password column unless ShowPassword is on.
            colPassword.Width = settings.ShowPassword ? 100 : 0;
            while (!archives.isFinished())
            {
                foreach (string key in archives.GetKeys())
                {
                    // Only Queued entries are unpacked, so entries finished in an earlier pass are
                    // not tried again.
                    if (archives.GetItem(key).status == ExtractStatus.Queued) { Unpack(archives, key); }
                }
                archives.CollectFiles();
                ShowArchives(par2s, archives);
            }
        }

        /// <summary>
        /// Unpacks one archive into its folder or its subfolder. An encrypted one is tried with the
        /// last password that worked, then with each candidate of the password cache.
        /// </summary>
        private void Unpack(FileCollection archives, string key)
        {
            Archives archive = archives.GetItem(key);
            string folder = Path.GetDirectoryName(archive.filepath);
            string target = folder;
            // For example, C:\d\x.part1.rar unpacks to C:\d\x.part1, since only the last extension
            // is stripped.
            if (archive.create_subdir) { target = Path.Combine(folder, Path.GetFileNameWithoutExtension(archive.filepath)); }

            // The first try uses the password that last worked, before any search.
            string password = passwordCache.GetLastUsedPassword();
            string output = Extract(archive.filepath, folder, target, password);
            if (IsWrongPassword(output) && !settings.SkipEncrypted)
            {
                // The search starts from the first candidate. It stops when a try no longer
                // reports a wrong password, or when the cache returns "", meaning no candidates
                // remain.
                passwordCache.ResetIndex();
                while (IsWrongPassword(output) && (password = passwordCache.GetNextPassword()) != "")
                {
                    output = Extract(archive.filepath, folder, target, password);
                }
            }

            if (output == null)
            {
                // On success, password holds the value that worked, and it is remembered for the
                // next archive.
                passwordCache.SetLastUsedPassword(password);
                archive.status = ExtractStatus.Done;
            }
            else if (!IsWrongPassword(output))
            {
                // Any error other than a wrong password.
                archive.status = ExtractStatus.Failed;
                archive.error_message = LastLine(output);
            }
            else if (settings.SkipEncrypted)
            {
                archive.status = ExtractStatus.Skipped;
                archive.error_message = "Encrypted";
            }
            else
            {
                // Still a wrong password after every candidate was tried.
                archive.status = ExtractStatus.Failed;
                archive.error_message = "No password fitted";
            }
            archives.SetItem(key, archive);
            ShowRow(key, archive.filename, archive.status, archive.error_message);
            // The row exists because ShowRow just added it; the password is shown only after a
            // success.
            if (settings.ShowPassword && output == null) { lvFiles.Items[key].SubItems[colPassword.Index].Text = password; }
        }

        /// <summary>
        /// Runs 7-Zip, which never waits for input: -y answers its questions, and -p gives the
        /// password, empty for none. Returns null on success, else what 7z printed.
        /// </summary>
        private static string Extract(string archive, string folder, string target, string password)
        {
            string output;
            // With password abc and target C:\d\a, the arguments are x -y "-pabc" "-oC:\d\a"
            // "C:\d\a.rar". The quotes keep paths with spaces whole.
            if (RunTool("7z", "x -y \"-p" + password + "\" \"-o" + target + "\" \"" + archive + "\"", folder, out output) == 0) { return null; }
            return output;
        }

        private static bool IsWrongPassword(string output)
        {
            // The wrong-password case is found only by this text in 7z's output; null means the
            // run succeeded.
            return output != null && output.Contains("Wrong password");
        }

        /// <summary>
        /// Runs a command-line tool in the folder without a window, with its input closed, and
        /// returns its exit code; output holds its standard output followed by its error output.
        /// </summary>
        internal static int RunTool(string tool, string arguments, string folder, out string output)
        {
            ProcessStartInfo info = new ProcessStartInfo(tool, arguments);
            info.WorkingDirectory = folder;
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            using (Process process = Process.Start(info))
            {
                // Closing the redirected input gives any read from standard input an end of
                // stream.
                process.StandardInput.Close();
                // Standard error is read asynchronously while standard output is read here, so
                // neither pipe can fill up and stall the tool. errors.Result then waits for the
                // error stream to end.
                Task<string> errors = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd() + "\n" + errors.Result;
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static string LastLine(string output)
        {
            string[] lines = output.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            // For example, "Error: x\r\n  \r\n" splits into "Error: x" and "  ". The blank line is
            // passed over, so the result is "Error: x". Output with no visible text gives "".
            return Array.FindLast(lines, line => line.Trim() != "") ?? "";
        }

        private void ShowArchives(PAR2Collection par2s, FileCollection archives)
        {
            foreach (string key in archives.GetKeys())
            {
                Archives archive = archives.GetItem(key);
                ShowRow(key, archive.filename, archive.status, archive.error_message);
            }
            // Shows 0 PAR2 sets when repair is off.
            lblCount.Text = "PAR2 sets: " + (par2s == null ? 0 : par2s.NumberOfPAR2s()) + "    Archives: " + archives.NumberOfArchives();
        }

        /// <summary>
        /// Adds the entry's row, keyed by its full path, or updates the row it already has.
        /// </summary>
        private void ShowRow(string key, string filename, ExtractStatus status, string error_message)
        {
            // Looks up the row by item name, which is the key; the result is null if there is
            // none.
            ListViewItem row = lvFiles.Items[key];
            if (row == null)
            {
                row = lvFiles.Items.Add(key, filename, -1);
                // Three blank sub-items give the Status, Message and Password columns their
                // indexes.
                row.SubItems.AddRange(new string[] { "", "", "" });
            }
            row.SubItems[colStatus.Index].Text = status.ToString();
            row.SubItems[colMessage.Index].Text = error_message;
            // The work runs on the UI thread inside the click handler, so the list is repainted
            // here to show each change at once.
            lvFiles.Refresh();
        }
    }
}
