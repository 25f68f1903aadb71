/*
 * Fills the window's controls from the object returned by Settings.Instance when the form loads,
 * and on OK copies every control back into that same object and then saves it. Until OK is
 * pressed, edits live only in the controls, because the lists are copied into the text boxes
 * rather than bound to them. The format list's items are the keys of Formats, and OK uses them
 * again as the keys for writing back. Password and NZB path boxes map to their lists one line per
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RecursiveUnpacker
{
    /// <summary>
    /// Changes every setting. OK writes them into Settings.Instance and saves; Cancel changes nothing.
    /// </summary>
    public partial class frmSettings : Form
    {
        private Settings settings;

        public frmSettings()
        {
            InitializeComponent();
            // Load and OK both work on this one reference, so whatever other code reads through
            // Settings.Instance sees the changes once OK has run.
            settings = Settings.Instance;
        }

        private void frmSettings_Load(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, bool> format in settings.Formats)
            {
                // Each key becomes a checkbox item showing its current state. The items must stay
                // those key strings, because OK casts them back to string to index Formats.
                clbFormats.Items.Add(format.Key, format.Value);
            }
            txtCustomExt1.Text = settings.CustomExt1;
            txtCustomExt2.Text = settings.CustomExt2;
            txtCustomExt3.Text = settings.CustomExt3;
            txtCustomExt4.Text = settings.CustomExt4;
            txtCustomExt5.Text = settings.CustomExt5;
            // 0 = directly, 1 = detect, 2 = recommend, in the order of the list's items.
            cbCreateSubDirs.SelectedIndex = settings.CreateSubDirs;
            chkSkipEncrypted.Checked = settings.SkipEncrypted;
            chkCheckPAR2s.Checked = settings.CheckPAR2s;
            chkShowPassword.Checked = settings.ShowPassword;
            // ToArray hands the box a copy, so typing in the box leaves StoredPasswords untouched
            // until CopyLines runs on OK.
            txtPasswords.Lines = settings.StoredPasswords.ToArray();
            txtNZBPaths.Lines = settings.NZBPaths.ToArray();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbFormats.Items.Count; i++)
            {
                // Every item was added from a Formats key on load, so each write replaces the
                // value of an existing entry.
                settings.Formats[(string)clbFormats.Items[i]] = clbFormats.GetItemChecked(i);
            }
            settings.CustomExt1 = txtCustomExt1.Text;
            settings.CustomExt2 = txtCustomExt2.Text;
            settings.CustomExt3 = txtCustomExt3.Text;
            settings.CustomExt4 = txtCustomExt4.Text;
            settings.CustomExt5 = txtCustomExt5.Text;
            settings.CreateSubDirs = cbCreateSubDirs.SelectedIndex;
            settings.SkipEncrypted = chkSkipEncrypted.Checked;
            settings.CheckPAR2s = chkCheckPAR2s.Checked;
            settings.ShowPassword = chkShowPassword.Checked;
            // CopyLines refills the existing list objects instead of assigning new ones.
            CopyLines(txtPasswords, settings.StoredPasswords);
            CopyLines(txtNZBPaths, settings.NZBPaths);
            // Save runs last, so it stores the fully updated state.
            settings.Save();
        }

        /// <summary>
        /// Replaces the list's contents with the box's lines, leaving out blank ones.
        /// </summary>
        private static void CopyLines(TextBox box, List<string> list)
        {
            // Clearing first means lines deleted from the box disappear from the list.
            list.Clear();
            foreach (string line in box.Lines)
            {
                // Trim is used only for the test, and the line is stored as typed. For example,
                // "one\r\n\r\ntwo words\r\n" gives the lines "one", "", "two words", "" and the
                // list keeps "one" and "two words".
                if (line.Trim() != "") { list.Add(line); }
            }
        }
    }
}
