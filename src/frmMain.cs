using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RecursiveUnpacker
{
    /// <summary>
    /// The main window: pick a folder, press Start, and follow each PAR2 set and archive in the list.
    /// </summary>
    public partial class frmMain : Form
    {
        private Settings settings;

        public frmMain()
        {
            InitializeComponent();
            settings = Settings.Instance;
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            settings.Load();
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

        private void btnStart_Click(object sender, EventArgs e)
        {
            string folder = cbFolder.Text;

            // Remember the folder: most recent first, no duplicates, at most 10.
            settings.LastDirectory = folder;
            settings.RecentlyUsedDirs.Remove(folder);
            settings.RecentlyUsedDirs.Insert(0, folder);
            if (settings.RecentlyUsedDirs.Count > 10) { settings.RecentlyUsedDirs.RemoveRange(10, settings.RecentlyUsedDirs.Count - 10); }
            settings.Save();
            cbFolder.Items.Clear();
            cbFolder.Items.AddRange(settings.RecentlyUsedDirs.ToArray());
            cbFolder.Text = folder;

            lvFiles.Items.Clear();
            PAR2Collection par2s = null;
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
            foreach (KeyValuePair<string, bool> format in settings.Formats)
            {
                if (format.Value) { archives.AddArchiveType(format.Key); }
            }
            archives.CollectFiles();
            ShowArchives(par2s, archives);
        }

        private void ShowArchives(PAR2Collection par2s, FileCollection archives)
        {
            foreach (string key in archives.GetKeys())
            {
                Archives archive = archives.GetItem(key);
                ShowRow(key, archive.filename, archive.status, archive.error_message);
            }
            lblCount.Text = "PAR2 sets: " + (par2s == null ? 0 : par2s.NumberOfPAR2s()) + "    Archives: " + archives.NumberOfArchives();
        }

        /// <summary>
        /// Adds the entry's row, keyed by its full path, or updates the row it already has.
        /// </summary>
        private void ShowRow(string key, string filename, ExtractStatus status, string error_message)
        {
            ListViewItem row = lvFiles.Items[key];
            if (row == null)
            {
                row = lvFiles.Items.Add(key, filename, -1);
                row.SubItems.Add("");
                row.SubItems.Add("");
            }
            row.SubItems[colStatus.Index].Text = status.ToString();
            row.SubItems[colMessage.Index].Text = error_message;
            lvFiles.Refresh();
        }
    }
}
