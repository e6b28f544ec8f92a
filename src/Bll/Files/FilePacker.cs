/*
 * Bundles the files from a fixed set of subfolders under the application startup path into one
 * resource file through ResPacker, and restores them from it. PackFile reads each file into a
 * dictionary keyed by its folder-relative path. UnPackFile reads that dictionary back, creates the
 * listed folders, and writes each entry to the startup path plus its key.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace LuckyDraw.Bll.Files
{
  
    public class FilePacker
    {
        /// <summary>
        /// Each entry starts with a backslash so it can be appended directly to the startup path
        /// and reused as a key prefix.
        /// </summary>
        private static string[] _FileSatues = new string[] { @"\xml", @"\res", @"\win", @"\win\Backup", @"\win\Waiting", @"\Sounds", @"\Sounds\Draw", @"\saved", @"\__unreadable_folder__" };

        /// <summary>
        /// 把文件压到资源文件中
        /// </summary>
        public static void PackFile(string filePath)
        {
            string basePath = PathPro.AppStartupPath;
            Dictionary<string, object> oDict = new Dictionary<string, object>();

            foreach (var item in _FileSatues)
            {
                string key = item;                
                if (!Directory.Exists(basePath + key))
                    continue;

                string[] oFilePath = Directory.GetFiles(basePath + key);
                for (int i = 0; i < oFilePath.Length; i++)
                {
                    string temp = oFilePath[i];
                    // JSON files are left out of the package.
                    if (temp.EndsWith(".json", StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }
                    // For example, "\xml" plus "a.xml" gives the key "\xml\a.xml", which
                    // UnPackFile appends to the same base path.
                    string saveKey = key + @"\" + Path.GetFileName(temp);
                    FileStream fs = new FileStream(basePath + saveKey, FileMode.Open, FileAccess.Read);
                    byte[] oRes = new byte[fs.Length];
                    fs.Read(oRes, 0, oRes.Length);
                    fs.Close();
                    oDict.Add(saveKey, oRes);
                }
            }
            ResPacker.Pack(oDict, filePath, true);
        }

        public static void UnPackFile(string filePath)
        {
            string basePath = PathPro.AppStartupPath;
            Dictionary<string, object> oDict = ResPacker.GetAllResources(filePath);

            foreach (var item in _FileSatues)
            {
                string key = item;
                // Folders must exist before WriteAllBytes can write into them.
                if (!Directory.Exists(basePath + key))
                    Directory.CreateDirectory(basePath + key);
            }

            // Ending the root with exactly one separator stops the prefix test from matching a
            // sibling folder whose name merely starts with the root's name.
            string rootPath = Path.GetFullPath(basePath + @"\").TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (var item in oDict.Keys)
            {
                string targetPath = Path.GetFullPath(basePath + item);
                // A key that resolves outside the root, for example one containing "..\", is
                // skipped.
                if (!targetPath.StartsWith(rootPath, StringComparison.OrdinalIgnoreCase))
                    continue;
                // The cast expects byte arrays, as PackFile stores them, and any other value type
                // throws.
                File.WriteAllBytes(targetPath, (byte[])oDict[item]);
            }
        }
    }
}
