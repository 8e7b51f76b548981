/*
 * Holds a code with a name and a comment, plus a list of child entries of the same type, so
 * entries can nest into a tree and be looked up by code. Every constructor chains to the
 * four-argument one, which goes through the DetailList setter, so the child list is never null
 * after construction. The setter copies what it is given into a fresh list. The getter returns
 * that internal list itself, so callers can add to it in place.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ValreRa.FTP
{
    /// <summary>
    /// Code Name Comment
    /// </summary>
    public class FtpCodeMsg
    {
        #region 属性区
        #region Code属性 成员：Code 成员: public string Code
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
        #endregion

        #region Name属性 成员：Name 成员: public string Name
        /// <summary>
        /// Name
        /// </summary>
        private string StrName;
        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return StrName; }
            set { StrName = value; }
        }
        #endregion

        #region Comment属性 成员：Comment 成员: public string Comment
        /// <summary>
        /// Comment
        /// </summary>
        public string Comment { get; set; }
        #endregion

        #region DetailList属性 成员：DetailList 成员: public List<FtpCodeMsg> DetailList
        /// <summary>
        /// DetailList
        /// </summary>
        public List<FtpCodeMsg> DetailList
        {
            get
            {
                return curListDetail;
            }
            // Each assignment builds a new list, even for null, so the property is never null
            // afterwards. The incoming elements are copied, so later changes to the caller's list
            // do not show up here, though the child objects themselves are shared.
            set
            {
                curListDetail = new List<FtpCodeMsg>();
                if (value != null)
                {
                    curListDetail.AddRange(value.GetRange(0, value.Count));
                }
            }
        }
        private List<FtpCodeMsg> curListDetail;
        #endregion
        #endregion

        #region 构造函数区
        /// <summary>
        /// FtpCodeMsg构造函数 
        /// </summary>
        public FtpCodeMsg()
            : this("", "", null, "")
        {
        }
        /// <summary>
        /// FtpCodeMsg构造函数 
        /// </summary>
        /// <param name="curCode"></param>
        /// <param name="curName"></param>
        public FtpCodeMsg(string curCode, string curName)
            : this(curCode, curName, null, "")
        {

        }
        /// <summary>
        /// FtpCodeMsg构造函数 
        /// </summary>
        public FtpCodeMsg(string curCode, string curName, FtpCodeMsg[] curDetailArray)
            : this(curCode, curName, curDetailArray, "")
        {
        }

        /// <summary>
        /// FtpCodeMsg构造函数 
        /// </summary>
        public FtpCodeMsg(string curCode, string curName, string curComment)
            : this(curCode, curName, null, curComment)
        {
        }
        /// <summary>
        /// FtpCodeMsg构造函数
        /// </summary>
        public FtpCodeMsg(string curCode, string curName, FtpCodeMsg[] curDetailArray, string curComment)
        {
            Code = curCode;
            Name = curName;
            Comment = curComment;
            // Assigning null goes through the setter, which leaves an empty list. This must come
            // before the AddRange below, because the backing field starts out null.
            DetailList = null;
            if (curDetailArray != null)
            {
                DetailList.AddRange(curDetailArray);
            }
        } 
        #endregion


        #region GetDetailByCode(按编号获取明细) 成员：GetDetailByCode 成员: public FtpCodeMsg GetDetailByCode(string curCode)
        /// <summary>
        /// 按Code获取DetailList中的项 
        /// </summary>
        /// <param name="curCode">要查找的值</param>
        /// <returns>找到的项(未找到时为null)</returns>
        public FtpCodeMsg GetDetailByCode(string curCode)
        {
            // Find returns the first match in list order, or null when nothing matches. A detail
            // whose Code is null throws here instead of being skipped.
            return DetailList.Find(curObj =>
                                    curObj.Code.Equals(curCode));
        }
        #endregion

        #region GetSubDetailByCode(按编号获取明细(递归)) 成员：GetSubDetailByCode 成员: public FtpCodeMsg GetSubDetailByCode(string curCode)
        /// <summary>
        /// 按Code获取DetailList中的项 
        /// </summary>
        ///<param name="curCode">要查找的值</param>
        /// <returns>找到的项(未找到时为null)</returns>
        public FtpCodeMsg GetSubDetailByCode(string curCode)
        {
            // Searches two levels using the same code: first a direct child whose Code equals
            // curCode, then that child's own children for the same code. With a child "A" holding
            // a grandchild "A", the grandchild is returned. If that child has no child "A", or no
            // direct child matches, the result is null.
            FtpCodeMsg detail = DetailList.Find(curObj =>
                                                curObj.Code.Equals(curCode));
            if (detail != null)
                detail = detail.GetDetailByCode(curCode);
            return detail;
        }
        #endregion

        #region toString方法
        /// <summary>
        /// ToString方法
        /// </summary>
        /// <returns></returns>
        public string toString()
        {
            // Produces [Code]:[Name]:(Comment). For Code "220", Name "Ready" and an empty Comment,
            // the result is "[220]:[Ready]:()", and a null field adds nothing between its
            // brackets. This method is separate from Object.ToString and does not override it.
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            sb.Append(Code);
            sb.Append("]");
            sb.Append(":");
            sb.Append("[");
            sb.Append(Name);
            sb.Append("]");
            sb.Append(":");
            sb.Append("(");
            sb.Append(Comment);
            sb.Append(")");
            return sb.ToString();
        }
        #endregion
    }
}
