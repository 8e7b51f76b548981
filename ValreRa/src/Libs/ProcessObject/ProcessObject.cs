/*
 * Starts and stops one program, identified by a process name together with the full executable
 * path it runs from. ProcessExists and ProcessStop look up processes by name and, through
 * IsExePath, keep only those whose main module file matches ExePath, so another program with the
 * same name is ignored. ProcessStart launches the executable only when no such process is found.
 */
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
                    // The executable's own file name is passed as its command-line argument.
                    proc.StartInfo.Arguments = Path.GetFileName(ExePath);
                    proc.StartInfo.UseShellExecute = true;
                    proc.Start();
                    // Waits at most 10 seconds for the new process to become idle. Because of the
                    // empty catch, a failed start or wait still returns normally, so ProcessExists
                    // is the way to check the outcome.
                    proc.WaitForInputIdle(10000);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 同名进程是否由ExePath启动；读不到模块信息(无权限或位数不同)的进程不是要找的进程
        /// </summary>
        private bool IsExePath(Process proc)
        {
            try
            {
                // The comparison is ordinal and case-insensitive on the full path, so ExePath must
                // be an absolute path in the same form the system reports.
                return string.Equals(ExePath, proc.MainModule.FileName, StringComparison.OrdinalIgnoreCase);
            }
            catch (Win32Exception)
            {
                return false;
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
                if (IsExePath(proc))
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
                if (IsExePath(proc))
                {
                    proc.Kill();
                    proc.Close();
                }
            }
        }
    }
}
