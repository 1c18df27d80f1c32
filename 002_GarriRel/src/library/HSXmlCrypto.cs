/*
 * Reads and writes XML files stored gzip-compressed. LoadXmlFile first tries to read the file as
 * gzip, falls back to plain XML and, when that succeeds, rewrites the file compressed, so a plain
 * file is converted on its first load. SaveXmlFile writes compressed directly. Every parse sets
 * XmlResolver to null, so external resources such as DTDs are not fetched.
 */
using System.IO;
using System.IO.Compression;
using System.Xml;

namespace GarriRel.library
{
    public class HSXmlCrypto
    {
        /// <summary>
        /// Returns a new object on every call; the class holds no fields.
        /// </summary>
        public static HSXmlCrypto Instance()
        {
            return new HSXmlCrypto();
        }
        #region 解密部分 
        /// <summary>
        /// Returns an empty string when the file is missing or neither read succeeds; the text
        /// returned is the document's InnerXml, not the raw file bytes.
        /// </summary>
        public string LoadXmlFile(string path)
        {
            string content = string.Empty;
            try
            {
              if (File.Exists(path))
                {
                   // A plain XML file fails here because it is not gzip data, which is what routes
                   // it to the fallback and the rewrite.
                   if (!LoadXml_Encryption(path, out content))
                    {
                        if (LoadXml(path, out content))
                        {
                            EncryptionXml(path, content);
                        }
                    }
                }
            }
            catch
            {
            }
            return content;
        }
        /// <summary>
        /// 读取XML
        /// </summary>
        /// <param name="path"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool LoadXml(string path, out string content)
        {
            // Returns false on any load failure, with content left empty.
            content = string.Empty;
            bool result = true;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path);
                content = doc.InnerXml;
            }
            catch
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// 读取加密的XML
        /// </summary>
        /// <param name="path"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool LoadXml_Encryption(string path, out string content)
        {
            content = string.Empty;
            bool result = true;
            try
            {
                // FileShare.Read lets other readers open the file meanwhile; the GZipStream
                // decompresses as XmlDocument reads from it.
                using (FileStream fortest = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    using (GZipStream unzip = new GZipStream(fortest, CompressionMode.Decompress))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.XmlResolver = null;
                        doc.Load(unzip);
                        content = doc.InnerXml;
                    }
                }

            }
            catch
            {
                result = false;
            }
            return result;
        }
        #endregion
        #region 加密部分
        //加密
        private void EncryptionXml(string path, string content)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Content is parsed before the file is opened, so text that is not well-formed XML
            // throws and leaves the file as it was. A failure reaches the caller; LoadXmlFile
            // still returns the content it read.
            doc.LoadXml(content);
            // FileMode.Create truncates an existing file; disposing the GZipStream before the
            // FileStream writes the gzip trailer before the file closes.
            using (FileStream fortest = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                using (GZipStream unzip = new GZipStream(fortest, CompressionMode.Compress))
                {
                    doc.Save(unzip);
                }
            }
        }
        /// <summary>
        /// Throws if content is not well-formed XML or the file cannot be written.
        /// </summary>
        public void SaveXmlFile(string path, string content)
        {
            EncryptionXml(path, content);
        }
        #endregion
    }
}
