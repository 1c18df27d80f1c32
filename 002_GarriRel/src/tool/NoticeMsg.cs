/*
 * Holds a notice's form title, title, content and time as four public strings, with a
 * field-by-field equality check and a copy that duplicates all four.
 */
using System;

namespace GarriRel.tool
{
    /// <summary>
    /// 通知信息结构
    /// </summary>
    public class NoticeMsg
    {
        public string m_szFormTitle = string.Empty;
        public string m_szTitle = string.Empty;
        public string m_szContent = string.Empty;
        public string m_szTime = string.Empty;
        
        /// <summary>
        /// 判断是否相等
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool Equals(NoticeMsg obj)
        {
            bool bState = false;
            // All four fields must match by ordinal string comparison; this overload takes
            // NoticeMsg, so calls through an object-typed reference use the inherited Equals
            // instead.
            if (this.m_szFormTitle == obj.m_szFormTitle && this.m_szTitle == obj.m_szTitle && this.m_szContent == obj.m_szContent && this.m_szTime.Equals(obj.m_szTime))
            {
                bState = true;
            }

            return bState;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public NoticeMsg Copy()
        {
            NoticeMsg oMsg = new NoticeMsg();
            oMsg.m_szFormTitle = this.m_szFormTitle;
            oMsg.m_szTitle = this.m_szTitle;
            oMsg.m_szContent = this.m_szContent;
            oMsg.m_szTime = this.m_szTime;
            return oMsg;
        }
    }
}
