using System.Collections.Generic;
using System.IO;

namespace MotionControlInterface.Drive.Utilities
{
    public static class FileUtils
    {
        /// <summary>
        /// Adds to fileList every file matching pattern in all subdirectories of root, at any
        /// depth; the files directly in root are not added (the caller lists those itself). Paths
        /// use '/' as separator, like the caller's list.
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
