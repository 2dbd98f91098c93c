// Stand-in for the Windows Script Host shell object (COM, wshom.ocx) that the program uses to
// write desktop and Start-menu shortcuts. There is no Windows shell here: a shortcut is saved as
// a small text file at its path that names its target and description.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Description { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell
    {
        /// <summary>
        /// A shortcut for the path; Save writes it there.
        /// </summary>
        public object CreateShortcut(string path)
        {
            return new Shortcut(path);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string path;

            public Shortcut(string path)
            {
                this.path = path;
            }

            public string Description { get; set; }
            public string TargetPath { get; set; }

            public void Save()
            {
                string folder = Path.GetDirectoryName(path);
                if (folder != "")
                    Directory.CreateDirectory(folder);
                File.WriteAllLines(path, new[] { "TargetPath=" + TargetPath, "Description=" + Description });
            }
        }
    }
}
