using System.Collections.Generic;
using System.IO;

namespace MotionControlInterface.Drive.Utilities
{
    public static class FileUtils
    {
        /// <summary>
        /// Adds the files matching pattern in every folder below root (recursively, not root
        /// itself) to fileList, with '/' as separator.
        /// </summary>
        public static void getFileLists(string root, string pattern, ref List<string> fileList)
        {
            foreach (string dir in Directory.GetDirectories(root))
            {
                foreach (string file in Directory.GetFiles(dir, pattern))
                {
                    fileList.Add(file.Replace("\\", "/"));
                }
                getFileLists(dir, pattern, ref fileList);
            }
        }
    }
}
