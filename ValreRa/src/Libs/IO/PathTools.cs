/*
 * Static helpers for directory trees: creating a path segment by segment, finding files newer than
 * a given moment, and copying a folder recursively. The two public GetNewFiles overloads walk the
 * tree breadth-first, using a list as a queue. They move the caller's ref timestamp forward to the
 * newest file found, so repeated calls return only files written since the previous call.
 * GetNewFileNames does a similar walk by recursion but joins the matching paths into one string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValreRa.Libs.IO
{
    public class PathTools
    {
        /// <summary>
        /// 创建文件目录
        /// </summary>
        public static void CreateDirectory(string dir)
        {
            try
            {
                string preDir = "";
                string nextDir = null;
                // Both separators are accepted. Example: "C:\data\logs\a.txt" splits into "C:",
                // "data", "logs" and "a.txt". "C:" becomes "C:\", then C:\data and C:\data\logs
                // are created, and the loop returns at "a.txt".
                string[] split = dir.Split(new string[] { "\\", "/" }, StringSplitOptions.None);
                for (int i = 0; i < split.Length; i++)
                {
                    nextDir = split[i];
                    // Only the last segment is checked, so a final directory name containing a
                    // dot, such as "v1.0", is not created.
                    if (nextDir.Contains(".") && i == split.Length - 1)
                    {
                        //最后一段带'.'表示是文件，而不是目录
                        return;
                    }
                    if (nextDir.Contains(":"))
                    {
                        // Without the trailing separator, Path.Combine would produce the
                        // drive-relative "C:data" instead of "C:\data".
                        nextDir += "\\";
                    }
                    // A path that begins with '/' splits into an empty first segment; turning that
                    // segment into "/" keeps the result rooted.
                    if (i == 0 && nextDir.Length == 0)
                    {
                        //以'/'开头的绝对路径
                        nextDir = "/";
                    }
                    preDir = Path.Combine(preDir, nextDir);
                    if (!Directory.Exists(preDir))
                    {
                        Directory.CreateDirectory(preDir);
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 返回目录下新增文件
        /// </summary>
        /// <param name="rootDir">根目录</param>
        /// <param name="lastTime">目标时间，比目标时间新的才返回</param>
        /// <param name="searchPattern">搜索模式</param>
        /// <returns>新文件列表</returns>
        public static string[] GetNewFiles(string rootDir, ref DateTime lastTime, string searchPattern)
        {
            List<string> result = new List<string>();
            List<string> dirList = new List<string>();
            // lastResultTime starts at the incoming value, so when nothing newer is found the
            // caller's timestamp is left unchanged.
            DateTime lastResultTime = lastTime;
            dirList.Add(rootDir);
            string dir = null;
            while (dirList.Count > 0)
            {
                // Taking from the front of the list and adding subdirectories at the back makes
                // the walk breadth-first.
                dir = dirList[0];
                dirList.RemoveAt(0);

                string[] searchFiles = Directory.GetFiles(dir, searchPattern, SearchOption.TopDirectoryOnly);
                foreach (string searchFile in searchFiles)
                {
                    FileInfo info = new FileInfo(searchFile);
                    //测试发现文件目录的创建时间和写入时间都是不靠谱的- - 太神奇了
                    if (info.LastWriteTime > lastTime)
                    {
                        // Files are compared with the incoming lastTime, not with the running
                        // maximum. Example: with lastTime 10:00 and files written at 10:05 and
                        // 10:02, both are returned and lastTime becomes 10:05; the strict
                        // comparison then excludes a file written at exactly 10:05 on the next
                        // call.
                        result.Add(searchFile);
                        if (info.LastWriteTime > lastResultTime) lastResultTime = info.LastWriteTime;
                    }
                }
                string[] dirs = Directory.GetDirectories(dir, "*", SearchOption.TopDirectoryOnly);
                foreach (string d in dirs)
                {
                    //目录的写入时间只随直接子项变化，更深层的新文件不会更新它，所以每个子目录都要查找
                    dirList.Add(d);
                }
            }
            string[] resultArray = new string[result.Count];
            for (int i = 0; i < result.Count; i++)
            {
                resultArray[i] = result[i];
            }

            lastTime = lastResultTime;
            return resultArray;
        }

        /// <summary>
        /// 返回目录下新增文件
        /// </summary>
        /// <param name="rootDir">根目录</param>
        /// <param name="lastTime">目标时间，比目标时间新的才返回</param>
        /// <param name="searchPatterns">搜索模式</param>
        /// <returns>新文件列表</returns>
        public static string[] GetNewFiles(string rootDir, ref DateTime lastTime, string[] searchPatterns)
        {
            List<string> result = new List<string>();
            List<string> dirList = new List<string>();
            DateTime lastResultTime = lastTime;
            dirList.Add(rootDir);
            string dir = null;
            while (dirList.Count > 0)
            {
                dir = dirList[0];
                dirList.RemoveAt(0);

                // With an empty searchPatterns array nothing is searched, not even subdirectories,
                // and an empty array is returned.
                foreach (string searchPattern in searchPatterns)
                {
                    string[] searchFiles = Directory.GetFiles(dir, searchPattern, SearchOption.TopDirectoryOnly);
                    foreach (string searchFile in searchFiles)
                    {
                        FileInfo info = new FileInfo(searchFile);
                        //测试发现文件目录的创建时间和写入时间都是不靠谱的- - 太神奇了
                        if (info.LastWriteTime > lastTime && !result.Contains(searchFile))
                        {
                            // The Contains check keeps a file that matches several patterns in the
                            // result only once.
                            result.Add(searchFile);
                            if (info.LastWriteTime > lastResultTime) lastResultTime = info.LastWriteTime;
                        }
                    }
                    // Subdirectories are listed again for every pattern; the Contains check below
                    // keeps each child queued only once.
                    string[] dirs = Directory.GetDirectories(dir, "*", SearchOption.TopDirectoryOnly);
                    foreach (string d in dirs)
                    {
                        //目录的写入时间只随直接子项变化，更深层的新文件不会更新它，所以每个子目录都要查找
                        if (!dirList.Contains(d))
                        {
                            dirList.Add(d);
                        }
                    }
                }

            }
            string[] resultArray = new string[result.Count];
            for (int i = 0; i < result.Count; i++)
            {
                resultArray[i] = result[i];
            }

            lastTime = lastResultTime;
            return resultArray;
        }

        /// <summary>
        /// Returns every matching path under rootDir, each followed by the "&lt;&gt;" separator,
        /// for example "C:\a\x.log&lt;&gt;C:\a\b\y.log&lt;&gt;", or an empty string when none
        /// match. includeModified selects LastWriteTime instead of CreationTime.
        /// </summary>
        private static string GetNewFileNames(string rootDir, DateTime lastTime, string searchPattern, bool includeModified)
        {
            StringBuilder sb = new StringBuilder();
            string[] searchFiles = Directory.GetFiles(rootDir, searchPattern, SearchOption.TopDirectoryOnly);
            foreach (string searchFile in searchFiles)
            {
                // The Exists checks skip entries that were removed between listing and inspection.
                if (!File.Exists(searchFile))
                {
                    continue;
                }
                FileInfo info = new FileInfo(searchFile);

                DateTime dt = includeModified ? info.LastWriteTime : info.CreationTime;
                // The sub-second part is dropped before the strict comparison, so a file stamped
                // 10:00:00.700 is not newer than a lastTime of 10:00:00.
                dt = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                if (dt > lastTime)
                {
                    sb.Append(searchFile);
                    sb.Append("<>");
                }
            }
            string[] dirs = Directory.GetDirectories(rootDir, "*", SearchOption.TopDirectoryOnly);
            foreach (string d in dirs)
            {
                if (!Directory.Exists(d))
                {
                    continue;
                }
                //目录的写入时间只随直接子项变化，更深层的新文件不会更新它，所以每个子目录都要查找
                sb.Append(GetNewFileNames(d, lastTime, searchPattern, includeModified));
            }

            return sb.ToString();
        }

        /// <summary>
        /// 复制目录及其子目录和文件
        /// </summary>
        /// <param name="srcDir">源目录</param>
        /// <param name="desDir">目标目录</param>
        public static void CopyDirectoryAndFiles(string srcDir, string desDir)
        {
            //待存储的磁盘目录
            if (!desDir.EndsWith(@"\"))
            {
                // The trailing backslash lets the destination be joined to names by plain
                // concatenation.
                desDir += @"\";
            }

            DirectoryInfo srcFolder = new DirectoryInfo(srcDir);
            // The source folder itself is recreated inside desDir: copying C:\a\src to D:\out
            // produces D:\out\src\ with its contents.
            string srcFatherFolder = desDir + srcFolder.Name + "\\";
            //检查磁盘目录是否存在,不存在则创建
            if (!Directory.Exists(srcFatherFolder))
            {
                Directory.CreateDirectory(srcFatherFolder);
            }

            //得到原文件根目录下的所有文件
            FileInfo[] files = srcFolder.GetFiles();
            foreach (FileInfo file in files)
            {
                // Existing files in the destination are overwritten.
                file.CopyTo(srcFatherFolder + file.Name, true);
            }

            DirectoryInfo[] directorys = srcFolder.GetDirectories();
            foreach (DirectoryInfo dir in directorys) //递归 
            {
                // Passing the new copy as the destination places each subdirectory under its
                // parent's copy, so C:\a\src\sub lands in D:\out\src\sub.
                CopyDirectoryAndFiles(dir.FullName, srcFatherFolder);
            }
        }
    }
}
