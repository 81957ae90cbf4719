using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace BelroRio.DataTools
{
    public class PathHelper
    {
        /// <summary>
        /// Numbering starts at the existing folder count plus one and rises past taken names. For
        /// example, with 3 folders and "Run4" already present, this creates "Run5".
        /// </summary>
        public static string getNextChildPath(string parentFolderName, string childFolderName)
        {
            DirectoryInfo pathInfo = new DirectoryInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "BelroRio", parentFolderName));
            if (!pathInfo.Exists)
                pathInfo.Create();
            int num=pathInfo.GetDirectories().Length +1;
            var childDir = new DirectoryInfo(Path.Combine(pathInfo.FullName, childFolderName + num));

            while (childDir.Exists)
            {
                num = num + 1;
                childDir = new DirectoryInfo(Path.Combine(pathInfo.FullName, childFolderName + num));

            }

            // The folder is created before its path is returned, so the caller gets a directory
            // that already exists.
            childDir.Create();
            return childDir.FullName;
        }

        /// <summary>
        /// Shows a result folder in the system's file browser. Where no program opens folders
        /// (Mono on Linux starts none), the folder is left closed and the job goes on.
        /// </summary>
        public static void openFolder(string folder)
        {
            try
            {
                Process.Start(folder);
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
