// Stand-in for the NuGet package AlphaFS (namespace Alphaleonis.Win32.Filesystem), which calls the
// Windows API. It is compiled instead of the package where the OS is not Windows, and holds only
// what FileCollection and PAR2Collection call, handed on to System.IO.
using System;

namespace Alphaleonis.Win32.Filesystem
{
    public class DirectoryInfo
    {
        private System.IO.DirectoryInfo info;

        public DirectoryInfo(string path)
        {
            info = new System.IO.DirectoryInfo(path);
        }

        public bool Exists
        {
            get { return info.Exists; }
        }

        public FileInfo[] GetFiles(string searchPattern, System.IO.SearchOption searchOption)
        {
            return Array.ConvertAll(info.GetFiles(searchPattern, searchOption), file => new FileInfo(file));
        }
    }

    public class FileInfo
    {
        private System.IO.FileInfo info;

        public FileInfo(System.IO.FileInfo file)
        {
            info = file;
        }

        public string Name
        {
            get { return info.Name; }
        }

        public string FullName
        {
            get { return info.FullName; }
        }
    }
}
