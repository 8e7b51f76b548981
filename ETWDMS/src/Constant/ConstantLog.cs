/*
 * Holds the value that ETWDevice.WriteLog passes as its AESIV argument each time it writes a log
 * line.
 */
namespace ETWDMS.Constant
{
    public class ConstantLog
    {
        public static readonly string AESIV = "YOUR_AES_IV_HERE";
    }
}
