using System;
using System.IO;

namespace BelroRio.DataTools
{
    public class PathHelper
    {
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

            childDir.Create();
            return childDir.FullName;
        }
    }
}
