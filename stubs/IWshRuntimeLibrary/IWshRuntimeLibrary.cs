// Stand-in for the Windows Script Host object model (the COM library IWshRuntimeLibrary), which no
// package registry serves: only the members that the setup calls. Save writes the shortcut as a
// small text file at the path asked for.
using System;
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string IconLocation { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
        }

        public string TargetPath { get; set; }
        public string Description { get; set; }
        public string WorkingDirectory { get; set; }
        public string IconLocation { get; set; }

        public void Save()
        {
            File.WriteAllText(path, "Target=" + TargetPath + Environment.NewLine + "WorkingDirectory=" + WorkingDirectory + Environment.NewLine
                + "Description=" + Description + Environment.NewLine + "IconLocation=" + IconLocation + Environment.NewLine);
        }
    }
}
