using System.IO;

namespace Velvevia
{
    class cVelvevia
    {
        /// <summary>
        /// Copies a folder with all its files and subfolders into target, creating target as
        /// needed. overwrite decides whether files already in target are replaced.
        /// </summary>
        public class CopyDir
        {
            public void Copy(string source, string target, bool overwrite)
            {
                Directory.CreateDirectory(target);
                foreach (string file in Directory.GetFiles(source))
                {
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), overwrite);
                }
                foreach (string folder in Directory.GetDirectories(source))
                {
                    Copy(folder, Path.Combine(target, Path.GetFileName(folder)), overwrite);
                }
            }
        }
    }
}
