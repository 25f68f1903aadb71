/*
 * Builds real archives and PAR2 sets with the 7z and par2 tools, then presses Start in a main
 * window and checks row statuses and extracted files. The cases cover repair before extraction, an
 * archive found inside another one's output, a password taken from an nzb file's name, skipping
 * encrypted archives, and failures where no password fits or too few recovery blocks remain.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace RecursiveUnpacker.Tests
{
    public class UnpackTests
    {
        [Fact]
        public void StartRepairsThenUnpacksArchivesAndTheArchivesInsideThem()
        {
            string folder = Fixture.Folder("inner.txt");
            byte[] data = new byte[20000];
            // The fixed seed makes the data the same on every run. Random bytes barely compress,
            // so d.zip stays well past the 1000-byte offset that Damage writes at.
            new System.Random(1).NextBytes(data);
            File.WriteAllBytes(Path.Combine(folder, "data.bin"), data);
            Fixture.Run(folder, "7z", "a inner.7z inner.txt");
            Fixture.Run(folder, "7z", "a outer.zip inner.7z");
            Fixture.Run(folder, "7z", "a d.zip data.bin");
            // Creates recovery data with 10% redundancy, which the test expects to be enough to
            // restore the 12 zeroed bytes.
            Fixture.Run(folder, "par2", "c -r10 d.zip");
            // The sources are deleted so that their contents can only come back through
            // extraction.
            foreach (string file in new[] { "inner.txt", "inner.7z", "data.bin" }) { File.Delete(Path.Combine(folder, file)); }
            Fixture.Damage(Path.Combine(folder, "d.zip"), 12);

            using (frmMain window = Fixture.Window())
            {
                Settings.Instance.CreateSubDirs = 2;
                Dictionary<string, string[]> rows = Fixture.Start(window, folder);

                // Expects the PAR2 set first, then the first scan's archives, then inner.7z, which
                // is found in outer.zip's output.
                Assert.Equal(new[] { "d.zip.par2", "outer.zip", "d.zip", "inner.7z" }, rows.Keys);
                foreach (string[] columns in rows.Values) { Assert.Equal("Done", columns[0]); }
            }
            // The first scan's archives go into subfolders; the inner one, found later, beside itself.
            Assert.Equal("inner.txt", File.ReadAllText(Path.Combine(folder, "outer", "inner.txt")));
            Assert.Equal(data, File.ReadAllBytes(Path.Combine(folder, "d", "data.bin")));
        }

        [Fact]
        public void EncryptedArchivesOpenWithAPasswordFromAFileNameOrAreSkipped()
        {
            string folder = Fixture.Folder("secret.txt", "x{{pw 1}}.nzb");
            // The quotes keep the password containing a space as a single argument.
            Fixture.Run(folder, "7z", "a \"-ppw 1\" enc.zip secret.txt");
            File.Delete(Path.Combine(folder, "secret.txt"));

            using (frmMain window = Fixture.Window())
            {
                Settings.Instance.ShowPassword = true;
                // The columns are status, message and password. The password shows because
                // ShowPassword is on.
                Assert.Equal(new[] { "Done", "", "pw 1" }, Fixture.Start(window, folder)["enc.zip"]);
                Assert.True(File.Exists(Path.Combine(folder, "secret.txt")));

                Settings.Instance.SkipEncrypted = true;
                // A second Start on the same folder now skips the archive instead.
                Assert.Equal("Skipped", Fixture.Start(window, folder)["enc.zip"][0]);
            }
        }

        [Fact]
        public void ArchivesThatNoPasswordOpensAndSetsThatCannotBeRepairedFail()
        {
            string folder = Fixture.Folder("secret.txt", "data.txt");
            // The password "unknown" is not among the candidates, so no attempt can open the
            // archive.
            Fixture.Run(folder, "7z", "a -punknown enc.zip secret.txt");
            Fixture.Run(folder, "par2", "c -n1 data.txt");
            // Deleting the only recovery volume together with the data leaves nothing to repair
            // from.
            foreach (string file in new[] { "secret.txt", "data.txt", "data.txt.vol0+1.par2" }) { File.Delete(Path.Combine(folder, file)); }

            using (frmMain window = Fixture.Window())
            {
                Dictionary<string, string[]> rows = Fixture.Start(window, folder);

                Assert.Equal(new[] { "Failed", "No password fitted", "" }, rows["enc.zip"]);
                Assert.Equal("Failed", rows["data.txt.par2"][0]);
                // A pattern is used because the block count depends on what par2 produced.
                Assert.Matches("^You need [0-9]+ more recovery blocks to be able to repair.$", rows["data.txt.par2"][1]);
            }
        }
    }
}
