/*
 * Describes one remote FTP entry: its name, size, file or folder type, permission string, remote
 * path, whether that path is relative or absolute, modification time and a list of child entries.
 * All fields are public and writable. Every constructor chains to the eight-argument one, which
 * fills in an empty permission string and default(DateTime) where they are not passed. The
 * parameterless form gives an empty name and path, size 0, type All and an absolute path option.
 */
namespace ValreRa.FTP
{
	/// <summary> 
	/// FTP远程文件信息
    /// </summary> 
    public class FtpFileInfo
    {
        //文件名
        public string FileName; 

        //文件大小
        public long FileSize; 

        //文件类型(file/folder)
        public FtpFileType FileType; 

        //文件权限，例：-rw-r--r--
        public string Perssion; 

        //文件列表
        public System.Collections.Generic.List<FtpFileInfo> FileList; 

        //文件远程路径
        public string FileRemotePath; 

        //文件路径类型：相对/绝对
        public FtpRemoteDirOption FilePathType; 

        //修改时间
        public System.DateTime ModTime; 
        
        //FtpFileInfo构造函数
        public FtpFileInfo() : this("", FtpFileType.All, 0, "", FtpRemoteDirOption.Absolutely)
        {
        } 

        //FtpFileInfo构造函数
        public FtpFileInfo(string curFileName, FtpFileType curFiletype, long curFileSize, string curFileRemotePath, FtpRemoteDirOption curFilePathType, string curPerssion) : this(curFileName, curFiletype, curFileSize, curFileRemotePath, curFilePathType, null, curPerssion, default(System.DateTime))
        {
        } 

        //FtpFileInfo构造函数
        public FtpFileInfo(string curFileName, FtpFileType curFiletype, long curFileSize, string curFileRemotePath, FtpRemoteDirOption curFilePathType) : this(curFileName, curFiletype, curFileSize, curFileRemotePath, curFilePathType, null, "", default(System.DateTime))
        {
        } 

        //FtpFileInfo构造函数
        public FtpFileInfo(string curFileName, FtpFileType curFiletype, long curFileSize, string curFileRemotePath, FtpRemoteDirOption curFilePathType, System.Collections.Generic.List<FtpFileInfo> curList) : this(curFileName, curFiletype, curFileSize, curFileRemotePath, curFilePathType, curList, "", default(System.DateTime))
        {
        } 
        /// <summary>
        /// FileList is always a fresh list, so it is never null after construction, even when
        /// curList is null. Entries from curList are copied over, so later changes to curList do
        /// not alter this list, though the FtpFileInfo objects inside it are shared.
        /// </summary>
        public FtpFileInfo(string curFileName, FtpFileType curFiletype, long curFileSize, string curFileRemotePath, FtpRemoteDirOption curFilePathType, System.Collections.Generic.List<FtpFileInfo> curList, string curPerssion, System.DateTime curModTime)
        {
            // Values are stored as given with no checks, so a negative size or a null name passes
            // through unchanged.
            this.FileName = curFileName;
            this.FileSize = curFileSize;
            this.FileType = curFiletype;
            this.Perssion = curPerssion;
            this.FileRemotePath = curFileRemotePath;
            this.FilePathType = curFilePathType;
            this.FileList = new System.Collections.Generic.List<FtpFileInfo>();
            this.ModTime = curModTime;
            if (curList != null)
                FileList.AddRange(curList.GetRange(0, curList.Count));
        }
    }
}
