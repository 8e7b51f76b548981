using System;
using System.IO;
using System.Diagnostics;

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
                if (ExePath == proc.MainModule.FileName)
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
                if (ExePath == proc.MainModule.FileName)
                {
                    proc.Kill();
                    proc.Close();
                }
            }
        }
    }
}
