/*
 * The first test changes every control in frmSettings and presses OK. It then resets memory with
 * Fixture.Defaults and reloads, so the assertions read only what was saved, and checks that Start
 * lists just the enabled types. The second test builds password candidates with PasswordCache and
 * checks that the settings lists it draws from are left as they were.
 */
using System.Collections.Generic;
using Xunit;

namespace RecursiveUnpacker.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void OkInTheSettingsWindowSavesEverySettingAndStartFollowsThem()
        {
            string folder = Fixture.Folder("x.arj", "y.abc", "z.zip", "s.par2");
            using (frmMain window = Fixture.Window())
            using (frmSettings dialog = new frmSettings())
            {
                Settings settings = Settings.Instance;
                dialog.Show();
                // Items are found by name because their order follows the Formats dictionary.
                dialog.clbFormats.SetItemChecked(dialog.clbFormats.Items.IndexOf("ARJ"), true);
                dialog.clbFormats.SetItemChecked(dialog.clbFormats.Items.IndexOf("ZIP"), false);
                dialog.txtCustomExt5.Text = "abc";
                dialog.cbCreateSubDirs.SelectedIndex = 1;
                dialog.chkSkipEncrypted.Checked = true;
                dialog.chkCheckPAR2s.Checked = false;
                dialog.chkShowPassword.Checked = true;
                // The blank middle line and the trailing newline are expected to be dropped on OK.
                dialog.txtPasswords.Text = "one\r\n\r\ntwo words\r\n";
                dialog.txtNZBPaths.Text = folder;
                dialog.btnOK.PerformClick();

                // Defaults overwrites memory first, so any value Load brings back must have come
                // from what Save stored.
                Fixture.Defaults();
                settings.Load();
                Assert.True(settings.Formats["ARJ"]);
                Assert.False(settings.Formats["ZIP"]);
                Assert.Equal("abc", settings.CustomExt5);
                Assert.Equal(1, settings.CreateSubDirs);
                Assert.True(settings.SkipEncrypted);
                Assert.False(settings.CheckPAR2s);
                Assert.True(settings.ShowPassword);
                Assert.Equal(new[] { "one", "two words" }, settings.StoredPasswords);
                Assert.Equal(new[] { folder }, settings.NZBPaths);

                Dictionary<string, string[]> rows = Fixture.Start(window, folder);
                // x.arj (ARJ switched on) and y.abc (CustomExt5) are listed. z.zip is not, because
                // ZIP is off, and s.par2 is not, because CheckPAR2s is off.
                Assert.Equal(new[] { "x.arj", "y.abc" }, rows.Keys);
            }
        }

        [Fact]
        public void PasswordCacheLeavesTheStoredPasswordsAndNzbFoldersAsTheyWere()
        {
            // The text between double braces in a file name is expected to become a password
            // candidate.
            string nzbFolder = Fixture.Folder("a{{from nzb}}.nzb");
            string folder = Fixture.Folder("b{{from folder}}.rar");
            Fixture.Defaults();
            Settings settings = Settings.Instance;
            // The empty stored entry is expected not to appear among the candidates below.
            settings.StoredPasswords.AddRange(new[] { "stored", "" });
            settings.NZBPaths.Add(nzbFolder);

            PasswordCache cache = new PasswordCache(folder);
            cache.SetPasswordList();

            Assert.Equal(new[] { "stored", "" }, settings.StoredPasswords);
            Assert.Equal(new[] { nzbFolder }, settings.NZBPaths);
            List<string> candidates = new List<string>();
            // An empty string from GetNextPassword is taken as the end of the candidates.
            for (string password = cache.GetNextPassword(); password != ""; password = cache.GetNextPassword()) { candidates.Add(password); }
            Assert.Equal(new[] { "stored", "from nzb", "from folder" }, candidates);
        }
    }
}
