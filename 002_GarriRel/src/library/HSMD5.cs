/*
 * Computes MD5 digests of strings, either as lowercase hex text or as raw 16-byte arrays. A string
 * is turned into bytes with Encoding.Default and then hashed. For repeated rounds, each round's
 * hex text is hashed again, and GetBytesMD5(source, count) turns the final hex text back into
 * bytes through StringToHexbyte.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace GarriRel.library
{
    /// <summary>
    /// MD5加密
    /// </summary>
    public class HSMD5
    {
        /// <summary> 
        /// 构造
        /// </summary>
        public static HSMD5 Instance()
        {
            // Each call returns a separate object; the class holds no state, so instances are
            // interchangeable.
            return new HSMD5();
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="source">要加密的字符串</param> 
        /// <returns>加密后的字符串</returns> 
        public string GetMD5(string source)
        {
            string strRet = "";
            // The bytes depend on the platform's Encoding.Default, so the same non-ASCII text can
            // hash differently where the default encoding differs.
            byte[] b = Encoding.Default.GetBytes(source);
            MD5 md = new MD5CryptoServiceProvider();
            byte[] result = md.ComputeHash(b);
            // BitConverter gives text like "AB-CD-..." for the 16-byte digest; dropping the dashes
            // leaves 32 uppercase hex characters.
            strRet = BitConverter.ToString(result).Replace("-", "");
            if (strRet == null || strRet.Length <= 0)
                strRet = source;

            return strRet.ToLower();
        }
       
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="source">要加密的字符串</param>
        /// <param name="count">加密次数</param>
        /// <returns>加密后的字符串</returns>
        public string GetMD5(string source, int count)
        {
            string strRet = "";
            // Null or empty input returns "" for any count, and a count of zero or less returns
            // the source lower-cased without hashing.
            if (!string.IsNullOrEmpty(source) && source.Length > 0)
            {
                strRet = source;
                for (int i = 0; i < count; i++)
                {
                    // Each round hashes the previous round's lowercase hex text, so count 2 is the
                    // MD5 of the 32-character hex of MD5(source).
                    strRet = GetMD5(strRet);
                }
            }

            return strRet.ToLower();
        }

        /// <summary>
        /// 获取16进制的MD5加密结果
        /// </summary>
        /// <param name="source">要加密的字符串</param>
        /// <param name="count">加密次数</param>
        /// <returns>加密后的16进制byte</returns>
        public byte[] GetBytesMD5(string source, int count)
        {
            // With count of at least 1 this yields 16 bytes; with count 0 the source itself is
            // parsed as hex, so it must contain only hex digits.
            return StringToHexbyte(GetMD5(source, count));
        }

        /// <summary>
        /// 获取指定内容的16进制byte
        /// </summary>
        /// <param name="str">要转换的字符串</param>
        /// <returns>16进制的byte</returns>
        public byte[] StringToHexbyte(string str)
        {
            //清空所有的空格
            str = str.Replace(" ", "");

            //如果字符串长度为单数 则在字符尾部添加一个空字符串
            if (str.Length % 2 != 0)
                str = str + "";

            //创建一个byte数组
            byte[] bt = new byte[str.Length / 2];

            //使用for循环 把str的长度除以2 转换成int 在把其中的2个值转换为16进制  并把它保持到bt数组里面
            for (int i = 0; i < bt.Length; i++)
            {
                // Each pair of characters is read in base 16, e.g. "9f" gives 159; a non-hex pair
                // throws FormatException, and an odd last character is never read because
                // str.Length / 2 rounds down.
                bt[i] = Convert.ToByte(str.Substring(i * 2, 2), 16);
            }
            return bt;
        }

        /// <summary>
        /// 获取16进制的MD5加密结果
        /// </summary>
        /// <param name="source">要加密的字符串</param>
        /// <returns>加密后的字符串</returns>
        public byte[] GetBytesMD5(string source)
        {
            byte[] b = Encoding.Default.GetBytes(source);
            MD5 md = new MD5CryptoServiceProvider();
            // Returns the raw 16-byte digest, the same bytes that GetMD5(source) writes out as
            // hex.
            return md.ComputeHash(b);
        }
    }
}
