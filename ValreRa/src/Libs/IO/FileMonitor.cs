/*
 * Watches a directory tree for newly created files whose names contain Pattern, and raises
 * FoundNew for each one. MonitorDirectory and Pattern must be set before StartMonitor, which
 * builds a fresh watcher from them and only then enables event raising.
 */
using System.IO;

namespace ValreRa.Libs.IO
{
    public class FileMonitor
    {
        public delegate void FoundNewHandler(object sender, string[] newFiles);

        public event FoundNewHandler FoundNew;

        private FileSystemWatcher fsw = new FileSystemWatcher();
        private string pattern;
        public FileMonitor()
        {
        }

        public string MonitorDirectory
        {
            set;
            get;
        }

        public string Pattern
        {
            set
            {
                pattern = value;
            }
            get
            {
                return pattern;
            }
        }

        /// <summary>
        /// 启动监控
        /// </summary>
        /// <param name="ignoreHistory">是否忽略历史记录</param>
        public void StartMonitor(bool ignoreHistory=true)
        {
            Init();
            fsw.EnableRaisingEvents = true;
        }

        /// <summary>
        /// 初始化监控实例
        /// </summary>
        private void Init()
        {
            if (Directory.Exists(MonitorDirectory))
            {
                // Pattern is wrapped in wildcards, so "log" matches "a.log.txt"; because
                // subdirectories are included, the match can be anywhere under the directory.
                fsw = new FileSystemWatcher(MonitorDirectory,string.Format("*{0}*",Pattern));
                fsw.IncludeSubdirectories = true;
                fsw.Created += new FileSystemEventHandler(fsw_Created);
            }
        }

        void fsw_Created(object sender, FileSystemEventArgs e)
        {
            if (FoundNew != null)
            {
                // Each creation event is reported on its own, as a one-element array.
                FoundNew(this,new string[]{e.FullPath});
            }
        }
    }
}
