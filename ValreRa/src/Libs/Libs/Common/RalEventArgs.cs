/*
 * Defines result codes and event argument types, each with a matching delegate. They report an
 * operation's outcome with a message, or progress as a count out of a total.
 */
using System;

namespace ValreRa.Libs.Libs.Common
{
    /// <summary>
    /// 操作结果
    /// </summary>
    public enum Result
    {
        /// <summary>
        /// Because SUCCESS is declared first, it has value 0, so a default Result is SUCCESS.
        /// </summary>
        SUCCESS, FAILED, ERROR, Bad
    }

    /// <summary>
    /// 携带操作结果与消息的事件参数
    /// </summary>
    public class RalEventArgs : EventArgs
    {
        public Result Result { get; set; }
        public string Message { get; set; }

        public RalEventArgs(Result result, string message)
        {
            Result = result;
            Message = message;
        }
    }

    public delegate void RalEventHandler(object sender, RalEventArgs e);

    /// <summary>
    /// 进度事件参数，Total为0表示进度结束
    /// </summary>
    public class RalProgressArgs : EventArgs
    {
        public uint Progress { get; set; }
        public uint Total { get; set; }

        public RalProgressArgs(uint progress, uint total)
        {
            Progress = progress;
            Total = total;
        }
    }

    public delegate void RalProgressHandler(object sender, RalProgressArgs e);
}
