/*
 * Reads and writes string settings kept in an XML file, where each setting is an appSettings
 * element whose add attribute holds the key and whose value attribute holds the value. The
 * constructor resolves the file path and, if the file does not exist, creates it with only a
 * declaration and an empty configuration root. AppConfigGet and AppConfigSet reload the file on
 * every call, so changes made on disk show up without building a new instance. GetSubValue reads a
 * setting through AppConfigGet and then picks one part out of a semicolon-separated value.
 */
using System;
using System.Xml;
using System.IO;

namespace LuckyDraw.Bll
{
    public class AppConfigPro //配置文件
    {
        private string _strFile;

        public AppConfigPro(string configFilePath)
        {
            try
            {
                // A path starting with a backslash or slash is joined to the application base
                // directory after its trailing backslash is trimmed, so "C:\app\" plus "\cfg.xml"
                // gives "C:\app\cfg.xml".
                if (configFilePath.IndexOf('\\') == 0)
                {
                    this._strFile = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + configFilePath;
                }
                else if (configFilePath.IndexOf('/') == 0)
                {
                    this._strFile = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\') + configFilePath;
                }
                else
                {
                    this._strFile = configFilePath;
                }

                // Any exception during path resolution or file creation is swallowed by the catch
                // below.
                if (!File.Exists(this._strFile))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlDeclaration xmldecl;

                    xmldecl = doc.CreateXmlDeclaration("1.0", "GB2312", null);
                    doc.AppendChild(xmldecl);
                    XmlElement root = doc.CreateElement("configuration");
                    doc.AppendChild(root);
                    doc.Save(this._strFile);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns an empty string when the key is missing, the matching element has no value
        /// attribute, or loading fails.
        /// </summary>
        public string AppConfigGet(string keyName)
        {
            string keyValue = string.Empty;
            try
            {
                //这个是外部.xml文件配置
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(_strFile);
                XmlNodeList nodelist = XmlDoc.GetElementsByTagName("appSettings");
                XmlAttribute myNode = null; //循环是为了扩展
                for (int i = 0; i < nodelist.Count; i++)
                {
                    // The key is read from an attribute on the appSettings element itself, not
                    // from child elements.
                    myNode = nodelist[i].Attributes["add"];

                    if (myNode == null || myNode.Value != keyName)
                        continue;

                    myNode = nodelist[i].Attributes["value"];
                    if (myNode == null)
                        continue;

                    keyValue = myNode.Value;
                    break;
                }
            }
            catch (Exception)
            { }
            return keyValue;
        }

        public void AppConfigSet(string keyName, string keyValue)
        {
            try
            {
                XmlDocument XmlDoc = new XmlDocument();
                XmlDoc.XmlResolver = null;
                XmlDoc.Load(_strFile);
                XmlNodeList nodelist = XmlDoc.GetElementsByTagName("appSettings");
                XmlElement elem;
                XmlAttribute value = null;
                for (int i = 0; i < nodelist.Count; i++)
                {
                    value = nodelist[i].Attributes["add"];
                    if (value == null || value.Value != keyName)
                        continue;

                    value = nodelist[i].Attributes["value"];
                    if (value == null)
                        continue;

                    // Only the first matching element that has a value attribute is updated, and
                    // the file is saved right away.
                    value.Value = keyValue;
                    XmlDoc.Save(_strFile);
                    return;
                }

                // Reached when no element matched, so the key is added as a new element under the
                // document root.
                elem = XmlDoc.CreateElement("appSettings");
                elem.SetAttribute("add", keyName);
                elem.SetAttribute("value", keyValue);
                XmlDoc.DocumentElement.AppendChild(elem);
                XmlDoc.Save(_strFile);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers get no sign that the save failed.
                LogFile.WriteLog(ex);
            }
        }

        public string GetSubValue(string keyName, string subKeyName)
        {
            int intIns, intPosStart;
            try
            {
                // The whole value is lowercased, so results come back lowercase. The first part
                // that contains the subkey anywhere wins, so "Server=A;Port=80" with subkey "port"
                // returns "80".
                string[] keyValue = AppConfigGet(keyName).ToLower().Split(';');
                for (intIns = 0; intIns < keyValue.Length; intIns++)
                {
                    if (keyValue[intIns].ToLower().IndexOf(subKeyName.ToLower()) >= 0)
                    {
                        // If the part has no '=', IndexOf returns -1 and the whole part is
                        // returned.
                        intPosStart = keyValue[intIns].IndexOf("=");
                        return keyValue[intIns].Substring(intPosStart + 1);
                    }
                }
            }
            catch
            { }
            return string.Empty;
        }
    }
}
