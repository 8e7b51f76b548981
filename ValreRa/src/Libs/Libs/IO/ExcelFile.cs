using System;
using System.IO;
using Microsoft.Office.Interop.Excel;

namespace ValreRa.Libs.Libs.IO
{
    /// <summary>
    /// excel文件操作
    /// </summary>
    public class ExcelFile
    {
        /// <summary>
        /// 文件路径
        /// </summary>
        public string Path
        {
            get;
            private set;
        } = string.Empty;
        //操作对象
        Application excelApp = new Microsoft.Office.Interop.Excel.Application();
        /// <summary>
        /// Excel is started when the ExcelFile is constructed, before Open runs, so it is started
        /// even if opening the file later fails. The workbook is the one Open returns.
        /// </summary>
        Workbook wb;
        /// <summary>
        /// 打开一个Excel文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public ExcelFile(string filePath)
        {
            Open(filePath);
        }
        /// <summary>
        /// 打开一个Excel文件
        /// </summary>
        /// <param name="filePath">文件路径</param>
        public void Open(string filePath)
        {
            Path = filePath;
            // A missing file is created as a zero-byte file, and its folder is created too if a
            // folder is part of the path. Excel may refuse to open this empty file, which surfaces
            // as the wrapped exception below.
            if (!File.Exists(filePath))
            {
                string dirName = System.IO.Path.GetDirectoryName(filePath);
                if (!string.IsNullOrEmpty(dirName))
                {
                    Directory.CreateDirectory(dirName);
                }
                File.Create(filePath).Close();
            }
            excelApp.Visible = false;
            // Hidden and with alerts suppressed, Excel shows no prompts while the workbook loads.
            // Show makes the window visible later.
            excelApp.DisplayAlerts = false; try
            {
                wb = excelApp.Workbooks.Open(Path,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (Exception ex)
            {
                // The original exception is reduced to its message, and its stack trace and type
                // are lost.
                throw new Exception(string.Format("文件打开失败：{0}", ex.Message));
            }
        }


        /// <summary>
        /// 显示在桌面
        /// </summary>
        public void Show()
        {
            excelApp.Visible = true;
        }
    }
}
