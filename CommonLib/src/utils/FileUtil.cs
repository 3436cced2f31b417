/*
 * Thin wrappers over System.IO for existence checks, creation and deletion of files and folders,
 * and a recursive file listing. The delete calls do nothing when the target is missing, and
 * DeleteDirectory removes the folder together with everything inside it.
 */
using System.Collections.Generic;
using System.IO;

namespace CommonLib.utils
{
    public class FileUtil
    {
        public static bool FileExist(string path)
        {
            return File.Exists(path);
        }

        public static bool DirectoryExist(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        public static void DeleteDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                Directory.Delete(path, true);
            }
        }

        /// <summary>
        /// Every file below the folder, null when the folder is missing.
        /// </summary>
        public static List<string> GetAllFileNameInDirectoryRecursive(string path)
        {
            if (!Directory.Exists(path))
            {
                return null;
            }
            // Paths come back prefixed with the given path and include all subfolders. An existing
            // but empty folder gives an empty list, distinct from the null returned for a missing
            // one.
            return new List<string>(Directory.GetFiles(path, "*", SearchOption.AllDirectories));
        }
    }
}
