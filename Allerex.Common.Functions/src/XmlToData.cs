using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace Allerex.Common.Functions
{
    /// <summary>
    /// XML 转数据集
    /// </summary>
    public static class XmlToData
    {
        /// <summary>
        /// 取出 xpath 选中的节点，每个节点一行，每个子节点一列
        /// </summary>
        /// <param name="xmlDoc">XML 文档</param>
        /// <param name="xpath">节点路径，如 DocumentElement/vw_customer</param>
        public static DataSet GetXmlData(XmlDocument xmlDoc, string xpath)
        {
            StringBuilder xml = new StringBuilder("<DocumentElement>");
            foreach (XmlNode node in xmlDoc.SelectNodes(xpath))
            {
                xml.Append(node.OuterXml);
            }
            xml.Append("</DocumentElement>");
            DataSet ds = new DataSet();
            using (StringReader reader = new StringReader(xml.ToString()))
            {
                ds.ReadXml(reader);
            }
            return ds;
        }

        /// <summary>
        /// 读取 XML 文件，取出 xpath 选中的节点
        /// </summary>
        /// <param name="xmlFilePath">XML 文件路径</param>
        /// <param name="xpath">节点路径</param>
        public static DataSet GetXmlData(string xmlFilePath, string xpath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(xmlFilePath);
            return GetXmlData(xmlDoc, xpath);
        }
    }
}
