using System;
using System.IO;
using log4net;

namespace BelvaTia
{
    /// <summary>
    /// Deletes Internet Explorer's cookie files.
    /// </summary>
    static class ToCleanCookies
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ToCleanCookies));

        /// <summary>
        /// Deletes the files under path ("" for the user's cookie folder) and then goes into its
        /// subfolders, level counting how deep it is. A failure is logged and skipped.
        /// </summary>
        public static void CleanCookies(string path, int level)
        {
            if (path == "")
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Cookies);
            }
            try
            {
                DirectoryInfo dirPath = new DirectoryInfo(path);
                foreach (FileInfo filePath in dirPath.GetFiles())
                {
                    try
                    {
                        filePath.Delete();
                    }
                    catch (Exception ex)
                    {
                        log.Info("刪除Cookie檔案失敗:" + ex.Message);
                    }
                }
                foreach (DirectoryInfo dirPath2 in dirPath.GetDirectories())
                {
                    CleanCookies(dirPath2.FullName, level + 1);
                }
            }
            catch (Exception ex)
            {
                log.Info("讀取Cookie資料夾失敗(" + level + "):" + ex.Message);
            }
        }
    }
}
