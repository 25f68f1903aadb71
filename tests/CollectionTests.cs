/*
 * Tests FileCollection and PAR2Collection on fresh temporary folders. The first test registers
 * archive types and expects exactly one queued entry per archive, taken from the first volume of
 * any multi-volume set. The second marks entries finished, adds files, and rescans. It expects
 * earlier statuses to survive, the new files to be added as queued, and the subfolder flag to
 * follow CreateSubDirs mode 2 only on the first scan.
 */
using System.IO;
using Xunit;

namespace RecursiveUnpacker.Tests
{
    public class CollectionTests
    {
        [Fact]
        public void FileCollectionQueuesEachFirstVolumeOnceAndSkipsNumberedVolumes()
        {
            string folder = Fixture.Folder("m.rar", "n.01.rar", "n.02.rar", "report.2019.rar", "p.7z.001", "p.7z.002", "q.001", "q.002", "UPPER.ZIP");
            FileCollection archives = new FileCollection(folder);
            // The types are given in mixed case while the files use lower case and "UPPER.ZIP", so
            // matching is expected to ignore case.
            archives.AddArchiveType("RAR");
            archives.AddArchiveType("7z");
            // "001" is registered as a type of its own, which is what lets q.001 count.
            archives.AddArchiveType("001");
            archives.AddArchiveType("zip");
            archives.CollectFiles();

            // Nine files give five entries. n.02.rar, p.7z.002 and q.002 are later volumes, and
            // report.2019.rar is also left out.
            Assert.Equal(5, archives.NumberOfArchives());
            foreach (string name in new[] { "m.rar", "n.01.rar", "p.7z.001", "q.001", "UPPER.ZIP" })
            {
                Assert.Equal(ExtractStatus.Queued, archives.GetItem(Path.Combine(folder, name)).status);
            }
        }

        [Fact]
        public void RescansKeepStatusAndInModeTwoQueueNewArchivesWithoutSubfolder()
        {
            string folder = Fixture.Folder("outer.zip", "set.par2");
            Settings.Instance.CreateSubDirs = 2;
            FileCollection archives = new FileCollection(folder);
            archives.AddArchiveType("zip");
            archives.CollectFiles();
            PAR2Collection par2s = new PAR2Collection(folder);
            par2s.CollectFiles();

            string outer = Path.Combine(folder, "outer.zip");
            Archives archive = archives.GetItem(outer);
            Assert.True(archive.create_subdir);
            archive.status = ExtractStatus.Done;
            // The changed status is written back with SetItem before isFinished is asked.
            archives.SetItem(outer, archive);
            PAR2s par2 = par2s.GetItem(Path.Combine(folder, "set.par2"));
            par2.status = ExtractStatus.Failed;
            par2s.SetItem(par2.filepath, par2);
            // With every entry Done or Failed, both collections count as finished.
            Assert.True(archives.isFinished());
            Assert.True(par2s.isFinished());

            File.WriteAllText(Path.Combine(folder, "inner.zip"), "");
            // The upper-case extension is still expected to be picked up, which gives the two sets
            // asserted below.
            File.WriteAllText(Path.Combine(folder, "other.PAR2"), "");
            archives.CollectFiles();
            par2s.CollectFiles();
            // The mode is set back right after the scans so that later tests start from 0.
            Settings.Instance.CreateSubDirs = 0;

            Assert.Equal(ExtractStatus.Done, archives.GetItem(outer).status);
            Assert.False(archives.GetItem(Path.Combine(folder, "inner.zip")).create_subdir);
            // The newly queued inner.zip makes the collection unfinished again.
            Assert.False(archives.isFinished());
            Assert.Equal(ExtractStatus.Failed, par2s.GetItem(par2.filepath).status);
            Assert.Equal(2, par2s.NumberOfPAR2s());
        }
    }
}
