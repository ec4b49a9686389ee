/*
 * Reads single XML nodes by XPath from two settings files in this assembly's directory. Each call
 * loads the whole file again, so nothing is cached; a missing file makes Load throw, and an XPath
 * with no match returns null.
 */
using System.IO;
using System.Xml;

namespace Com.mileFen.Framework
{
    // 客户端定制设置：程序集旁的ClientCustomizeInfo.xml
    public class ClientCustomizeInfoHelper
    {
        public static XmlNode GetNode(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(typeof(ClientCustomizeInfoHelper).Assembly.Location), "ClientCustomizeInfo.xml"));
            return doc.SelectSingleNode(xpath);
        }
    }

    // 客户端设置：程序集旁的ClientSettings.xml
    public class ClientSettingsHelper
    {
        public static XmlNode GetNode(string xpath)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(Path.GetDirectoryName(typeof(ClientSettingsHelper).Assembly.Location), "ClientSettings.xml"));
            return doc.SelectSingleNode(xpath);
        }
    }
}
