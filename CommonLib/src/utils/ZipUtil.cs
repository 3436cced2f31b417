/*
 * Packs a folder tree into a new zip with relative, slash-separated entry names, and unpacks a zip
 * into a folder. Compression reports failure by returning false, while extraction lets exceptions
 * reach the caller.
 */
using System.IO;
using System.IO.Compression;

namespace CommonLib.utils
{
    public class ZipUtil
    {
        /// <summary>
        /// Zips the files of the folder (and below) that match the pattern; false on failure.
        /// </summary>
        public static bool ZipCompress(string dir, string zipFile, string searchPattern = "*")
        {
            try
            {
                // Any existing archive is removed first, because Create mode writes a new file and
                // won't open one that already exists.
                if (File.Exists(zipFile))
                {
                    File.Delete(zipFile);
                }
                // Trailing separators are trimmed so root.Length + 1 below always skips exactly
                // one separator. Example: root C:\data and file C:\data\img\a.png give the entry
                // name img/a.png.
                string root = Path.GetFullPath(dir).TrimEnd('/', '\\');
                using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    foreach (string file in Directory.GetFiles(root, searchPattern, SearchOption.AllDirectories))
                    {
                        string name = file.Substring(root.Length + 1).Replace('\\', '/');
                        zip.CreateEntryFromFile(file, name);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Unpacks the zip into the folder, overwriting files that exist.
        /// </summary>
        public static void Decompress(string zipFile, string outDir)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(outDir, entry.FullName);
                    // An entry with an empty Name is a folder entry whose full name ends in a
                    // slash, so only the folder is created.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }
                    // Parent folders are created first, since ExtractToFile doesn't create them;
                    // the true argument overwrites an existing file.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
    }
}
