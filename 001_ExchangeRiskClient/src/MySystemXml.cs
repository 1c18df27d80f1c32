/*
 * Reads config\system.xml under GlobalInfo.g_szDomainPath as text through HSXmlCrypto and copies
 * three optional nodes into GlobalInfo. Instance builds a fresh object each call; until LoadSystem
 * runs, those GlobalInfo fields keep their prior values.
 */
using System;
using System.Xml;
using System.IO;
using GarriRel.library;

namespace ExchangeRiskClient
{
    class MySystemXml
    {
        private string m_szSystemFilePath = string.Empty;


        public static MySystemXml Instance()
        {
            return new MySystemXml();
        }

        public MySystemXml()
        {
            // The path is fixed at construction, so later changes to g_szDomainPath only affect
            // new objects.
            m_szSystemFilePath = string.Format("{0}\\{1}", GlobalInfo.g_szDomainPath, @"config\system.xml");
        }


        public void LoadSystem()
        {
            try
            {
                // A missing file or empty text leaves every GlobalInfo field untouched.
                if (File.Exists(m_szSystemFilePath))
                {
                    string szSystem = HSXmlCrypto.Instance().LoadXmlFile(m_szSystemFilePath);
                    if (!string.IsNullOrEmpty(szSystem))
                    {
                        System.Xml.XmlDocument xml_doc = new System.Xml.XmlDocument();
                        // A null resolver stops the parser fetching external resources named in
                        // the text.
                        xml_doc.XmlResolver = null;
                        xml_doc.LoadXml(szSystem);
                        // Each node is optional; only those present overwrite their field.
                        XmlNode node_custom = xml_doc.SelectSingleNode("holysky/system/customname");
                        if (node_custom != null)
                        {
                            GlobalInfo.g_szCustomName = node_custom.InnerText;
                        }

                        XmlNode node_companyurl = xml_doc.SelectSingleNode("holysky/system/companyurl");
                        if (node_companyurl != null)
                        {
                            GlobalInfo.g_szCompanyUrl = node_companyurl.InnerText;

                        }
                        XmlNode node_help = xml_doc.SelectSingleNode("holysky/system/helpurl");
                        if (node_help != null)
                        {
                            GlobalInfo.g_szHelpUrl = node_help.InnerText;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed; fields already assigned keep their new
                // values.
                Program.g_HSLog.Write(ex);
            }
        }
    }
}
