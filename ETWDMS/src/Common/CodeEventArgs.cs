/*
 * Event data for a code being sent and for the reply to it. Both carry the code name. The reply
 * form also carries a ReplyState and an ErrorCode, both from ConstantCommon.
 */
using ETWDMS.Constant;
using System;

namespace ETWDMS.Common
{
    public class CodeSentEventArgs : EventArgs
    {
        public String CodeName { get; set; }
        public CodeSentEventArgs() { }

        public CodeSentEventArgs(String codeName) 
        {
            CodeName = codeName;
        }
    }
    public class CodeRepliedEventArgs : EventArgs
    {
        public String CodeName { get; set; }
        public ConstantCommon.ReplyState ReplyState { get; set; }
        public ConstantCommon.ErrorCode ErrorCode { get; set; }

        public CodeRepliedEventArgs() { }
        
        /// <summary>
        /// ReplyState is not set here, so it keeps the enum default NOT_YET, the first member,
        /// whose value is 0.
        /// </summary>
        public CodeRepliedEventArgs(String codeName, ConstantCommon.ErrorCode errorCode) 
        {
            CodeName = codeName;
            ErrorCode = errorCode;
        }
    }
}
