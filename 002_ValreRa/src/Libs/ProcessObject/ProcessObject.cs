using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace ValreRa.Libs.ProcessObject
{
    public class ProcessObject
    {
        private string exePath = null;
        public ProcessObject()
        {
        }

        public ProcessObject(string procName, string exePath)
        {
            ProcName = procName;
            ExePath = exePath;
        }

        public string ProcName
        {
            get;
            set;
        }

        public string ExePath
        {
            get
            {
                return exePath;
            }
            set
            {
                exePath = value;
            }
        }

        public void ProcessStart()
        {
            try
            {
                if (!ProcessExists())
                {
                    Process proc = new Process();
                    proc.StartInfo.FileName = ExePath;
                    proc.StartInfo.Arguments = Path.GetFileName(ExePath);
                    proc.StartInfo.UseShellExecute = true;
                    proc.Start();
                    proc.WaitForInputIdle(10000);
                }
            }
            catch
            {
            }
        }

        public Boolean ProcessExists()
        {
            if (string.IsNullOrEmpty(ProcName) || string.IsNullOrEmpty(ExePath))
            {
                return false;
            }
            Process[] processes = Process.GetProcessesByName(ProcName);
            foreach (Process proc in processes)
            {
                string fileName;
                try
                {
                    fileName = proc.MainModule.FileName;
                }
                catch (Win32Exception)
                {
                    //读不到模块信息(无权限或位数不同)的同名进程不是要找的进程
                    continue;
                }
                if (string.Equals(ExePath, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        public void ProcessStop()
        {
            if (string.IsNullOrEmpty(ProcName))
            {
                return;
            }
            Process[] processes = Process.GetProcessesByName(ProcName);
            foreach (Process proc in processes)
            {
                string fileName;
                try
                {
                    fileName = proc.MainModule.FileName;
                }
                catch (Win32Exception)
                {
                    //读不到模块信息(无权限或位数不同)的同名进程不是要找的进程
                    continue;
                }
                if (string.Equals(ExePath, fileName, StringComparison.OrdinalIgnoreCase))
                {
                    proc.Kill();
                    proc.Close();
                }
            }
        }
    }
}
