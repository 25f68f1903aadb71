using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share Settings.Instance and the registry, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RecursiveUnpacker.Tests
{
    static class Fixture
    {
        /// <summary>
        /// A new empty folder holding the given files, each with its own name as content.
        /// </summary>
        public static string Folder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            foreach (string file in files) { File.WriteAllText(Path.Combine(folder, file), file); }
            return folder;
        }

        /// <summary>
        /// Runs 7z or par2 in the folder to make test data, and fails the test when the tool fails.
        /// </summary>
        public static void Run(string folder, string tool, string arguments)
        {
            string output;
            Assert.True(frmMain.RunTool(tool, arguments, folder, out output) == 0, output);
        }

        /// <summary>
        /// Overwrites bytes in the middle of a file, as a broken download would.
        /// </summary>
        public static void Damage(string file, int count)
        {
            using (FileStream stream = File.OpenWrite(file))
            {
                stream.Position = 1000;
                stream.Write(new byte[count], 0, count);
            }
        }

        /// <summary>
        /// Shows a main window, which loads the settings, then sets them back to their defaults.
        /// </summary>
        public static frmMain Window()
        {
            frmMain window = new frmMain();
            window.Show();
            Defaults();
            return window;
        }

        /// <summary>
        /// Sets back what the tests change, the archive types that the settings window's test changes among them.
        /// </summary>
        public static void Defaults()
        {
            Settings settings = Settings.Instance;
            settings.SkipEncrypted = false;
            settings.CreateSubDirs = 0;
            settings.CheckPAR2s = true;
            settings.ShowPassword = false;
            settings.StoredPasswords.Clear();
            settings.NZBPaths.Clear();
            settings.CustomExt1 = settings.CustomExt2 = settings.CustomExt3 = settings.CustomExt4 = settings.CustomExt5 = "";
            settings.Formats["ZIP"] = true;
            settings.Formats["ARJ"] = false;
        }

        /// <summary>
        /// Presses Start on the folder and returns each row's file name with its other columns.
        /// </summary>
        public static Dictionary<string, string[]> Start(frmMain window, string folder)
        {
            window.cbFolder.Text = folder;
            window.btnStart.PerformClick();
            Dictionary<string, string[]> rows = new Dictionary<string, string[]>();
            foreach (ListViewItem row in window.lvFiles.Items)
            {
                string[] columns = new string[row.SubItems.Count - 1];
                for (int i = 1; i < row.SubItems.Count; i++) { columns[i - 1] = row.SubItems[i].Text; }
                rows.Add(row.Text, columns);
            }
            return rows;
        }
    }
}
