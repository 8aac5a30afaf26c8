using System.IO;

namespace evralia
{
    /// <summary>
    /// Puts a new version's files into the program's folder. No update server can be had, so the
    /// files come from a folder (VersionUpdate takes it from appSettings "UpdatePath").
    /// </summary>
    public class Update
    {
        private string folder;

        /// <summary>
        /// exePath is the program's executable: the files go into its folder. appName is the
        /// program's name; the copy does not need it.
        /// </summary>
        public Update(string exePath, string appName)
        {
            folder = Path.GetDirectoryName(Path.GetFullPath(exePath));
        }

        /// <summary>
        /// Copies every file under source, with its subfolders, into the program's folder,
        /// overwriting files of the same name. Returns false, copying nothing, when source does
        /// not exist.
        /// </summary>
        public bool CopyFrom(string source)
        {
            if (!Directory.Exists(source))
            {
                return false;
            }
            source = Path.GetFullPath(source);
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(folder, file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            return true;
        }
    }
}
