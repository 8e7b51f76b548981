namespace ValreRa.FTP
{
    /// <summary>
    /// FtpCommand实现类
    /// </summary>
    public class FtpCommand : FtpCodeMsg
    {       
        #region 构造函数
        /// <summary>
        /// FtpCommand构造函数 
        /// </summary>
        public FtpCommand()
            : this("", "", null, "")
        {
        }

        /// <summary>
        /// FtpCommand构造函数 
        /// </summary>
        /// <param name="curCmd"></param>
        /// <param name="curCmdName"></param>
        public FtpCommand(string curCmd, string curCmdName)
            : this(curCmd, curCmdName, null, "")
        {
        }

        /// <summary>
        /// FtpCommand构造函数 
        /// </summary>
        /// <param name="curCmd"></param>
        /// <param name="curCmdName"></param>
        /// <param name="curRepMsgArry"></param>
        public FtpCommand(string curCmd, string curCmdName, FtpCodeMsg[] curRepMsgArry)
            : this(curCmd, curCmdName, curRepMsgArry, "")
        {
        }
        /// <summary>
        /// FtpCommand构造函数 
        /// </summary>
        /// <param name="curCmd"></param>
        /// <param name="curCmdName"></param>
        /// <param name="curComment"></param>
        public FtpCommand(string curCmd, string curCmdName, string curComment)
            : this(curCmd, curCmdName, null, curComment)
        {
        }

        /// <summary>
        /// FtpCommand构造函数 
        /// </summary>
        /// <param name="curCmd"></param>
        /// <param name="curCmdName"></param>
        /// <param name="curRepMsgArry"></param>
        /// <param name="curComment"></param>
        public FtpCommand(string curCmd, string curCmdName, FtpCodeMsg[] curRepMsgArry,string curComment)
            : base(curCmd,curCmdName,curRepMsgArry,curComment)
        {

        }
        #endregion
    }
}
