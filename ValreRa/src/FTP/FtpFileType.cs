namespace ValreRa.FTP
{
    /// <summary>
    /// FTP远程文件类型(file/folder)
    /// </summary>
    public enum FtpFileType
    {
        All,
        File,
        Folder
    }

    /// <summary>
    /// FTP远程路径类型：相对/绝对
    /// </summary>
    public enum FtpRemoteDirOption
    {
        Relatively,
        Absolutely
    }
}
