// Stand-in for the maker's unzip library EPUnZip, which cannot be had. Written for this project
// from its one caller (019_EPUpdate/src/EPUpdate/BLL/Updater/ZipUpdater.cs); the work is handed
// on to SharpZipLib (NuGet package).
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace EPUnZip
{
    public class EPUnZip
    {
        /// <summary>
        /// Extracts every entry of the zip file <paramref name="zipFile"/> into the folder
        /// <paramref name="targetDir"/>, creating it and the entries' sub-folders and
        /// overwriting files that are there. Paths written with '\' (the callers' and
        /// Windows-made archives' style) are taken as folder separators. An entry that would
        /// land outside the target folder is refused with an IOException.
        /// </summary>
        public void unzip(string zipFile, string targetDir)
        {
            if (zipFile == null) throw new ArgumentNullException("zipFile");
            if (targetDir == null) throw new ArgumentNullException("targetDir");
            string root = Path.GetFullPath(LocalPath(targetDir));
            Directory.CreateDirectory(root);
            string rootPrefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;

            using (ZipFile zip = new ZipFile(LocalPath(zipFile)))
            {
                foreach (ZipEntry entry in zip)
                {
                    string name = LocalPath(entry.Name).TrimStart(Path.DirectorySeparatorChar);
                    if (name.Length == 0) continue;
                    string full = Path.GetFullPath(Path.Combine(root, name));
                    if (full != root && !full.StartsWith(rootPrefix, StringComparison.Ordinal))
                        throw new IOException("Zip entry outside the target folder: " + entry.Name);

                    if (entry.IsDirectory)
                    {
                        Directory.CreateDirectory(full);
                        continue;
                    }
                    if (!entry.IsFile) continue;

                    Directory.CreateDirectory(Path.GetDirectoryName(full));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = new FileStream(full, FileMode.Create, FileAccess.Write))
                    {
                        input.CopyTo(output);
                    }
                    try { File.SetLastWriteTime(full, entry.DateTime); } catch (ArgumentException) { }
                }
            }
        }

        // On Unix '\' is an ordinary file-name character; the callers mean a folder separator.
        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }
}
