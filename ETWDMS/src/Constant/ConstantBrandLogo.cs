/*
 * Holds the brand logo names as read-only string constants, one static field per brand, for other
 * code to reference.
 */
namespace ETWDMS.Constant
{
    /// <summary>
    /// 软件logo名称
    /// </summary>
    public class ConstantBrandLogo
    {
        public static readonly string JALBERO = "Jalbero";
        public static readonly string MIMEVEX = "mimevex";
        public static readonly string RALNOVEX = "RalnoVex";
        public static readonly string HUSKY = "Husky";
    }
}
