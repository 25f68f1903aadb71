/*
 * Drives frmMain through the Fixture helpers. It presses Start on a folder and checks which files
 * become rows and what the count label says. It then opens a second window to check that the
 * folder, and a setting changed just before Close, were kept.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace RecursiveUnpacker.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartListsFirstVolumesAndMainPar2FilesAndRemembersTheFolder()
        {
            string folder = Fixture.Folder("a.part1.rar", "a.part2.rar", "a.7z.001", "a.7z.002", "b.myext", "x.par2", "x.vol00+01.par2", "y.Vol.2.par2", "notes.txt");
            using (frmMain window = Fixture.Window())
            {
                Settings.Instance.CustomExt1 = "myext";
                Dictionary<string, string[]> rows = Fixture.Start(window, folder);

                // Only first volumes, the custom extension and the main PAR2 files become rows.
                // x.vol00+01.par2 and notes.txt do not, and y.Vol.2.par2 counts as a main file.
                Assert.Equal(new[] { "a.7z.001", "a.part1.rar", "b.myext", "x.par2", "y.Vol.2.par2" }, Sorted(rows.Keys));
                Assert.Equal("PAR2 sets: 2    Archives: 3", window.lblCount.Text);
                Settings.Instance.CustomExt2 = "kept on close";
                window.Close();
            }

            // Clearing the value first means the assertion below can only pass if Close saved it.
            Settings.Instance.CustomExt2 = "";
            using (frmMain window = new frmMain())
            {
                window.Show();
                Assert.Equal(folder, window.cbFolder.Text);
                // The folder is expected to become the first entry in the history.
                Assert.Equal(folder, window.cbFolder.Items[0]);
                Assert.Equal("kept on close", Settings.Instance.CustomExt2);
            }
        }

        private static List<string> Sorted(IEnumerable<string> names)
        {
            List<string> sorted = new List<string>(names);
            // Ordinal order does not depend on culture, so "a.7z.001" sorts before "a.part1.rar"
            // because '7' comes before 'p'.
            sorted.Sort(System.StringComparer.Ordinal);
            return sorted;
        }
    }
}
